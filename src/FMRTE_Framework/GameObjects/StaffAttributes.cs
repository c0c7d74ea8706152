/*
 * A staff member's rating groups in the running game's memory: mental, coaching, chairman, the
 * training roles, the non-tactical and the tactical preferences. Like a player's groups, each is a
 * view on the staff record; each rating is one signed byte at the record's address plus the
 * group's X_SF offset, read and written on every access. The editor's pages and bulk actions reach
 * them through the Staff properties of the same names.
 */
using App2;

namespace FMRTE_Framework.GameObjects
{
    /// <summary>
    /// These offsets are counted from the start of the staff record, because Staff.MentalAttributes
    /// passes the staff record's own address. They cover seven bytes from 0xB0 to 0xB6. The next
    /// byte, 0xB7, is not mapped by any group here.
    /// </summary>
    internal static class StaffMentalAttributes_SF
    {
        internal const uint Adaptability = 0xB0;
        internal const uint Determination = 0xB1;
        internal const uint LevelOfDiscipline = 0xB2;
        internal const uint ManManagement = 0xB3;
        internal const uint Motivating = 0xB4;
        internal const uint JudgingPlayerAbility = 0xB5;
        internal const uint JudgingPlayerPotential = 0xB6;
    }

    /// <summary>
    /// A view holding only the staff address through BaseObject. Building one reads nothing; each
    /// property below reads or writes memory when it is accessed.
    /// </summary>
    internal sealed class StaffMentalAttributes : BaseObject
    {
        public StaffMentalAttributes(uint address) : base(address)
        {
        }

        public sbyte Adaptability
        {
            // ReadSByte takes the byte as signed, so a stored 0x14 reads as 20 and a stored 0xFF
            // reads as -1.
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + StaffMentalAttributes_SF.Adaptability)); }
            // The sbyte parameter limits what can be written to -128 to 127. The value is stored
            // as one byte, and neighbouring ratings are not touched.
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + StaffMentalAttributes_SF.Adaptability)); }
        }

        public sbyte Determination
        {
            // Like every rating in this file, this is fetched again on every get, so a change the
            // game makes shows up on the next read.
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + StaffMentalAttributes_SF.Determination)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + StaffMentalAttributes_SF.Determination)); }
        }

        public sbyte LevelOfDiscipline
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + StaffMentalAttributes_SF.LevelOfDiscipline)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + StaffMentalAttributes_SF.LevelOfDiscipline)); }
        }

        public sbyte ManManagement
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + StaffMentalAttributes_SF.ManManagement)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + StaffMentalAttributes_SF.ManManagement)); }
        }

        public sbyte Motivating
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + StaffMentalAttributes_SF.Motivating)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + StaffMentalAttributes_SF.Motivating)); }
        }

        public sbyte JudgingPlayerAbility
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + StaffMentalAttributes_SF.JudgingPlayerAbility)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + StaffMentalAttributes_SF.JudgingPlayerAbility)); }
        }

        public sbyte JudgingPlayerPotential
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + StaffMentalAttributes_SF.JudgingPlayerPotential)); }
            // This is the last mental rating, at 0xB6. Nothing in this class writes 0xB7.
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + StaffMentalAttributes_SF.JudgingPlayerPotential)); }
        }
    }

    /// <summary>
    /// Ten coaching ratings from 0xB8 to 0xC1. The bytes 0xC2 and 0xC3 are not mapped by any group
    /// before the chairman block starts at 0xC4.
    /// </summary>
    internal static class CoachingAttributes_SF
    {
        internal const uint Attacking = 0xB8;
        internal const uint Defending = 0xB9;
        internal const uint Fitness = 0xBA;
        internal const uint GoalkeepingDistribution = 0xBB;
        internal const uint GoalkeepingHandling = 0xBC;
        internal const uint GoalkeepingShotStopping = 0xBD;
        internal const uint Mental = 0xBE;
        internal const uint Tactical = 0xBF;
        internal const uint Technical = 0xC0;
        internal const uint WorkingWithYoungsters = 0xC1;
    }

    /// <summary>
    /// A view over the same staff address as the other groups. Only the offsets differ, so all six
    /// groups read from one record.
    /// </summary>
    internal sealed class CoachingAttributes : BaseObject
    {
        public CoachingAttributes(uint address) : base(address)
        {
        }

        /// <summary>
        /// This Attacking is the byte at 0xB8. RolesAttributes.Attacking at 0xCE and
        /// CoachTacticalAttributes.Attacking at 0xD4 are separate bytes, so a change to one does
        /// not change the others.
        /// </summary>
        public sbyte Attacking
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + CoachingAttributes_SF.Attacking)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + CoachingAttributes_SF.Attacking)); }
        }

        /// <summary>
        /// Defending here is the byte at 0xB9, a separate byte from RolesAttributes.Defending at
        /// 0xCD.
        /// </summary>
        public sbyte Defending
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + CoachingAttributes_SF.Defending)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + CoachingAttributes_SF.Defending)); }
        }

        public sbyte Fitness
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + CoachingAttributes_SF.Fitness)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + CoachingAttributes_SF.Fitness)); }
        }

        public sbyte GoalkeepingDistribution
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + CoachingAttributes_SF.GoalkeepingDistribution)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + CoachingAttributes_SF.GoalkeepingDistribution)); }
        }

        public sbyte GoalkeepingHandling
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + CoachingAttributes_SF.GoalkeepingHandling)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + CoachingAttributes_SF.GoalkeepingHandling)); }
        }

        public sbyte GoalkeepingShotStopping
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + CoachingAttributes_SF.GoalkeepingShotStopping)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + CoachingAttributes_SF.GoalkeepingShotStopping)); }
        }

        /// <summary>
        /// Mental at 0xBE is a single coaching rating, apart from the StaffMentalAttributes group
        /// at 0xB0 to 0xB6.
        /// </summary>
        public sbyte Mental
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + CoachingAttributes_SF.Mental)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + CoachingAttributes_SF.Mental)); }
        }

        public sbyte Tactical
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + CoachingAttributes_SF.Tactical)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + CoachingAttributes_SF.Tactical)); }
        }

        public sbyte Technical
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + CoachingAttributes_SF.Technical)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + CoachingAttributes_SF.Technical)); }
        }

        /// <summary>
        /// The last coaching byte, 0xC1.
        /// </summary>
        public sbyte WorkingWithYoungsters
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + CoachingAttributes_SF.WorkingWithYoungsters)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + CoachingAttributes_SF.WorkingWithYoungsters)); }
        }
    }

    /// <summary>
    /// Four chairman ratings from 0xC4 to 0xC7. They sit right after the unmapped bytes 0xC2 and
    /// 0xC3 and right before the roles block at 0xC8.
    /// </summary>
    internal static class ChairmanAttributes_SF
    {
        internal const uint Business = 0xC4;
        internal const uint Interference = 0xC5;
        internal const uint Patience = 0xC6;
        internal const uint Resources = 0xC7;
    }

    /// <summary>
    /// Like the other groups, this is built fresh by Staff.ChairmanAttributes on each access and
    /// adds no state of its own.
    /// </summary>
    internal sealed class ChairmanAttributes : BaseObject
    {
        public ChairmanAttributes(uint address) : base(address)
        {
        }

        /// <summary>
        /// One signed byte at 0xC4; it reads as -128 to 127 and writes back the same range.
        /// </summary>
        public sbyte Business
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + ChairmanAttributes_SF.Business)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + ChairmanAttributes_SF.Business)); }
        }

        public sbyte Interference
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + ChairmanAttributes_SF.Interference)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + ChairmanAttributes_SF.Interference)); }
        }

        public sbyte Patience
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + ChairmanAttributes_SF.Patience)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + ChairmanAttributes_SF.Patience)); }
        }

        public sbyte Resources
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + ChairmanAttributes_SF.Resources)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + ChairmanAttributes_SF.Resources)); }
        }
    }

    /// <summary>
    /// Seven roles ratings from 0xC8 to 0xCE. Byte 0xCF is left unmapped before the non-tactical
    /// block at 0xD0.
    /// </summary>
    internal static class RolesAttributes_SF
    {
        internal const uint Strength = 0xC8;
        internal const uint Aerobic = 0xC9;
        internal const uint Goalkeeping = 0xCA;
        internal const uint Tactics = 0xCB;
        internal const uint BallControl = 0xCC;
        internal const uint Defending = 0xCD;
        internal const uint Attacking = 0xCE;
    }

    /// <summary>
    /// The view's properties address only 0xC8 to 0xCE of the staff record.
    /// </summary>
    internal sealed class RolesAttributes : BaseObject
    {
        public RolesAttributes(uint address) : base(address)
        {
        }

        /// <summary>
        /// The first roles byte, 0xC8, directly after the chairman block's last byte, 0xC7.
        /// </summary>
        public sbyte Strength
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + RolesAttributes_SF.Strength)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + RolesAttributes_SF.Strength)); }
        }

        public sbyte Aerobic
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + RolesAttributes_SF.Aerobic)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + RolesAttributes_SF.Aerobic)); }
        }

        public sbyte Goalkeeping
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + RolesAttributes_SF.Goalkeeping)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + RolesAttributes_SF.Goalkeeping)); }
        }

        public sbyte Tactics
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + RolesAttributes_SF.Tactics)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + RolesAttributes_SF.Tactics)); }
        }

        public sbyte BallControl
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + RolesAttributes_SF.BallControl)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + RolesAttributes_SF.BallControl)); }
        }

        /// <summary>
        /// 0xCD, a separate byte from CoachingAttributes.Defending at 0xB9.
        /// </summary>
        public sbyte Defending
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + RolesAttributes_SF.Defending)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + RolesAttributes_SF.Defending)); }
        }

        /// <summary>
        /// 0xCE, the last roles byte; see the note on CoachingAttributes.Attacking for the other
        /// two Attacking fields.
        /// </summary>
        public sbyte Attacking
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + RolesAttributes_SF.Attacking)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + RolesAttributes_SF.Attacking)); }
        }
    }

    /// <summary>
    /// Four ratings from 0xD0 to 0xD3, directly followed by the tactical block at 0xD4 with no gap.
    /// </summary>
    internal static class NonTacticalAttributes_SF
    {
        internal const uint BuyingPlayers = 0xD0;
        internal const uint HardnessOfTraining = 0xD1;
        internal const uint MindGames = 0xD2;
        internal const uint SquadRotation = 0xD3;
    }

    /// <summary>
    /// A view over the staff address whose four properties cover 0xD0 to 0xD3.
    /// </summary>
    internal sealed class NonTacticalAttributes : BaseObject
    {
        public NonTacticalAttributes(uint address) : base(address)
        {
        }

        public sbyte BuyingPlayers
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + NonTacticalAttributes_SF.BuyingPlayers)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + NonTacticalAttributes_SF.BuyingPlayers)); }
        }

        /// <summary>
        /// One signed byte at 0xD1, read and written without any range check beyond what sbyte
        /// allows.
        /// </summary>
        public sbyte HardnessOfTraining
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + NonTacticalAttributes_SF.HardnessOfTraining)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + NonTacticalAttributes_SF.HardnessOfTraining)); }
        }

        public sbyte MindGames
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + NonTacticalAttributes_SF.MindGames)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + NonTacticalAttributes_SF.MindGames)); }
        }

        public sbyte SquadRotation
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + NonTacticalAttributes_SF.SquadRotation)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + NonTacticalAttributes_SF.SquadRotation)); }
        }
    }

    /// <summary>
    /// Fourteen tactical ratings from 0xD4 to 0xE1. 0xE1 is the highest staff offset this file
    /// maps.
    /// </summary>
    internal static class CoachTacticalAttributes_SF
    {
        internal const uint Attacking = 0xD4;
        internal const uint Depth = 0xD5;
        internal const uint Directness = 0xD6;
        internal const uint Flamboyance = 0xD7;
        internal const uint Flexibility = 0xD8;
        internal const uint FreeRoles = 0xD9;
        internal const uint Marking = 0xDA;
        internal const uint Offside = 0xDB;
        internal const uint Pressing = 0xDC;
        internal const uint SittingBack = 0xDD;
        internal const uint Tempo = 0xDE;
        internal const uint UseOfPlaymaker = 0xDF;
        internal const uint UseOfSubstitutes = 0xE0;
        internal const uint Width = 0xE1;
    }

    /// <summary>
    /// A view over the staff address; Staff.CoachTacticalAttributes builds a new one on each
    /// access.
    /// </summary>
    internal sealed class CoachTacticalAttributes : BaseObject
    {
        public CoachTacticalAttributes(uint address) : base(address)
        {
        }

        public sbyte Attacking
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + CoachTacticalAttributes_SF.Attacking)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + CoachTacticalAttributes_SF.Attacking)); }
        }

        /// <summary>
        /// 0xD5, directly after Attacking at 0xD4. Each tactical offset steps by one, in the same
        /// order as the constants.
        /// </summary>
        public sbyte Depth
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + CoachTacticalAttributes_SF.Depth)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + CoachTacticalAttributes_SF.Depth)); }
        }

        public sbyte Directness
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + CoachTacticalAttributes_SF.Directness)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + CoachTacticalAttributes_SF.Directness)); }
        }

        public sbyte Flamboyance
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + CoachTacticalAttributes_SF.Flamboyance)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + CoachTacticalAttributes_SF.Flamboyance)); }
        }

        public sbyte Flexibility
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + CoachTacticalAttributes_SF.Flexibility)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + CoachTacticalAttributes_SF.Flexibility)); }
        }

        public sbyte FreeRoles
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + CoachTacticalAttributes_SF.FreeRoles)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + CoachTacticalAttributes_SF.FreeRoles)); }
        }

        public sbyte Marking
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + CoachTacticalAttributes_SF.Marking)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + CoachTacticalAttributes_SF.Marking)); }
        }

        public sbyte Offside
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + CoachTacticalAttributes_SF.Offside)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + CoachTacticalAttributes_SF.Offside)); }
        }

        public sbyte Pressing
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + CoachTacticalAttributes_SF.Pressing)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + CoachTacticalAttributes_SF.Pressing)); }
        }

        public sbyte SittingBack
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + CoachTacticalAttributes_SF.SittingBack)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + CoachTacticalAttributes_SF.SittingBack)); }
        }

        public sbyte Tempo
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + CoachTacticalAttributes_SF.Tempo)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + CoachTacticalAttributes_SF.Tempo)); }
        }

        public sbyte UseOfPlaymaker
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + CoachTacticalAttributes_SF.UseOfPlaymaker)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + CoachTacticalAttributes_SF.UseOfPlaymaker)); }
        }

        public sbyte UseOfSubstitutes
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + CoachTacticalAttributes_SF.UseOfSubstitutes)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + CoachTacticalAttributes_SF.UseOfSubstitutes)); }
        }

        /// <summary>
        /// Width at 0xE1 is the last byte in the tactical block.
        /// </summary>
        public sbyte Width
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + CoachTacticalAttributes_SF.Width)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + CoachTacticalAttributes_SF.Width)); }
        }
    }

    internal partial class Staff
    {
        /// <summary>
        /// Each get builds a new view over this staff record's own address, not over a separate
        /// record. The group's offsets then find their bytes within the staff record, and reads and
        /// writes go straight to game memory.
        /// </summary>
        public StaffMentalAttributes MentalAttributes => new StaffMentalAttributes(address);

        /// <summary>
        /// Comparing two results of this property compares two distinct view objects, even though
        /// they address the same bytes.
        /// </summary>
        public CoachingAttributes CoachingAttributes => new CoachingAttributes(address);

        /// <summary>
        /// The chairman ratings are reached the same way as the others, through a view over the
        /// staff address.
        /// </summary>
        public ChairmanAttributes ChairmanAttributes => new ChairmanAttributes(address);

        /// <summary>
        /// The roles view addresses 0xC8 to 0xCE of the staff record.
        /// </summary>
        public RolesAttributes RolesAttributes => new RolesAttributes(address);

        /// <summary>
        /// The non-tactical view addresses 0xD0 to 0xD3 of the staff record.
        /// </summary>
        public NonTacticalAttributes NonTacticalAttributes => new NonTacticalAttributes(address);

        /// <summary>
        /// The tactical view addresses 0xD4 to 0xE1, the last of the six groups in offset order.
        /// </summary>
        public CoachTacticalAttributes CoachTacticalAttributes => new CoachTacticalAttributes(address);
    }
}
