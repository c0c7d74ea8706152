/*
 * A player's transfer in the running game's memory: the transfer record links the deal (clubs'
 * teams, fee, kind) and its date record. Each property reads its value at the record's address
 * plus a field offset from the X_SF class of its kind.
 */
using System;
using App2;
using FMRTE_Framework.Memory;

namespace FMRTE_Framework.GameObjects
{
    internal static class Transfer_SF
    {
        internal const uint ID = BaseObject_SF.ID;
        internal const uint Info = 0x8;
        internal const uint Date = 0xC;
    }

    internal static class TransferInfo_SF
    {
        internal const uint ID = BaseObject_SF.ID;
        internal const uint Player = 0x8;
        internal const uint From = 0xC;
        internal const uint To = 0x10;
        internal const uint Fee = 0x14;
        internal const uint Type = 0x18;
    }

    internal static class TransferDate_SF
    {
        internal const uint ID = BaseObject_SF.ID;
        internal const uint Date = 0x8;
        internal const uint Transfer = 0xC;
    }

    internal sealed class Transfer : BaseObject
    {
        public Transfer(uint address) : base(address)
        {
        }

        public TransferInfo Info => new TransferInfo(FMRTE.GetGame().ReadUInt(address + Transfer_SF.Info));

        public TransferDate Date => new TransferDate(FMRTE.GetGame().ReadUInt(address + Transfer_SF.Date));
    }

    internal sealed class TransferInfo : BaseObject
    {
        public TransferInfo(uint address) : base(address)
        {
        }

        public Player Player => new Player(FMRTE.GetGame().ReadUInt(address + TransferInfo_SF.Player));

        /// <summary>
        /// The player's address, which the contract page matches a player's transfers by.
        /// </summary>
        public uint PlayerId => FMRTE.GetGame().ReadUInt(address + TransferInfo_SF.Player);

        public Team From => new Team(FMRTE.GetGame().ReadUInt(address + TransferInfo_SF.From));

        public Team To => new Team(FMRTE.GetGame().ReadUInt(address + TransferInfo_SF.To));

        /// <summary>
        /// The team the player leaves, under the name the proposal view reads it by.
        /// </summary>
        public Team OldTeam => From;

        public int Fee
        {
            get { return FMRTE.GetGame().ReadInt(address + TransferInfo_SF.Fee); }
            set { MemoryAccess.WriteInt32(value, FlagSetFactory.CreateFlagSetFromUInt(address + TransferInfo_SF.Fee)); }
        }

        public TransferType Type => (TransferType)MemoryAccess.ReadMemoryByte(FlagSetFactory.CreateFlagSetFromUInt(address + TransferInfo_SF.Type));
    }

    internal sealed class TransferDate : BaseObject
    {
        public TransferDate(uint address) : base(address)
        {
        }

        public DateTime Date
        {
            get { return FMUtils.ToDateFromFM(FMRTE.GetGame().ReadInt(address + TransferDate_SF.Date), FMRTE.GetGame().GetVersion() != FM_Version.FM2015); }
            set { FMRTE.GetGame().WriteDateFromFM(value, address + TransferDate_SF.Date); }
        }

        /// <summary>
        /// The transfer this date belongs to.
        /// </summary>
        public Transfer Transfer => new Transfer(FMRTE.GetGame().ReadUInt(address + TransferDate_SF.Transfer));
    }
}
