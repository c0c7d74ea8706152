/*
 * One static staff list shared app-wide; null until something assigns it.
 */
using System.Collections.Generic;
using FMRTE_Framework.GameObjects;

namespace App2
{
	internal sealed class StaffRoster
	{
		internal static List<Staff> Value;
	}
}
