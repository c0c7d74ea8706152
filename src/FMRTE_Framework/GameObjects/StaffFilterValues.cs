/*
 * The numbers of a staff member that the staff filter holds against its min/max bands: his
 * salary, rating, tenure, level, shift, experience, workload, wage, hours, risk, score, weight,
 * depth, distance and cost. Each is a 32-bit value in the staff record at an offset from Staff_SF.
 */
using App2;

namespace FMRTE_Framework.GameObjects
{
    internal static partial class Staff_SF
    {
        internal const uint Salary = 0x100;
        internal const uint Rating = 0x104;
        internal const uint Tenure = 0x108;
        internal const uint Level = 0x10C;
        internal const uint Shift = 0x110;
        internal const uint Experience = 0x114;
        internal const uint Workload = 0x118;
        internal const uint Wage = 0x11C;
        internal const uint Hours = 0x120;
        internal const uint Risk = 0x124;
        internal const uint Score = 0x128;
        internal const uint Weight = 0x12C;
        internal const uint Depth = 0x130;
        internal const uint Distance = 0x134;
        internal const uint Cost = 0x138;
    }

    internal partial class Staff
    {
        public int Salary => FMRTE.GetGame().ReadInt(address + Staff_SF.Salary);
        public int Rating => FMRTE.GetGame().ReadInt(address + Staff_SF.Rating);
        public int Tenure => FMRTE.GetGame().ReadInt(address + Staff_SF.Tenure);
        public int Level => FMRTE.GetGame().ReadInt(address + Staff_SF.Level);
        public int Shift => FMRTE.GetGame().ReadInt(address + Staff_SF.Shift);
        public int Experience => FMRTE.GetGame().ReadInt(address + Staff_SF.Experience);
        public int Workload => FMRTE.GetGame().ReadInt(address + Staff_SF.Workload);
        public int Wage => FMRTE.GetGame().ReadInt(address + Staff_SF.Wage);
        public int Hours => FMRTE.GetGame().ReadInt(address + Staff_SF.Hours);
        public int Risk => FMRTE.GetGame().ReadInt(address + Staff_SF.Risk);
        public int Score => FMRTE.GetGame().ReadInt(address + Staff_SF.Score);
        public int Weight => FMRTE.GetGame().ReadInt(address + Staff_SF.Weight);
        public int Depth => FMRTE.GetGame().ReadInt(address + Staff_SF.Depth);
        public int Distance => FMRTE.GetGame().ReadInt(address + Staff_SF.Distance);
        public int Cost => FMRTE.GetGame().ReadInt(address + Staff_SF.Cost);
    }
}
