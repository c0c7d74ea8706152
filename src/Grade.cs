/*
 * Three-step grade where None is zero, so an unset Grade reads as None.
 */
namespace App2
{
    internal enum Grade
    {
        None = 0,
        Partial = 1,
        Full = 2
    }
}
