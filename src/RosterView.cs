/*
 * Shared static ListView slot holding one WPF control; null until assigned.
 */
using System.Windows.Controls;

namespace App2
{
	internal sealed class RosterView
	{
		internal static ListView Value;
	}
}
