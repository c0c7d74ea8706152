/*
 * Supplies per-item predicates that decide whether a Staff, Player or League entry passes the
 * popup's current filter settings. Each band predicate reads one numeric attribute from the object
 * through a static accessor and compares it with a minimum and a maximum, each read from an input
 * control through BoxNumberReader.Get. The limits are fetched again on every call and are not
 * cached here. The name predicates pass the text box contents to ListViewHelpers.IsRegexMatch, and
 * the league and club predicates compare ids against the headerTextId and titleTextId fields. The
 * predicates share no mutable state and can be called in any order.
 */
using System.Windows;
using System.Windows.Controls;
using FMRTE_Framework.GameObjects;
using FMRTE_GUI;

namespace App2
{
    internal sealed partial class StaffFilterPopup : PopupWindow, System.Windows.Markup.IComponentConnector
    {
        /// <summary>
        /// The text box content is passed as the pattern and the name from PersonFullNameReader as the
        /// input, so the check uses whatever is typed at the moment of the call.
        /// </summary>
        private bool MatchesSearchText(Staff obj) => ListViewHelpers.IsRegexMatch(PersonFullNameReader.Get(obj), this.staffNameTextBox.Text);

        /// <summary>
        /// Every band check has the same shape. A value below the minimum yields IntConstants.Get
        /// of the first key, tested against zero. Otherwise the result is true only when the
        /// above-maximum flag, 1 or 0, equals IntConstants.Get of the second key. For an age of 30
        /// with limits 18 and 35, the minimum test fails and the flag is 0, so the result is
        /// whether 0 equals IntConstants.Get(112371).
        /// </summary>
        private bool IsWithinAgeBand(Staff obj) => (AgeAndCurrentAbilityReader.Get(obj) < BoxNumberReader.Get(ageMinInput) ? IntConstants.Get(112375) : ((AgeAndCurrentAbilityReader.Get(obj) > BoxNumberReader.Get(ageMaxInput) ? 1 : 0) == IntConstants.Get(112371) ? 1 : 0)) != 0;

        private bool IsWithinSalaryBand(Staff obj) => (SalaryRatAndStaffByteReader.Get(obj) < BoxNumberReader.Get(salaryMinInput) ? IntConstants.Get(112383) : ((SalaryRatAndStaffByteReader.Get(obj) > BoxNumberReader.Get(salaryMaxInput) ? 1 : 0) == IntConstants.Get(112379) ? 1 : 0)) != 0;

        private bool IsWithinRatingBand(Staff obj) => (RatingFormAndStaffByteAltReader.Get(obj) < BoxNumberReader.Get(ratingMinInput) ? IntConstants.Get(112391) : ((RatingFormAndStaffByteAltReader.Get(obj) > BoxNumberReader.Get(ratingMaxInput) ? 1 : 0) == IntConstants.Get(112387) ? 1 : 0)) != 0;

        private bool IsWithinTenureBand(Staff obj) => (StaffTenureAndStaffShortReader.Get(obj) < BoxNumberReader.Get(tenureMinInput) ? IntConstants.Get(112399) : ((StaffTenureAndStaffShortReader.Get(obj) > BoxNumberReader.Get(tenureMaxInput) ? 1 : 0) == IntConstants.Get(112395) ? 1 : 0)) != 0;

        private bool IsWithinLevelBand(Staff obj) => (StaffLevelAndStaffShortAltReader.Get(obj) < BoxNumberReader.Get(levelMinInput) ? IntConstants.Get(112407) : ((StaffLevelAndStaffShortAltReader.Get(obj) > BoxNumberReader.Get(levelMaxInput) ? 1 : 0) == IntConstants.Get(112403) ? 1 : 0)) != 0;

        private bool IsWithinShiftBand(Staff obj) => (ProgressHolder66.Get(obj) < BoxNumberReader.Get(shiftMinInput) ? IntConstants.Get(112415) : ((ProgressHolder66.Get(obj) > BoxNumberReader.Get(shiftMaxInput) ? 1 : 0) == IntConstants.Get(112411) ? 1 : 0)) != 0;

        private bool IsWithinExperienceBand(Staff obj) => (BirthYearAndThirdByteReader.Get(obj) < BoxNumberReader.Get(experienceMinInput) ? IntConstants.Get(112423) : ((BirthYearAndThirdByteReader.Get(obj) > BoxNumberReader.Get(experienceMaxInput) ? 1 : 0) == IntConstants.Get(112419) ? 1 : 0)) != 0;

        private bool IsWithinWorkloadBand(Staff obj) => (SharedHolder81.Get(obj) < BoxNumberReader.Get(workloadMinInput) ? IntConstants.Get(112431) : ((SharedHolder81.Get(obj) > BoxNumberReader.Get(workloadMaxInput) ? 1 : 0) == IntConstants.Get(112427) ? 1 : 0)) != 0;

        /// <summary>
        /// The tested value is derived rather than read directly: SharedHolder81 minus
        /// BirthYearAndThirdByteReader. Values of 50 and 20 give 30, which is then held against gapMinInput and
        /// gapMaxInput, and both accessors are read twice per call.
        /// </summary>
        private bool IsWithinGapBand(Staff obj) => (SharedHolder81.Get(obj) - BirthYearAndThirdByteReader.Get(obj) < BoxNumberReader.Get(gapMinInput) ? IntConstants.Get(112439) : ((SharedHolder81.Get(obj) - BirthYearAndThirdByteReader.Get(obj) > BoxNumberReader.Get(gapMaxInput) ? 1 : 0) == IntConstants.Get(112435) ? 1 : 0)) != 0;

        /// <summary>
        /// Matches only the league whose Id equals headerTextId exactly.
        /// </summary>
        private bool IsInLeague(League obj) => obj.Id == headerTextId;

        private bool IsActiveAndQualified(Staff obj)
        {
            int i;
            // The id comparison is reached only when StaffContractCheck holds and both ContractOfStaffOrPlayer and
            // StaffTeamReader differ from NoBaseObject.Value, as judged by
            // AreDifferentBaseObjects. Because of the short-circuit, this method never reads StaffTeamReader's
            // Id otherwise.
            if (StaffContractCheck.Get(obj) && (BaseObjectEqualityComparer.AreDifferentBaseObjects(ContractOfStaffOrPlayer.Get(obj), NoBaseObject.Value) && BaseObjectEqualityComparer.AreDifferentBaseObjects(StaffTeamReader.Get(obj), NoBaseObject.Value)))
                i = StaffTeamReader.Get(obj).Id == titleTextId ? 1 : 0;
            else
                i = IntConstants.Get(112447);
            // i holds 1 or 0 from the id test, or the IntConstants lookup when the guard fails,
            // and any nonzero value counts as a match.
            return i != 0;
        }

        private bool IsWithinPerformanceBand(Staff obj) => (StaffPerformanceReader.Get(obj) < BoxNumberReader.Get(performanceMinInput) ? IntConstants.Get(112455) : ((StaffPerformanceReader.Get(obj) > BoxNumberReader.Get(performanceMaxInput) ? 1 : 0) == IntConstants.Get(112451) ? 1 : 0)) != 0;

        private bool IsWithinWageBand(Staff obj) => (StaffWageAndByteFourthReader.Get(obj) < BoxNumberReader.Get(wageMinInput) ? IntConstants.Get(112463) : ((StaffWageAndByteFourthReader.Get(obj) > BoxNumberReader.Get(wageMaxInput) ? 1 : 0) == IntConstants.Get(112459) ? 1 : 0)) != 0;

        private bool IsWithinHoursBand(Staff obj) => (StaffHoursAndByteSixthReader.Get(obj) < BoxNumberReader.Get(hoursMinInput) ? IntConstants.Get(112471) : ((StaffHoursAndByteSixthReader.Get(obj) > BoxNumberReader.Get(hoursMaxInput) ? 1 : 0) == IntConstants.Get(112467) ? 1 : 0)) != 0;

        private bool IsWithinRiskBand(Staff obj) => (StaffRiskAndByteSeventhReader.Get(obj) < BoxNumberReader.Get(riskMinInput) ? IntConstants.Get(112479) : ((StaffRiskAndByteSeventhReader.Get(obj) > BoxNumberReader.Get(riskMaxInput) ? 1 : 0) == IntConstants.Get(112475) ? 1 : 0)) != 0;

        private bool IsWithinScoreBand(Staff obj) => (ScoreAndStaffByteEighthReader.Get(obj) < BoxNumberReader.Get(scoreMinInput) ? IntConstants.Get(112487) : ((ScoreAndStaffByteEighthReader.Get(obj) > BoxNumberReader.Get(scoreMaxInput) ? 1 : 0) == IntConstants.Get(112483) ? 1 : 0)) != 0;

        private bool IsWithinWeightBand(Staff obj) => (StaffWeightReader.Get(obj) < BoxNumberReader.Get(weightMinInput) ? IntConstants.Get(112495) : ((StaffWeightReader.Get(obj) > BoxNumberReader.Get(weightMaxInput) ? 1 : 0) == IntConstants.Get(112491) ? 1 : 0)) != 0;

        private bool IsWithinDepthBand(Staff obj) => (StaffDepthReader.Get(obj) < BoxNumberReader.Get(depthMinInput) ? IntConstants.Get(112503) : ((StaffDepthReader.Get(obj) > BoxNumberReader.Get(depthMaxInput) ? 1 : 0) == IntConstants.Get(112499) ? 1 : 0)) != 0;

        private bool IsWithinDistanceBand(Staff obj) => (DistanceReader.Get(obj) < BoxNumberReader.Get(distanceMinInput) ? IntConstants.Get(112511) : ((DistanceReader.Get(obj) > BoxNumberReader.Get(distanceMaxInput) ? 1 : 0) == IntConstants.Get(112507) ? 1 : 0)) != 0;

        private bool IsWithinCostBand(Staff obj) => (StaffCostReader.Get(obj) < BoxNumberReader.Get(costMinInput) ? IntConstants.Get(112519) : ((StaffCostReader.Get(obj) > BoxNumberReader.Get(costMaxInput) ? 1 : 0) == IntConstants.Get(112515) ? 1 : 0)) != 0;

        /// <summary>
        /// Player activity is decided entirely by IsEligiblePlayer, and this wrapper adds no checks
        /// of its own.
        /// </summary>
        private bool IsPlayerActive(Player obj) => IsEligiblePlayer(obj);

        /// <summary>
        /// Mirrors the staff name filter but reads playerNameTextBox, so the two lists are narrowed
        /// independently.
        /// </summary>
        private bool MatchesPlayerSearchText(Player obj) => ListViewHelpers.IsRegexMatch(PersonFullNameReader.Get(obj), this.playerNameTextBox.Text);

        /// <summary>
        /// Player bands use their own player input pairs, so staff and player limits never affect
        /// each other, even where both read the same accessor, such as AgeAndCurrentAbilityReader.
        /// </summary>
        private bool IsPlayerWithinAgeBand(Player obj) => (AgeAndCurrentAbilityReader.Get(obj) < BoxNumberReader.Get(playerAgeMinInput) ? IntConstants.Get(112527) : ((AgeAndCurrentAbilityReader.Get(obj) > BoxNumberReader.Get(playerAgeMaxInput) ? 1 : 0) == IntConstants.Get(112523) ? 1 : 0)) != 0;

        private bool IsPlayerWithinRatingBand(Player obj) => (SalaryRatAndStaffByteReader.Get(obj) < BoxNumberReader.Get(playerRatingMinInput) ? IntConstants.Get(112535) : ((SalaryRatAndStaffByteReader.Get(obj) > BoxNumberReader.Get(playerRatingMaxInput) ? 1 : 0) == IntConstants.Get(112531) ? 1 : 0)) != 0;

        private bool IsPlayerWithinScoreBand(Player obj) => (RatingFormAndStaffByteAltReader.Get(obj) < BoxNumberReader.Get(playerScoreMinInput) ? IntConstants.Get(112543) : ((RatingFormAndStaffByteAltReader.Get(obj) > BoxNumberReader.Get(playerScoreMaxInput) ? 1 : 0) == IntConstants.Get(112539) ? 1 : 0)) != 0;

        private bool IsPlayerWithinLevelBand(Player obj) => (PlayerRecLevelReader.Get(obj) < BoxNumberReader.Get(playerLevelMinInput) ? IntConstants.Get(112551) : ((PlayerRecLevelReader.Get(obj) > BoxNumberReader.Get(playerLevelMaxInput) ? 1 : 0) == IntConstants.Get(112547) ? 1 : 0)) != 0;

        /// <summary>
        /// The last player band tests PlayerActiveLengthReader against the tenure inputs, combined the same
        /// way as every other band.
        /// </summary>
        private bool IsPlayerWithinTenureBand(Player obj) => (PlayerActiveLengthReader.Get(obj) < BoxNumberReader.Get(playerTenureMinInput) ? IntConstants.Get(112559) : ((PlayerActiveLengthReader.Get(obj) > BoxNumberReader.Get(playerTenureMaxInput) ? 1 : 0) == IntConstants.Get(112555) ? 1 : 0)) != 0;
    }
}
