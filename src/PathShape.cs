/*
 * Shared static WPF Path shape slot; null until something assigns it.
 */
using System.Windows.Shapes;

namespace App2
{
	internal sealed class PathShape
	{
		internal static Path Value;
	}
}
