/*
 * Captures two staff members' teams, clubs, jobs and roles, rejects pairings that fail a check by
 * throwing ManagerException, then runs up to two exchange stages chosen by the two StaffJobChoice
 * flags. Each stage calls the same exchange method on the primary staff, refreshes both records,
 * and compares what each now holds against the other's value captured beforehand. All state lives
 * in instance fields that every AssignStaff call overwrites, so the values read afterwards belong
 * to the most recent call.
 */
using System;
using FMRTE_Framework.GameObjects;

namespace App2 {
  sealed internal partial class StaffJobAssigner {
    /// <summary>
    /// Fields start from shared holders and constants; AssignStaff replaces them all before using
    /// them, apart from the staff's three trailing flags.
    /// </summary>
    private FMRTE_Framework.GameObjects.Staff primaryStaff = EmptyStaff.Value;

    private FMRTE_Framework.GameObjects.Staff secondaryStaff = EmptyStaff.Value;

    private StaffJobChoice primaryFlag = (StaffJobChoice) IntConstants.Get(63772);

    private StaffJobChoice secondaryFlag = (StaffJobChoice) IntConstants.Get(63776);

    private FMRTE_Framework.GameObjects.Team primaryTeam = TeamSlot.CurrentTeam;

    private FMRTE_Framework.GameObjects.Team secondaryTeam = TeamSlot.CurrentTeam;

    /// <summary>
    /// Both clubs are reset to NoClub.Item on every call, so a club found in an earlier call
    /// never carries over to a staff member whose team fails the check.
    /// </summary>
    private FMRTE_Framework.GameObjects.Club primaryClub = NoClub.Item;

    private FMRTE_Framework.GameObjects.Club secondaryClub = NoClub.Item;

    private FMRTE_Framework.GameObjects.JobType primaryJob = (FMRTE_Framework.GameObjects.JobType) IntConstants.Get(63780);

    private FMRTE_Framework.GameObjects.JobType secondaryJob = (FMRTE_Framework.GameObjects.JobType) IntConstants.Get(63784);

    private FMRTE_Framework.GameObjects.Team primaryOtherTeam = TeamSlot.CurrentTeam;

    private FMRTE_Framework.GameObjects.Team secondaryOtherTeam = TeamSlot.CurrentTeam;

    private FMRTE_Framework.GameObjects.JobType primaryRole = (FMRTE_Framework.GameObjects.JobType) IntConstants.Get(63788);

    private FMRTE_Framework.GameObjects.JobType secondaryRole = (FMRTE_Framework.GameObjects.JobType) IntConstants.Get(63792);

    internal FMRTE_Framework.GameObjects.Staff PrimaryStaff {
      get {
        return primaryStaff;
      }

      set {
        primaryStaff = value;
      }
    }

    internal FMRTE_Framework.GameObjects.Staff SecondaryStaff {
      get {
        return secondaryStaff;
      }

      set {
        secondaryStaff = value;
      }
    }

    /// <summary>
    /// AssignStaff takes its flags as parameters and overwrites these fields, so setting the
    /// properties beforehand does not change which stages run.
    /// </summary>
    internal StaffJobChoice PrimaryFlag {
      get {
        return primaryFlag;
      }

      set {
        primaryFlag = value;
      }
    }

    internal StaffJobChoice SecondaryFlag {
      get {
        return secondaryFlag;
      }

      set {
        secondaryFlag = value;
      }
    }

    public bool AssignStaff(FMRTE_Framework.GameObjects.Staff primary, FMRTE_Framework.GameObjects.Staff secondary, StaffJobChoice primaryFlag, StaffJobChoice secondaryFlag) {
      primaryStaff = primary;
      secondaryStaff = secondary;
      this.primaryFlag = primaryFlag;
      this.secondaryFlag = secondaryFlag;
      // Team, job, other team and role are read before any exchange so they can serve as the
      // expected values after it.
      primaryTeam = StaffTeamReader.Fetch(primaryStaff);
      secondaryTeam = StaffTeamReader.Fetch(secondaryStaff);
      primaryClub = NoClub.Item;
      secondaryClub = NoClub.Item;
      // A club is looked up through TeamClubReader only when the staff member's team is a different base
      // object from NoBaseObject.Value; otherwise the default club stays.
      if (BaseObjectEqualityComparer.AreDifferentBaseObjects(StaffTeamReader.Fetch(primaryStaff), NoBaseObject.Value)) primaryClub = TeamClubReader.Fetch(StaffTeamReader.Fetch(primaryStaff));
      if (BaseObjectEqualityComparer.AreDifferentBaseObjects(StaffTeamReader.Fetch(secondaryStaff), NoBaseObject.Value)) secondaryClub = TeamClubReader.Fetch(StaffTeamReader.Fetch(secondaryStaff));
      primaryJob = StaffJobReader.Fetch(primaryStaff);
      secondaryJob = StaffJobReader.Fetch(secondaryStaff);
      primaryOtherTeam = StaffOtherTeamReader.Fetch(primaryStaff);
      secondaryOtherTeam = StaffOtherTeamReader.Fetch(secondaryStaff);
      primaryRole = StaffRoleReader.Fetch(primaryStaff);
      secondaryRole = StaffRoleReader.Fetch(secondaryStaff);
      // The check applies only if either staff member passes GamerTryCast.TryCast; otherwise the
      // result is a fixed constant. With a match it depends on primaryJob and secondaryJob, ending
      // in an unsigned comparison of secondaryJob, and any nonzero result throws before anything
      // is changed.
      if ((GamerTryCast.TryCast(primaryStaff) != null || GamerTryCast.TryCast(secondaryStaff) != null ? !((int) primaryJob != IntConstants.Get(63576) && (int) primaryJob == 0 && (int) secondaryJob != IntConstants.Get(63580)) ? IntConstants.Get(63588) : (uint) (int) secondaryJob > (uint) IntConstants.Get(63584) ? 1 : 0 : IntConstants.Get(63592)) != 0) {
        throw new ManagerException((Mode) IntConstants.Get(63596));
      }

      // The first stage's test yields a constant when primaryFlag is zero or equals a constant, or
      // secondaryFlag is zero; only otherwise does it depend on secondaryFlag equalling another
      // constant.
      if ((! ((int) primaryFlag != 0 && (int) primaryFlag != IntConstants.Get(63600) && (int) secondaryFlag != 0) ? IntConstants.Get(63608) : (int) secondaryFlag == IntConstants.Get(63604) ? 1 : 0) != 0) {
        BeforeJobSwap();
        // Both records are refreshed right after the exchange so the job read next reflects it.
        bool swapped = primaryStaff.ExchangeJobs(secondaryStaff, primaryFlag, secondaryFlag);
        primaryStaff.Refresh();
        secondaryStaff.Refresh();
        // The job each staff member holds now is compared with the other's job captured earlier;
        // when the 1 or 0 result equals the constant, the saved job is passed to StaffJobSetter
        // for that staff member.
        if ((StaffJobReader.Fetch(primaryStaff) == secondaryJob ? 1 : 0) == IntConstants.Get(63612)) StaffJobSetter.Write(primaryStaff, secondaryJob);
        if ((StaffJobReader.Fetch(secondaryStaff) == primaryJob ? 1 : 0) == IntConstants.Get(63616)) StaffJobSetter.Write(secondaryStaff, primaryJob);
      }

      // The second stage repeats the same exchange call with the same flags, but its test uses
      // other constants and its follow-up works on roles instead of jobs.
      if ((! ((int) primaryFlag != IntConstants.Get(63620) && (int) primaryFlag != IntConstants.Get(63624) && (int) secondaryFlag != IntConstants.Get(63628)) ? IntConstants.Get(63636) : (int) secondaryFlag == IntConstants.Get(63632) ? 1 : 0) != 0) {
        BeforeRoleSwap();
        primaryStaff.ExchangeJobs(secondaryStaff, primaryFlag, secondaryFlag);
        primaryStaff.Refresh();
        secondaryStaff.Refresh();
        // Same pattern as the job stage, comparing against the captured roles and passing the
        // saved role on when the result matches.
        if ((StaffRoleReader.Fetch(primaryStaff) == secondaryRole ? 1 : 0) == IntConstants.Get(63640)) StaffRoleSetter.Write(primaryStaff, secondaryRole);
        if ((StaffRoleReader.Fetch(secondaryStaff) == primaryRole ? 1 : 0) == IntConstants.Get(63644)) StaffRoleSetter.Write(secondaryStaff, primaryRole);
      }

      // Three fields on the primary staff only are set from constants once both stages are done,
      // and the return value is also a constant, so it does not depend on the exchange outcome.
      primaryStaff.AssignmentFlag1 = IntConstants.Get(63648) != 0;
      primaryStaff.AssignmentFlag2 = IntConstants.Get(63652) != 0;
      primaryStaff.AssignmentFlag3 = IntConstants.Get(63656) != 0;
      return IntConstants.Get(63660) != 0;
    }

    /// <summary>
    /// Compares the RecordAddress field of the object returned for the
    /// assignment with the same field on the primary staff.
    /// </summary>
    private bool MatchesPrimary(FMRTE_Framework.GameObjects.CoachesAssignment assignment) {
      return AssignmentStaffReader.Fetch(assignment).RecordAddress == primaryStaff.RecordAddress;
    }

    private bool MatchesSecondary(FMRTE_Framework.GameObjects.CoachesAssignment assignment) {
      return AssignmentStaffReader.Fetch(assignment).RecordAddress == secondaryStaff.RecordAddress;
    }

    /// <summary>
    /// Holds its own staff references and predicates, so its matching methods work from these
    /// fields rather than from the outer instance.
    /// </summary>
    sealed private class AssignmentContext {
      public FMRTE_Framework.GameObjects.Staff PrimaryStaff;
      public FMRTE_Framework.GameObjects.Staff SecondaryStaff;
      public Predicate<FMRTE_Framework.GameObjects.CoachesAssignment> PrimaryMatch;
      public Predicate<FMRTE_Framework.GameObjects.CoachesAssignment> SecondaryMatch;

      internal bool MatchesPrimary(FMRTE_Framework.GameObjects.CoachesAssignment assignment) {
        return AssignmentStaffReader.Fetch(assignment).RecordAddress == PrimaryStaff.RecordAddress;
      }

      internal bool MatchesSecondary(FMRTE_Framework.GameObjects.CoachesAssignment assignment) {
        return AssignmentStaffReader.Fetch(assignment).RecordAddress == SecondaryStaff.RecordAddress;
      }
    }
  }

  /// <summary>
  /// Keeps the two players passed to the constructor in private fields.
  /// </summary>
  sealed internal partial class PlayerPair {
    private FMRTE_Framework.GameObjects.Player firstPlayer;
    private FMRTE_Framework.GameObjects.Player secondPlayer;

    internal PlayerPair(FMRTE_Framework.GameObjects.Player first, FMRTE_Framework.GameObjects.Player second) {
      firstPlayer = first;
      secondPlayer = second;
    }
  }
}
