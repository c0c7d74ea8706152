/*
 * Static list of agents shared app-wide; starts null until something assigns it.
 */
using System.Collections.Generic;
using FMRTE_Framework.GameObjects;

namespace App2
{
	internal sealed class AgentList
	{
		internal static List<Agent> Value;
	}
}
