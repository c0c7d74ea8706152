/*
 * Sponsors and media clubs as records in the running game's memory; the shared slots of
 * FMRTE.2.cs and XCalendar.cs hold them. Each is built over its record's address.
 */
namespace FMRTE_Framework.GameObjects
{
    internal sealed class Sponsor : BaseObject
    {
        public Sponsor(uint address) : base(address) { }
    }

    internal sealed class MediaClub : BaseObject
    {
        public MediaClub(uint address) : base(address) { }
    }
}
