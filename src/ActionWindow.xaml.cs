/*
 * Applies edits from an editor popup to game objects: each method reads or builds a value for a
 * player, club or staff member and hands it to a per-field invoker that writes it back. The player
 * methods pair the object PositionsAndPlayerStaticCopy yields for the player with a fixed ActionCodes
 * formation index. The club methods read a value through BoxNumberReader from one of nine slot
 * fields. DateClosure and StaffActionContext carry values set by whoever creates them, so those
 * fields must be filled before any of their methods runs. The staff methods pass each current
 * value through Owner.AdjustValue with Level and Strategy before writing the result.
 */
using System;
using FMRTE_Framework.GameObjects;

namespace App2
{
    internal sealed partial class ActionWindow : FMRTE_GUI.PopupWindow
    {
        /// <summary>
        /// Every player method has one shape: PositionsAndPlayerStaticCopy is called on the player, and its
        /// result goes to a method-specific invoker with a constant ActionCodes index. Only the
        /// invoker and the index differ, so a new action means choosing both.
        /// </summary>
        private void ApplyPlayerRecovery(Player player)
        {
            PositionsStrikerSetter.Invoke(PositionsAndPlayerStaticCopy.Invoke(player), ActionCodes.ForwardCentreIndex);
        }

        private void ApplyPlayerFatigue(Player player)
        {
            PositionsAttackingMidCentreSetter.Invoke(PositionsAndPlayerStaticCopy.Invoke(player), ActionCodes.AttackingMidIndex);
        }

        private void ApplyPlayerBonus(Player player)
        {
            BonusSetter.Invoke(PositionsAndPlayerStaticCopy.Invoke(player), ActionCodes.AttackingLeftIndex);
        }

        private void ApplyPlayerPenalty(Player player)
        {
            RightAttackingMidPositionSetter.Invoke(PositionsAndPlayerStaticCopy.Invoke(player), ActionCodes.AttackingRightIndex);
        }

        private void ApplyPlayerSpeedBoost(Player player)
        {
            SpeedBoostSetter.Invoke(PositionsAndPlayerStaticCopy.Invoke(player), ActionCodes.CentralMidIndex);
        }

        private void ApplyPlayerStaminaDrain(Player player)
        {
            PositionsMidLeftSetter.Invoke(PositionsAndPlayerStaticCopy.Invoke(player), ActionCodes.MidLeftIndex);
        }

        private void ApplyPlayerMoodLift(Player player)
        {
            MoodLiftSetter.Invoke(PositionsAndPlayerStaticCopy.Invoke(player), ActionCodes.MidRightIndex);
        }

        private void ApplyPlayerFocus(Player player)
        {
            PositionsDmcSetter.Invoke(PositionsAndPlayerStaticCopy.Invoke(player), ActionCodes.DefensiveMidIndex);
        }

        private void ApplyPlayerInjuryRisk(Player player)
        {
            LeftWingBackPositionSetter.Invoke(PositionsAndPlayerStaticCopy.Invoke(player), ActionCodes.LeftWingBackIndex);
        }

        private void ApplyPlayerSkillGain(Player player)
        {
            RightWingBackPositionSetter.Invoke(PositionsAndPlayerStaticCopy.Invoke(player), ActionCodes.RightWingBackIndex);
        }

        private void ApplyPlayerConfidence(Player player)
        {
            ConfidenceSetter.Invoke(PositionsAndPlayerStaticCopy.Invoke(player), ActionCodes.CentreBackIndex);
        }

        private void ApplyPlayerEndurance(Player player)
        {
            PositionsDefenderLeftSetter.Invoke(PositionsAndPlayerStaticCopy.Invoke(player), ActionCodes.LeftDefenderIndex);
        }

        private void ApplyPlayerTacticalSense(Player player)
        {
            RightDefenderPositionSetter.Invoke(PositionsAndPlayerStaticCopy.Invoke(player), ActionCodes.RightDefenderIndex);
        }

        private void ApplyPlayerDiscipline(Player player)
        {
            PositionsSweeperSetter.Invoke(PositionsAndPlayerStaticCopy.Invoke(player), ActionCodes.SweeperIndex);
        }

        private void ApplyPlayerTeamwork(Player player)
        {
            // Each of the fifteen player methods names a different ActionCodes index, ending here
            // with KeeperIndex.
            GoalkeeperPositionSetter.Invoke(PositionsAndPlayerStaticCopy.Invoke(player), ActionCodes.KeeperIndex);
        }

        private void ApplyClubRating(Club club)
        {
            // Unlike the other club writers, this one receives ClubFirstTeamReader's result for the club
            // rather than the club itself. The FirstClubSlot value is cast to byte, so in an
            // unchecked context 260 arrives as 4.
            ClubRatingSetter.Invoke(ClubFirstTeamReader.Invoke(club), (byte)BoxNumberReader.Invoke(FirstClubSlot));
        }

        private void ApplyClubLevel(Club club)
        {
            // BoxNumberReader is invoked when the method runs, so the slot's current content is
            // what gets written, not a value captured earlier.
            ClubLevelSetter.Invoke(club, (byte)BoxNumberReader.Invoke(SecondClubSlot));
        }

        private void ApplyClubReputation(Club club)
        {
            ClubReputationSetter.Invoke(club, (byte)BoxNumberReader.Invoke(ThirdClubSlot));
        }

        private void ApplyClubFunds(Club club)
        {
            ClubFundsSetter.Invoke(club, (byte)BoxNumberReader.Invoke(FourthClubSlot));
        }

        private void ApplyClubFacilities(Club club)
        {
            ClubFacilitiesSetter.Invoke(club, (byte)BoxNumberReader.Invoke(FifthClubSlot));
        }

        private void ApplyClubYouth(Club club)
        {
            ClubYouthSetter.Invoke(club, (byte)BoxNumberReader.Invoke(SixthClubSlot));
        }

        private void ApplyClubScouting(Club club)
        {
            // From here on the BoxNumberReader result is passed without a byte cast, so these
            // three writers receive it at its own type and range.
            ClubScoutingSetter.Invoke(club, BoxNumberReader.Invoke(SeventhClubSlot));
        }

        private void ApplyClubMedical(Club club)
        {
            ClubMedicalSetter.Invoke(club, BoxNumberReader.Invoke(EighthClubSlot));
        }

        private void ApplyClubFanBase(Club club)
        {
            ClubFanBaseSetter.Invoke(club, BoxNumberReader.Invoke(NinthClubSlot));
        }

        /// <summary>
        /// Holds a year, month and day set by its creator, so ApplyStaffBirthDate can be run per
        /// staff member and writes the same date to each one.
        /// </summary>
        private sealed class DateClosure
        {
            public int Year;
            public int Month;
            public int Day;

            internal void ApplyStaffBirthDate(Staff staff)
            {
                // The DateTime constructor throws ArgumentOutOfRangeException for an impossible
                // date, such as Month 13 or Day 31 with Month 4, so bad fields fail here before
                // DateOfBirthSetter is called.
                DateOfBirthSetter.Invoke(staff, new DateTime(Year, Month, Day));
            }
        }

        private sealed partial class StaffActionContext
        {
            /// <summary>
            /// The apply methods cast Level to the field's own type, so its usable range depends on
            /// the method: sbyte, byte or short.
            /// </summary>
            public int Level;
            public PlayMode Strategy;
            public string Label;
            /// <summary>
            /// Every apply method calls AdjustValue on Owner, so it must be set first or the call
            /// throws NullReferenceException.
            /// </summary>
            public ActionWindow Owner;

            internal void ApplyStaffRating(Staff staff)
            {
                // Both the current value and Level are cast to sbyte, which selects the sbyte
                // overload of AdjustValue; in an unchecked context Level 200 becomes -56. This is
                // the only staff method whose fourth argument is non-null, built from
                // IntConstants.
                StaffRatingSetter.Invoke(staff, Owner.AdjustValue((sbyte)AgeAndCurrentAbilityReader.Invoke(staff), (sbyte)Level, Strategy, new int?(IntConstants.Get(119447))));
            }

            internal void LogStaffName(Staff staff)
            {
                // The name is taken through PersonNationReader and then NationAndClubNameReader before
                // IsRegexMatch tests it against Label.
                ListViewHelpers.IsRegexMatch(NationAndClubNameReader.Invoke(PersonNationReader.Invoke(staff)), Label);
            }

            internal void ApplyStaffByte(Staff staff)
            {
                byte current = SalaryRatAndStaffByteReader.Invoke(staff);
                int? adjustment = null;
                // adjustment starts as null and is passed by reference to ResetToDefault, so
                // AdjustValue gets whatever that call leaves in it; every later staff method
                // repeats this step.
                NullableIntResetter.ResetToDefault(ref adjustment);
                // Level is narrowed to byte to match current, which selects the byte overload of
                // AdjustValue; in an unchecked context Level 300 arrives as 44.
                StaffByteSetter.Invoke(staff, Owner.AdjustValue(current, (byte)Level, Strategy, adjustment));
            }

            internal void ApplyStaffByteAlt(Staff staff)
            {
                byte current = RatingFormAndStaffByteAltReader.Invoke(staff);
                int? adjustment = null;
                NullableIntResetter.ResetToDefault(ref adjustment);
                StaffByteAltSetter.Invoke(staff, Owner.AdjustValue(current, (byte)Level, Strategy, adjustment));
            }

            internal void ApplyStaffShort(Staff staff)
            {
                // Short fields use the short overload, and (short)Level keeps any Level from
                // -32768 to 32767 unchanged.
                short current = StaffTenureAndStaffShortReader.Invoke(staff);
                int? adjustment = null;
                NullableIntResetter.ResetToDefault(ref adjustment);
                StaffShortSetter.Invoke(staff, Owner.AdjustValue(current, (short)Level, Strategy, adjustment));
            }

            internal void ApplyStaffShortAlt(Staff staff)
            {
                short current = StaffLevelAndStaffShortAltReader.Invoke(staff);
                int? adjustment = null;
                NullableIntResetter.ResetToDefault(ref adjustment);
                StaffShortAltSetter.Invoke(staff, Owner.AdjustValue(current, (short)Level, Strategy, adjustment));
            }

            internal void ApplyStaffShortThird(Staff staff)
            {
                short current = ProgressHolder66.Invoke(staff);
                int? adjustment = null;
                NullableIntResetter.ResetToDefault(ref adjustment);
                StaffShortThirdSetter.Invoke(staff, Owner.AdjustValue(current, (short)Level, Strategy, adjustment));
            }

            internal void ApplyStaffByteThird(Staff staff)
            {
                // BirthYearAndThirdByteReader's result is cast to byte before the adjustment, so only its low
                // eight bits take part.
                byte current = (byte)BirthYearAndThirdByteReader.Invoke(staff);
                int? adjustment = null;
                NullableIntResetter.ResetToDefault(ref adjustment);
                StaffByteThirdSetter.Invoke(staff, Owner.AdjustValue(current, (byte)Level, Strategy, adjustment));
            }

            internal void ApplyStaffPair(Staff staff)
            {
                // As with BirthYearAndThirdByteReader, SharedHolder81's result is narrowed to byte before it
                // reaches AdjustValue.
                byte current = (byte)SharedHolder81.Invoke(staff);
                int? adjustment = null;
                NullableIntResetter.ResetToDefault(ref adjustment);
                StaffPairSetter.Invoke(staff, Owner.AdjustValue(current, (byte)Level, Strategy, adjustment));
            }

            internal void ApplyStaffByteFourth(Staff staff)
            {
                byte current = StaffWageAndByteFourthReader.Invoke(staff);
                int? adjustment = null;
                NullableIntResetter.ResetToDefault(ref adjustment);
                StaffByteFourthSetter.Invoke(staff, Owner.AdjustValue(current, (byte)Level, Strategy, adjustment));
            }

            internal void ApplyStaffByteFifth(Staff staff)
            {
                byte current = StaffByteFifthReader.Invoke(staff);
                int? adjustment = null;
                NullableIntResetter.ResetToDefault(ref adjustment);
                StaffByteFifthSetter.Invoke(staff, Owner.AdjustValue(current, (byte)Level, Strategy, adjustment));
            }

            /// <summary>
            /// The same read, adjust and write sequence, with StaffHoursAndByteSixthReader as the reader and
            /// StaffByteSixthSetter as the writer.
            /// </summary>
            internal void ApplyStaffByteSixth(Staff staff)
            {
                byte current = StaffHoursAndByteSixthReader.Invoke(staff);
                int? adjustment = null;
                NullableIntResetter.ResetToDefault(ref adjustment);
                StaffByteSixthSetter.Invoke(staff, Owner.AdjustValue(current, (byte)Level, Strategy, adjustment));
            }

            internal void ApplyStaffByteSeventh(Staff staff)
            {
                byte current = StaffRiskAndByteSeventhReader.Invoke(staff);
                int? adjustment = null;
                NullableIntResetter.ResetToDefault(ref adjustment);
                StaffByteSeventhSetter.Invoke(staff, Owner.AdjustValue(current, (byte)Level, Strategy, adjustment));
            }

            /// <summary>
            /// The value from ScoreAndStaffByteEighthReader is adjusted with Level and Strategy, and the result goes to
            /// StaffByteEighthSetter.
            /// </summary>
            internal void ApplyStaffByteEighth(Staff staff)
            {
                byte current = ScoreAndStaffByteEighthReader.Invoke(staff);
                int? adjustment = null;
                NullableIntResetter.ResetToDefault(ref adjustment);
                StaffByteEighthSetter.Invoke(staff, Owner.AdjustValue(current, (byte)Level, Strategy, adjustment));
            }
        }
    }
}
