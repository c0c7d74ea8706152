/*
 * Reads and writes a scheduled stadium rebuild in the running game's memory. Each property finds
 * its value at the object's base address plus a field offset from StadiumUpgradeSchedule_SF. Dates
 * are converted to and from the game's integer format. The owning club and the stadium are
 * available both as raw addresses and as wrapper objects. Each wrapper is built on first read and
 * cached, and writing either form clears the cache so the next read rebuilds it from the new
 * address.
 */
using FMRTE_Framework.GameObjects.Enums;
using System;
using FMRTE_Framework.Memory;

namespace FMRTE_Framework.GameObjects
{
    internal sealed class StadiumUpgradeSchedule : BaseObject
    {
        public StadiumUpgradeSchedule(uint address) : base(address)
        {
        }

        public DateTime StartDate
        {
            get
            {
                // The second argument to ToDateFromFM is false only when the game reports FM2015,
                // so that version decodes dates differently. The setter passes no version flag.
                return FMUtils.ToDateFromFM(FMRTE.GetGame().ReadInt(Address + StadiumUpgradeSchedule_SF.StartDate), FMRTE.GetGame().GetVersion() != FM_Version.FM2015);
            }
            set
            {
                FMRTE.GetGame().WriteDateFromFM(value, Address + StadiumUpgradeSchedule_SF.StartDate);
            }
        }

        public DateTime EndDate
        {
            get
            {
                return FMUtils.ToDateFromFM(FMRTE.GetGame().ReadInt(Address + StadiumUpgradeSchedule_SF.EndDate), FMRTE.GetGame().GetVersion() != FM_Version.FM2015);
            }
            set
            {
                FMRTE.GetGame().WriteDateFromFM(value, Address + StadiumUpgradeSchedule_SF.EndDate);
            }
        }

        public uint ClubAddress
        {
            get
            {
                return FMRTE.GetGame().ReadUInt(Address + StadiumUpgradeSchedule_SF.ClubAddress);
            }
            set
            {
                FMRTE.GetGame().WriteUInt(value, Address + StadiumUpgradeSchedule_SF.ClubAddress);

                //Reset local object on upate
                owner = null;
            }
        }

        private Club owner = null;
        public Club Owner
        {
            get
            {
                try
                {
                    // The Club is created only on the first read after construction or a reset.
                    // Any exception while reading ClubAddress or building the Club is caught and
                    // null is returned, so callers must check for null.
                    if (owner == null)
                        owner = new Club(ClubAddress);
                    return owner;
                }
                catch
                {
                    return null;
                }
            }
            set
            {
                //Reset local object on update
                owner = null;

                // A null club throws here after the cache has already been cleared. The
                // ClubAddress setter then clears the cache a second time.
                ClubAddress = value.Address;
            }
        }

        public uint NumberOfReducedSeats
        {
            get
            {
                // Stored as an unsigned count, and neither setter in this class checks it against
                // Capacity.
                return FMRTE.GetGame().ReadUInt(Address + StadiumUpgradeSchedule_SF.NumberOfReducedSeats);
            }
            set
            {
                FMRTE.GetGame().WriteUInt(value, Address + StadiumUpgradeSchedule_SF.NumberOfReducedSeats);
            }
        }

        public uint StadiumAddress
        {
            get
            {
                return FMRTE.GetGame().ReadUInt(Address + StadiumUpgradeSchedule_SF.Stadium);
            }
            set
            {
                FMRTE.GetGame().WriteUInt(value, Address + StadiumUpgradeSchedule_SF.Stadium);

                //Reset local object on upate
                stadium = null;
            }
        }

        private Stadium stadium = null;
        public Stadium Stadium
        {
            get
            {
                try
                {
                    // Same caching and null-on-exception rule as Owner, keyed on the Stadium
                    // pointer.
                    if (stadium == null)
                        stadium = new Stadium(StadiumAddress);
                    return stadium;
                }
                catch
                {
                    return null;
                }
            }
            set
            {
                //Reset local object on update
                stadium = null;

                // Needs a non-null stadium, since its Address is read directly.
                StadiumAddress = value.Address;
            }
        }

        public uint Capacity
        {
            get
            {
                return FMRTE.GetGame().ReadUInt(Address + StadiumUpgradeSchedule_SF.Capacity);
            }
            set
            {
                FMRTE.GetGame().WriteUInt(value, Address + StadiumUpgradeSchedule_SF.Capacity);
            }
        }   
    }
}
