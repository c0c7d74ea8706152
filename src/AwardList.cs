/*
 * Static list of awards shared app-wide; starts null until something assigns it.
 */
using System.Collections.Generic;
using FMRTE_Framework.GameObjects;

namespace App2
{
	internal sealed class AwardList
	{
		internal static List<Award> Value;
	}
}
