/*
 * Static dictionary from string keys to objects, shared app-wide; null until assigned.
 */
using System.Collections.Generic;

namespace App2
{
	internal sealed class PropertyBag
	{
		internal static Dictionary<string, object> Value;
	}
}
