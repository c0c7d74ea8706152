/*
 * Builds a record of one player in a single constructor pass. It first creates seven empty
 * attribute containers, then reads age, potential ability and current ability straight from the
 * player, and finally fills the containers through seven runs of copy calls. In each run, one
 * helper gets a source object from the player and a second helper takes one value from that
 * source. A third helper stores the value into a target that an Access call returns for the new
 * instance. The class keeps no reference to the player, so nothing is read from it after
 * construction.
 */
using App2;

namespace FMRTE_Framework.GameObjects
{
	/// <summary>
	/// The class is sealed and internal, so it cannot be subclassed and is visible only inside this
	/// assembly. All of its state lives in the auto-properties below.
	/// </summary>
	internal sealed class PlayerStatic
	{
		/// <summary>
		/// A player's copy, as the scout report takes it where it names the player.
		/// </summary>
		public static implicit operator PlayerStatic(Player player) => new PlayerStatic(player);

		/// <summary>
		/// PlayerIN is never stored or checked here. Every read goes through static helpers that
		/// take it or an object derived from it, so the result for a null player depends entirely
		/// on those helpers.
		/// </summary>
		public PlayerStatic(Player PlayerIN)
		{
			// The seven containers are created before any copy step runs, so every group property
			// is non-null by the time the Access(this) calls below execute. Their count matches
			// the seven runs that follow.
			this.Positions = new PlayerPositions();
			this.GoalKeeperAttributes = new GoalkeeperAttributes();
			this.HiddenAttributes = new HiddenAttributes2();
			this.MentalAttributes = new MentalAttributes2();
			this.PersonalityAttributes = new PersonalityAttributes2();
			this.PhysicalAttributes = new PhysicalAttributes2();
			this.TechnicalAttributes = new TechnicalRatings();
			// Each of these three scalars comes from one helper applied directly to the player,
			// with no source object in between as the runs below use. Age is an int, while both
			// ability values are short.
			this.Age = PlayerAgeReader.Invoke(PlayerIN);
			this.PotentialAbility = PotentialAbilityValueReader.Invoke(PlayerIN);
			this.CurrentAbility = AgeAndCurrentAbilityReader.Invoke(PlayerIN);
			// This is the first run, with fifteen steps. Each step calls
			// PositionsAndPlayerStaticCopy.Invoke(PlayerIN) again rather than reusing a cached result,
			// extracts one value, and passes it to a store helper together with
			// PositionsCopyGroup.Access(this).
			GoalkeepingCopyPositionSetter.Invoke(PositionsCopyGroup.Access(this), PositionsGoalkeeperReader.Invoke(PositionsAndPlayerStaticCopy.Invoke(PlayerIN)));
			SingletonThirtyNine.Invoke(PositionsCopyGroup.Access(this), PositionsSwReader.Invoke(PositionsAndPlayerStaticCopy.Invoke(PlayerIN)));
			PositionsCopyLeftDefenderSetter.Invoke(PositionsCopyGroup.Access(this), PositionsDefenderLeftReader.Invoke(PositionsAndPlayerStaticCopy.Invoke(PlayerIN)));
			PositionsCopyDefenderCentreSetter.Invoke(PositionsCopyGroup.Access(this), PositionsDefenderCentreReader.Invoke(PositionsAndPlayerStaticCopy.Invoke(PlayerIN)));
			PositionsCopyRightDefenderSetter.Invoke(PositionsCopyGroup.Access(this), PositionsRightDefenderReader.Invoke(PositionsAndPlayerStaticCopy.Invoke(PlayerIN)));
			PositionsCopyDefensiveMidSetter.Invoke(PositionsCopyGroup.Access(this), PositionsDefensiveMidReader.Invoke(PositionsAndPlayerStaticCopy.Invoke(PlayerIN)));
			PositionsCopyWingBackLeftSetter.Invoke(PositionsCopyGroup.Access(this), PositionsWingBackLeftReader.Invoke(PositionsAndPlayerStaticCopy.Invoke(PlayerIN)));
			PlayerPositionsWbrSetter.Invoke(PositionsCopyGroup.Access(this), PositionsWingBackRightReader.Invoke(PositionsAndPlayerStaticCopy.Invoke(PlayerIN)));
			PositionsCopyMidLeftSetter.Invoke(PositionsCopyGroup.Access(this), PositionsMlReader.Invoke(PositionsAndPlayerStaticCopy.Invoke(PlayerIN)));
			PositionsCopyCentralMidSetter.Invoke(PositionsCopyGroup.Access(this), PositionsMcReader.Invoke(PositionsAndPlayerStaticCopy.Invoke(PlayerIN)));
			PositionsCopyMidRightSetter.Invoke(PositionsCopyGroup.Access(this), PositionsMidRightReader.Invoke(PositionsAndPlayerStaticCopy.Invoke(PlayerIN)));
			PlayerPositionsAmlSetter.Invoke(PositionsCopyGroup.Access(this), PositionsAttackingMidLeftReader.Invoke(PositionsAndPlayerStaticCopy.Invoke(PlayerIN)));
			PositionsCopyAttackingMidCentreSetter.Invoke(PositionsCopyGroup.Access(this), PositionsAmcReader.Invoke(PositionsAndPlayerStaticCopy.Invoke(PlayerIN)));
			PositionsCopyAttackingMidRightSetter.Invoke(PositionsCopyGroup.Access(this), PositionsAmrReader.Invoke(PositionsAndPlayerStaticCopy.Invoke(PlayerIN)));
			PositionsCopyStrikerSetter.Invoke(PositionsCopyGroup.Access(this), PositionsStrikerReader.Invoke(PositionsAndPlayerStaticCopy.Invoke(PlayerIN)));
			// This is the second run, with eleven steps in the same pattern. The source comes from
			// GoalkeepingGroupOfPlayer.Invoke(PlayerIN) and the target from GoalkeepingCopyGroup.Access(this), again
			// fetched anew on every step.
			GoalkeepingCopyAerialAbilitySetter.Invoke(GoalkeepingCopyGroup.Access(this), GoalkeepingAerialAbilityReader.Invoke(GoalkeepingGroupOfPlayer.Invoke(PlayerIN)));
			GoalkeepingCopyCommandOfAreaSetter.Invoke(GoalkeepingCopyGroup.Access(this), GoalkeeperCommandOfAreaReader.Invoke(GoalkeepingGroupOfPlayer.Invoke(PlayerIN)));
			GoalkeepingCopyCommunicationSetter.Invoke(GoalkeepingCopyGroup.Access(this), GoalkeepingCommunicationReader.Invoke(GoalkeepingGroupOfPlayer.Invoke(PlayerIN)));
			GoalkeepingCopyEccentricitySetter.Invoke(GoalkeepingCopyGroup.Access(this), GoalkeeperEccentricityReader.Invoke(GoalkeepingGroupOfPlayer.Invoke(PlayerIN)));
			GoalkeepingCopyHandlingSetter.Invoke(GoalkeepingCopyGroup.Access(this), GoalkeeperHandlingReader.Invoke(GoalkeepingGroupOfPlayer.Invoke(PlayerIN)));
			SingletonSixtyFive.Invoke(GoalkeepingCopyGroup.Access(this), GoalkeepingKickingReader.Invoke(GoalkeepingGroupOfPlayer.Invoke(PlayerIN)));
			GoalkeepingCopyOneOnOnesSetter.Invoke(GoalkeepingCopyGroup.Access(this), SingletonSixtySix.Invoke(GoalkeepingGroupOfPlayer.Invoke(PlayerIN)));
			GoalkeepingCopyReflexesSetter.Invoke(GoalkeepingCopyGroup.Access(this), GoalkeeperReflexesReader.Invoke(GoalkeepingGroupOfPlayer.Invoke(PlayerIN)));
			GoalkeepingCopyRushingOutSetter.Invoke(GoalkeepingCopyGroup.Access(this), GoalkeeperRushingOutReader.Invoke(GoalkeepingGroupOfPlayer.Invoke(PlayerIN)));
			GoalkeepingCopyTendencyToPunchSetter.Invoke(GoalkeepingCopyGroup.Access(this), GoalkeepingTendencyToPunchReader.Invoke(GoalkeepingGroupOfPlayer.Invoke(PlayerIN)));
			GoalkeepingCopyThrowingSetter.Invoke(GoalkeepingCopyGroup.Access(this), GoalkeeperThrowingReader.Invoke(GoalkeepingGroupOfPlayer.Invoke(PlayerIN)));
			// This is the third run, with fourteen steps. It reads from
			// PlayerSkillList.Invoke(PlayerIN) and writes through TechnicalCopyGroup.Access(this).
			TechnicalCopyCornersSetter.Invoke(TechnicalCopyGroup.Access(this), TechnicalCornersReader.Invoke(PlayerSkillList.Invoke(PlayerIN)));
			TechnicalCopyCrossingSetter.Invoke(TechnicalCopyGroup.Access(this), TechnicalCrossingReader.Invoke(PlayerSkillList.Invoke(PlayerIN)));
			TechnicalRatingsDribblingSetter.Invoke(TechnicalCopyGroup.Access(this), TechnicalDribblingReader.Invoke(PlayerSkillList.Invoke(PlayerIN)));
			TechnicalCopyFinishingSetter.Invoke(TechnicalCopyGroup.Access(this), TechnicalFinishingReader.Invoke(PlayerSkillList.Invoke(PlayerIN)));
			TechnicalCopyFirstTouchSetter.Invoke(TechnicalCopyGroup.Access(this), TechnicalFirstTouchReader.Invoke(PlayerSkillList.Invoke(PlayerIN)));
			TechnicalRatingsFreekicksSetter.Invoke(TechnicalCopyGroup.Access(this), TechnicalFreekicksReader.Invoke(PlayerSkillList.Invoke(PlayerIN)));
			TechnicalCopyHeadingSetter.Invoke(TechnicalCopyGroup.Access(this), TechnicalHeadingReader.Invoke(PlayerSkillList.Invoke(PlayerIN)));
			TechnicalCopyLongShotsSetter.Invoke(TechnicalCopyGroup.Access(this), SingletonThirtySix.Invoke(PlayerSkillList.Invoke(PlayerIN)));
			TechnicalCopyLongThrowsSetter.Invoke(TechnicalCopyGroup.Access(this), TechnicalLongThrowsReader.Invoke(PlayerSkillList.Invoke(PlayerIN)));
			TechnicalCopyMarkingSetter.Invoke(TechnicalCopyGroup.Access(this), TechnicalMarkingReader.Invoke(PlayerSkillList.Invoke(PlayerIN)));
			TechnicalRatingsPassingSetter.Invoke(TechnicalCopyGroup.Access(this), TechnicalPassingReader.Invoke(PlayerSkillList.Invoke(PlayerIN)));
			TechnicalCopyPenaltyTakingSetter.Invoke(TechnicalCopyGroup.Access(this), TechnicalPenaltyTakingReader.Invoke(PlayerSkillList.Invoke(PlayerIN)));
			TechnicalCopyTacklingSetter.Invoke(TechnicalCopyGroup.Access(this), TechnicalTacklingReader.Invoke(PlayerSkillList.Invoke(PlayerIN)));
			TechnicalRatingsTechniqueSetter.Invoke(TechnicalCopyGroup.Access(this), TechnicalTechniqueReader.Invoke(PlayerSkillList.Invoke(PlayerIN)));
			// This is the fourth and shortest run, with five steps. It reads from
			// PlayerCityList.Invoke(PlayerIN) and writes through HiddenCopyGroup.Access(this).
			HiddenCopyConsistencySetter.Invoke(HiddenCopyGroup.Access(this), HiddenConsistencyReader.Invoke(PlayerCityList.Invoke(PlayerIN)));
			HiddenCopyDirtinessSetter.Invoke(HiddenCopyGroup.Access(this), HiddenDirtinessReader.Invoke(PlayerCityList.Invoke(PlayerIN)));
			HiddenCopyImportantMatchesSetter.Invoke(HiddenCopyGroup.Access(this), HiddenImportantMatchesReader.Invoke(PlayerCityList.Invoke(PlayerIN)));
			HiddenCopyInjuryPronenessSetter.Invoke(HiddenCopyGroup.Access(this), HiddenInjuryPronenessReader.Invoke(PlayerCityList.Invoke(PlayerIN)));
			HiddenCopyVersatilitySetter.Invoke(HiddenCopyGroup.Access(this), HiddenVersatilityReader.Invoke(PlayerCityList.Invoke(PlayerIN)));
			// This is the fifth run, with fourteen steps. It reads from
			// PlayerMentalAttributesReader.Invoke(PlayerIN) and writes through MentalCopyGroup.Access(this).
			MentalCopyAggressionSetter.Invoke(MentalCopyGroup.Access(this), MentalAggressionReader.Invoke(PlayerMentalAttributesReader.Invoke(PlayerIN)));
			MentalCopyAnticipationSetter.Invoke(MentalCopyGroup.Access(this), MentalAnticipationReader.Invoke(PlayerMentalAttributesReader.Invoke(PlayerIN)));
			MentalCopyBraverySetter.Invoke(MentalCopyGroup.Access(this), MentalBraveryReader.Invoke(PlayerMentalAttributesReader.Invoke(PlayerIN)));
			MentalCopyComposureSetter.Invoke(MentalCopyGroup.Access(this), MentalComposureReader.Invoke(PlayerMentalAttributesReader.Invoke(PlayerIN)));
			MentalCopyConcentrationSetter.Invoke(MentalCopyGroup.Access(this), MentalConcentrationReader.Invoke(PlayerMentalAttributesReader.Invoke(PlayerIN)));
			MentalCopyVisionSetter.Invoke(MentalCopyGroup.Access(this), MentalVisionReader.Invoke(PlayerMentalAttributesReader.Invoke(PlayerIN)));
			MentalCopyDecisionsSetter.Invoke(MentalCopyGroup.Access(this), MentalDecisionsReader.Invoke(PlayerMentalAttributesReader.Invoke(PlayerIN)));
			MentalCopyDeterminationSetter.Invoke(MentalCopyGroup.Access(this), MentalDeterminationReader.Invoke(PlayerMentalAttributesReader.Invoke(PlayerIN)));
			MentalCopyFlairSetter.Invoke(MentalCopyGroup.Access(this), MentalFlairReader.Invoke(PlayerMentalAttributesReader.Invoke(PlayerIN)));
			MentalCopyLeadershipSetter.Invoke(MentalCopyGroup.Access(this), MentalLeadershipReader.Invoke(PlayerMentalAttributesReader.Invoke(PlayerIN)));
			MentalCopyOffTheBallSetter.Invoke(MentalCopyGroup.Access(this), MentalOffTheBallReader.Invoke(PlayerMentalAttributesReader.Invoke(PlayerIN)));
			MentalCopyPositioningSetter.Invoke(MentalCopyGroup.Access(this), MentalPositioningReader.Invoke(PlayerMentalAttributesReader.Invoke(PlayerIN)));
			MentalCopyTeamworkSetter.Invoke(MentalCopyGroup.Access(this), MentalTeamworkReader.Invoke(PlayerMentalAttributesReader.Invoke(PlayerIN)));
			MentalCopyWorkrateSetter.Invoke(MentalCopyGroup.Access(this), SingletonTwentyTwo.Invoke(PlayerMentalAttributesReader.Invoke(PlayerIN)));
			// This is the sixth run, with ten steps. It reads from PhysicalGroupOfPlayer.Invoke(PlayerIN)
			// and writes through PhysicalCopyGroup.Access(this).
			PhysicalCopyAccelerationSetter.Invoke(PhysicalCopyGroup.Access(this), PhysicalAccelerationReader.Invoke(PhysicalGroupOfPlayer.Invoke(PlayerIN)));
			PhysicalCopyAgilitySetter.Invoke(PhysicalCopyGroup.Access(this), PhysicalAgilityReader.Invoke(PhysicalGroupOfPlayer.Invoke(PlayerIN)));
			PhysicalCopyBalanceSetter.Invoke(PhysicalCopyGroup.Access(this), PhysicalBalanceReader.Invoke(PhysicalGroupOfPlayer.Invoke(PlayerIN)));
			PhysicalCopyJumpingSetter.Invoke(PhysicalCopyGroup.Access(this), PhysicalJumpingReader.Invoke(PhysicalGroupOfPlayer.Invoke(PlayerIN)));
			PhysicalCopyLeftFootSetter.Invoke(PhysicalCopyGroup.Access(this), PhysicalLeftFootReader.Invoke(PhysicalGroupOfPlayer.Invoke(PlayerIN)));
			PhysicalCopyNaturalFitnessSetter.Invoke(PhysicalCopyGroup.Access(this), PhysicalNaturalFitnessReader.Invoke(PhysicalGroupOfPlayer.Invoke(PlayerIN)));
			PhysicalCopyPaceSetter.Invoke(PhysicalCopyGroup.Access(this), PhysicalPaceReader.Invoke(PhysicalGroupOfPlayer.Invoke(PlayerIN)));
			PhysicalCopyRightFootSetter.Invoke(PhysicalCopyGroup.Access(this), PhysicalRightFootReader.Invoke(PhysicalGroupOfPlayer.Invoke(PlayerIN)));
			PhysicalCopyStaminaSetter.Invoke(PhysicalCopyGroup.Access(this), PhysicalStaminaReader.Invoke(PhysicalGroupOfPlayer.Invoke(PlayerIN)));
			PhysicalCopyStrengthSetter.Invoke(PhysicalCopyGroup.Access(this), PhysicalStrengthReader.Invoke(PhysicalGroupOfPlayer.Invoke(PlayerIN)));
			// This is the seventh and last run, with eight steps, reading from
			// PersonalityGroupOfPlayer.Invoke(PlayerIN) and writing through PersonalityCopyGroup.Access(this). The
			// seven runs copy 15+11+14+5+14+10+8 = 77 values, which together with the three
			// scalars makes 80 values per snapshot.
			PersonalityCopyAdaptabilitySetter.Invoke(PersonalityCopyGroup.Access(this), PersonalityAdaptabilityReader.Invoke(PersonalityGroupOfPlayer.Invoke(PlayerIN)));
			PersonalityCopyAmbitionSetter.Invoke(PersonalityCopyGroup.Access(this), PersonalityAmbitionReader.Invoke(PersonalityGroupOfPlayer.Invoke(PlayerIN)));
			PersonalityCopyLoyaltySetter.Invoke(PersonalityCopyGroup.Access(this), PersonalityLoyaltyReader.Invoke(PersonalityGroupOfPlayer.Invoke(PlayerIN)));
			PersonalityCopyPressureSetter.Invoke(PersonalityCopyGroup.Access(this), PersonalityPressureReader.Invoke(PersonalityGroupOfPlayer.Invoke(PlayerIN)));
			PersonalityCopyProfessionalismSetter.Invoke(PersonalityCopyGroup.Access(this), PersonalityProfessionalReader.Invoke(PersonalityGroupOfPlayer.Invoke(PlayerIN)));
			PersonalityCopySportsmanshipSetter.Invoke(PersonalityCopyGroup.Access(this), PersonalitySportsmanshipReader.Invoke(PersonalityGroupOfPlayer.Invoke(PlayerIN)));
			PersonalityCopyTemperamentSetter.Invoke(PersonalityCopyGroup.Access(this), PersonalityTemperamentReader.Invoke(PersonalityGroupOfPlayer.Invoke(PlayerIN)));
			PersonalityCopyControversySetter.Invoke(PersonalityCopyGroup.Access(this), PersonalityScorer.Invoke(PersonalityGroupOfPlayer.Invoke(PlayerIN)));
		}

		/// <summary>
		/// Stored as a short, so it holds values from -32768 to 32767. The public setter means a
		/// caller can change it after construction without touching the player.
		/// </summary>
		public short CurrentAbility { get; set; }

		/// <summary>
		/// This is also a short with the same range as CurrentAbility. The constructor reads it
		/// before CurrentAbility, but neither value is used to compute the other here.
		/// </summary>
		public short PotentialAbility { get; set; }

		/// <summary>
		/// Age is the only scalar held as an int. It is set once in the constructor, and only
		/// outside code can change it later.
		/// </summary>
		public int Age { get; set; }

		/// <summary>
		/// Like every container property here, its public setter lets a caller replace the whole
		/// object, including with null. The constructor is the only place in this class that
		/// assigns it.
		/// </summary>
		public GoalkeeperAttributes GoalKeeperAttributes { get; set; }

		/// <summary>
		/// This property is filled in the constructor alongside the other containers. The code does
		/// not show which of the seven runs writes into it.
		/// </summary>
		public MentalAttributes2 MentalAttributes { get; set; }

		public PhysicalAttributes2 PhysicalAttributes { get; set; }

		/// <summary>
		/// This container is allocated together with the others before any copy step runs.
		/// Replacing it afterwards discards whatever the constructor stored in the previous object.
		/// </summary>
		public HiddenAttributes2 HiddenAttributes { get; set; }

		public TechnicalRatings TechnicalAttributes { get; set; }

		public PersonalityAttributes2 PersonalityAttributes { get; set; }

		/// <summary>
		/// The Positions property is the first container the constructor creates, but creation
		/// order carries no meaning beyond all of them existing before the copy runs start.
		/// </summary>
		public PlayerPositions Positions { get; set; }
	}
}
