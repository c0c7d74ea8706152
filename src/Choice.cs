/*
 * Declares Choice, an internal enum with three members.
 */
using FMRTE_Framework.Utility;
using FMRTE_Framework.Parameters;
using FMRTE_Framework.GameObjects.Helpers;
using FMRTE_Framework.SaveState;

namespace App2
{
    /// <summary>
    /// Members get implicit values 0, 1 and 2 in declaration order, so reordering them changes
    /// those values.
    /// </summary>
    internal enum Choice
    {
        First,
        Second,
        Third,
        Addresses = First,
        Pointers = Second,
        Chains = Third,
    }
}
