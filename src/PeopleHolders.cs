/*
 * Small members that the people code calls by name: for PlayerStatic, the getters that give a
 * player's rating group and one rating of a group, the accessors that give a copy's container,
 * and the setters that store one rating in it; for TransferRow, the readers of a player's
 * transfer, its teams' clubs and their names, the setters of the row's columns, and the row's
 * OnPropertyChanged. Each passes straight through to the member its
 * name implies and keeps no state. UnhappinessOffsets and TacticFamiliarityOffsets are value tables holding the field
 * offsets of an unhappiness record and of a tactic familiarity slot; like the other value tables
 * their values come from the hidden tables, so they stay 0 here.
 */
using FMRTE_Framework.GameObjects;

namespace App2
{
    internal static class UnhappinessOffsets
    {
        internal static byte ByteValue1;
        internal static byte ByteValue2;
        internal static byte ByteValue3;
        internal static byte ByteValue4;
        internal static void Initialize() { }
    }
    internal static class TacticFamiliarityOffsets
    {
        internal static byte ConfigByte01;
        internal static byte ConfigByte02;
        internal static byte ConfigByte03;
        internal static byte ConfigByte04;
        internal static byte ConfigByte05;
        internal static byte ConfigByte06;
        internal static byte ConfigByte07;
        internal static byte ConfigByte08;
        internal static byte ConfigInt01;
        internal static byte ConfigInt02;
        internal static byte ConfigShort01;
        internal static void LoadConfigValues() { }
    }
    internal sealed partial class PlayerAgeReader
    {
        internal static short Invoke(Player player) => (short)player.Age;
        internal static int Get(Player player) => player.Age;
    }
    internal sealed partial class PotentialAbilityValueReader
    {
        internal static short Invoke(Player player) => player.PotentialAbility;
        internal static short Get(Player player) => player.PotentialAbility;
    }
    internal sealed partial class AgeAndCurrentAbilityReader
    {
        internal static short Invoke(Player player) => player.CurrentAbility;
        internal static short Get(Player player) => player.CurrentAbility;
        internal static short Invoke(Staff staff) => staff.CurrentAbility;
    }
    internal sealed partial class PositionsAndPlayerStaticCopy
    {
        internal static Positions Invoke(Player player) => player.Positions;
        internal static Positions Call(Player player) => player.Positions;
        internal static Positions Get(Player player) => player.Positions;
    }
    internal sealed class PositionsCopyGroup
    {
        internal static PlayerPositions Access(PlayerStatic copy) => copy.Positions;
    }
    internal sealed class PositionsGoalkeeperReader
    {
        internal static sbyte Invoke(Positions group) => group.GK;
    }
    internal sealed class GoalkeepingCopyPositionSetter
    {
        internal static void Invoke(PlayerPositions copy, sbyte value) => copy.GK = value;
    }
    internal sealed partial class PositionsSwReader
    {
        internal static sbyte Invoke(Positions group) => group.SW;
    }
    internal sealed class SingletonThirtyNine
    {
        internal static void Invoke(PlayerPositions copy, sbyte value) => copy.SW = value;
    }
    internal sealed class PositionsDefenderLeftReader
    {
        internal static sbyte Invoke(Positions group) => group.DL;
    }
    internal sealed class PositionsCopyLeftDefenderSetter
    {
        internal static void Invoke(PlayerPositions copy, sbyte value) => copy.DL = value;
    }
    internal sealed class PositionsDefenderCentreReader
    {
        internal static sbyte Invoke(Positions group) => group.DC;
    }
    internal sealed class PositionsCopyDefenderCentreSetter
    {
        internal static void Invoke(PlayerPositions copy, sbyte value) => copy.DC = value;
    }
    internal sealed class PositionsRightDefenderReader
    {
        internal static sbyte Invoke(Positions group) => group.DR;
    }
    internal sealed class PositionsCopyRightDefenderSetter
    {
        internal static void Invoke(PlayerPositions copy, sbyte value) => copy.DR = value;
    }
    internal sealed class PositionsDefensiveMidReader
    {
        internal static sbyte Invoke(Positions group) => group.DMC;
    }
    internal sealed class PositionsCopyDefensiveMidSetter
    {
        internal static void Invoke(PlayerPositions copy, sbyte value) => copy.DMC = value;
    }
    internal sealed class PositionsWingBackLeftReader
    {
        internal static sbyte Invoke(Positions group) => group.WBL;
    }
    internal sealed class PositionsCopyWingBackLeftSetter
    {
        internal static void Invoke(PlayerPositions copy, sbyte value) => copy.WBL = value;
    }
    internal sealed class PositionsWingBackRightReader
    {
        internal static sbyte Invoke(Positions group) => group.WBR;
    }
    internal sealed class PlayerPositionsWbrSetter
    {
        internal static void Invoke(PlayerPositions copy, sbyte value) => copy.WBR = value;
    }
    internal sealed class PositionsMlReader
    {
        internal static sbyte Invoke(Positions group) => group.ML;
    }
    internal sealed class PositionsCopyMidLeftSetter
    {
        internal static void Invoke(PlayerPositions copy, sbyte value) => copy.ML = value;
    }
    internal sealed class PositionsMcReader
    {
        internal static sbyte Invoke(Positions group) => group.MC;
    }
    internal sealed class PositionsCopyCentralMidSetter
    {
        internal static void Invoke(PlayerPositions copy, sbyte value) => copy.MC = value;
    }
    internal sealed class PositionsMidRightReader
    {
        internal static sbyte Invoke(Positions group) => group.MR;
    }
    internal sealed class PositionsCopyMidRightSetter
    {
        internal static void Invoke(PlayerPositions copy, sbyte value) => copy.MR = value;
    }
    internal sealed class PositionsAttackingMidLeftReader
    {
        internal static sbyte Invoke(Positions group) => group.AML;
    }
    internal sealed class PlayerPositionsAmlSetter
    {
        internal static void Invoke(PlayerPositions copy, sbyte value) => copy.AML = value;
    }
    internal sealed class PositionsAmcReader
    {
        internal static sbyte Invoke(Positions group) => group.AMC;
    }
    internal sealed class PositionsCopyAttackingMidCentreSetter
    {
        internal static void Invoke(PlayerPositions copy, sbyte value) => copy.AMC = value;
    }
    internal sealed class PositionsAmrReader
    {
        internal static sbyte Invoke(Positions group) => group.AMR;
    }
    internal sealed class PositionsCopyAttackingMidRightSetter
    {
        internal static void Invoke(PlayerPositions copy, sbyte value) => copy.AMR = value;
    }
    internal sealed class PositionsStrikerReader
    {
        internal static sbyte Invoke(Positions group) => group.ST;
    }
    internal sealed class PositionsCopyStrikerSetter
    {
        internal static void Invoke(PlayerPositions copy, sbyte value) => copy.ST = value;
    }
    internal sealed partial class GoalkeepingGroupOfPlayer
    {
        internal static GoalKeeperAttributes Fetch(Player player) => Invoke(player);
        internal static GoalKeeperAttributes Invoke(Player player) => player.GoalKeeperAttributes;
        internal static GoalKeeperAttributes Get(Player player) => player.GoalKeeperAttributes;
    }
    internal sealed class GoalkeepingCopyGroup
    {
        internal static GoalkeeperAttributes Access(PlayerStatic copy) => copy.GoalKeeperAttributes;
    }
    internal sealed class GoalkeepingAerialAbilityReader
    {
        internal static sbyte Fetch(GoalKeeperAttributes group) => Invoke(group);
        internal static sbyte Invoke(GoalKeeperAttributes group) => group.AerialAbility;
    }
    internal sealed class GoalkeepingCopyAerialAbilitySetter
    {
        internal static void Invoke(GoalkeeperAttributes copy, sbyte value) => copy.AerialAbility = value;
    }
    internal sealed class GoalkeeperCommandOfAreaReader
    {
        internal static sbyte Fetch(GoalKeeperAttributes group) => Invoke(group);
        internal static sbyte Invoke(GoalKeeperAttributes group) => group.CommandOfArea;
    }
    internal sealed class GoalkeepingCopyCommandOfAreaSetter
    {
        internal static void Invoke(GoalkeeperAttributes copy, sbyte value) => copy.CommandOfArea = value;
    }
    internal sealed class GoalkeepingCommunicationReader
    {
        internal static sbyte Fetch(GoalKeeperAttributes group) => Invoke(group);
        internal static sbyte Invoke(GoalKeeperAttributes group) => group.Communication;
    }
    internal sealed partial class GoalkeepingCopyCommunicationSetter
    {
        internal static void Invoke(GoalkeeperAttributes copy, sbyte value) => copy.Communication = value;
    }
    internal sealed class GoalkeeperEccentricityReader
    {
        internal static sbyte Fetch(GoalKeeperAttributes group) => Invoke(group);
        internal static sbyte Invoke(GoalKeeperAttributes group) => group.Eccentricity;
    }
    internal sealed class GoalkeepingCopyEccentricitySetter
    {
        internal static void Invoke(GoalkeeperAttributes copy, sbyte value) => copy.Eccentricity = value;
    }
    internal sealed class GoalkeeperHandlingReader
    {
        internal static sbyte Fetch(GoalKeeperAttributes group) => Invoke(group);
        internal static sbyte Invoke(GoalKeeperAttributes group) => group.Handling;
    }
    internal sealed class GoalkeepingCopyHandlingSetter
    {
        internal static void Invoke(GoalkeeperAttributes copy, sbyte value) => copy.Handling = value;
    }
    internal sealed class GoalkeepingKickingReader
    {
        internal static sbyte Fetch(GoalKeeperAttributes group) => Invoke(group);
        internal static sbyte Invoke(GoalKeeperAttributes group) => group.Kicking;
    }
    internal sealed class SingletonSixtyFive
    {
        internal static void Invoke(GoalkeeperAttributes copy, sbyte value) => copy.Kicking = value;
    }
    internal sealed class SingletonSixtySix
    {
        internal static sbyte Fetch(GoalKeeperAttributes group) => Invoke(group);
        internal static sbyte Invoke(GoalKeeperAttributes group) => group.OneOnOnes;
    }
    internal sealed class GoalkeepingCopyOneOnOnesSetter
    {
        internal static void Invoke(GoalkeeperAttributes copy, sbyte value) => copy.OneOnOnes = value;
    }
    internal sealed class GoalkeeperReflexesReader
    {
        internal static sbyte Fetch(GoalKeeperAttributes group) => Invoke(group);
        internal static sbyte Invoke(GoalKeeperAttributes group) => group.Reflexes;
    }
    internal sealed class GoalkeepingCopyReflexesSetter
    {
        internal static void Invoke(GoalkeeperAttributes copy, sbyte value) => copy.Reflexes = value;
    }
    internal sealed class GoalkeeperRushingOutReader
    {
        internal static sbyte Fetch(GoalKeeperAttributes group) => Invoke(group);
        internal static sbyte Invoke(GoalKeeperAttributes group) => group.RushingOut;
    }
    internal sealed class GoalkeepingCopyRushingOutSetter
    {
        internal static void Invoke(GoalkeeperAttributes copy, sbyte value) => copy.RushingOut = value;
    }
    internal sealed class GoalkeepingTendencyToPunchReader
    {
        internal static sbyte Invoke(GoalKeeperAttributes group) => group.TendencyToPunch;
    }
    internal sealed class GoalkeepingCopyTendencyToPunchSetter
    {
        internal static void Invoke(GoalkeeperAttributes copy, sbyte value) => copy.TendencyToPunch = value;
    }
    internal sealed partial class GoalkeeperThrowingReader
    {
        internal static sbyte Invoke(GoalKeeperAttributes group) => group.Throwing;
    }
    internal sealed class GoalkeepingCopyThrowingSetter
    {
        internal static void Invoke(GoalkeeperAttributes copy, sbyte value) => copy.Throwing = value;
    }
    internal sealed partial class PlayerSkillList
    {
        internal static TechnicalAttributes Fetch(Player player) => Invoke(player);
        internal static TechnicalAttributes Invoke(Player player) => player.TechnicalAttributes;
        internal static TechnicalAttributes Get(Player player) => player.TechnicalAttributes;
    }
    internal sealed class TechnicalCopyGroup
    {
        internal static TechnicalRatings Access(PlayerStatic copy) => copy.TechnicalAttributes;
    }
    internal sealed class TechnicalCornersReader
    {
        internal static sbyte Invoke(TechnicalAttributes group) => group.Corners;
    }
    internal sealed partial class TechnicalCopyCornersSetter
    {
        internal static void Invoke(TechnicalRatings copy, sbyte value) => copy.Corners = value;
    }
    internal sealed class TechnicalCrossingReader
    {
        internal static sbyte Invoke(TechnicalAttributes group) => group.Crossing;
    }
    internal sealed class TechnicalCopyCrossingSetter
    {
        internal static void Invoke(TechnicalRatings copy, sbyte value) => copy.Crossing = value;
    }
    internal sealed class TechnicalDribblingReader
    {
        internal static sbyte Invoke(TechnicalAttributes group) => group.Dribbling;
    }
    internal sealed class TechnicalRatingsDribblingSetter
    {
        internal static void Invoke(TechnicalRatings copy, sbyte value) => copy.Dribbling = value;
    }
    internal sealed class TechnicalFinishingReader
    {
        internal static sbyte Invoke(TechnicalAttributes group) => group.Finishing;
    }
    internal sealed class TechnicalCopyFinishingSetter
    {
        internal static void Invoke(TechnicalRatings copy, sbyte value) => copy.Finishing = value;
    }
    internal sealed class TechnicalFirstTouchReader
    {
        internal static sbyte Fetch(TechnicalAttributes group) => Invoke(group);
        internal static sbyte Invoke(TechnicalAttributes group) => group.FirstTouch;
    }
    internal sealed class TechnicalCopyFirstTouchSetter
    {
        internal static void Invoke(TechnicalRatings copy, sbyte value) => copy.FirstTouch = value;
    }
    internal sealed class TechnicalFreekicksReader
    {
        internal static sbyte Fetch(TechnicalAttributes group) => Invoke(group);
        internal static sbyte Invoke(TechnicalAttributes group) => group.Freekicks;
    }
    internal sealed class TechnicalRatingsFreekicksSetter
    {
        internal static void Invoke(TechnicalRatings copy, sbyte value) => copy.Freekicks = value;
    }
    internal sealed class TechnicalHeadingReader
    {
        internal static sbyte Fetch(TechnicalAttributes group) => Invoke(group);
        internal static sbyte Invoke(TechnicalAttributes group) => group.Heading;
    }
    internal sealed class TechnicalCopyHeadingSetter
    {
        internal static void Invoke(TechnicalRatings copy, sbyte value) => copy.Heading = value;
    }
    internal sealed class SingletonThirtySix
    {
        internal static sbyte Fetch(TechnicalAttributes group) => Invoke(group);
        internal static sbyte Invoke(TechnicalAttributes group) => group.LongShots;
    }
    internal sealed class TechnicalCopyLongShotsSetter
    {
        internal static void Invoke(TechnicalRatings copy, sbyte value) => copy.LongShots = value;
    }
    internal sealed class TechnicalLongThrowsReader
    {
        internal static sbyte Fetch(TechnicalAttributes group) => Invoke(group);
        internal static sbyte Invoke(TechnicalAttributes group) => group.LongThrows;
    }
    internal sealed class TechnicalCopyLongThrowsSetter
    {
        internal static void Invoke(TechnicalRatings copy, sbyte value) => copy.LongThrows = value;
    }
    internal sealed class TechnicalMarkingReader
    {
        internal static sbyte Fetch(TechnicalAttributes group) => Invoke(group);
        internal static sbyte Invoke(TechnicalAttributes group) => group.Marking;
    }
    internal sealed class TechnicalCopyMarkingSetter
    {
        internal static void Invoke(TechnicalRatings copy, sbyte value) => copy.Marking = value;
    }
    internal sealed class TechnicalPassingReader
    {
        internal static sbyte Fetch(TechnicalAttributes group) => Invoke(group);
        internal static sbyte Invoke(TechnicalAttributes group) => group.Passing;
    }
    internal sealed class TechnicalRatingsPassingSetter
    {
        internal static void Invoke(TechnicalRatings copy, sbyte value) => copy.Passing = value;
    }
    internal sealed class TechnicalPenaltyTakingReader
    {
        internal static sbyte Fetch(TechnicalAttributes group) => Invoke(group);
        internal static sbyte Invoke(TechnicalAttributes group) => group.PenaltyTaking;
    }
    internal sealed class TechnicalCopyPenaltyTakingSetter
    {
        internal static void Invoke(TechnicalRatings copy, sbyte value) => copy.PenaltyTaking = value;
    }
    internal sealed class TechnicalTacklingReader
    {
        internal static sbyte Invoke(TechnicalAttributes group) => group.Tackling;
    }
    internal sealed class TechnicalCopyTacklingSetter
    {
        internal static void Invoke(TechnicalRatings copy, sbyte value) => copy.Tackling = value;
    }
    internal sealed class TechnicalTechniqueReader
    {
        internal static sbyte Fetch(TechnicalAttributes group) => Invoke(group);
        internal static sbyte Invoke(TechnicalAttributes group) => group.Technique;
    }
    internal sealed class TechnicalRatingsTechniqueSetter
    {
        internal static void Invoke(TechnicalRatings copy, sbyte value) => copy.Technique = value;
    }
    internal sealed partial class PlayerCityList
    {
        internal static HiddenAttributes Invoke(Player player) => player.HiddenAttributes;
        internal static HiddenAttributes Get(Player player) => player.HiddenAttributes;
    }
    internal sealed class HiddenCopyGroup
    {
        internal static HiddenAttributes2 Access(PlayerStatic copy) => copy.HiddenAttributes;
    }
    internal sealed class HiddenConsistencyReader
    {
        internal static sbyte Invoke(HiddenAttributes group) => group.Consistency;
    }
    internal sealed class HiddenCopyConsistencySetter
    {
        internal static void Invoke(HiddenAttributes2 copy, sbyte value) => copy.Consistency = value;
    }
    internal sealed class HiddenDirtinessReader
    {
        internal static sbyte Invoke(HiddenAttributes group) => group.Dirtiness;
    }
    internal sealed class HiddenCopyDirtinessSetter
    {
        internal static void Invoke(HiddenAttributes2 copy, sbyte value) => copy.Dirtiness = value;
    }
    internal sealed class HiddenImportantMatchesReader
    {
        internal static sbyte Invoke(HiddenAttributes group) => group.ImportantMatches;
    }
    internal sealed class HiddenCopyImportantMatchesSetter
    {
        internal static void Invoke(HiddenAttributes2 copy, sbyte value) => copy.ImportantMatches = value;
    }
    internal sealed class HiddenInjuryPronenessReader
    {
        internal static sbyte Invoke(HiddenAttributes group) => group.InjuryProness;
    }
    internal sealed class HiddenCopyInjuryPronenessSetter
    {
        internal static void Invoke(HiddenAttributes2 copy, sbyte value) => copy.InjuryProness = value;
    }
    internal sealed partial class HiddenVersatilityReader
    {
        internal static sbyte Invoke(HiddenAttributes group) => group.Versatility;
    }
    internal sealed class HiddenCopyVersatilitySetter
    {
        internal static void Invoke(HiddenAttributes2 copy, sbyte value) => copy.Versatility = value;
    }
    internal sealed partial class PlayerMentalAttributesReader
    {
        internal static MentalAttributes Fetch(Player player) => Invoke(player);
        internal static MentalAttributes Invoke(Player player) => player.MentalAttributes;
        internal static MentalAttributes Get(Player player) => player.MentalAttributes;
    }
    internal sealed class MentalCopyGroup
    {
        internal static MentalAttributes2 Access(PlayerStatic copy) => copy.MentalAttributes;
    }
    internal sealed class MentalAggressionReader
    {
        internal static sbyte Fetch(MentalAttributes group) => Invoke(group);
        internal static sbyte Invoke(MentalAttributes group) => group.Aggression;
    }
    internal sealed class MentalCopyAggressionSetter
    {
        internal static void Invoke(MentalAttributes2 copy, sbyte value) => copy.Aggression = value;
    }
    internal sealed class MentalAnticipationReader
    {
        internal static sbyte Fetch(MentalAttributes group) => Invoke(group);
        internal static sbyte Invoke(MentalAttributes group) => group.Anticipation;
    }
    internal sealed class MentalCopyAnticipationSetter
    {
        internal static void Invoke(MentalAttributes2 copy, sbyte value) => copy.Anticipation = value;
    }
    internal sealed class MentalBraveryReader
    {
        internal static sbyte Invoke(MentalAttributes group) => group.Bravery;
    }
    internal sealed class MentalCopyBraverySetter
    {
        internal static void Invoke(MentalAttributes2 copy, sbyte value) => copy.Bravery = value;
    }
    internal sealed class MentalComposureReader
    {
        internal static sbyte Invoke(MentalAttributes group) => group.Composure;
    }
    internal sealed class MentalCopyComposureSetter
    {
        internal static void Invoke(MentalAttributes2 copy, sbyte value) => copy.Composure = value;
    }
    internal sealed class MentalConcentrationReader
    {
        internal static sbyte Invoke(MentalAttributes group) => group.Concentration;
    }
    internal sealed class MentalCopyConcentrationSetter
    {
        internal static void Invoke(MentalAttributes2 copy, sbyte value) => copy.Concentration = value;
    }
    internal sealed class MentalVisionReader
    {
        internal static sbyte Invoke(MentalAttributes group) => group.Vision;
    }
    internal sealed class MentalCopyVisionSetter
    {
        internal static void Invoke(MentalAttributes2 copy, sbyte value) => copy.Vision = value;
    }
    internal sealed class MentalDecisionsReader
    {
        internal static sbyte Invoke(MentalAttributes group) => group.Decisions;
    }
    internal sealed class MentalCopyDecisionsSetter
    {
        internal static void Invoke(MentalAttributes2 copy, sbyte value) => copy.Decisions = value;
    }
    internal sealed class MentalDeterminationReader
    {
        internal static sbyte Invoke(MentalAttributes group) => group.Determination;
    }
    internal sealed class MentalCopyDeterminationSetter
    {
        internal static void Invoke(MentalAttributes2 copy, sbyte value) => copy.Determination = value;
    }
    internal sealed class MentalFlairReader
    {
        internal static sbyte Invoke(MentalAttributes group) => group.Flair;
    }
    internal sealed class MentalCopyFlairSetter
    {
        internal static void Invoke(MentalAttributes2 copy, sbyte value) => copy.Flair = value;
    }
    internal sealed class MentalLeadershipReader
    {
        internal static sbyte Invoke(MentalAttributes group) => group.Leadership;
    }
    internal sealed class MentalCopyLeadershipSetter
    {
        internal static void Invoke(MentalAttributes2 copy, sbyte value) => copy.Leadership = value;
    }
    internal sealed class MentalOffTheBallReader
    {
        internal static sbyte Invoke(MentalAttributes group) => group.OffTheBall;
    }
    internal sealed class MentalCopyOffTheBallSetter
    {
        internal static void Invoke(MentalAttributes2 copy, sbyte value) => copy.OffTheBall = value;
    }
    internal sealed class MentalPositioningReader
    {
        internal static sbyte Invoke(MentalAttributes group) => group.Positioning;
    }
    internal sealed class MentalCopyPositioningSetter
    {
        internal static void Invoke(MentalAttributes2 copy, sbyte value) => copy.Positioning = value;
    }
    internal sealed class MentalTeamworkReader
    {
        internal static sbyte Invoke(MentalAttributes group) => group.Teamwork;
    }
    internal sealed class MentalCopyTeamworkSetter
    {
        internal static void Invoke(MentalAttributes2 copy, sbyte value) => copy.Teamwork = value;
    }
    internal sealed class SingletonTwentyTwo
    {
        internal static sbyte Invoke(MentalAttributes group) => group.Workrate;
    }
    internal sealed class MentalCopyWorkrateSetter
    {
        internal static void Invoke(MentalAttributes2 copy, sbyte value) => copy.Workrate = value;
    }
    internal sealed partial class PhysicalGroupOfPlayer
    {
        internal static PhysicalAttributes Invoke(Player player) => player.PhysicalAttributes;
        internal static PhysicalAttributes Get(Player player) => player.PhysicalAttributes;
    }
    internal sealed class PhysicalCopyGroup
    {
        internal static PhysicalAttributes2 Access(PlayerStatic copy) => copy.PhysicalAttributes;
    }
    internal sealed class PhysicalAccelerationReader
    {
        internal static sbyte Invoke(PhysicalAttributes group) => group.Acceleration;
    }
    internal sealed class PhysicalCopyAccelerationSetter
    {
        internal static void Invoke(PhysicalAttributes2 copy, sbyte value) => copy.Acceleration = value;
    }
    internal sealed class PhysicalAgilityReader
    {
        internal static sbyte Invoke(PhysicalAttributes group) => group.Agility;
    }
    internal sealed class PhysicalCopyAgilitySetter
    {
        internal static void Invoke(PhysicalAttributes2 copy, sbyte value) => copy.Agility = value;
    }
    internal sealed class PhysicalBalanceReader
    {
        internal static sbyte Invoke(PhysicalAttributes group) => group.Balance;
    }
    internal sealed class PhysicalCopyBalanceSetter
    {
        internal static void Invoke(PhysicalAttributes2 copy, sbyte value) => copy.Balance = value;
    }
    internal sealed class PhysicalJumpingReader
    {
        internal static sbyte Invoke(PhysicalAttributes group) => group.Jumping;
    }
    internal sealed class PhysicalCopyJumpingSetter
    {
        internal static void Invoke(PhysicalAttributes2 copy, sbyte value) => copy.Jumping = value;
    }
    internal sealed class PhysicalLeftFootReader
    {
        internal static sbyte Invoke(PhysicalAttributes group) => group.LeftFoot;
    }
    internal sealed class PhysicalCopyLeftFootSetter
    {
        internal static void Invoke(PhysicalAttributes2 copy, sbyte value) => copy.LeftFoot = value;
    }
    internal sealed class PhysicalNaturalFitnessReader
    {
        internal static sbyte Invoke(PhysicalAttributes group) => group.NaturalFitness;
    }
    internal sealed class PhysicalCopyNaturalFitnessSetter
    {
        internal static void Invoke(PhysicalAttributes2 copy, sbyte value) => copy.NaturalFitness = value;
    }
    internal sealed class PhysicalPaceReader
    {
        internal static sbyte Invoke(PhysicalAttributes group) => group.Pace;
    }
    internal sealed class PhysicalCopyPaceSetter
    {
        internal static void Invoke(PhysicalAttributes2 copy, sbyte value) => copy.Pace = value;
    }
    internal sealed class PhysicalRightFootReader
    {
        internal static sbyte Invoke(PhysicalAttributes group) => group.RightFoot;
    }
    internal sealed class PhysicalCopyRightFootSetter
    {
        internal static void Invoke(PhysicalAttributes2 copy, sbyte value) => copy.RightFoot = value;
    }
    internal sealed class PhysicalStaminaReader
    {
        internal static sbyte Invoke(PhysicalAttributes group) => group.Stamina;
    }
    internal sealed class PhysicalCopyStaminaSetter
    {
        internal static void Invoke(PhysicalAttributes2 copy, sbyte value) => copy.Stamina = value;
    }
    internal sealed class PhysicalStrengthReader
    {
        internal static sbyte Invoke(PhysicalAttributes group) => group.Strength;
    }
    internal sealed class PhysicalCopyStrengthSetter
    {
        internal static void Invoke(PhysicalAttributes2 copy, sbyte value) => copy.Strength = value;
    }
    internal sealed partial class PersonalityGroupOfPlayer
    {
        internal static PersonalityAttributes Invoke(Player player) => player.PersonalityAttributes;
        internal static PersonalityAttributes Get(Player player) => player.PersonalityAttributes;
    }
    internal sealed class PersonalityCopyGroup
    {
        internal static PersonalityAttributes2 Access(PlayerStatic copy) => copy.PersonalityAttributes;
    }
    internal sealed class PersonalityAdaptabilityReader
    {
        internal static sbyte Invoke(PersonalityAttributes group) => group.Adaptability;
    }
    internal sealed class PersonalityCopyAdaptabilitySetter
    {
        internal static void Invoke(PersonalityAttributes2 copy, sbyte value) => copy.Adaptability = value;
    }
    internal sealed class PersonalityAmbitionReader
    {
        internal static sbyte Invoke(PersonalityAttributes group) => group.Ambition;
    }
    internal sealed class PersonalityCopyAmbitionSetter
    {
        internal static void Invoke(PersonalityAttributes2 copy, sbyte value) => copy.Ambition = value;
    }
    internal sealed class PersonalityLoyaltyReader
    {
        internal static sbyte Invoke(PersonalityAttributes group) => group.Loyalty;
    }
    internal sealed class PersonalityCopyLoyaltySetter
    {
        internal static void Invoke(PersonalityAttributes2 copy, sbyte value) => copy.Loyalty = value;
    }
    internal sealed class PersonalityPressureReader
    {
        internal static sbyte Invoke(PersonalityAttributes group) => group.Pressure;
    }
    internal sealed class PersonalityCopyPressureSetter
    {
        internal static void Invoke(PersonalityAttributes2 copy, sbyte value) => copy.Pressure = value;
    }
    internal sealed class PersonalityProfessionalReader
    {
        internal static sbyte Invoke(PersonalityAttributes group) => group.Professional;
    }
    internal sealed class PersonalityCopyProfessionalismSetter
    {
        internal static void Invoke(PersonalityAttributes2 copy, sbyte value) => copy.Professional = value;
    }
    internal sealed class PersonalitySportsmanshipReader
    {
        internal static sbyte Invoke(PersonalityAttributes group) => group.Sportsmanship;
    }
    internal sealed class PersonalityCopySportsmanshipSetter
    {
        internal static void Invoke(PersonalityAttributes2 copy, sbyte value) => copy.Sportsmanship = value;
    }
    internal sealed class PersonalityTemperamentReader
    {
        internal static sbyte Invoke(PersonalityAttributes group) => group.Temperament;
    }
    internal sealed class PersonalityCopyTemperamentSetter
    {
        internal static void Invoke(PersonalityAttributes2 copy, sbyte value) => copy.Temperament = value;
    }
    internal sealed class PersonalityScorer
    {
        internal static sbyte Invoke(PersonalityAttributes group) => group.Controversy;
    }
    internal sealed class PersonalityCopyControversySetter
    {
        internal static void Invoke(PersonalityAttributes2 copy, sbyte value) => copy.Controversy = value;
    }
    internal sealed partial class PlayerTransferReader
    {
        internal static Transfer Fetch(Player player) => player.Transfer;
    }
    internal sealed partial class FullNameReader
    {
        internal static string Get(Player player) => player.Fullname;
    }
    internal sealed class TransferInfoReader
    {
        internal static TransferInfo Fetch(Transfer transfer) => transfer.Info;
    }
    internal sealed class TransferDateRecordReader
    {
        internal static TransferDate Fetch(Transfer transfer) => transfer.Date;
    }
    internal sealed partial class TransferFromTeamReader
    {
        internal static Team Fetch(TransferInfo info) => info.From;
    }
    internal sealed partial class TransferToTeamReader
    {
        internal static Team Fetch(TransferInfo info) => info.To;
        internal static Team Get(TransferInfo info) => info.To;
        internal static Team Invoke(TransferInfo info) => info.To;
    }
    internal sealed class TransferFeeValueReader
    {
        internal static int Fetch(TransferInfo info) => info.Fee;
    }
    internal sealed class TransferInfoTypeReader
    {
        internal static TransferType Fetch(TransferInfo info) => info.Type;
    }
    internal sealed class TransferDateReader
    {
        internal static System.DateTime Fetch(TransferDate date) => date.Date;
    }
    internal sealed partial class TeamClubReader
    {
        internal static Club Fetch(Team team) => team.Club;
        internal static Club Get(Team team) => team.Club;
        internal static Club Invoke(Team team) => team.Club;
    }
    internal sealed partial class ClubShortNameReader
    {
        internal static string Fetch(Club club) => club.ShortName;
    }
    internal sealed class TransferRowDisplayedNameSetter
    {
        internal static void Write(TransferRow row, string value) => row.DisplayedName = value;
    }
    internal sealed class TransferRowPlayerAddressSetter
    {
        internal static void Write(TransferRow row, uint value) => row.PlayerAdd = value;
    }
    internal sealed class TransferRowSellerTeamSetter
    {
        internal static void Write(TransferRow row, string value) => row.SellerTeam = value;
    }
    internal sealed class TransferRowBuyerTeamSetter
    {
        internal static void Write(TransferRow row, string value) => row.BuyerTeam = value;
    }
    internal sealed class TransferRowDateSetter
    {
        internal static void Write(TransferRow row, System.DateTime value) => row.Date = value;
    }
    internal sealed class TransferRowValueSetter
    {
        internal static void Write(TransferRow row, int value) => row.Value = value;
    }
    internal sealed class TransferRowTypeSetter
    {
        internal static void Write(TransferRow row, string value) => row.TransferType = value;
    }
    internal sealed partial class TransferRow
    {
        /// <summary>
        /// Raises PropertyChanged for the named column, as each display setter asks.
        /// </summary>
        private void OnPropertyChanged(string name) => this.propertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(name));
    }
}
