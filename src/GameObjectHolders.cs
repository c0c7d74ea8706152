/*
 * Small members that the game-object code calls by name: the "no object" value that lists and
 * links are compared with, and the comparer that tells when a lookup found nothing. Each passes
 * straight through to BaseObject's own equality.
 */
using FMRTE_Framework.GameObjects;

namespace App2
{
    internal sealed class BaseObjectHolder
    {
        // The value a search gives when it finds no record; never set, so it stays empty.
        internal static BaseObject Value;
    }
    internal sealed class BaseObjectComparer
    {
        /// <summary>
        /// The equality test: IsDifferentObject(found, BaseObjectHolder.Value) passes when the
        /// search found nothing, and the caller then looks elsewhere.
        /// </summary>
        internal static bool IsDifferentObject(BaseObject value, BaseObject other) => value == other;
    }
}
