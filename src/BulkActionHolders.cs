/*
 * Small members that the bulk action window's writers call by name: for a player, the setter of
 * each position's rating in his positions record, fed with the formation panel's rating for that
 * position; for a club, the number shown in one of the window's nine club slots and the setter of
 * each club value it goes to (the rating going to the club's first team); for a staff member, the
 * reader and the setter of each value the staff pass raises or lowers, both acting on the same
 * field. Each passes straight through to the member its caller implies.
 */
using System.Windows.Controls;
using FMRTE_Framework.GameObjects;

namespace App2
{
    // The position ratings, one setter per position of the formation panel.
    internal sealed class PositionsStrikerSetter
    {
        /// <summary>
        /// Each position setter stores its sbyte straight into one field of the Positions record it
        /// is given, with no clamping or check. A rating the caller computed outside -128 to 127
        /// has to be narrowed before this call. A null record throws NullReferenceException.
        /// </summary>
        internal static void Invoke(Positions positions, sbyte value) => positions.ST = value;
    }
    internal sealed class PositionsAttackingMidCentreSetter
    {
        internal static void Invoke(Positions positions, sbyte value) => positions.AMC = value;
    }
    internal sealed class BonusSetter
    {
        /// <summary>
        /// Stores the value in the AML field of the record passed in.
        /// </summary>
        internal static void Invoke(Positions positions, sbyte value) => positions.AML = value;
    }
    internal sealed class RightAttackingMidPositionSetter
    {
        internal static void Invoke(Positions positions, sbyte value) => positions.AMR = value;
    }
    internal sealed class SpeedBoostSetter
    {
        /// <summary>
        /// Stores the value in the MC field.
        /// </summary>
        internal static void Invoke(Positions positions, sbyte value) => positions.MC = value;
    }
    internal sealed class PositionsMidLeftSetter
    {
        internal static void Invoke(Positions positions, sbyte value) => positions.ML = value;
    }
    internal sealed class MoodLiftSetter
    {
        /// <summary>
        /// Stores the value in the MR field.
        /// </summary>
        internal static void Invoke(Positions positions, sbyte value) => positions.MR = value;
    }
    internal sealed class PositionsDmcSetter
    {
        internal static void Invoke(Positions positions, sbyte value) => positions.DMC = value;
    }
    internal sealed class LeftWingBackPositionSetter
    {
        internal static void Invoke(Positions positions, sbyte value) => positions.WBL = value;
    }
    internal sealed class RightWingBackPositionSetter
    {
        internal static void Invoke(Positions positions, sbyte value) => positions.WBR = value;
    }
    internal sealed class ConfidenceSetter
    {
        /// <summary>
        /// Stores the value in the DC field.
        /// </summary>
        internal static void Invoke(Positions positions, sbyte value) => positions.DC = value;
    }
    internal sealed class PositionsDefenderLeftSetter
    {
        internal static void Invoke(Positions positions, sbyte value) => positions.DL = value;
    }
    internal sealed class RightDefenderPositionSetter
    {
        internal static void Invoke(Positions positions, sbyte value) => positions.DR = value;
    }
    internal sealed class PositionsSweeperSetter
    {
        internal static void Invoke(Positions positions, sbyte value) => positions.SW = value;
    }
    internal sealed class GoalkeeperPositionSetter
    {
        /// <summary>
        /// GK is the last of the fifteen position fields set here. Each field has exactly one
        /// setter, so no two setters touch the same slot.
        /// </summary>
        internal static void Invoke(Positions positions, sbyte value) => positions.GK = value;
    }

    // The club slots' numbers (an empty or unreadable slot counts as 0) and the club values.
    internal sealed partial class BoxNumberReader
    {
        /// <summary>
        /// int.TryParse uses the current culture and allows surrounding whitespace, so " 42 " gives
        /// 42. Text such as "12abc", or anything beyond int range like "3000000000", gives 0. A
        /// null TextBlock throws before parsing.
        /// </summary>
        internal static int Invoke(TextBlock slot) => int.TryParse(slot.Text, out int value) ? value : 0;
    }
    internal sealed class ClubFirstTeamReader
    {
        /// <summary>
        /// The club's first team is the element at index 0 of Teams. The rating setter below takes
        /// that Team, not the Club, so a club rating goes through this reader first.
        /// </summary>
        internal static Team Invoke(Club club) => club.Teams[0];
    }
    internal sealed class ClubRatingSetter
    {
        /// <summary>
        /// Rating takes a byte, so only 0 to 255 can be stored. A slot number read as int has to be
        /// narrowed to byte before this call.
        /// </summary>
        internal static void Invoke(Team team, byte value) => team.Rating = value;
    }
    internal sealed class ClubLevelSetter
    {
        /// <summary>
        /// Level, Reputation, Funds, Facilities and Youth are byte fields like the team rating,
        /// each set directly from the value given.
        /// </summary>
        internal static void Invoke(Club club, byte value) => club.Level = value;
    }
    internal sealed class ClubReputationSetter
    {
        internal static void Invoke(Club club, byte value) => club.Reputation = value;
    }
    internal sealed class ClubFundsSetter
    {
        internal static void Invoke(Club club, byte value) => club.Funds = value;
    }
    internal sealed class ClubFacilitiesSetter
    {
        internal static void Invoke(Club club, byte value) => club.Facilities = value;
    }
    internal sealed class ClubYouthSetter
    {
        internal static void Invoke(Club club, byte value) => club.Youth = value;
    }
    internal sealed class ClubScoutingSetter
    {
        /// <summary>
        /// Scouting, Medical and FanBase take an int, so a slot number can pass through unchanged,
        /// with no narrowing.
        /// </summary>
        internal static void Invoke(Club club, int value) => club.Scouting = value;
    }
    internal sealed class ClubMedicalSetter
    {
        internal static void Invoke(Club club, int value) => club.Medical = value;
    }
    internal sealed class ClubFanBaseSetter
    {
        internal static void Invoke(Club club, int value) => club.FanBase = value;
    }

    // The staff values: each reader beside the setter that writes the adjusted value back.
    internal sealed class StaffRatingSetter
    {
        /// <summary>
        /// CurrentAbility is written as an sbyte, the same range as the position ratings.
        /// </summary>
        internal static void Invoke(Staff staff, sbyte value) => staff.CurrentAbility = value;
    }
    internal sealed partial class SalaryRatAndStaffByteReader
    {
        /// <summary>
        /// Each staff reader below pairs with the setter that follows it. Both act on the same
        /// field, so a value read, adjusted and written back lands where it came from.
        /// </summary>
        internal static byte Invoke(Staff staff) => staff.StaffByte;
    }
    internal sealed class StaffByteSetter
    {
        internal static void Invoke(Staff staff, byte value) => staff.StaffByte = value;
    }
    internal sealed partial class RatingFormAndStaffByteAltReader
    {
        internal static byte Invoke(Staff staff) => staff.StaffByteAlt;
    }
    internal sealed class StaffByteAltSetter
    {
        internal static void Invoke(Staff staff, byte value) => staff.StaffByteAlt = value;
    }
    internal sealed partial class StaffTenureAndStaffShortReader
    {
        /// <summary>
        /// StaffShort and the other short fields hold -32768 to 32767. An adjusted value passed
        /// back has to fit that range once narrowed to short.
        /// </summary>
        internal static short Invoke(Staff staff) => staff.StaffShort;
    }
    internal sealed class StaffShortSetter
    {
        internal static void Invoke(Staff staff, short value) => staff.StaffShort = value;
    }
    internal sealed partial class StaffLevelAndStaffShortAltReader
    {
        internal static short Invoke(Staff staff) => staff.StaffShortAlt;
    }
    internal sealed class StaffShortAltSetter
    {
        internal static void Invoke(Staff staff, short value) => staff.StaffShortAlt = value;
    }
    internal sealed partial class ProgressHolder66
    {
        internal static short Invoke(Staff staff) => staff.StaffShortThird;
    }
    internal sealed class StaffShortThirdSetter
    {
        internal static void Invoke(Staff staff, short value) => staff.StaffShortThird = value;
    }
    internal sealed partial class BirthYearAndThirdByteReader
    {
        /// <summary>
        /// This reader widens StaffByteThird to short, while its setter takes byte. A value
        /// adjusted from this reading needs an explicit cast back to byte, which keeps only 0 to
        /// 255, before it can be stored.
        /// </summary>
        internal static short Invoke(Staff staff) => staff.StaffByteThird;
    }
    internal sealed class StaffByteThirdSetter
    {
        internal static void Invoke(Staff staff, byte value) => staff.StaffByteThird = value;
    }
    internal sealed partial class SharedHolder81
    {
        /// <summary>
        /// StaffPair is also returned as short but written as byte, with the same explicit
        /// narrowing on the way back.
        /// </summary>
        internal static short Invoke(Staff staff) => staff.StaffPair;
    }
    internal sealed class StaffPairSetter
    {
        internal static void Invoke(Staff staff, byte value) => staff.StaffPair = value;
    }
    internal sealed partial class StaffWageAndByteFourthReader
    {
        internal static byte Invoke(Staff staff) => staff.StaffByteFourth;
    }
    internal sealed class StaffByteFourthSetter
    {
        internal static void Invoke(Staff staff, byte value) => staff.StaffByteFourth = value;
    }
    internal sealed class StaffByteFifthReader
    {
        /// <summary>
        /// StaffByteFifthReader and its setter form an ordinary byte pair, read and written at the
        /// same width.
        /// </summary>
        internal static byte Invoke(Staff staff) => staff.StaffByteFifth;
    }
    internal sealed class StaffByteFifthSetter
    {
        internal static void Invoke(Staff staff, byte value) => staff.StaffByteFifth = value;
    }
    internal sealed partial class StaffHoursAndByteSixthReader
    {
        internal static byte Invoke(Staff staff) => staff.StaffByteSixth;
    }
    internal sealed class StaffByteSixthSetter
    {
        internal static void Invoke(Staff staff, byte value) => staff.StaffByteSixth = value;
    }
    internal sealed partial class StaffRiskAndByteSeventhReader
    {
        /// <summary>
        /// Read and written as byte, so values stay within 0 to 255 with no widening.
        /// </summary>
        internal static byte Invoke(Staff staff) => staff.StaffByteSeventh;
    }
    internal sealed class StaffByteSeventhSetter
    {
        internal static void Invoke(Staff staff, byte value) => staff.StaffByteSeventh = value;
    }
    internal sealed partial class ScoreAndStaffByteEighthReader
    {
        internal static byte Invoke(Staff staff) => staff.StaffByteEighth;
    }
    internal sealed partial class StaffByteEighthSetter
    {
        /// <summary>
        /// Writes StaffByteEighth, the field its reader above returns, as a byte.
        /// </summary>
        internal static void Invoke(Staff staff, byte value) => staff.StaffByteEighth = value;
    }
}
