/*
 * What the player details page's two colour pickers show of a player: the codes of his skin and
 * hair colour, one byte each in the player record at offsets from Player_SF.
 */
using App2;

namespace FMRTE_Framework.GameObjects
{
    internal static partial class Player_SF
    {
        internal const uint SkinColour = 0x178;
        internal const uint HairColour = 0x179;
    }

    internal partial class Player
    {
        public byte SkinColour => MemoryAccess.ReadByte(FlagSetFactory.CreateFlagSetFromUInt(address + Player_SF.SkinColour));

        public byte HairColour => MemoryAccess.ReadByte(FlagSetFactory.CreateFlagSetFromUInt(address + Player_SF.HairColour));
    }
}
