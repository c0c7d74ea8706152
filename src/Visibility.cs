/*
 * Two visibility states, where Visible is zero and so the default value.
 */
namespace App2
{
    public enum Visibility
    {
        Visible = 0,
        Hidden = 1
    }
}
