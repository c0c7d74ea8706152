/*
 * Shared static ToolTip slot; as a WPF element it is usable only on its owning thread.
 */
using System.Windows.Controls;

namespace App2
{
	internal sealed class ToolTipHolder
	{
		internal static ToolTip Value;
	}
}
