/*
 * Two-value on/off state with explicit numeric values.
 */
namespace App2
{
    enum ToggleState2
    {
        /// <summary>
        /// Being zero, Disabled is the default value of an unassigned field of this type.
        /// </summary>
        Disabled = 0,
        Enabled = 1
    }
}
