/*
 * Static slot for a single UnknownTypeRelation, shared by all callers; starts null.
 */
using FMRTE_Framework.GameObjects;

namespace App2
{
	internal sealed class RelationHolder4
	{
		internal static UnknownTypeRelation Value;
	}
}
