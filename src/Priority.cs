/*
 * Three priority levels whose numeric values rise from Low at zero to High at two.
 */
namespace App2
{
    internal enum Priority
    {
        Low = 0,
        Medium = 1,
        High = 2
    }
}
