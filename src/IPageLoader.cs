/*
 * Declares a two-call contract: reset, or load something identified by a name string.
 */
namespace App2
{
    internal interface IPageLoader
    {
        void Reset();

        void Load(string name);
    }
}
