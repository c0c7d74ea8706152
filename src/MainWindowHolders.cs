/*
 * Small members that the main window, its search, staff builders and list helpers call by name:
 * static slots that hold a value, and proxies that pass straight through to the member their
 * name implies. None keeps state beyond its slot.
 */
namespace FMRTE.Extensions
{
}

namespace App2
{
}
