/*
 * Applies one editor choice to a single attribute of a staff member. Each handler first fetches an
 * attribute group from the staff: roles, non-tactical, coach tactical or mental. It then reads the
 * current sbyte value of one attribute from that group. That value goes, together with the
 * context's Amount and Focus and an optional int, to the owning window's
 * AdjustRating. A writer helper then stores that call's result back into the
 * group. The handlers share no state of their own and read Owner, Amount and Focus fresh on every
 * call, so changing those between calls changes later results.
 */
namespace App2 {
    internal sealed partial class ActionWindow : FMRTE_GUI.PopupWindow, System.Windows.Markup.IComponentConnector {
        private sealed partial class AttributeUpdateContext {
            /// <summary>
            /// Reads through RoleIndexConverter and writes through RoleDefendingSetter. Every handler
            /// below has this same shape and differs only in the group getter and in the read and
            /// write helpers. If only one helper of a pair is changed, the new value is computed
            /// from one helper's reading and stored through another helper's slot.
            /// </summary>
            internal void ApplyRolesUpdateOne(FMRTE_Framework.GameObjects.Staff staff) {
                // The group reference from this first getter call is the one the final write
                // targets. The current value is read through a second call of the same getter.
                FMRTE_Framework.GameObjects.RolesAttributes coachRoles = SingletonSeventyFour.Fetch(staff);
                ActionWindow window = Owner;
                // The attribute's present value is the starting point that the window's
                // computation adjusts.
                sbyte rating = RoleIndexConverter.Fetch(SingletonSeventyFour.Fetch(staff));
                // Amount reaches the computation as an sbyte, so only -128 to 127 can arrive. In
                // the default unchecked context a wider integer such as 200 arrives as -56.
                sbyte priority = (sbyte)Amount;
                // Focus is passed on unchanged as the mode argument.
                PlayMode t = Focus;
                System.Nullable<int> optional = default(System.Nullable<int>);
                // The local starts as null, the default of int?, and is then handed by ref to
                // ResetToDefault. The window therefore receives whatever that call leaves in it.
                NullableIntResetter.ResetToDefault(ref optional);
                // Arguments run left to right: coachRoles is already captured, then the window
                // computes the new value, and only after that does RoleDefendingSetter store it. If
                // the computation throws, nothing is written.
                RoleDefendingSetter.Write(coachRoles, window.AdjustRating(rating, priority, t, optional));
            }
            /// <summary>
            /// Same flow as the first roles handler, but it reads through RoleAttackingReader and
            /// writes through RolesAttackingSetter, on the same RolesAttributes group.
            /// </summary>
            internal void ApplyRolesUpdateTwo(FMRTE_Framework.GameObjects.Staff staff) {
                FMRTE_Framework.GameObjects.RolesAttributes coachRoles = SingletonSeventyFour.Fetch(staff);
                ActionWindow window = Owner;
                sbyte rating = RoleAttackingReader.Fetch(SingletonSeventyFour.Fetch(staff));
                // Amount is re-read on each call, so an amount changed between two handler calls
                // takes effect on the second.
                sbyte priority = (sbyte)Amount;
                PlayMode t = Focus;
                System.Nullable<int> optional = default(System.Nullable<int>);
                NullableIntResetter.ResetToDefault(ref optional);
                // The write goes into the group fetched at the start, not into a freshly fetched
                // one.
                RolesAttackingSetter.Write(coachRoles, window.AdjustRating(rating, priority, t, optional));
            }
            /// <summary>
            /// Non-tactical handlers get their group from NonTacticalGroupOfStaff. This one reads through
            /// SingletonSeventySix and writes through NonTacticalBuyingPlayersSetter.
            /// </summary>
            internal void ApplyNonTacticalUpdateOne(FMRTE_Framework.GameObjects.Staff staff) {
                // NonTacticalGroupOfStaff is called here and again inside the read expression, and only this
                // first reference receives the write.
                FMRTE_Framework.GameObjects.NonTacticalAttributes nonTacticalAttributes = NonTacticalGroupOfStaff.Fetch(staff);
                ActionWindow window = Owner;
                sbyte rating = SingletonSeventySix.Fetch(NonTacticalGroupOfStaff.Fetch(staff));
                sbyte priority = (sbyte)Amount;
                PlayMode t = Focus;
                System.Nullable<int> optional = default(System.Nullable<int>);
                NullableIntResetter.ResetToDefault(ref optional);
                // The computed value and the group are passed together, so the writer decides
                // which field of nonTacticalAttributes changes.
                NonTacticalBuyingPlayersSetter.Write(nonTacticalAttributes, window.AdjustRating(rating, priority, t, optional));
            }
            /// <summary>
            /// Reads through HardnessOfTrainingReader and writes through SingletonSeventyNine on the
            /// non-tactical group.
            /// </summary>
            internal void ApplyNonTacticalUpdateTwo(FMRTE_Framework.GameObjects.Staff staff) {
                FMRTE_Framework.GameObjects.NonTacticalAttributes nonTacticalAttributes = NonTacticalGroupOfStaff.Fetch(staff);
                // Owner is captured first, and the new value comes from an instance method on that
                // window. The owner must therefore be set before any handler runs.
                ActionWindow window = Owner;
                sbyte rating = HardnessOfTrainingReader.Fetch(NonTacticalGroupOfStaff.Fetch(staff));
                sbyte priority = (sbyte)Amount;
                PlayMode t = Focus;
                System.Nullable<int> optional = default(System.Nullable<int>);
                NullableIntResetter.ResetToDefault(ref optional);
                SingletonSeventyNine.Write(nonTacticalAttributes, window.AdjustRating(rating, priority, t, optional));
            }
            /// <summary>
            /// Reads through NonTacticalMindGamesReader and writes through NonTacticalMindGamesSetter on the
            /// non-tactical group.
            /// </summary>
            internal void ApplyNonTacticalUpdateThree(FMRTE_Framework.GameObjects.Staff staff) {
                FMRTE_Framework.GameObjects.NonTacticalAttributes nonTacticalAttributes = NonTacticalGroupOfStaff.Fetch(staff);
                ActionWindow window = Owner;
                sbyte rating = NonTacticalMindGamesReader.Fetch(NonTacticalGroupOfStaff.Fetch(staff));
                sbyte priority = (sbyte)Amount;
                PlayMode t = Focus;
                System.Nullable<int> optional = default(System.Nullable<int>);
                NullableIntResetter.ResetToDefault(ref optional);
                NonTacticalMindGamesSetter.Write(nonTacticalAttributes, window.AdjustRating(rating, priority, t, optional));
            }
            /// <summary>
            /// Reads through NonTacticalSquadRotationReader and writes through NonTacticalSquadRotationSetter on the
            /// non-tactical group.
            /// </summary>
            internal void ApplyNonTacticalUpdateFour(FMRTE_Framework.GameObjects.Staff staff) {
                FMRTE_Framework.GameObjects.NonTacticalAttributes nonTacticalAttributes = NonTacticalGroupOfStaff.Fetch(staff);
                ActionWindow window = Owner;
                sbyte rating = NonTacticalSquadRotationReader.Fetch(NonTacticalGroupOfStaff.Fetch(staff));
                sbyte priority = (sbyte)Amount;
                PlayMode t = Focus;
                System.Nullable<int> optional = default(System.Nullable<int>);
                NullableIntResetter.ResetToDefault(ref optional);
                NonTacticalSquadRotationSetter.Write(nonTacticalAttributes, window.AdjustRating(rating, priority, t, optional));
            }
            /// <summary>
            /// Coach tactical handlers get their group from CoachTacticalGroupOfStaff. This one reads through
            /// CoachTacticalAttackingReader and writes through CoachTacticalAttackingSetter.
            /// </summary>
            internal void ApplyCoachUpdateOne(FMRTE_Framework.GameObjects.Staff staff) {
                // The same getter is called again for the read, and the write targets this
                // captured reference.
                FMRTE_Framework.GameObjects.CoachTacticalAttributes tacticalAttributes = CoachTacticalGroupOfStaff.Fetch(staff);
                ActionWindow window = Owner;
                sbyte rating = CoachTacticalAttackingReader.Fetch(CoachTacticalGroupOfStaff.Fetch(staff));
                sbyte priority = (sbyte)Amount;
                PlayMode t = Focus;
                System.Nullable<int> optional = default(System.Nullable<int>);
                NullableIntResetter.ResetToDefault(ref optional);
                CoachTacticalAttackingSetter.Write(tacticalAttributes, window.AdjustRating(rating, priority, t, optional));
            }
            /// <summary>
            /// Reads through CoachIndexConverterTwo and writes through TacticalDepthSetter.
            /// </summary>
            internal void ApplyCoachUpdateTwo(FMRTE_Framework.GameObjects.Staff staff) {
                FMRTE_Framework.GameObjects.CoachTacticalAttributes tacticalAttributes = CoachTacticalGroupOfStaff.Fetch(staff);
                ActionWindow window = Owner;
                sbyte rating = CoachIndexConverterTwo.Fetch(CoachTacticalGroupOfStaff.Fetch(staff));
                sbyte priority = (sbyte)Amount;
                PlayMode t = Focus;
                System.Nullable<int> optional = default(System.Nullable<int>);
                NullableIntResetter.ResetToDefault(ref optional);
                TacticalDepthSetter.Write(tacticalAttributes, window.AdjustRating(rating, priority, t, optional));
            }
            /// <summary>
            /// Reads through TacticalDirectnessReader and writes through TacticalDirectnessSetter.
            /// </summary>
            internal void ApplyCoachUpdateThree(FMRTE_Framework.GameObjects.Staff staff) {
                FMRTE_Framework.GameObjects.CoachTacticalAttributes tacticalAttributes = CoachTacticalGroupOfStaff.Fetch(staff);
                ActionWindow window = Owner;
                sbyte rating = TacticalDirectnessReader.Fetch(CoachTacticalGroupOfStaff.Fetch(staff));
                sbyte priority = (sbyte)Amount;
                PlayMode t = Focus;
                System.Nullable<int> optional = default(System.Nullable<int>);
                NullableIntResetter.ResetToDefault(ref optional);
                TacticalDirectnessSetter.Write(tacticalAttributes, window.AdjustRating(rating, priority, t, optional));
            }
            /// <summary>
            /// Reads through SingletonFiftyThree and writes through CoachTacticalFlamboyanceSetter.
            /// </summary>
            internal void ApplyCoachUpdateFour(FMRTE_Framework.GameObjects.Staff staff) {
                FMRTE_Framework.GameObjects.CoachTacticalAttributes tacticalAttributes = CoachTacticalGroupOfStaff.Fetch(staff);
                ActionWindow window = Owner;
                sbyte rating = SingletonFiftyThree.Fetch(CoachTacticalGroupOfStaff.Fetch(staff));
                sbyte priority = (sbyte)Amount;
                PlayMode t = Focus;
                System.Nullable<int> optional = default(System.Nullable<int>);
                NullableIntResetter.ResetToDefault(ref optional);
                CoachTacticalFlamboyanceSetter.Write(tacticalAttributes, window.AdjustRating(rating, priority, t, optional));
            }
            /// <summary>
            /// Reads through CoachIndexConverterThree and writes through CoachWriterFive.
            /// </summary>
            internal void ApplyCoachUpdateFive(FMRTE_Framework.GameObjects.Staff staff) {
                FMRTE_Framework.GameObjects.CoachTacticalAttributes tacticalAttributes = CoachTacticalGroupOfStaff.Fetch(staff);
                ActionWindow window = Owner;
                sbyte rating = CoachIndexConverterThree.Fetch(CoachTacticalGroupOfStaff.Fetch(staff));
                sbyte priority = (sbyte)Amount;
                PlayMode t = Focus;
                System.Nullable<int> optional = default(System.Nullable<int>);
                NullableIntResetter.ResetToDefault(ref optional);
                CoachWriterFive.Write(tacticalAttributes, window.AdjustRating(rating, priority, t, optional));
            }
            /// <summary>
            /// Reads through CoachTacticalFreeRolesReader and writes through CoachTacticalFreeRolesSetter.
            /// </summary>
            internal void ApplyCoachUpdateSix(FMRTE_Framework.GameObjects.Staff staff) {
                FMRTE_Framework.GameObjects.CoachTacticalAttributes tacticalAttributes = CoachTacticalGroupOfStaff.Fetch(staff);
                ActionWindow window = Owner;
                sbyte rating = CoachTacticalFreeRolesReader.Fetch(CoachTacticalGroupOfStaff.Fetch(staff));
                sbyte priority = (sbyte)Amount;
                PlayMode t = Focus;
                System.Nullable<int> optional = default(System.Nullable<int>);
                NullableIntResetter.ResetToDefault(ref optional);
                CoachTacticalFreeRolesSetter.Write(tacticalAttributes, window.AdjustRating(rating, priority, t, optional));
            }
            /// <summary>
            /// Reads through CoachTacticalMarkingReader and writes through CoachWriterSeven.
            /// </summary>
            internal void ApplyCoachUpdateSeven(FMRTE_Framework.GameObjects.Staff staff) {
                FMRTE_Framework.GameObjects.CoachTacticalAttributes tacticalAttributes = CoachTacticalGroupOfStaff.Fetch(staff);
                ActionWindow window = Owner;
                sbyte rating = CoachTacticalMarkingReader.Fetch(CoachTacticalGroupOfStaff.Fetch(staff));
                sbyte priority = (sbyte)Amount;
                PlayMode t = Focus;
                System.Nullable<int> optional = default(System.Nullable<int>);
                NullableIntResetter.ResetToDefault(ref optional);
                CoachWriterSeven.Write(tacticalAttributes, window.AdjustRating(rating, priority, t, optional));
            }
            /// <summary>
            /// Reads through CoachTacticalOffsideReader and writes through CoachWriterEight.
            /// </summary>
            internal void ApplyCoachUpdateEight(FMRTE_Framework.GameObjects.Staff staff) {
                FMRTE_Framework.GameObjects.CoachTacticalAttributes tacticalAttributes = CoachTacticalGroupOfStaff.Fetch(staff);
                ActionWindow window = Owner;
                sbyte rating = CoachTacticalOffsideReader.Fetch(CoachTacticalGroupOfStaff.Fetch(staff));
                sbyte priority = (sbyte)Amount;
                PlayMode t = Focus;
                System.Nullable<int> optional = default(System.Nullable<int>);
                NullableIntResetter.ResetToDefault(ref optional);
                CoachWriterEight.Write(tacticalAttributes, window.AdjustRating(rating, priority, t, optional));
            }
            /// <summary>
            /// Reads through TacticalPressingReader and writes through TacticalPressingSetter.
            /// </summary>
            internal void ApplyCoachUpdateNine(FMRTE_Framework.GameObjects.Staff staff) {
                FMRTE_Framework.GameObjects.CoachTacticalAttributes tacticalAttributes = CoachTacticalGroupOfStaff.Fetch(staff);
                ActionWindow window = Owner;
                sbyte rating = TacticalPressingReader.Fetch(CoachTacticalGroupOfStaff.Fetch(staff));
                sbyte priority = (sbyte)Amount;
                PlayMode t = Focus;
                System.Nullable<int> optional = default(System.Nullable<int>);
                NullableIntResetter.ResetToDefault(ref optional);
                TacticalPressingSetter.Write(tacticalAttributes, window.AdjustRating(rating, priority, t, optional));
            }
            /// <summary>
            /// Reads through CoachTacticalSittingBackReader and writes through CoachTacticalSittingBackSetter.
            /// </summary>
            internal void ApplyCoachUpdateTen(FMRTE_Framework.GameObjects.Staff staff) {
                FMRTE_Framework.GameObjects.CoachTacticalAttributes tacticalAttributes = CoachTacticalGroupOfStaff.Fetch(staff);
                ActionWindow window = Owner;
                sbyte rating = CoachTacticalSittingBackReader.Fetch(CoachTacticalGroupOfStaff.Fetch(staff));
                sbyte priority = (sbyte)Amount;
                PlayMode t = Focus;
                System.Nullable<int> optional = default(System.Nullable<int>);
                NullableIntResetter.ResetToDefault(ref optional);
                CoachTacticalSittingBackSetter.Write(tacticalAttributes, window.AdjustRating(rating, priority, t, optional));
            }
            /// <summary>
            /// Reads through CoachTacticalTempoReader and writes through CoachTacticalTempoSetter.
            /// </summary>
            internal void ApplyCoachUpdateEleven(FMRTE_Framework.GameObjects.Staff staff) {
                FMRTE_Framework.GameObjects.CoachTacticalAttributes tacticalAttributes = CoachTacticalGroupOfStaff.Fetch(staff);
                ActionWindow window = Owner;
                sbyte rating = CoachTacticalTempoReader.Fetch(CoachTacticalGroupOfStaff.Fetch(staff));
                sbyte priority = (sbyte)Amount;
                PlayMode t = Focus;
                System.Nullable<int> optional = default(System.Nullable<int>);
                NullableIntResetter.ResetToDefault(ref optional);
                CoachTacticalTempoSetter.Write(tacticalAttributes, window.AdjustRating(rating, priority, t, optional));
            }
            /// <summary>
            /// Reads through CoachTacticalUseOfPlaymakerReader and writes through CoachWriterTwelve.
            /// </summary>
            internal void ApplyCoachUpdateTwelve(FMRTE_Framework.GameObjects.Staff staff) {
                FMRTE_Framework.GameObjects.CoachTacticalAttributes tacticalAttributes = CoachTacticalGroupOfStaff.Fetch(staff);
                ActionWindow window = Owner;
                sbyte rating = CoachTacticalUseOfPlaymakerReader.Fetch(CoachTacticalGroupOfStaff.Fetch(staff));
                sbyte priority = (sbyte)Amount;
                PlayMode t = Focus;
                System.Nullable<int> optional = default(System.Nullable<int>);
                NullableIntResetter.ResetToDefault(ref optional);
                CoachWriterTwelve.Write(tacticalAttributes, window.AdjustRating(rating, priority, t, optional));
            }
            /// <summary>
            /// Reads through CoachTacticalUseOfSubstitutesReader and writes through TacticalUseOfSubstitutesSetter.
            /// </summary>
            internal void ApplyCoachUpdateThirteen(FMRTE_Framework.GameObjects.Staff staff) {
                FMRTE_Framework.GameObjects.CoachTacticalAttributes tacticalAttributes = CoachTacticalGroupOfStaff.Fetch(staff);
                ActionWindow window = Owner;
                sbyte rating = CoachTacticalUseOfSubstitutesReader.Fetch(CoachTacticalGroupOfStaff.Fetch(staff));
                sbyte priority = (sbyte)Amount;
                PlayMode t = Focus;
                System.Nullable<int> optional = default(System.Nullable<int>);
                NullableIntResetter.ResetToDefault(ref optional);
                TacticalUseOfSubstitutesSetter.Write(tacticalAttributes, window.AdjustRating(rating, priority, t, optional));
            }
            /// <summary>
            /// Reads through CoachTacticalWidthReader and writes through CoachTacticalWidthSetter, the last of the
            /// coach tactical pairs.
            /// </summary>
            internal void ApplyCoachUpdateFourteen(FMRTE_Framework.GameObjects.Staff staff) {
                FMRTE_Framework.GameObjects.CoachTacticalAttributes tacticalAttributes = CoachTacticalGroupOfStaff.Fetch(staff);
                ActionWindow window = Owner;
                sbyte rating = CoachTacticalWidthReader.Fetch(CoachTacticalGroupOfStaff.Fetch(staff));
                sbyte priority = (sbyte)Amount;
                PlayMode t = Focus;
                System.Nullable<int> optional = default(System.Nullable<int>);
                NullableIntResetter.ResetToDefault(ref optional);
                CoachTacticalWidthSetter.Write(tacticalAttributes, window.AdjustRating(rating, priority, t, optional));
            }
            /// <summary>
            /// Mental handlers get their group from StaffMentalAttributesReader. This one reads through
            /// StaffAdaptabilityReader and writes through StaffAdaptabilitySetter.
            /// </summary>
            internal void ApplyMentalUpdateOne(FMRTE_Framework.GameObjects.Staff staff) {
                FMRTE_Framework.GameObjects.StaffMentalAttributes staffmentalAttributes = StaffMentalAttributesReader.Fetch(staff);
                ActionWindow window = Owner;
                sbyte rating = StaffAdaptabilityReader.Fetch(StaffMentalAttributesReader.Fetch(staff));
                // The same cast rule applies here: only -128 to 127 reaches the computation.
                sbyte priority = (sbyte)Amount;
                PlayMode t = Focus;
                System.Nullable<int> optional = default(System.Nullable<int>);
                NullableIntResetter.ResetToDefault(ref optional);
                // As in every handler, the store runs only after the computation returns.
                StaffAdaptabilitySetter.Write(staffmentalAttributes, window.AdjustRating(rating, priority, t, optional));
            }
            /// <summary>
            /// Reads through StaffDeterminationReader and writes through StaffDeterminationSetter on the mental
            /// group.
            /// </summary>
            internal void ApplyMentalUpdateTwo(FMRTE_Framework.GameObjects.Staff staff) {
                FMRTE_Framework.GameObjects.StaffMentalAttributes staffmentalAttributes = StaffMentalAttributesReader.Fetch(staff);
                ActionWindow window = Owner;
                sbyte rating = StaffDeterminationReader.Fetch(StaffMentalAttributesReader.Fetch(staff));
                sbyte priority = (sbyte)Amount;
                PlayMode t = Focus;
                System.Nullable<int> optional = default(System.Nullable<int>);
                // The optional argument is rebuilt on every call, so nothing left by a previous
                // handler's ResetToDefault carries over.
                NullableIntResetter.ResetToDefault(ref optional);
                StaffDeterminationSetter.Write(staffmentalAttributes, window.AdjustRating(rating, priority, t, optional));
            }
        }
    }
}
