/*
 * Sponsors and media clubs as records in the running game's memory; the shared slots of
 * ServiceHolders.cs and XCalendar.cs hold them. Each is built over its record's address.
 */
namespace FMRTE_Framework.GameObjects
{
    internal static class Sponsor_SF
    {
        internal const uint Type = 0x08;
        internal const uint Date = 0x0C;
    }

    /// <summary>
    /// The kinds of sponsorship; the sponsor editor lists them by the values its constants give.
    /// </summary>
    internal enum SponsorType : byte
    {
    }

    internal sealed class Sponsor : BaseObject
    {
        public Sponsor(uint address) : base(address) { }

        public SponsorType Type => (SponsorType)App2.MemoryAccess.ReadMemoryByte(App2.FlagSetFactory.CreateFlagSetFromUInt(address + Sponsor_SF.Type));

        /// <summary>
        /// The date the sponsorship runs to.
        /// </summary>
        public System.DateTime Date => Memory.FMUtils.ToDateFromFM(FMRTE.GetGame().ReadInt(address + Sponsor_SF.Date), FMRTE.GetGame().GetVersion() != Memory.FM_Version.FM2015);
    }

    internal sealed class MediaClub : BaseObject
    {
        public MediaClub(uint address) : base(address) { }
    }
}
