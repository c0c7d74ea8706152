/*
 * Small members that the staff pages, the staff filters and the job assigner call by name: the
 * "no staff"/"no team" slots, the readers of a staff member's teams, jobs and gamer half, the
 * setters of the two jobs, the reader of a coaching assignment's staff member, the flags that say
 * which job of each side an assignment exchanges (StaffJobChoice), and the assigner's step that hands
 * the clubs' coaching assignments over before the exchange; the getters of a staff member's
 * rating groups, which the pages bind their boxes to (GetValue) and the bulk actions edit; for the
 * job assignment page, its assigner slot, the call that builds it from its markup, the tests of
 * which jobs a staff member holds, his contract, the names of a club and a job,
 * and for the contract page the contract's job, dates and kind of staff, read and written,
 * and the plain background its groups go back to. ClubOfTeamOrContract adds a contract's club to
 * the player pages'; ContractOfStaffOrPlayer gives a staff member's contract (theirs gives a player's).
 * Each passes straight through to the
 * member its name implies; the slots are never set and stay empty.
 */
using System.Collections.Generic;
using FMRTE_Framework.GameObjects;

namespace App2
{
    /// <summary>
    /// Which of a staff member's two jobs an assignment moves: none, the first (Job at Team) or
    /// the second (Role at OtherTeam).
    /// </summary>
    internal enum StaffJobChoice
    {
        None,
        Job,
        Role
    }
    internal sealed class EmptyStaff
    {
        // The staff member an assigner starts from before one is chosen; never set.
        internal static Staff Value;
    }
    internal sealed class TeamSlot
    {
        // The team an assigner starts from before one is read; never set.
        internal static Team CurrentTeam;
    }
    internal sealed partial class StaffTeamReader
    {
        internal static Team Fetch(Staff staff) => staff.Team;
        internal static Team Get(Staff staff) => staff.Team;
    }
    internal sealed class StaffJobReader
    {
        internal static JobType Fetch(Staff staff) => staff.Job;
    }
    internal sealed class StaffOtherTeamReader
    {
        internal static Team Fetch(Staff staff) => staff.OtherTeam;
        internal static Team Invoke(Staff staff) => staff.OtherTeam;
    }
    internal sealed class StaffRoleReader
    {
        internal static JobType Fetch(Staff staff) => staff.Role;
    }
    internal sealed class GamerTryCast
    {
        internal static Gamer TryCast(Staff staff) => staff as Gamer;
    }
    internal sealed partial class StaffJobSetter
    {
        internal static void Write(Staff staff, JobType job) => staff.Job = job;
    }
    internal sealed class StaffRoleSetter
    {
        internal static void Write(Staff staff, JobType role) => staff.Role = role;
    }
    internal sealed class AssignmentStaffReader
    {
        internal static Staff Fetch(CoachesAssignment assignment) => assignment.Staff;
    }
    internal sealed class StaffMentalAttributesReader
    {
        internal static StaffMentalAttributes GetValue(Staff staff) => staff.MentalAttributes;
        internal static StaffMentalAttributes Invoke(Staff staff) => staff.MentalAttributes;
        internal static StaffMentalAttributes Fetch(Staff staff) => staff.MentalAttributes;
    }
    internal sealed class CoachingGroupOfStaff
    {
        internal static CoachingAttributes GetValue(Staff staff) => staff.CoachingAttributes;
        internal static CoachingAttributes Invoke(Staff staff) => staff.CoachingAttributes;
    }
    internal sealed class ChairmanGroupOfStaff
    {
        internal static ChairmanAttributes GetValue(Staff staff) => staff.ChairmanAttributes;
        internal static ChairmanAttributes Invoke(Staff staff) => staff.ChairmanAttributes;
    }
    internal sealed class SingletonSeventyFour
    {
        internal static RolesAttributes GetValue(Staff staff) => staff.RolesAttributes;
        internal static RolesAttributes Invoke(Staff staff) => staff.RolesAttributes;
        internal static RolesAttributes Fetch(Staff staff) => staff.RolesAttributes;
    }
    internal sealed class NonTacticalGroupOfStaff
    {
        internal static NonTacticalAttributes GetValue(Staff staff) => staff.NonTacticalAttributes;
        internal static NonTacticalAttributes Fetch(Staff staff) => staff.NonTacticalAttributes;
    }
    internal sealed class CoachTacticalGroupOfStaff
    {
        internal static CoachTacticalAttributes GetValue(Staff staff) => staff.CoachTacticalAttributes;
        internal static CoachTacticalAttributes Fetch(Staff staff) => staff.CoachTacticalAttributes;
    }
    internal sealed class ItemSource
    {
        internal static PersonalityAttributes GetValue(Staff staff) => staff.PersonalityAttributes;
        internal static PersonalityAttributes Invoke(Staff staff) => staff.PersonalityAttributes;
    }
    internal sealed class NoStaffJobAssigner
    {
        // The assigner a page starts from before its load makes one; never set.
        internal static StaffJobAssigner Value;
    }
    internal sealed class StaffDetailsPageInitializer
    {
        internal static void Invoke(System.Windows.Markup.IComponentConnector page) => page.InitializeComponent();
    }
    internal sealed class NoGroupBackground
    {
        // The background a group goes back to when it shows no conflict; never set, so none.
        internal static System.Windows.Media.Brush Brush;
    }
    internal sealed class StaffSecondJobCheck
    {
        // Whether the staff member holds a second job (a team at OtherTeam).
        internal static bool Invoke(Staff staff) => staff.OtherTeam != null;
    }
    internal sealed partial class StaffContractCheck
    {
        // Whether the staff member is under contract.
        internal static bool Invoke(Staff staff) => staff.Contract != null;
        internal static bool Get(Staff staff) => staff.Contract != null;
    }
    internal sealed partial class ContractOfStaffOrPlayer
    {
        internal static Contract Invoke(Staff staff) => staff.Contract;
        internal static Contract Get(Staff staff) => staff.Contract;
    }
    internal sealed partial class ClubOfTeamOrContract
    {
        internal static Club Invoke(Team team) => team.Club;
        internal static Club Invoke(Contract contract) => contract.Club;
    }
    internal sealed partial class NationAndClubNameReader
    {
        internal static string Invoke(Club club) => club.Name;
        internal static string Invoke(Nation nation) => nation.Name;
    }
    internal sealed class StaffJobName
    {
        // The first job's name.
        internal static string Invoke(Staff staff) => staff.Job.ToString();
    }
    internal sealed partial class StaffRoleTextReader
    {
        // The second job's name.
        internal static string Invoke(Staff staff) => staff.Role.ToString();
    }
    internal sealed class StringInequalityComparer
    {
        internal static bool IsNotSameString(string value, string other) => value != other;
    }
    internal sealed class ContractJobReader
    {
        internal static JobType Invoke(Contract contract) => contract.Job;
    }
    internal sealed partial class StaffDetailsViewInitializer
    {
        internal static void Execute(System.Windows.Markup.IComponentConnector page) => page.InitializeComponent();
    }
    internal sealed class ContractStartDateReader
    {
        internal static System.DateTime Invoke(Contract contract) => contract.StartDate;
    }
    internal sealed class ContractEndDateReader
    {
        internal static System.DateTime Invoke(Contract contract) => contract.EndDate;
    }
    internal sealed class ContractStartDateSetter
    {
        internal static void Invoke(Contract contract, System.DateTime date) => contract.StartDate = date;
    }
    internal sealed class SingletonSeventyEight
    {
        internal static void Invoke(Contract contract, System.DateTime date) => contract.EndDate = date;
    }
    internal sealed class ContractStaffTypeReader
    {
        internal static byte Invoke(Contract contract) => contract.StaffType;
    }
    internal sealed class ContractStaffTypeSetter
    {
        internal static void Invoke(Contract contract, byte staffType) => contract.StaffType = staffType;
    }
    sealed internal partial class StaffJobAssigner
    {
        // Before the first jobs change places, the coaching assignments of the two staff members'
        // clubs are handed over: the one naming the primary now names the secondary and back.
        private void BeforeJobSwap() => HandOverAssignments(primaryClub, secondaryClub);

        // The same for the clubs of the second jobs' teams.
        private void BeforeRoleSwap() => HandOverAssignments(primaryOtherTeam?.Club, secondaryOtherTeam?.Club);

        private void HandOverAssignments(Club first, Club second)
        {
            HandOverAssignments(first);
            if (second != first) HandOverAssignments(second);
        }

        private void HandOverAssignments(Club club)
        {
            if (club == null) return;
            List<CoachesAssignment> assignments = club.CoachesAssignments;
            List<CoachesAssignment> ofPrimary = assignments.FindAll(MatchesPrimary);
            List<CoachesAssignment> ofSecondary = assignments.FindAll(MatchesSecondary);
            ofPrimary.ForEach(a => a.Staff = secondaryStaff);
            ofSecondary.ForEach(a => a.Staff = primaryStaff);
        }
    }
}
