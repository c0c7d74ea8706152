/*
 * The types that MultimediaTimer_cs.cs's casts and resetters name and that no other file defines
 * under any name. Nothing but those one-line members uses them (a cast to a player record, a
 * resetter of a detail record, a cast to the freezer's settings), so they carry no members.
 */
namespace App2
{
    internal sealed class PlayerRecord
    {
    }
    internal struct DetailRecord
    {
    }
}

namespace FMRTE_Framework.Freezer
{
    internal sealed class FreezerConfig
    {
    }
}
