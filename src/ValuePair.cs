/*
 * Pairs an int position with a weight stored as a short.
 */
namespace App2
{
	internal sealed class ValuePair
	{
		internal int Position;

		internal short Weight;

		internal ValuePair(int position, int weight)
		{
			Position = position;
			// Ints outside short range wrap when cast.
			Weight = (short)weight;
		}

		internal ValuePair(int position, short weight)
		{
			Position = position;
			Weight = weight;
		}
	}
}
