/*
 * Each handler changes one attribute of the given player. It fetches the player's mental,
 * personality or physical attribute group and reads one value from it as an sbyte. It hands that
 * value, AttributeIndex, Kind and a priority to the owning window's ComputeAttributeValue, then
 * passes the result to a writer paired with the reader. The handlers keep no state of their own:
 * Owner, AttributeIndex and Kind are read again on every call, so changing them between clicks
 * changes the next result. Each handler's reader and writer form a fixed pair, and swapping either
 * one changes which attribute receives the computed value.
 */
#pragma warning disable 169, 1591

#region using directives

using System.Windows.Markup;
using System.Windows.Media.Animation;

using FMRTE_Framework;
using FMRTE_Framework.GameObjects;
using FMRTE_GUI;

#endregion

namespace App2
{
    internal sealed partial class ActionWindow : PopupWindow, System.Windows.Markup.IComponentConnector
    {
        private sealed partial class AttributeClickHandlers
        {
            /// <summary>
            /// First mental handler. MentalBraveryReader supplies the current value and
            /// MentalBraveryValueWriter stores the new one, so these two names decide which attribute
            /// this click changes.
            /// </summary>
            internal void AdjustMentalAttribute01(Player player)
            {
                // This local is kept for the final write. The reader below gets its own result
                // from the same PlayerMentalAttributesReader call rather than this local, so the read and
                // the write land on one object only if that call returns the same instance each
                // time.
                MentalAttributes attributes = PlayerMentalAttributesReader.Invoke(player);
                // If Owner is null, the compute call throws NullReferenceException after the
                // attribute has already been read, and nothing is written.
                var @this = Owner;
                // The current value goes unchanged into ComputeAttributeValue as its first
                // argument; this handler does no arithmetic on it.
                sbyte percentage = MentalBraveryReader.Invoke(PlayerMentalAttributesReader.Invoke(player));
                // If AttributeIndex is a wider integer type, the explicit cast keeps only its low
                // 8 bits in an unchecked context, so 200 arrives as -56. Values from -128 to 127
                // pass through unchanged.
                sbyte qualityDelta = (sbyte)AttributeIndex;
                // Kind is read at click time, so the mode in force when the user clicks is the one
                // applied.
                PlayMode mode = Kind;
                int? priority = null;
                // priority starts as null and is passed by reference, so ResetToDefault may
                // replace it. Whatever it holds afterwards becomes ComputeAttributeValue's fourth
                // argument.
                NullableIntResetter.ResetToDefault(ref priority);
                // Arguments are evaluated left to right, attribute group first and computed value
                // second. If ComputeAttributeValue throws, the writer never runs and the stored
                // attribute keeps its old value.
                MentalBraveryValueWriter.Invoke(attributes, @this.ComputeAttributeValue(percentage, qualityDelta, mode, priority));
            }

            /// <summary>
            /// Same read-compute-write sequence, with MentalComposureValueReader reading and
            /// SingletonFiftyTwo writing.
            /// </summary>
            internal void AdjustMentalAttribute02(Player player)
            {
                MentalAttributes attributes = PlayerMentalAttributesReader.Invoke(player);
                var @this = Owner;
                // As in every handler, the reader receives a fresh PlayerMentalAttributesReader result, not
                // the attributes local.
                sbyte percentage = MentalComposureValueReader.Invoke(PlayerMentalAttributesReader.Invoke(player));
                sbyte qualityDelta = (sbyte)AttributeIndex;
                PlayMode mode = Kind;
                int? priority = null;
                NullableIntResetter.ResetToDefault(ref priority);
                SingletonFiftyTwo.Invoke(attributes, @this.ComputeAttributeValue(percentage, qualityDelta, mode, priority));
            }

            /// <summary>
            /// Pairs MentalConcentrationReader as reader with MentalConcentrationSetter as writer.
            /// </summary>
            internal void AdjustMentalAttribute03(Player player)
            {
                MentalAttributes attributes = PlayerMentalAttributesReader.Invoke(player);
                var @this = Owner;
                sbyte percentage = MentalConcentrationReader.Invoke(PlayerMentalAttributesReader.Invoke(player));
                sbyte qualityDelta = (sbyte)AttributeIndex;
                PlayMode mode = Kind;
                int? priority = null;
                NullableIntResetter.ResetToDefault(ref priority);
                MentalConcentrationSetter.Invoke(attributes, @this.ComputeAttributeValue(percentage, qualityDelta, mode, priority));
            }

            /// <summary>
            /// Pairs MentalVisionReader as reader with MentalVisionValueWriter as writer.
            /// </summary>
            internal void AdjustMentalAttribute04(Player player)
            {
                MentalAttributes attributes = PlayerMentalAttributesReader.Invoke(player);
                var @this = Owner;
                sbyte percentage = MentalVisionReader.Invoke(PlayerMentalAttributesReader.Invoke(player));
                sbyte qualityDelta = (sbyte)AttributeIndex;
                PlayMode mode = Kind;
                int? priority = null;
                NullableIntResetter.ResetToDefault(ref priority);
                MentalVisionValueWriter.Invoke(attributes, @this.ComputeAttributeValue(percentage, qualityDelta, mode, priority));
            }

            /// <summary>
            /// Pairs MentalDecisionsReader as reader with MentalDecisionsSetter as writer.
            /// </summary>
            internal void AdjustMentalAttribute05(Player player)
            {
                MentalAttributes attributes = PlayerMentalAttributesReader.Invoke(player);
                var @this = Owner;
                sbyte percentage = MentalDecisionsReader.Invoke(PlayerMentalAttributesReader.Invoke(player));
                sbyte qualityDelta = (sbyte)AttributeIndex;
                PlayMode mode = Kind;
                int? priority = null;
                NullableIntResetter.ResetToDefault(ref priority);
                MentalDecisionsSetter.Invoke(attributes, @this.ComputeAttributeValue(percentage, qualityDelta, mode, priority));
            }

            /// <summary>
            /// Pairs MentalDeterminationReader as reader with MentalDeterminationSetter as writer.
            /// </summary>
            internal void AdjustMentalAttribute06(Player player)
            {
                MentalAttributes attributes = PlayerMentalAttributesReader.Invoke(player);
                var @this = Owner;
                sbyte percentage = MentalDeterminationReader.Invoke(PlayerMentalAttributesReader.Invoke(player));
                sbyte qualityDelta = (sbyte)AttributeIndex;
                PlayMode mode = Kind;
                int? priority = null;
                NullableIntResetter.ResetToDefault(ref priority);
                MentalDeterminationSetter.Invoke(attributes, @this.ComputeAttributeValue(percentage, qualityDelta, mode, priority));
            }

            /// <summary>
            /// Pairs MentalFlairReader as reader with MentalFlairSetter as writer.
            /// </summary>
            internal void AdjustMentalAttribute07(Player player)
            {
                MentalAttributes attributes = PlayerMentalAttributesReader.Invoke(player);
                var @this = Owner;
                sbyte percentage = MentalFlairReader.Invoke(PlayerMentalAttributesReader.Invoke(player));
                sbyte qualityDelta = (sbyte)AttributeIndex;
                PlayMode mode = Kind;
                int? priority = null;
                NullableIntResetter.ResetToDefault(ref priority);
                MentalFlairSetter.Invoke(attributes, @this.ComputeAttributeValue(percentage, qualityDelta, mode, priority));
            }

            /// <summary>
            /// Pairs MentalLeadershipReader as reader with MentalLeadershipSetter as writer.
            /// </summary>
            internal void AdjustMentalAttribute08(Player player)
            {
                MentalAttributes attributes = PlayerMentalAttributesReader.Invoke(player);
                var @this = Owner;
                sbyte percentage = MentalLeadershipReader.Invoke(PlayerMentalAttributesReader.Invoke(player));
                sbyte qualityDelta = (sbyte)AttributeIndex;
                PlayMode mode = Kind;
                int? priority = null;
                NullableIntResetter.ResetToDefault(ref priority);
                MentalLeadershipSetter.Invoke(attributes, @this.ComputeAttributeValue(percentage, qualityDelta, mode, priority));
            }

            /// <summary>
            /// Pairs MentalOffTheBallReader as reader with MentalOffTheBallSetter as writer.
            /// </summary>
            internal void AdjustMentalAttribute09(Player player)
            {
                MentalAttributes attributes = PlayerMentalAttributesReader.Invoke(player);
                var @this = Owner;
                sbyte percentage = MentalOffTheBallReader.Invoke(PlayerMentalAttributesReader.Invoke(player));
                sbyte qualityDelta = (sbyte)AttributeIndex;
                PlayMode mode = Kind;
                int? priority = null;
                NullableIntResetter.ResetToDefault(ref priority);
                MentalOffTheBallSetter.Invoke(attributes, @this.ComputeAttributeValue(percentage, qualityDelta, mode, priority));
            }

            /// <summary>
            /// Pairs MentalPositioningReader as reader with MentalPositioningSetter as writer.
            /// </summary>
            internal void AdjustMentalAttribute10(Player player)
            {
                MentalAttributes attributes = PlayerMentalAttributesReader.Invoke(player);
                var @this = Owner;
                sbyte percentage = MentalPositioningReader.Invoke(PlayerMentalAttributesReader.Invoke(player));
                sbyte qualityDelta = (sbyte)AttributeIndex;
                PlayMode mode = Kind;
                int? priority = null;
                NullableIntResetter.ResetToDefault(ref priority);
                MentalPositioningSetter.Invoke(attributes, @this.ComputeAttributeValue(percentage, qualityDelta, mode, priority));
            }

            /// <summary>
            /// Pairs MentalTeamworkReader as reader with MentalTeamworkSetter as writer.
            /// </summary>
            internal void AdjustMentalAttribute11(Player player)
            {
                MentalAttributes attributes = PlayerMentalAttributesReader.Invoke(player);
                var @this = Owner;
                sbyte percentage = MentalTeamworkReader.Invoke(PlayerMentalAttributesReader.Invoke(player));
                sbyte qualityDelta = (sbyte)AttributeIndex;
                PlayMode mode = Kind;
                int? priority = null;
                NullableIntResetter.ResetToDefault(ref priority);
                MentalTeamworkSetter.Invoke(attributes, @this.ComputeAttributeValue(percentage, qualityDelta, mode, priority));
            }

            /// <summary>
            /// Last mental handler: SingletonTwentyTwo reads and MentalWorkrateSetter writes. Like the
            /// others, it takes its inputs from the same shared members.
            /// </summary>
            internal void AdjustMentalAttribute12(Player player)
            {
                MentalAttributes attributes = PlayerMentalAttributesReader.Invoke(player);
                var @this = Owner;
                sbyte percentage = SingletonTwentyTwo.Invoke(PlayerMentalAttributesReader.Invoke(player));
                sbyte qualityDelta = (sbyte)AttributeIndex;
                PlayMode mode = Kind;
                int? priority = null;
                NullableIntResetter.ResetToDefault(ref priority);
                MentalWorkrateSetter.Invoke(attributes, @this.ComputeAttributeValue(percentage, qualityDelta, mode, priority));
            }

            /// <summary>
            /// Personality handlers follow the mental pattern, but the group comes from PersonalityGroupOfPlayer and
            /// has type PersonalityAttributes. This one reads through PersonalityAdaptabilityReader and writes
            /// through PersonalityAdaptabilitySetter.
            /// </summary>
            internal void AdjustPersonalityAttribute01(Player player)
            {
                // PersonalityGroupOfPlayer is called twice per click, once here and once inside the reader call.
                // The value read and the object written therefore match only when both calls yield
                // the same group.
                PersonalityAttributes attributes = PersonalityGroupOfPlayer.Invoke(player);
                var @this = Owner;
                sbyte percentage = PersonalityAdaptabilityReader.Invoke(PersonalityGroupOfPlayer.Invoke(player));
                sbyte qualityDelta = (sbyte)AttributeIndex;
                PlayMode mode = Kind;
                int? priority = null;
                NullableIntResetter.ResetToDefault(ref priority);
                PersonalityAdaptabilitySetter.Invoke(attributes, @this.ComputeAttributeValue(percentage, qualityDelta, mode, priority));
            }

            /// <summary>
            /// Pairs PersonalityAmbitionReader as reader with PersonalityAmbitionSetter as writer.
            /// </summary>
            internal void AdjustPersonalityAttribute02(Player player)
            {
                PersonalityAttributes attributes = PersonalityGroupOfPlayer.Invoke(player);
                var @this = Owner;
                sbyte percentage = PersonalityAmbitionReader.Invoke(PersonalityGroupOfPlayer.Invoke(player));
                sbyte qualityDelta = (sbyte)AttributeIndex;
                PlayMode mode = Kind;
                int? priority = null;
                NullableIntResetter.ResetToDefault(ref priority);
                PersonalityAmbitionSetter.Invoke(attributes, @this.ComputeAttributeValue(percentage, qualityDelta, mode, priority));
            }

            /// <summary>
            /// Pairs PersonalityLoyaltyReader as reader with PersonalityLoyaltySetter as writer.
            /// </summary>
            internal void AdjustPersonalityAttribute03(Player player)
            {
                PersonalityAttributes attributes = PersonalityGroupOfPlayer.Invoke(player);
                var @this = Owner;
                sbyte percentage = PersonalityLoyaltyReader.Invoke(PersonalityGroupOfPlayer.Invoke(player));
                sbyte qualityDelta = (sbyte)AttributeIndex;
                PlayMode mode = Kind;
                int? priority = null;
                NullableIntResetter.ResetToDefault(ref priority);
                PersonalityLoyaltySetter.Invoke(attributes, @this.ComputeAttributeValue(percentage, qualityDelta, mode, priority));
            }

            /// <summary>
            /// Pairs PersonalityPressureReader as reader with PersonalityPressureSetter as writer.
            /// </summary>
            internal void AdjustPersonalityAttribute04(Player player)
            {
                PersonalityAttributes attributes = PersonalityGroupOfPlayer.Invoke(player);
                var @this = Owner;
                sbyte percentage = PersonalityPressureReader.Invoke(PersonalityGroupOfPlayer.Invoke(player));
                sbyte qualityDelta = (sbyte)AttributeIndex;
                PlayMode mode = Kind;
                int? priority = null;
                NullableIntResetter.ResetToDefault(ref priority);
                PersonalityPressureSetter.Invoke(attributes, @this.ComputeAttributeValue(percentage, qualityDelta, mode, priority));
            }

            /// <summary>
            /// Pairs PersonalityProfessionalReader as reader with PersonalityProfessionalismSetter as writer.
            /// </summary>
            internal void AdjustPersonalityAttribute05(Player player)
            {
                PersonalityAttributes attributes = PersonalityGroupOfPlayer.Invoke(player);
                var @this = Owner;
                sbyte percentage = PersonalityProfessionalReader.Invoke(PersonalityGroupOfPlayer.Invoke(player));
                sbyte qualityDelta = (sbyte)AttributeIndex;
                PlayMode mode = Kind;
                int? priority = null;
                NullableIntResetter.ResetToDefault(ref priority);
                PersonalityProfessionalismSetter.Invoke(attributes, @this.ComputeAttributeValue(percentage, qualityDelta, mode, priority));
            }

            /// <summary>
            /// Pairs PersonalitySportsmanshipReader as reader with PersonalitySportsmanshipSetter as writer.
            /// </summary>
            internal void AdjustPersonalityAttribute06(Player player)
            {
                PersonalityAttributes attributes = PersonalityGroupOfPlayer.Invoke(player);
                var @this = Owner;
                sbyte percentage = PersonalitySportsmanshipReader.Invoke(PersonalityGroupOfPlayer.Invoke(player));
                sbyte qualityDelta = (sbyte)AttributeIndex;
                PlayMode mode = Kind;
                int? priority = null;
                NullableIntResetter.ResetToDefault(ref priority);
                PersonalitySportsmanshipSetter.Invoke(attributes, @this.ComputeAttributeValue(percentage, qualityDelta, mode, priority));
            }

            /// <summary>
            /// Pairs PersonalityTemperamentReader as reader with PersonalityTemperamentSetter as writer.
            /// </summary>
            internal void AdjustPersonalityAttribute07(Player player)
            {
                PersonalityAttributes attributes = PersonalityGroupOfPlayer.Invoke(player);
                var @this = Owner;
                sbyte percentage = PersonalityTemperamentReader.Invoke(PersonalityGroupOfPlayer.Invoke(player));
                sbyte qualityDelta = (sbyte)AttributeIndex;
                PlayMode mode = Kind;
                int? priority = null;
                NullableIntResetter.ResetToDefault(ref priority);
                PersonalityTemperamentSetter.Invoke(attributes, @this.ComputeAttributeValue(percentage, qualityDelta, mode, priority));
            }

            /// <summary>
            /// Last personality handler: PersonalityScorer reads and PersonalityControversySetter writes.
            /// </summary>
            internal void AdjustPersonalityAttribute08(Player player)
            {
                PersonalityAttributes attributes = PersonalityGroupOfPlayer.Invoke(player);
                var @this = Owner;
                sbyte percentage = PersonalityScorer.Invoke(PersonalityGroupOfPlayer.Invoke(player));
                sbyte qualityDelta = (sbyte)AttributeIndex;
                PlayMode mode = Kind;
                int? priority = null;
                NullableIntResetter.ResetToDefault(ref priority);
                PersonalityControversySetter.Invoke(attributes, @this.ComputeAttributeValue(percentage, qualityDelta, mode, priority));
            }

            /// <summary>
            /// Physical handlers take their group from PhysicalGroupOfPlayer as PhysicalAttributes. This one
            /// reads through PhysicalAccelerationReader and writes through PhysicalAccelerationSetter.
            /// </summary>
            internal void AdjustPhysicalAttribute01(Player player)
            {
                // As with the other groups, PhysicalGroupOfPlayer runs again inside the reader call instead
                // of the reader reusing this local.
                PhysicalAttributes attributes = PhysicalGroupOfPlayer.Invoke(player);
                var @this = Owner;
                sbyte percentage = PhysicalAccelerationReader.Invoke(PhysicalGroupOfPlayer.Invoke(player));
                sbyte qualityDelta = (sbyte)AttributeIndex;
                PlayMode mode = Kind;
                int? priority = null;
                NullableIntResetter.ResetToDefault(ref priority);
                PhysicalAccelerationSetter.Invoke(attributes, @this.ComputeAttributeValue(percentage, qualityDelta, mode, priority));
            }

            /// <summary>
            /// Pairs PhysicalAgilityReader as reader with PhysicalAgilitySetter as writer. The same Owner,
            /// AttributeIndex and Kind drive the computation, so one mode setting applies across
            /// all three attribute groups.
            /// </summary>
            internal void AdjustPhysicalAttribute02(Player player)
            {
                PhysicalAttributes attributes = PhysicalGroupOfPlayer.Invoke(player);
                var @this = Owner;
                sbyte percentage = PhysicalAgilityReader.Invoke(PhysicalGroupOfPlayer.Invoke(player));
                sbyte qualityDelta = (sbyte)AttributeIndex;
                PlayMode mode = Kind;
                int? priority = null;
                NullableIntResetter.ResetToDefault(ref priority);
                // This is the only step that changes the player. Every earlier step only reads, so
                // an exception before this point leaves the player as it was.
                PhysicalAgilitySetter.Invoke(attributes, @this.ComputeAttributeValue(percentage, qualityDelta, mode, priority));
            }
        }
    }
}
