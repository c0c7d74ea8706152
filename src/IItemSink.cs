/*
 * Contract for renaming or deleting a listed item identified by an integer id.
 */
namespace App2
{
	internal interface IItemSink
	{
		void Rename(string name, int id);

		void Delete(int id);
	}
}
