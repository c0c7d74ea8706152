/*
 * Static contract list shared app-wide; starts null until something assigns it.
 */
using System.Collections.Generic;
using FMRTE_Framework.GameObjects;

namespace App2
{
	internal sealed class ContractList
	{
		internal static List<Contract> Value;
	}
}
