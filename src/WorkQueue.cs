/*
 * Keeps a current item with a BlockingCollection made at construction; Payloads and History stay
 * null until assigned.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace App2
{
	internal sealed class WorkQueue<T>
	{
		internal Choice Owner;

		internal T Current;

		internal IEnumerable<T> Items;

		internal IDictionary<T, byte[]> Payloads;

		private byte[] buffer = NullByteArray.Value;

		internal IList<T> History = null;

		internal WorkQueue()
		{
			Items = new BlockingCollection<T>();
		}

		/// <summary>
		/// A search for several values at once, which the scanner runs as one chain pass.
		/// </summary>
		internal WorkQueue(IEnumerable<T> values)
		{
			Items = values;
			Owner = Choice.Third;
		}

		/// <summary>
		/// The bytes of Current as they lie in memory, the pattern an address search compares.
		/// </summary>
		internal byte[] BytePattern
		{
			get { return System.BitConverter.GetBytes(System.Convert.ToInt64(Current)); }
		}
	}
}
