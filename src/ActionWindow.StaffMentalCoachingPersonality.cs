/*
 * Raises or lowers one staff attribute at a time, in place. Each Apply method takes a Staff and
 * fetches one of three attribute groups: mental through StaffMentalAttributesReader, coaching through
 * CoachingGroupOfStaff, or personality through ItemSource. It reads one sbyte value through a reader's
 * Invoke call, then writes back whatever the owning ActionWindow's AdjustAttribute returns. All
 * methods share the context's Owner, Amount and Focus, so these must be set before any Apply call,
 * and each call uses the values held at that moment. Before each adjustment, a limit argument
 * starts as null and passes through NullableIntResetter.ResetToDefault.
 */
using System.Windows.Markup;
using FMRTE_Framework.GameObjects;
using FMRTE_GUI;

namespace App2
{
    internal sealed partial class ActionWindow : PopupWindow, IComponentConnector
    {
        private sealed partial class AttributeUpdateContext
        {
            #region mental attributes

            /// <summary>
            /// Adjusts one mental attribute: StaffLevelOfDisciplineReader reads it and StaffLevelOfDisciplineSetter writes it,
            /// both on the StaffMentalAttributes object that StaffMentalAttributesReader returns for the given
            /// staff.
            /// </summary>
            internal void ApplyMentalOne(Staff staff)
            {
                // This object is kept as the write target; the read below calls StaffMentalAttributesReader a
                // second time instead of reusing it.
                StaffMentalAttributes mental = StaffMentalAttributesReader.Invoke(staff);
                // Only Owner's AdjustAttribute is used, so the owning window alone decides the new
                // value from the four arguments.
                ActionWindow owner = Owner;
                // The current value is read before any write, so the adjustment is always worked
                // out from the value held when the method started.
                sbyte currentValue = StaffLevelOfDisciplineReader.Invoke(StaffMentalAttributesReader.Invoke(staff));
                // Explicit narrowing to sbyte, the same type as the attribute value passed beside
                // it; the step keeps its value only within -128..127.
                sbyte step = (sbyte)Amount;
                // Focus is read on every call, so changing it on the context between calls changes
                // how later adjustments are made.
                PlayMode mode = Focus;
                // The limit starts as null and goes by ref to ResetToDefault, so whatever that
                // call leaves in it is exactly what AdjustAttribute receives as its fourth
                // argument.
                int? limit = default(int?);
                NullableIntResetter.ResetToDefault(ref limit);
                // The write replaces the attribute with AdjustAttribute's result; nothing else on
                // the staff is touched.
                StaffLevelOfDisciplineSetter.Invoke(mental, owner.AdjustAttribute(currentValue, step, mode, limit));
            }

            /// <summary>
            /// Same read, adjust and write sequence as ApplyMentalOne, reading through StaffManManagementReader
            /// and writing through StaffManManagementSetter on the mental group.
            /// </summary>
            internal void ApplyMentalTwo(Staff staff)
            {
                StaffMentalAttributes mental = StaffMentalAttributesReader.Invoke(staff);
                ActionWindow owner = Owner;
                // The reader and writer are separate Invoke targets, and only their pairing ties
                // this method to one attribute; changing either one alone would adjust one
                // attribute from another attribute's value.
                sbyte currentValue = StaffManManagementReader.Invoke(StaffMentalAttributesReader.Invoke(staff));
                sbyte step = (sbyte)Amount;
                PlayMode mode = Focus;
                int? limit = default(int?);
                NullableIntResetter.ResetToDefault(ref limit);
                StaffManManagementSetter.Invoke(mental, owner.AdjustAttribute(currentValue, step, mode, limit));
            }

            /// <summary>
            /// Reads through StaffMotivatingReader and writes through StaffMentalMotivatingSetter on the mental group;
            /// Amount, Focus and the limit are taken as in the other mental methods.
            /// </summary>
            internal void ApplyMentalThree(Staff staff)
            {
                StaffMentalAttributes mental = StaffMentalAttributesReader.Invoke(staff);
                ActionWindow owner = Owner;
                sbyte currentValue = StaffMotivatingReader.Invoke(StaffMentalAttributesReader.Invoke(staff));
                sbyte step = (sbyte)Amount;
                PlayMode mode = Focus;
                int? limit = default(int?);
                NullableIntResetter.ResetToDefault(ref limit);
                StaffMentalMotivatingSetter.Invoke(mental, owner.AdjustAttribute(currentValue, step, mode, limit));
            }

            /// <summary>
            /// Mental attribute read through StaffMentalJudgingAbilityReader and written through
            /// SingletonFortySix, with the shared step, mode and reset limit.
            /// </summary>
            internal void ApplyMentalFour(Staff staff)
            {
                StaffMentalAttributes mental = StaffMentalAttributesReader.Invoke(staff);
                ActionWindow owner = Owner;
                sbyte currentValue = StaffMentalJudgingAbilityReader.Invoke(StaffMentalAttributesReader.Invoke(staff));
                sbyte step = (sbyte)Amount;
                PlayMode mode = Focus;
                int? limit = default(int?);
                NullableIntResetter.ResetToDefault(ref limit);
                SingletonFortySix.Invoke(mental, owner.AdjustAttribute(currentValue, step, mode, limit));
            }

            /// <summary>
            /// Last mental method: StaffJudgingPlayerPotentialReader reads the value and StaffJudgingPlayerPotentialSetter stores
            /// the adjusted one on the same mental group.
            /// </summary>
            internal void ApplyMentalFive(Staff staff)
            {
                StaffMentalAttributes mental = StaffMentalAttributesReader.Invoke(staff);
                ActionWindow owner = Owner;
                sbyte currentValue = StaffJudgingPlayerPotentialReader.Invoke(StaffMentalAttributesReader.Invoke(staff));
                sbyte step = (sbyte)Amount;
                PlayMode mode = Focus;
                int? limit = default(int?);
                NullableIntResetter.ResetToDefault(ref limit);
                StaffJudgingPlayerPotentialSetter.Invoke(mental, owner.AdjustAttribute(currentValue, step, mode, limit));
            }

            #endregion

            #region coaching attributes

            /// <summary>
            /// Coaching attributes come from CoachingGroupOfStaff.Invoke(staff) rather than the mental
            /// group; here CoachingAttackingReader reads the value and CoachingAttackingSetter writes the adjusted
            /// one.
            /// </summary>
            internal void ApplyCoachingOne(Staff staff)
            {
                // CoachingGroupOfStaff is called twice per coaching method: once here for the write target
                // and once inside the read.
                CoachingAttributes coach = CoachingGroupOfStaff.Invoke(staff);
                ActionWindow owner = Owner;
                sbyte currentValue = CoachingAttackingReader.Invoke(CoachingGroupOfStaff.Invoke(staff));
                sbyte step = (sbyte)Amount;
                PlayMode mode = Focus;
                int? limit = default(int?);
                NullableIntResetter.ResetToDefault(ref limit);
                CoachingAttackingSetter.Invoke(coach, owner.AdjustAttribute(currentValue, step, mode, limit));
            }

            /// <summary>
            /// Coaching attribute read through CoachingDefendingReader and written through
            /// CoachingDefendingSetter.
            /// </summary>
            internal void ApplyCoachingTwo(Staff staff)
            {
                CoachingAttributes coach = CoachingGroupOfStaff.Invoke(staff);
                ActionWindow owner = Owner;
                sbyte currentValue = CoachingDefendingReader.Invoke(CoachingGroupOfStaff.Invoke(staff));
                sbyte step = (sbyte)Amount;
                PlayMode mode = Focus;
                int? limit = default(int?);
                NullableIntResetter.ResetToDefault(ref limit);
                CoachingDefendingSetter.Invoke(coach, owner.AdjustAttribute(currentValue, step, mode, limit));
            }

            /// <summary>
            /// Coaching attribute read through CoachingFitnessReader and written through CoachingFitnessSetter,
            /// with the same step cast and limit handling.
            /// </summary>
            internal void ApplyCoachingThree(Staff staff)
            {
                CoachingAttributes coach = CoachingGroupOfStaff.Invoke(staff);
                ActionWindow owner = Owner;
                sbyte currentValue = CoachingFitnessReader.Invoke(CoachingGroupOfStaff.Invoke(staff));
                sbyte step = (sbyte)Amount;
                PlayMode mode = Focus;
                int? limit = default(int?);
                NullableIntResetter.ResetToDefault(ref limit);
                CoachingFitnessSetter.Invoke(coach, owner.AdjustAttribute(currentValue, step, mode, limit));
            }

            /// <summary>
            /// Coaching attribute read through CoachingGoalkeepingDistributionReader and written through
            /// CoachingFourWriter.
            /// </summary>
            internal void ApplyCoachingFour(Staff staff)
            {
                CoachingAttributes coach = CoachingGroupOfStaff.Invoke(staff);
                ActionWindow owner = Owner;
                sbyte currentValue = CoachingGoalkeepingDistributionReader.Invoke(CoachingGroupOfStaff.Invoke(staff));
                sbyte step = (sbyte)Amount;
                PlayMode mode = Focus;
                int? limit = default(int?);
                NullableIntResetter.ResetToDefault(ref limit);
                CoachingFourWriter.Invoke(coach, owner.AdjustAttribute(currentValue, step, mode, limit));
            }

            /// <summary>
            /// Coaching attribute read through CoachingGoalkeepingHandlingReader and written through CoachingGoalkeepingHandlingSetter.
            /// </summary>
            internal void ApplyCoachingFive(Staff staff)
            {
                CoachingAttributes coach = CoachingGroupOfStaff.Invoke(staff);
                ActionWindow owner = Owner;
                sbyte currentValue = CoachingGoalkeepingHandlingReader.Invoke(CoachingGroupOfStaff.Invoke(staff));
                sbyte step = (sbyte)Amount;
                PlayMode mode = Focus;
                int? limit = default(int?);
                NullableIntResetter.ResetToDefault(ref limit);
                CoachingGoalkeepingHandlingSetter.Invoke(coach, owner.AdjustAttribute(currentValue, step, mode, limit));
            }

            /// <summary>
            /// Coaching attribute read through CoachingShotStoppingReader and written through
            /// CoachingSixWriter.
            /// </summary>
            internal void ApplyCoachingSix(Staff staff)
            {
                CoachingAttributes coach = CoachingGroupOfStaff.Invoke(staff);
                ActionWindow owner = Owner;
                sbyte currentValue = CoachingShotStoppingReader.Invoke(CoachingGroupOfStaff.Invoke(staff));
                sbyte step = (sbyte)Amount;
                PlayMode mode = Focus;
                int? limit = default(int?);
                NullableIntResetter.ResetToDefault(ref limit);
                CoachingSixWriter.Invoke(coach, owner.AdjustAttribute(currentValue, step, mode, limit));
            }

            /// <summary>
            /// Coaching attribute read through CoachingMentalReader and written through
            /// CoachingMentalSetter.
            /// </summary>
            internal void ApplyCoachingSeven(Staff staff)
            {
                CoachingAttributes coach = CoachingGroupOfStaff.Invoke(staff);
                ActionWindow owner = Owner;
                sbyte currentValue = CoachingMentalReader.Invoke(CoachingGroupOfStaff.Invoke(staff));
                sbyte step = (sbyte)Amount;
                PlayMode mode = Focus;
                int? limit = default(int?);
                NullableIntResetter.ResetToDefault(ref limit);
                CoachingMentalSetter.Invoke(coach, owner.AdjustAttribute(currentValue, step, mode, limit));
            }

            /// <summary>
            /// Coaching attribute read through CoachingTacticalReader and written through CoachingTacticalSetter.
            /// </summary>
            internal void ApplyCoachingEight(Staff staff)
            {
                CoachingAttributes coach = CoachingGroupOfStaff.Invoke(staff);
                ActionWindow owner = Owner;
                sbyte currentValue = CoachingTacticalReader.Invoke(CoachingGroupOfStaff.Invoke(staff));
                sbyte step = (sbyte)Amount;
                PlayMode mode = Focus;
                int? limit = default(int?);
                NullableIntResetter.ResetToDefault(ref limit);
                CoachingTacticalSetter.Invoke(coach, owner.AdjustAttribute(currentValue, step, mode, limit));
            }

            /// <summary>
            /// Coaching attribute read through CoachingTechnicalReader and written through CoachingTechnicalSetter.
            /// </summary>
            internal void ApplyCoachingNine(Staff staff)
            {
                CoachingAttributes coach = CoachingGroupOfStaff.Invoke(staff);
                ActionWindow owner = Owner;
                sbyte currentValue = CoachingTechnicalReader.Invoke(CoachingGroupOfStaff.Invoke(staff));
                sbyte step = (sbyte)Amount;
                PlayMode mode = Focus;
                int? limit = default(int?);
                NullableIntResetter.ResetToDefault(ref limit);
                CoachingTechnicalSetter.Invoke(coach, owner.AdjustAttribute(currentValue, step, mode, limit));
            }

            /// <summary>
            /// Last coaching method: CoachingYoungstersReader reads the value and CoachingWorkingWithYoungstersSetter stores the
            /// result of AdjustAttribute.
            /// </summary>
            internal void ApplyCoachingTen(Staff staff)
            {
                CoachingAttributes coach = CoachingGroupOfStaff.Invoke(staff);
                ActionWindow owner = Owner;
                sbyte currentValue = CoachingYoungstersReader.Invoke(CoachingGroupOfStaff.Invoke(staff));
                sbyte step = (sbyte)Amount;
                PlayMode mode = Focus;
                int? limit = default(int?);
                NullableIntResetter.ResetToDefault(ref limit);
                CoachingWorkingWithYoungstersSetter.Invoke(coach, owner.AdjustAttribute(currentValue, step, mode, limit));
            }

            #endregion

            #region personality attributes

            /// <summary>
            /// Personality attributes come from ItemSource.Invoke(staff); PersonalityAdaptabilityReader reads the
            /// value and PersonalityAdaptabilitySetter writes the adjusted one back to that personality object.
            /// </summary>
            internal void ApplyPersonalityOne(Staff staff)
            {
                // As with the other groups, the personality object is fetched again for the read
                // rather than reused.
                PersonalityAttributes personality = ItemSource.Invoke(staff);
                ActionWindow owner = Owner;
                sbyte currentValue = PersonalityAdaptabilityReader.Invoke(ItemSource.Invoke(staff));
                sbyte step = (sbyte)Amount;
                PlayMode mode = Focus;
                int? limit = default(int?);
                NullableIntResetter.ResetToDefault(ref limit);
                PersonalityAdaptabilitySetter.Invoke(personality, owner.AdjustAttribute(currentValue, step, mode, limit));
            }

            /// <summary>
            /// Personality attribute read through PersonalityAmbitionReader and written through PersonalityAmbitionSetter.
            /// </summary>
            internal void ApplyPersonalityTwo(Staff staff)
            {
                PersonalityAttributes personality = ItemSource.Invoke(staff);
                ActionWindow owner = Owner;
                sbyte currentValue = PersonalityAmbitionReader.Invoke(ItemSource.Invoke(staff));
                sbyte step = (sbyte)Amount;
                PlayMode mode = Focus;
                int? limit = default(int?);
                NullableIntResetter.ResetToDefault(ref limit);
                PersonalityAmbitionSetter.Invoke(personality, owner.AdjustAttribute(currentValue, step, mode, limit));
            }

            /// <summary>
            /// Personality attribute read through PersonalityLoyaltyReader and written through
            /// PersonalityLoyaltySetter.
            /// </summary>
            internal void ApplyPersonalityThree(Staff staff)
            {
                PersonalityAttributes personality = ItemSource.Invoke(staff);
                ActionWindow owner = Owner;
                sbyte currentValue = PersonalityLoyaltyReader.Invoke(ItemSource.Invoke(staff));
                sbyte step = (sbyte)Amount;
                PlayMode mode = Focus;
                int? limit = default(int?);
                NullableIntResetter.ResetToDefault(ref limit);
                PersonalityLoyaltySetter.Invoke(personality, owner.AdjustAttribute(currentValue, step, mode, limit));
            }

            /// <summary>
            /// Personality attribute read through PersonalityPressureReader and written through
            /// PersonalityPressureSetter.
            /// </summary>
            internal void ApplyPersonalityFour(Staff staff)
            {
                PersonalityAttributes personality = ItemSource.Invoke(staff);
                ActionWindow owner = Owner;
                sbyte currentValue = PersonalityPressureReader.Invoke(ItemSource.Invoke(staff));
                sbyte step = (sbyte)Amount;
                PlayMode mode = Focus;
                int? limit = default(int?);
                NullableIntResetter.ResetToDefault(ref limit);
                PersonalityPressureSetter.Invoke(personality, owner.AdjustAttribute(currentValue, step, mode, limit));
            }

            /// <summary>
            /// Personality attribute read through PersonalityProfessionalReader and written through PersonalityProfessionalismSetter.
            /// </summary>
            internal void ApplyPersonalityFive(Staff staff)
            {
                PersonalityAttributes personality = ItemSource.Invoke(staff);
                ActionWindow owner = Owner;
                sbyte currentValue = PersonalityProfessionalReader.Invoke(ItemSource.Invoke(staff));
                sbyte step = (sbyte)Amount;
                PlayMode mode = Focus;
                int? limit = default(int?);
                NullableIntResetter.ResetToDefault(ref limit);
                PersonalityProfessionalismSetter.Invoke(personality, owner.AdjustAttribute(currentValue, step, mode, limit));
            }

            /// <summary>
            /// Personality attribute read through PersonalitySportsmanshipReader and written through
            /// PersonalitySportsmanshipSetter.
            /// </summary>
            internal void ApplyPersonalitySix(Staff staff)
            {
                PersonalityAttributes personality = ItemSource.Invoke(staff);
                ActionWindow owner = Owner;
                sbyte currentValue = PersonalitySportsmanshipReader.Invoke(ItemSource.Invoke(staff));
                sbyte step = (sbyte)Amount;
                PlayMode mode = Focus;
                int? limit = default(int?);
                NullableIntResetter.ResetToDefault(ref limit);
                PersonalitySportsmanshipSetter.Invoke(personality, owner.AdjustAttribute(currentValue, step, mode, limit));
            }

            /// <summary>
            /// Last personality method: PersonalityTemperamentReader reads the value and PersonalityTemperamentSetter
            /// writes the result, using the same Amount, Focus and reset limit as every other
            /// method here.
            /// </summary>
            internal void ApplyPersonalitySeven(Staff staff)
            {
                PersonalityAttributes personality = ItemSource.Invoke(staff);
                ActionWindow owner = Owner;
                sbyte currentValue = PersonalityTemperamentReader.Invoke(ItemSource.Invoke(staff));
                sbyte step = (sbyte)Amount;
                PlayMode mode = Focus;
                int? limit = default(int?);
                NullableIntResetter.ResetToDefault(ref limit);
                PersonalityTemperamentSetter.Invoke(personality, owner.AdjustAttribute(currentValue, step, mode, limit));
            }

            #endregion
        }
    }
}
