/*
 * Small members that the bulk action window's handlers call by name: the reader and the writer of
 * each player and staff rating that a handler raises or lowers, and the group getters under the
 * name the handlers use. A reader gives the rating from its group, the writer paired with it in
 * the handler sets the same rating; each passes straight through to the group's member and keeps
 * no state. The staff bulk pass reads each of its editors twice: the size of the change typed in
 * it, and its way (a number typed with a minus lowers, any other raises).
 */
using System.Windows.Controls;
using FMRTE_Framework.GameObjects;

namespace App2
{
    internal static class CoachingGoalkeepingHandlingSetter
    {
        /// <summary>
        /// Writes GoalkeepingHandling in the coaching group; CoachingGoalkeepingHandlingReader
        /// reads it. GoalKeeperAttributes has its own Handling member, written by
        /// GoalkeeperHandlingSetter. These members are separate and must not be swapped. The value
        /// is stored as given, with no check of its range.
        /// </summary>
        internal static void Invoke(CoachingAttributes group, sbyte value) => group.GoalkeepingHandling = value;
    }

    internal static class ChairmanPatienceReader
    {
        /// <summary>
        /// Reads the chairman's Patience; ChairmanPatienceSetter writes the same member. The
        /// holders here name their one member Invoke, Fetch or Write, with no fixed rule by group,
        /// so a caller must use the name each holder declares.
        /// </summary>
        internal static sbyte Invoke(ChairmanAttributes group) => group.Patience;
    }

    internal static class TacklingRatingReader
    {
        /// <summary>
        /// Reads Tackling from the technical group; TechnicalTacklingSetter writes the same member.
        /// </summary>
        internal static sbyte Fetch(TechnicalAttributes group) => group.Tackling;
    }

    internal static class PersonalityAmbitionSetter
    {
        internal static void Invoke(PersonalityAttributes group, sbyte value) => group.Ambition = value;
    }

    internal static class TendencyToPunchRatingReader
    {
        /// <summary>
        /// Reads TendencyToPunch from the goalkeeper group; GoalkeeperTendencyToPunchSetter writes
        /// it.
        /// </summary>
        internal static sbyte Fetch(GoalKeeperAttributes group) => group.TendencyToPunch;
    }

    internal static class NonTacticalSquadRotationSetter
    {
        /// <summary>
        /// Writes SquadRotation in the non-tactical group; NonTacticalSquadRotationReader reads it
        /// back.
        /// </summary>
        internal static void Write(NonTacticalAttributes group, sbyte value) => group.SquadRotation = value;
    }

    internal static class CoachIndexConverterThree
    {
        /// <summary>
        /// Reads Flexibility from the coach tactical group; CoachWriterFive writes the same member.
        /// </summary>
        internal static sbyte Fetch(CoachTacticalAttributes group) => group.Flexibility;
    }

    internal static class CoachIndexConverterTwo
    {
        /// <summary>
        /// Reads Depth from the coach tactical group; TacticalDepthSetter writes the same member.
        /// </summary>
        internal static sbyte Fetch(CoachTacticalAttributes group) => group.Depth;
    }

    internal static class CoachingFourWriter
    {
        /// <summary>
        /// Writes GoalkeepingDistribution in the coaching group;
        /// CoachingGoalkeepingDistributionReader reads the same member.
        /// </summary>
        internal static void Invoke(CoachingAttributes group, sbyte value) => group.GoalkeepingDistribution = value;
    }

    internal static class CoachingSixWriter
    {
        /// <summary>
        /// Writes GoalkeepingShotStopping in the coaching group; CoachingShotStoppingReader reads
        /// it.
        /// </summary>
        internal static void Invoke(CoachingAttributes group, sbyte value) => group.GoalkeepingShotStopping = value;
    }

    internal static class CoachWriterEight
    {
        /// <summary>
        /// Writes Offside in the coach tactical group; CoachTacticalOffsideReader reads it.
        /// </summary>
        internal static void Write(CoachTacticalAttributes group, sbyte value) => group.Offside = value;
    }

    internal static class CoachWriterFive
    {
        /// <summary>
        /// Writes Flexibility in the coach tactical group; CoachIndexConverterThree is its reader.
        /// </summary>
        internal static void Write(CoachTacticalAttributes group, sbyte value) => group.Flexibility = value;
    }

    internal static class CoachWriterSeven
    {
        /// <summary>
        /// Writes Marking in the coach tactical group, which CoachTacticalMarkingReader reads.
        /// SingletonTwentyEight writes the technical group's Marking instead. These are different
        /// members, so pairing one writer with the other group's reader moves a different rating.
        /// </summary>
        internal static void Write(CoachTacticalAttributes group, sbyte value) => group.Marking = value;
    }

    internal static class CoachWriterTwelve
    {
        /// <summary>
        /// Writes UseOfPlaymaker; CoachTacticalUseOfPlaymakerReader reads the same member.
        /// </summary>
        internal static void Write(CoachTacticalAttributes group, sbyte value) => group.UseOfPlaymaker = value;
    }

    internal static class CoachingWorkingWithYoungstersSetter
    {
        /// <summary>
        /// Writes WorkingWithYoungsters in the coaching group; CoachingYoungstersReader reads it.
        /// </summary>
        internal static void Invoke(CoachingAttributes group, sbyte value) => group.WorkingWithYoungsters = value;
    }

    internal static class CoachTacticalAttackingReader
    {
        /// <summary>
        /// Attacking exists in three groups, each with its own reader and writer. For coach
        /// tactical, it is this reader and CoachTacticalAttackingSetter. For coaching, it is
        /// CoachingAttackingReader and CoachingAttackingSetter. For roles, it is
        /// RoleAttackingReader and RolesAttackingSetter. A reader and writer used together must be
        /// on the same group.
        /// </summary>
        internal static sbyte Fetch(CoachTacticalAttributes group) => group.Attacking;
    }

    internal static class StaffMentalJudgingAbilityReader
    {
        /// <summary>
        /// Reads JudgingPlayerAbility from the staff mental group; SingletonFortySix writes it.
        /// </summary>
        internal static sbyte Invoke(StaffMentalAttributes group) => group.JudgingPlayerAbility;
    }

    internal static class CoachTacticalSittingBackSetter
    {
        /// <summary>
        /// Writes SittingBack; CoachTacticalSittingBackReader reads the same member.
        /// </summary>
        internal static void Write(CoachTacticalAttributes group, sbyte value) => group.SittingBack = value;
    }

    internal static class MentalFlairSetter
    {
        internal static void Invoke(MentalAttributes group, sbyte value) => group.Flair = value;
    }

    internal static class CoachingGoalkeepingDistributionReader
    {
        /// <summary>
        /// Reads the member that CoachingFourWriter writes.
        /// </summary>
        internal static sbyte Invoke(CoachingAttributes group) => group.GoalkeepingDistribution;
    }

    internal static class ChairmanBusinessSetter
    {
        /// <summary>
        /// Writes Business; ChairmanBusinessReader reads it.
        /// </summary>
        internal static void Invoke(ChairmanAttributes group, sbyte value) => group.Business = value;
    }

    internal static class RolesBallControlSetter
    {
        /// <summary>
        /// Writes BallControl in the roles group; RoleBallControlReader reads it.
        /// </summary>
        internal static void Invoke(RolesAttributes group, sbyte value) => group.BallControl = value;
    }

    internal static class PersonalityLoyaltySetter
    {
        internal static void Invoke(PersonalityAttributes group, sbyte value) => group.Loyalty = value;
    }

    internal static class RolesAerobicSetter
    {
        /// <summary>
        /// Writes Aerobic in the roles group; RolesAerobicReader reads it.
        /// </summary>
        internal static void Invoke(RolesAttributes group, sbyte value) => group.Aerobic = value;
    }

    internal static class RolesTacticsReader
    {
        /// <summary>
        /// Reads Tactics from the roles group; RolesTacticsSetter writes it.
        /// </summary>
        internal static sbyte Invoke(RolesAttributes group) => group.Tactics;
    }

    internal static class PhysicalStrengthSetter
    {
        /// <summary>
        /// Writes Strength in the physical group. RoleStrengthSetter writes Strength in the roles
        /// group, which is a separate member.
        /// </summary>
        internal static void Invoke(PhysicalAttributes group, sbyte value) => group.Strength = value;
    }

    internal static class CoachingMentalSetter
    {
        internal static void Invoke(CoachingAttributes group, sbyte value) => group.Mental = value;
    }

    internal static class PersonalityTemperamentSetter
    {
        internal static void Invoke(PersonalityAttributes group, sbyte value) => group.Temperament = value;
    }

    internal static class TechnicalFreekicksSetter
    {
        internal static void Write(TechnicalAttributes group, sbyte value) => group.Freekicks = value;
    }

    internal static class RoleStrengthReader
    {
        /// <summary>
        /// Reads the roles group's Strength; RoleStrengthSetter writes it. It does not read the
        /// physical group's Strength.
        /// </summary>
        internal static sbyte Invoke(RolesAttributes group) => group.Strength;
    }

    internal static class NonTacticalMindGamesSetter
    {
        internal static void Write(NonTacticalAttributes group, sbyte value) => group.MindGames = value;
    }

    internal static class StaffLevelOfDisciplineReader
    {
        /// <summary>
        /// Reads LevelOfDiscipline; StaffLevelOfDisciplineSetter writes it.
        /// </summary>
        internal static sbyte Invoke(StaffMentalAttributes group) => group.LevelOfDiscipline;
    }

    internal static class PhysicalStaminaSetter
    {
        internal static void Invoke(PhysicalAttributes group, sbyte value) => group.Stamina = value;
    }

    internal static class StaffManManagementReader
    {
        /// <summary>
        /// Reads ManManagement; StaffManManagementSetter writes it.
        /// </summary>
        internal static sbyte Invoke(StaffMentalAttributes group) => group.ManManagement;
    }

    internal static class PhysicalLeftFootSetter
    {
        internal static void Invoke(PhysicalAttributes group, sbyte value) => group.LeftFoot = value;
    }

    internal static class CoachingAttackingReader
    {
        internal static sbyte Invoke(CoachingAttributes group) => group.Attacking;
    }

    internal static class RolesAerobicReader
    {
        internal static sbyte Invoke(RolesAttributes group) => group.Aerobic;
    }

    internal static class ChairmanInterferenceReader
    {
        /// <summary>
        /// Reads Interference; ChairmanInterferenceSetter writes it.
        /// </summary>
        internal static sbyte Invoke(ChairmanAttributes group) => group.Interference;
    }

    internal static class MentalTeamworkSetter
    {
        internal static void Invoke(MentalAttributes group, sbyte value) => group.Teamwork = value;
    }

    internal static class CoachTacticalFreeRolesReader
    {
        /// <summary>
        /// Reads FreeRoles; CoachTacticalFreeRolesSetter writes it.
        /// </summary>
        internal static sbyte Fetch(CoachTacticalAttributes group) => group.FreeRoles;
    }

    internal static class MentalAggressionSetter
    {
        internal static void Write(MentalAttributes group, sbyte value) => group.Aggression = value;
    }

    internal static class CoachTacticalUseOfPlaymakerReader
    {
        internal static sbyte Fetch(CoachTacticalAttributes group) => group.UseOfPlaymaker;
    }

    internal static class ChairmanResourcesReader
    {
        /// <summary>
        /// Reads Resources; ChairmanResourcesSetter writes it.
        /// </summary>
        internal static sbyte Invoke(ChairmanAttributes group) => group.Resources;
    }

    internal static class HiddenImportantMatchesSetter
    {
        internal static void Invoke(HiddenAttributes group, sbyte value) => group.ImportantMatches = value;
    }

    internal static class PersonalityAdaptabilitySetter
    {
        /// <summary>
        /// Writes Adaptability in the personality group. StaffAdaptabilitySetter writes the staff
        /// mental group's Adaptability, which is a different member.
        /// </summary>
        internal static void Invoke(PersonalityAttributes group, sbyte value) => group.Adaptability = value;
    }

    internal static class CoachTacticalMarkingReader
    {
        internal static sbyte Fetch(CoachTacticalAttributes group) => group.Marking;
    }

    internal static class RolesGoalkeepingReader
    {
        /// <summary>
        /// Reads Goalkeeping from the roles group; RolesGoalkeepingSetter writes it.
        /// </summary>
        internal static sbyte Invoke(RolesAttributes group) => group.Goalkeeping;
    }

    internal static class MentalComposureValueReader
    {
        /// <summary>
        /// Reads Composure from the mental group; SingletonFiftyTwo is its writer.
        /// </summary>
        internal static sbyte Invoke(MentalAttributes group) => group.Composure;
    }

    internal static class MentalBraveryValueWriter
    {
        internal static void Invoke(MentalAttributes group, sbyte value) => group.Bravery = value;
    }

    internal static class MentalVisionValueWriter
    {
        internal static void Invoke(MentalAttributes group, sbyte value) => group.Vision = value;
    }

    internal static class NonTacticalMindGamesReader
    {
        /// <summary>
        /// Reads MindGames; NonTacticalMindGamesSetter writes it.
        /// </summary>
        internal static sbyte Fetch(NonTacticalAttributes group) => group.MindGames;
    }

    internal static class MentalWorkrateSetter
    {
        internal static void Invoke(MentalAttributes group, sbyte value) => group.Workrate = value;
    }

    internal static class RolesAttackingSetter
    {
        internal static void Write(RolesAttributes group, sbyte value) => group.Attacking = value;
    }

    internal static class PhysicalRightFootSetter
    {
        internal static void Invoke(PhysicalAttributes group, sbyte value) => group.RightFoot = value;
    }

    internal static class RoleAttackingReader
    {
        /// <summary>
        /// Reads the roles group's Attacking; RolesAttackingSetter writes it.
        /// </summary>
        internal static sbyte Fetch(RolesAttributes group) => group.Attacking;
    }

    internal static class ChairmanPatienceSetter
    {
        internal static void Invoke(ChairmanAttributes group, sbyte value) => group.Patience = value;
    }

    internal static class CoachingTacticalSetter
    {
        internal static void Invoke(CoachingAttributes group, sbyte value) => group.Tactical = value;
    }

    internal static class HardnessOfTrainingReader
    {
        /// <summary>
        /// Reads HardnessOfTraining; SingletonSeventyNine writes it.
        /// </summary>
        internal static sbyte Fetch(NonTacticalAttributes group) => group.HardnessOfTraining;
    }

    internal static class CoachingTacticalReader
    {
        /// <summary>
        /// Reads Tactical from the coaching group; CoachingTacticalSetter writes it.
        /// </summary>
        internal static sbyte Invoke(CoachingAttributes group) => group.Tactical;
    }

    internal static class RolesGoalkeepingSetter
    {
        internal static void Invoke(RolesAttributes group, sbyte value) => group.Goalkeeping = value;
    }

    internal static class PhysicalBalanceValueReader
    {
        /// <summary>
        /// Reads Balance from the physical group; PhysicalBalanceSetter writes it.
        /// </summary>
        internal static sbyte Invoke(PhysicalAttributes group) => group.Balance;
    }

    internal static class HiddenInjuryPronenessValueReader
    {
        /// <summary>
        /// Reads the member InjuryProness; HiddenInjuryPronenessSetter writes it.
        /// </summary>
        internal static sbyte Invoke(HiddenAttributes group) => group.InjuryProness;
    }

    internal static class PersonalityProfessionalismSetter
    {
        /// <summary>
        /// The member written is Professional.
        /// </summary>
        internal static void Invoke(PersonalityAttributes group, sbyte value) => group.Professional = value;
    }

    internal static class PhysicalBalanceSetter
    {
        internal static void Invoke(PhysicalAttributes group, sbyte value) => group.Balance = value;
    }

    internal static class HiddenVersatilitySetter
    {
        internal static void Invoke(HiddenAttributes group, sbyte value) => group.Versatility = value;
    }

    internal static class RoleStrengthSetter
    {
        internal static void Invoke(RolesAttributes group, sbyte value) => group.Strength = value;
    }

    internal static class GoalkeeperHandlingSetter
    {
        internal static void Write(GoalKeeperAttributes group, sbyte value) => group.Handling = value;
    }

    internal static class TacticalDirectnessReader
    {
        /// <summary>
        /// Reads Directness; TacticalDirectnessSetter writes it.
        /// </summary>
        internal static sbyte Fetch(CoachTacticalAttributes group) => group.Directness;
    }

    internal static class StaffManManagementSetter
    {
        internal static void Invoke(StaffMentalAttributes group, sbyte value) => group.ManManagement = value;
    }

    internal static class RoleIndexConverter
    {
        /// <summary>
        /// Reads Defending from the roles group; RoleDefendingSetter writes it. The coaching
        /// group's Defending is a separate member, handled by CoachingDefendingReader and
        /// CoachingDefendingSetter.
        /// </summary>
        internal static sbyte Fetch(RolesAttributes group) => group.Defending;
    }

    internal static class MentalDecisionsSetter
    {
        internal static void Invoke(MentalAttributes group, sbyte value) => group.Decisions = value;
    }

    internal static class CoachTacticalUseOfSubstitutesReader
    {
        /// <summary>
        /// Reads UseOfSubstitutes; TacticalUseOfSubstitutesSetter writes it.
        /// </summary>
        internal static sbyte Fetch(CoachTacticalAttributes group) => group.UseOfSubstitutes;
    }

    internal static class PhysicalAgilitySetter
    {
        internal static void Invoke(PhysicalAttributes group, sbyte value) => group.Agility = value;
    }

    internal static class TacticalPressingSetter
    {
        /// <summary>
        /// Writes Pressing; TacticalPressingReader reads it.
        /// </summary>
        internal static void Write(CoachTacticalAttributes group, sbyte value) => group.Pressing = value;
    }

    internal static class TacticalUseOfSubstitutesSetter
    {
        internal static void Write(CoachTacticalAttributes group, sbyte value) => group.UseOfSubstitutes = value;
    }

    internal static class TacticalDirectnessSetter
    {
        internal static void Write(CoachTacticalAttributes group, sbyte value) => group.Directness = value;
    }

    internal static class GoalkeeperTendencyToPunchSetter
    {
        internal static void Write(GoalKeeperAttributes group, sbyte value) => group.TendencyToPunch = value;
    }

    internal static class CoachingFitnessReader
    {
        /// <summary>
        /// Reads Fitness from the coaching group; CoachingFitnessSetter writes it.
        /// </summary>
        internal static sbyte Invoke(CoachingAttributes group) => group.Fitness;
    }

    internal sealed partial class CoachTacticalAttackingSetter
    {
        /// <summary>
        /// This holder is a sealed partial class rather than a static one, but its member is
        /// static, so it is still called on the type with no instance. Its reader is
        /// CoachTacticalAttackingReader.
        /// </summary>
        internal static void Write(CoachTacticalAttributes group, sbyte value) => group.Attacking = value;
    }

    internal sealed partial class ChairmanBusinessReader
    {
        /// <summary>
        /// Reads Business; ChairmanBusinessSetter writes it.
        /// </summary>
        internal static sbyte Invoke(ChairmanAttributes group) => group.Business;
    }

    internal sealed partial class CoachingGoalkeepingHandlingReader
    {
        /// <summary>
        /// Reads the member that CoachingGoalkeepingHandlingSetter writes.
        /// </summary>
        internal static sbyte Invoke(CoachingAttributes group) => group.GoalkeepingHandling;
    }

    internal sealed partial class CoachTacticalSittingBackReader
    {
        /// <summary>
        /// Reads SittingBack; CoachTacticalSittingBackSetter writes it.
        /// </summary>
        internal static sbyte Fetch(CoachTacticalAttributes group) => group.SittingBack;
    }

    internal sealed partial class GoalkeeperThrowingReader
    {
        /// <summary>
        /// Reads Throwing from the goalkeeper group; GoalkeeperThrowingSetter writes it.
        /// </summary>
        internal static sbyte Fetch(GoalKeeperAttributes group) => group.Throwing;
    }

    internal sealed partial class PhysicalPaceSetter
    {
        internal static void Invoke(PhysicalAttributes group, sbyte value) => group.Pace = value;
    }

    internal sealed partial class CoachTacticalFlamboyanceSetter
    {
        /// <summary>
        /// Writes Flamboyance; SingletonFiftyThree reads it.
        /// </summary>
        internal static void Write(CoachTacticalAttributes group, sbyte value) => group.Flamboyance = value;
    }

    internal sealed partial class PhysicalAccelerationSetter
    {
        internal static void Invoke(PhysicalAttributes group, sbyte value) => group.Acceleration = value;
    }

    internal sealed partial class GoalkeeperRushingOutSetter
    {
        internal static void Write(GoalKeeperAttributes group, sbyte value) => group.RushingOut = value;
    }

    internal sealed partial class CoachTacticalWidthReader
    {
        /// <summary>
        /// Reads Width; CoachTacticalWidthSetter writes it.
        /// </summary>
        internal static sbyte Fetch(CoachTacticalAttributes group) => group.Width;
    }

    internal static class RoleBallControlReader
    {
        internal static sbyte Invoke(RolesAttributes group) => group.BallControl;
    }

    internal static class RoleDefendingSetter
    {
        internal static void Write(RolesAttributes group, sbyte value) => group.Defending = value;
    }

    internal static class StaffLevelOfDisciplineSetter
    {
        internal static void Invoke(StaffMentalAttributes group, sbyte value) => group.LevelOfDiscipline = value;
    }

    internal static class TechnicalTechniqueSetter
    {
        internal static void Write(TechnicalAttributes group, sbyte value) => group.Technique = value;
    }

    internal static class PersonalityControversySetter
    {
        internal static void Invoke(PersonalityAttributes group, sbyte value) => group.Controversy = value;
    }

    internal static class MentalAnticipationSetter
    {
        internal static void Write(MentalAttributes group, sbyte value) => group.Anticipation = value;
    }

    internal static class GoalkeeperThrowingSetter
    {
        internal static void Write(GoalKeeperAttributes group, sbyte value) => group.Throwing = value;
    }

    internal static class StaffAdaptabilitySetter
    {
        internal static void Write(StaffMentalAttributes group, sbyte value) => group.Adaptability = value;
    }

    internal static class StaffMotivatingReader
    {
        /// <summary>
        /// Reads Motivating; StaffMentalMotivatingSetter writes it.
        /// </summary>
        internal static sbyte Invoke(StaffMentalAttributes group) => group.Motivating;
    }

    internal static class ChairmanInterferenceSetter
    {
        internal static void Invoke(ChairmanAttributes group, sbyte value) => group.Interference = value;
    }

    internal static class StaffDeterminationReader
    {
        /// <summary>
        /// Reads Determination from the staff mental group; StaffDeterminationSetter writes it.
        /// MentalDeterminationSetter writes the mental group's Determination, which is another
        /// member.
        /// </summary>
        internal static sbyte Fetch(StaffMentalAttributes group) => group.Determination;
    }

    internal static class CoachingDefendingSetter
    {
        internal static void Invoke(CoachingAttributes group, sbyte value) => group.Defending = value;
    }

    internal static class TechnicalLongShotsSetter
    {
        internal static void Write(TechnicalAttributes group, sbyte value) => group.LongShots = value;
    }

    internal static class GoalkeeperEccentricitySetter
    {
        internal static void Write(GoalKeeperAttributes group, sbyte value) => group.Eccentricity = value;
    }

    internal static class TechnicalTacklingSetter
    {
        internal static void Write(TechnicalAttributes group, sbyte value) => group.Tackling = value;
    }

    internal static class GoalkeeperAerialAbilitySetter
    {
        internal static void Write(GoalKeeperAttributes group, sbyte value) => group.AerialAbility = value;
    }

    internal static class TechnicalFirstTouchSetter
    {
        internal static void Write(TechnicalAttributes group, sbyte value) => group.FirstTouch = value;
    }

    internal static class ChairmanResourcesSetter
    {
        internal static void Invoke(ChairmanAttributes group, sbyte value) => group.Resources = value;
    }

    internal static class HiddenDirtinessSetter
    {
        internal static void Invoke(HiddenAttributes group, sbyte value) => group.Dirtiness = value;
    }

    internal static class CoachingShotStoppingReader
    {
        internal static sbyte Invoke(CoachingAttributes group) => group.GoalkeepingShotStopping;
    }

    internal static class MentalPositioningSetter
    {
        internal static void Invoke(MentalAttributes group, sbyte value) => group.Positioning = value;
    }

    internal static class CoachTacticalOffsideReader
    {
        internal static sbyte Fetch(CoachTacticalAttributes group) => group.Offside;
    }

    internal static class SingletonFiftyEight
    {
        /// <summary>
        /// Writes Kicking in the goalkeeper group.
        /// </summary>
        internal static void Write(GoalKeeperAttributes group, sbyte value) => group.Kicking = value;
    }

    internal static class SingletonFiftyThree
    {
        /// <summary>
        /// Reads Flamboyance from the coach tactical group; CoachTacticalFlamboyanceSetter writes
        /// it.
        /// </summary>
        internal static sbyte Fetch(CoachTacticalAttributes group) => group.Flamboyance;
    }

    internal static class SingletonFiftyTwo
    {
        /// <summary>
        /// Writes Composure in the mental group; MentalComposureValueReader reads it.
        /// </summary>
        internal static void Invoke(MentalAttributes group, sbyte value) => group.Composure = value;
    }

    internal static class SingletonFortySix
    {
        /// <summary>
        /// Writes JudgingPlayerAbility; StaffMentalJudgingAbilityReader reads it.
        /// </summary>
        internal static void Invoke(StaffMentalAttributes group, sbyte value) => group.JudgingPlayerAbility = value;
    }

    internal static class CoachTacticalTempoReader
    {
        /// <summary>
        /// Reads Tempo; CoachTacticalTempoSetter writes it.
        /// </summary>
        internal static sbyte Fetch(CoachTacticalAttributes group) => group.Tempo;
    }

    internal static class CoachTacticalWidthSetter
    {
        internal static void Write(CoachTacticalAttributes group, sbyte value) => group.Width = value;
    }

    internal static class TechnicalPenaltyTakingSetter
    {
        internal static void Write(TechnicalAttributes group, sbyte value) => group.PenaltyTaking = value;
    }

    internal static class CoachingMentalReader
    {
        /// <summary>
        /// Reads Mental from the coaching group; CoachingMentalSetter writes it.
        /// </summary>
        internal static sbyte Invoke(CoachingAttributes group) => group.Mental;
    }

    internal static class TechnicalHeadingSetter
    {
        internal static void Write(TechnicalAttributes group, sbyte value) => group.Heading = value;
    }

    internal static class CoachTacticalTempoSetter
    {
        internal static void Write(CoachTacticalAttributes group, sbyte value) => group.Tempo = value;
    }

    internal static class NonTacticalBuyingPlayersSetter
    {
        internal static void Write(NonTacticalAttributes group, sbyte value) => group.BuyingPlayers = value;
    }

    internal static class CoachingYoungstersReader
    {
        /// <summary>
        /// Reads the member that CoachingWorkingWithYoungstersSetter writes.
        /// </summary>
        internal static sbyte Invoke(CoachingAttributes group) => group.WorkingWithYoungsters;
    }

    internal static class CoachTacticalFreeRolesSetter
    {
        internal static void Write(CoachTacticalAttributes group, sbyte value) => group.FreeRoles = value;
    }

    internal static class GoalkeeperOneOnOnesSetter
    {
        internal static void Write(GoalKeeperAttributes group, sbyte value) => group.OneOnOnes = value;
    }

    internal static class HiddenConsistencySetter
    {
        internal static void Invoke(HiddenAttributes group, sbyte value) => group.Consistency = value;
    }

    internal static class GoalkeeperReflexesSetter
    {
        internal static void Write(GoalKeeperAttributes group, sbyte value) => group.Reflexes = value;
    }

    internal static class CoachingFitnessSetter
    {
        internal static void Invoke(CoachingAttributes group, sbyte value) => group.Fitness = value;
    }

    internal static class NonTacticalSquadRotationReader
    {
        /// <summary>
        /// Reads the member that NonTacticalSquadRotationSetter writes.
        /// </summary>
        internal static sbyte Fetch(NonTacticalAttributes group) => group.SquadRotation;
    }

    internal static class PersonalityPressureSetter
    {
        internal static void Invoke(PersonalityAttributes group, sbyte value) => group.Pressure = value;
    }

    internal static class MentalConcentrationSetter
    {
        internal static void Invoke(MentalAttributes group, sbyte value) => group.Concentration = value;
    }

    internal static class MentalLeadershipSetter
    {
        internal static void Invoke(MentalAttributes group, sbyte value) => group.Leadership = value;
    }

    internal static class MentalOffTheBallSetter
    {
        internal static void Invoke(MentalAttributes group, sbyte value) => group.OffTheBall = value;
    }

    internal static class PhysicalJumpingSetter
    {
        internal static void Invoke(PhysicalAttributes group, sbyte value) => group.Jumping = value;
    }

    internal static class PersonalitySportsmanshipSetter
    {
        internal static void Invoke(PersonalityAttributes group, sbyte value) => group.Sportsmanship = value;
    }

    internal static class TechnicalPassingSetter
    {
        internal static void Write(TechnicalAttributes group, sbyte value) => group.Passing = value;
    }

    internal static class SingletonSeventyNine
    {
        /// <summary>
        /// Writes HardnessOfTraining; HardnessOfTrainingReader reads it.
        /// </summary>
        internal static void Write(NonTacticalAttributes group, sbyte value) => group.HardnessOfTraining = value;
    }

    internal static class SingletonSeventySix
    {
        /// <summary>
        /// Reads BuyingPlayers; NonTacticalBuyingPlayersSetter writes it.
        /// </summary>
        internal static sbyte Fetch(NonTacticalAttributes group) => group.BuyingPlayers;
    }

    internal static class SingletonTwentyEight
    {
        /// <summary>
        /// Writes the technical group's Marking, not the coach tactical one that CoachWriterSeven
        /// writes.
        /// </summary>
        internal static void Write(TechnicalAttributes group, sbyte value) => group.Marking = value;
    }

    internal static class CoachingDefendingReader
    {
        /// <summary>
        /// Reads Defending from the coaching group; CoachingDefendingSetter writes it.
        /// </summary>
        internal static sbyte Invoke(CoachingAttributes group) => group.Defending;
    }

    internal static class PhysicalNaturalFitnessSetter
    {
        internal static void Invoke(PhysicalAttributes group, sbyte value) => group.NaturalFitness = value;
    }

    internal static class StaffJudgingPlayerPotentialReader
    {
        /// <summary>
        /// Reads JudgingPlayerPotential; StaffJudgingPlayerPotentialSetter writes it.
        /// </summary>
        internal static sbyte Invoke(StaffMentalAttributes group) => group.JudgingPlayerPotential;
    }

    internal static class GoalkeeperCommandOfAreaSetter
    {
        internal static void Write(GoalKeeperAttributes group, sbyte value) => group.CommandOfArea = value;
    }

    internal static class TacticalDepthSetter
    {
        internal static void Write(CoachTacticalAttributes group, sbyte value) => group.Depth = value;
    }

    internal static class TechnicalLongThrowsSetter
    {
        internal static void Write(TechnicalAttributes group, sbyte value) => group.LongThrows = value;
    }

    internal static class StaffDeterminationSetter
    {
        internal static void Write(StaffMentalAttributes group, sbyte value) => group.Determination = value;
    }

    internal static class StaffJudgingPlayerPotentialSetter
    {
        internal static void Invoke(StaffMentalAttributes group, sbyte value) => group.JudgingPlayerPotential = value;
    }

    internal static class RolesTacticsSetter
    {
        internal static void Invoke(RolesAttributes group, sbyte value) => group.Tactics = value;
    }

    internal static class CoachingTechnicalSetter
    {
        internal static void Invoke(CoachingAttributes group, sbyte value) => group.Technical = value;
    }

    internal static class StaffMentalMotivatingSetter
    {
        internal static void Invoke(StaffMentalAttributes group, sbyte value) => group.Motivating = value;
    }

    internal static class GoalkeeperCommunicationSetter
    {
        internal static void Write(GoalKeeperAttributes group, sbyte value) => group.Communication = value;
    }

    internal static class StaffAdaptabilityReader
    {
        /// <summary>
        /// Reads the staff mental group's Adaptability; StaffAdaptabilitySetter writes it.
        /// </summary>
        internal static sbyte Fetch(StaffMentalAttributes group) => group.Adaptability;
    }

    internal static class TacticalPressingReader
    {
        /// <summary>
        /// Reads the member that TacticalPressingSetter writes.
        /// </summary>
        internal static sbyte Fetch(CoachTacticalAttributes group) => group.Pressing;
    }

    internal static class MentalDeterminationSetter
    {
        internal static void Invoke(MentalAttributes group, sbyte value) => group.Determination = value;
    }

    internal static class HiddenInjuryPronenessSetter
    {
        internal static void Invoke(HiddenAttributes group, sbyte value) => group.InjuryProness = value;
    }

    internal static class CoachingAttackingSetter
    {
        internal static void Invoke(CoachingAttributes group, sbyte value) => group.Attacking = value;
    }

    internal static class CoachingTechnicalReader
    {
        /// <summary>
        /// Reads Technical from the coaching group; CoachingTechnicalSetter writes it.
        /// </summary>
        internal static sbyte Invoke(CoachingAttributes group) => group.Technical;
    }

    internal sealed partial class BoxNumberReader
    {
        /// <summary>
        /// Gives the size of a bulk change: the number Get reads from the box, with its sign
        /// dropped. A box holding -4 and a box holding 4 both give 4.
        /// </summary>
        internal static int GetValue(TextBox box)
        {
            int value = Get(box);
            // The sign is not lost: PlayModeFromBoxSign reads the same box and turns it into the
            // direction. So a typed -4 ends up as amount 4 with Lower, and a typed 4 as amount 4
            // with Raise. A zero gives 0.
            return value < 0 ? -value : value;
        }
    }

    internal static class PlayModeFromBoxSign
    {
        /// <summary>
        /// Only a negative number lowers; zero and every positive number raise. The sign decides
        /// the way, and BoxNumberReader.GetValue gives the size.
        /// </summary>
        internal static PlayMode GetValue(TextBox box) => BoxNumberReader.Get(box) < 0 ? PlayMode.Lower : PlayMode.Raise;
    }

    /// <summary>
    /// The bulk action window's raise/lower rule, behind its calculation's six names: the value
    /// moved by the amount in the mode's direction, no further than the limit (a ceiling when
    /// raising, a floor when lowering) and never past the bounds of the value's type.
    /// </summary>
    internal static class BulkChange
    {
        /// <summary>
        /// Works in int so that a result past the bounds of sbyte, byte or short is clamped instead
        /// of wrapping. For example, the sbyte caller lowering -120 by 20 gets -140 here, then
        /// -128. A null limit falls back to the type's own bound, so only min and max apply.
        /// </summary>
        internal static int Adjust(int value, int amount, PlayMode mode, int? limit, int min, int max)
        {
            // Lower is the only mode tested. Raise, and any other PlayMode value, takes the
            // raising path at the end.
            if (mode == PlayMode.Lower)
            {
                // The floor is the higher of min and limit, so a limit below min has no effect.
                // Lowering 10 by 3 with limit 8 gives max(8, 7) = 8; with no limit it gives 7. A
                // value already under the floor is lifted to it: 5 lowered by 1 with limit 8 gives
                // 8.
                return System.Math.Max(System.Math.Max(min, limit ?? min), value - amount);
            }
            // The ceiling is the lower of max and limit. Raising 18 by 5 with limit 20 gives
            // min(20, 23) = 20. With sbyte bounds and no limit, 120 raised by 20 gives 127. A
            // value already above the ceiling drops to it: 25 raised with limit 20 gives 20.
            return System.Math.Min(System.Math.Min(max, limit ?? max), value + amount);
        }
    }
}
