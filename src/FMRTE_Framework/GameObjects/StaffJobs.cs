/*
 * A staff member's two jobs as the job assigner handles them: the first job (Job, held at Team)
 * and the second (Role, held at OtherTeam), and the exchange of one job of one staff member with
 * one job of another, written straight into the two records in the game's memory. The two flags
 * (App2.StaffJobChoice) say which job of each side takes part. A club lists its coaching
 * assignments, each naming the staff member who holds it. A staff member's contract names the
 * club, the job, the start and end dates, a number (OtherInfo) and the kind of staff (StaffType).
 * Offsets are X_SF constants.
 */
using System.Collections.Generic;
using System;
using App2;
using FMRTE_Framework.Memory;

namespace FMRTE_Framework.GameObjects
{
    internal static partial class Staff_SF
    {
        internal const uint Role = 0x31;
        internal const uint OtherTeam = 0x38;
        internal const uint Contract = 0x3C;
    }

    internal static partial class Club_SF
    {
        internal const uint CoachesAssignments = 0x54;
        internal const uint CoachesAssignmentCount = 0x58;
    }

    internal static partial class Contract_SF
    {
        internal const uint Club = 0x10;
        internal const uint Job = 0x14;
        internal const uint StaffType = 0x15;
        internal const uint StartDate = 0x18;
        internal const uint EndDate = 0x1C;
        internal const uint OtherInfo = 0x20;
    }

    internal sealed partial class Contract
    {
        public Club Club => RecordLink.Read(address + Contract_SF.Club, c => new Club(c));

        public JobType Job => (JobType)MemoryAccess.ReadMemoryByte(FlagSetFactory.CreateFlagSetFromUInt(address + Contract_SF.Job));

        public byte StaffType
        {
            get { return MemoryAccess.ReadMemoryByte(FlagSetFactory.CreateFlagSetFromUInt(address + Contract_SF.StaffType)); }
            set { MemoryAccess.WriteMemoryValue(value, FlagSetFactory.CreateFlagSetFromUInt(address + Contract_SF.StaffType)); }
        }

        public DateTime StartDate
        {
            get { return FMUtils.ToDateFromFM(FMRTE.GetGame().ReadInt(address + Contract_SF.StartDate), FMRTE.GetGame().GetVersion() != FM_Version.FM2015); }
            set { FMRTE.GetGame().WriteDateFromFM(value, address + Contract_SF.StartDate); }
        }

        public DateTime EndDate
        {
            get { return FMUtils.ToDateFromFM(FMRTE.GetGame().ReadInt(address + Contract_SF.EndDate), FMRTE.GetGame().GetVersion() != FM_Version.FM2015); }
            set { FMRTE.GetGame().WriteDateFromFM(value, address + Contract_SF.EndDate); }
        }

        // Bound two-way by the staff contract page.
        public int OtherInfo
        {
            get { return FMRTE.GetGame().ReadInt(address + Contract_SF.OtherInfo); }
            set { MemoryAccess.WriteInt32(value, FlagSetFactory.CreateFlagSetFromUInt(address + Contract_SF.OtherInfo)); }
        }
    }

    internal static class CoachesAssignment_SF
    {
        internal const uint Staff = 0x08;
    }

    internal sealed partial class Club
    {
        public List<CoachesAssignment> CoachesAssignments => new List<CoachesAssignment>(RecordArray.Read(address + Club_SF.CoachesAssignments, address + Club_SF.CoachesAssignmentCount, a => new CoachesAssignment(a)));
    }

    internal sealed partial class CoachesAssignment
    {
        public Staff Staff
        {
            get { return new Staff(FMRTE.GetGame().ReadUInt(address + CoachesAssignment_SF.Staff)); }
            set { FMRTE.GetGame().WriteUInt(value.Address, address + CoachesAssignment_SF.Staff); }
        }
    }

    internal partial class Staff
    {
        // Set by the job assigner once an assignment is done; nothing else reads them here.
        internal bool AssignmentFlag1;
        internal bool AssignmentFlag2;
        internal bool AssignmentFlag3;

        internal uint RecordAddress => address;

        // The record as the pages are given it (its address) and find it by.
        internal uint recordId => address;

        public JobType Role
        {
            get { return (JobType)MemoryAccess.ReadMemoryByte(FlagSetFactory.CreateFlagSetFromUInt(address + Staff_SF.Role)); }
            set { MemoryAccess.WriteMemoryValue((byte)value, FlagSetFactory.CreateFlagSetFromUInt(address + Staff_SF.Role)); }
        }

        public Team OtherTeam => RecordLink.Read(address + Staff_SF.OtherTeam, t => new Team(t));

        public Contract Contract => RecordLink.Read(address + Staff_SF.Contract, c => new Contract(c));

        // The team field and job field that a flag names: Job the first job, Role the second.
        private static void JobFields(StaffJobChoice which, out uint team, out uint job)
        {
            team = which == StaffJobChoice.Role ? Staff_SF.OtherTeam : Staff_SF.Team;
            job = which == StaffJobChoice.Role ? Staff_SF.Role : Staff_SF.Job;
        }

        /// <summary>
        /// Exchanges this staff member's job named by mine with the other's job named by theirs:
        /// the team pointers and job bytes change places. Gives false when either flag names no job.
        /// </summary>
        internal bool ExchangeJobs(Staff other, StaffJobChoice mine, StaffJobChoice theirs)
        {
            if (mine == StaffJobChoice.None || theirs == StaffJobChoice.None) return false;
            JobFields(mine, out uint myTeam, out uint myJob);
            JobFields(theirs, out uint otherTeam, out uint otherJob);
            uint teamA = FMRTE.GetGame().ReadUInt(address + myTeam);
            uint teamB = FMRTE.GetGame().ReadUInt(other.address + otherTeam);
            byte jobA = MemoryAccess.ReadMemoryByte(FlagSetFactory.CreateFlagSetFromUInt(address + myJob));
            byte jobB = MemoryAccess.ReadMemoryByte(FlagSetFactory.CreateFlagSetFromUInt(other.address + otherJob));
            FMRTE.GetGame().WriteUInt(teamB, address + myTeam);
            FMRTE.GetGame().WriteUInt(teamA, other.address + otherTeam);
            MemoryAccess.WriteMemoryValue(jobB, FlagSetFactory.CreateFlagSetFromUInt(address + myJob));
            MemoryAccess.WriteMemoryValue(jobA, FlagSetFactory.CreateFlagSetFromUInt(other.address + otherJob));
            return true;
        }

        /// <summary>
        /// Called after an exchange. The record keeps no copy of its fields (every property reads
        /// the game's memory), so there is nothing held over to reload.
        /// </summary>
        internal void Refresh()
        {
        }
    }
}
