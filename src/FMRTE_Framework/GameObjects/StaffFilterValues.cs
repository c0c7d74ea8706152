/*
 * The numbers of a staff member that the staff filter holds against its min/max bands: his
 * salary, rating, tenure, level, shift, performance, wage, hours, risk, score, weight, depth,
 * distance and cost. Each is a 32-bit value in the staff record at an offset from Staff_SF.
 * Seven of them, with the image number beside them, also name the layers of the staff member's
 * portrait; a player who is also staff has his own eight portrait numbers in his player record.
 */
using App2;

namespace FMRTE_Framework.GameObjects
{
    internal static partial class Staff_SF
    {
        internal const uint Salary = 0x150;
        internal const uint Rating = 0x154;
        internal const uint Tenure = 0x158;
        internal const uint Level = 0x10C;
        internal const uint Shift = 0x110;
        internal const uint Performance = 0x168;
        internal const uint Wage = 0x164;
        internal const uint Hours = 0x15C;
        internal const uint Risk = 0x160;
        internal const uint Score = 0x128;
        internal const uint Weight = 0x12C;
        internal const uint Depth = 0x130;
        internal const uint Distance = 0x134;
        internal const uint Cost = 0x138;
        internal const uint ImageNumber = 0x13C;
    }

    internal static partial class PlayerStaff_SF
    {
        internal const uint Portrait1 = 0x1B0;
        internal const uint Portrait3 = 0x1B4;
        internal const uint Portrait4 = 0x1B8;
        internal const uint Portrait5 = 0x1BC;
        internal const uint Portrait6 = 0x1C0;
        internal const uint Portrait7 = 0x1C4;
        internal const uint Portrait8 = 0x1C8;
        internal const uint Portrait9 = 0x1CC;
    }

    internal partial class Staff
    {
        public int Salary => FMRTE.GetGame().ReadInt(address + Staff_SF.Salary);
        public int Rating => FMRTE.GetGame().ReadInt(address + Staff_SF.Rating);
        public int Tenure => FMRTE.GetGame().ReadInt(address + Staff_SF.Tenure);
        public int Level => FMRTE.GetGame().ReadInt(address + Staff_SF.Level);
        public int Shift => FMRTE.GetGame().ReadInt(address + Staff_SF.Shift);
        public int Performance => FMRTE.GetGame().ReadInt(address + Staff_SF.Performance);
        public int Wage => FMRTE.GetGame().ReadInt(address + Staff_SF.Wage);
        public int Hours => FMRTE.GetGame().ReadInt(address + Staff_SF.Hours);
        public int Risk => FMRTE.GetGame().ReadInt(address + Staff_SF.Risk);
        public int Score => FMRTE.GetGame().ReadInt(address + Staff_SF.Score);
        public int Weight => FMRTE.GetGame().ReadInt(address + Staff_SF.Weight);
        public int Depth => FMRTE.GetGame().ReadInt(address + Staff_SF.Depth);
        public int Distance => FMRTE.GetGame().ReadInt(address + Staff_SF.Distance);
        public int Cost => FMRTE.GetGame().ReadInt(address + Staff_SF.Cost);
        public int ImageNumber => FMRTE.GetGame().ReadInt(address + Staff_SF.ImageNumber);
    }

    internal sealed partial class PlayerStaff
    {
        public int Portrait1 => FMRTE.GetGame().ReadInt(address + PlayerStaff_SF.Portrait1);
        public int Portrait3 => FMRTE.GetGame().ReadInt(address + PlayerStaff_SF.Portrait3);
        public int Portrait4 => FMRTE.GetGame().ReadInt(address + PlayerStaff_SF.Portrait4);
        public int Portrait5 => FMRTE.GetGame().ReadInt(address + PlayerStaff_SF.Portrait5);
        public int Portrait6 => FMRTE.GetGame().ReadInt(address + PlayerStaff_SF.Portrait6);
        public int Portrait7 => FMRTE.GetGame().ReadInt(address + PlayerStaff_SF.Portrait7);
        public int Portrait8 => FMRTE.GetGame().ReadInt(address + PlayerStaff_SF.Portrait8);
        public int Portrait9 => FMRTE.GetGame().ReadInt(address + PlayerStaff_SF.Portrait9);
    }
}
