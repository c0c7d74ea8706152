/*
 * Each method changes one numeric attribute of a player or staff member in place. It fetches an
 * attribute group from the person through a delegate and reads one sbyte value from it through a
 * second delegate. It passes that value, with the stored amount and mode, to the owning window's
 * CalculateAttributeValue, then hands the result to a paired writer delegate. The two nested
 * classes hold their amount, mode and window as state that must be set before any method runs: the
 * player methods read AttributeIndex, Kind and Owner, and the staff methods read Amount, Focus and
 * Owner. Every method keeps the same order of read, compute, write, and differs only in which
 * reader and writer delegates it pairs.
 */
using FMRTE_GUI;
using FMRTE_Framework;
using System;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Media.Animation;
using FMRTE_Framework.GameObjects;
using System.Timers;

namespace App2 {
    internal sealed partial class ActionWindow : PopupWindow, System.Windows.Markup.IComponentConnector {
        private sealed partial class AttributeClickHandlers {
            /// <summary>
            /// Updates one physical attribute of the player. The reader PhysicalBalanceValueReader and the
            /// writer PhysicalBalanceSetter must address the same field, or the new value is computed from
            /// one attribute and stored into another.
            /// </summary>
            internal void ApplyPhysicalEffectOne(Player player) {
                // The group object kept here is the one the writer receives at the end. The reader
                // below fetches the group again through a second PhysicalGroupOfPlayer call.
                PhysicalAttributes attributes = PhysicalGroupOfPlayer.Invoke(player);
                ActionWindow window = Owner;
                // The current value is read before anything is computed, so the calculation always
                // starts from the stored value rather than from any earlier result.
                sbyte current = PhysicalBalanceValueReader.Invoke(PhysicalGroupOfPlayer.Invoke(player));
                // The cast is unchecked in the default context, so an AttributeIndex outside
                // -128..127 wraps. For example, 130 becomes -126 and 200 becomes -56 before it
                // reaches the calculation.
                sbyte amount = (sbyte)AttributeIndex;
                PlayMode mode = Kind;
                // The limit starts as an empty nullable, and ResetToDefault receives it by ref.
                // Whatever that helper leaves in it is the limit the calculation sees.
                System.Nullable<int> limit = default(System.Nullable<int>);
                NullableIntResetter.ResetToDefault(ref limit);
                // The write happens last and only once, so the attribute is changed with a single
                // call to the writer delegate. If CalculateAttributeValue throws, nothing is
                // written.
                PhysicalBalanceSetter.Invoke(attributes, window.CalculateAttributeValue(current, amount, mode, limit));
            }
            /// <summary>
            /// The steps match ApplyPhysicalEffectOne but pair PhysicalJumpingReader for reading with
            /// PhysicalJumpingSetter for writing.
            /// </summary>
            internal void ApplyPhysicalEffectTwo(Player player) {
                PhysicalAttributes attributes = PhysicalGroupOfPlayer.Invoke(player);
                ActionWindow window = Owner;
                sbyte current = PhysicalJumpingReader.Invoke(PhysicalGroupOfPlayer.Invoke(player));
                sbyte amount = (sbyte)AttributeIndex;
                PlayMode mode = Kind;
                System.Nullable<int> limit = default(System.Nullable<int>);
                NullableIntResetter.ResetToDefault(ref limit);
                // If Owner is null, this line throws before the writer runs, so no attribute is
                // touched.
                PhysicalJumpingSetter.Invoke(attributes, window.CalculateAttributeValue(current, amount, mode, limit));
            }
            /// <summary>
            /// Reads through PhysicalLeftFootReader and writes through PhysicalLeftFootSetter. The amount, mode and
            /// limit follow the same rules as the first physical method.
            /// </summary>
            internal void ApplyPhysicalEffectThree(Player player) {
                PhysicalAttributes attributes = PhysicalGroupOfPlayer.Invoke(player);
                ActionWindow window = Owner;
                sbyte current = PhysicalLeftFootReader.Invoke(PhysicalGroupOfPlayer.Invoke(player));
                sbyte amount = (sbyte)AttributeIndex;
                PlayMode mode = Kind;
                System.Nullable<int> limit = default(System.Nullable<int>);
                NullableIntResetter.ResetToDefault(ref limit);
                PhysicalLeftFootSetter.Invoke(attributes, window.CalculateAttributeValue(current, amount, mode, limit));
            }
            /// <summary>
            /// Reads through PhysicalRightFootReader and writes through PhysicalRightFootSetter on the same
            /// physical group.
            /// </summary>
            internal void ApplyPhysicalEffectFour(Player player) {
                PhysicalAttributes attributes = PhysicalGroupOfPlayer.Invoke(player);
                ActionWindow window = Owner;
                sbyte current = PhysicalRightFootReader.Invoke(PhysicalGroupOfPlayer.Invoke(player));
                sbyte amount = (sbyte)AttributeIndex;
                PlayMode mode = Kind;
                System.Nullable<int> limit = default(System.Nullable<int>);
                NullableIntResetter.ResetToDefault(ref limit);
                PhysicalRightFootSetter.Invoke(attributes, window.CalculateAttributeValue(current, amount, mode, limit));
            }
            /// <summary>
            /// Reads through PhysicalNaturalFitnessReader and writes through PhysicalNaturalFitnessSetter. Adding a new
            /// attribute means copying this shape and changing only these two delegates.
            /// </summary>
            internal void ApplyPhysicalEffectFive(Player player) {
                PhysicalAttributes attributes = PhysicalGroupOfPlayer.Invoke(player);
                ActionWindow window = Owner;
                sbyte current = PhysicalNaturalFitnessReader.Invoke(PhysicalGroupOfPlayer.Invoke(player));
                sbyte amount = (sbyte)AttributeIndex;
                PlayMode mode = Kind;
                System.Nullable<int> limit = default(System.Nullable<int>);
                NullableIntResetter.ResetToDefault(ref limit);
                PhysicalNaturalFitnessSetter.Invoke(attributes, window.CalculateAttributeValue(current, amount, mode, limit));
            }
            /// <summary>
            /// Reads through PhysicalPaceReader and writes through PhysicalPaceSetter on the physical group
            /// from PhysicalGroupOfPlayer.
            /// </summary>
            internal void ApplyPhysicalEffectSix(Player player) {
                PhysicalAttributes attributes = PhysicalGroupOfPlayer.Invoke(player);
                ActionWindow window = Owner;
                sbyte current = PhysicalPaceReader.Invoke(PhysicalGroupOfPlayer.Invoke(player));
                sbyte amount = (sbyte)AttributeIndex;
                PlayMode mode = Kind;
                System.Nullable<int> limit = default(System.Nullable<int>);
                NullableIntResetter.ResetToDefault(ref limit);
                PhysicalPaceSetter.Invoke(attributes, window.CalculateAttributeValue(current, amount, mode, limit));
            }
            /// <summary>
            /// Reads through PhysicalStaminaReader and writes through PhysicalStaminaSetter.
            /// </summary>
            internal void ApplyPhysicalEffectSeven(Player player) {
                PhysicalAttributes attributes = PhysicalGroupOfPlayer.Invoke(player);
                ActionWindow window = Owner;
                sbyte current = PhysicalStaminaReader.Invoke(PhysicalGroupOfPlayer.Invoke(player));
                sbyte amount = (sbyte)AttributeIndex;
                PlayMode mode = Kind;
                System.Nullable<int> limit = default(System.Nullable<int>);
                NullableIntResetter.ResetToDefault(ref limit);
                PhysicalStaminaSetter.Invoke(attributes, window.CalculateAttributeValue(current, amount, mode, limit));
            }
            /// <summary>
            /// This is the last physical variant: it reads through PhysicalStrengthReader and writes
            /// through PhysicalStrengthSetter.
            /// </summary>
            internal void ApplyPhysicalEffectEight(Player player) {
                PhysicalAttributes attributes = PhysicalGroupOfPlayer.Invoke(player);
                ActionWindow window = Owner;
                sbyte current = PhysicalStrengthReader.Invoke(PhysicalGroupOfPlayer.Invoke(player));
                sbyte amount = (sbyte)AttributeIndex;
                PlayMode mode = Kind;
                System.Nullable<int> limit = default(System.Nullable<int>);
                NullableIntResetter.ResetToDefault(ref limit);
                PhysicalStrengthSetter.Invoke(attributes, window.CalculateAttributeValue(current, amount, mode, limit));
            }
            /// <summary>
            /// Hidden attributes follow the physical pattern, but the group comes from
            /// PlayerCityList. This method pairs HiddenConsistencyReader for reading with HiddenConsistencySetter for
            /// writing.
            /// </summary>
            internal void ApplyHiddenEffectOne(Player player) {
                // The writer gets this first fetched group, while the value below is read from a
                // second PlayerCityList call.
                HiddenAttributes attributes = PlayerCityList.Invoke(player);
                ActionWindow window = Owner;
                sbyte current = HiddenConsistencyReader.Invoke(PlayerCityList.Invoke(player));
                sbyte amount = (sbyte)AttributeIndex;
                PlayMode mode = Kind;
                System.Nullable<int> limit = default(System.Nullable<int>);
                NullableIntResetter.ResetToDefault(ref limit);
                HiddenConsistencySetter.Invoke(attributes, window.CalculateAttributeValue(current, amount, mode, limit));
            }
            /// <summary>
            /// Reads through HiddenDirtinessReader and writes through HiddenDirtinessSetter on the
            /// hidden group.
            /// </summary>
            internal void ApplyHiddenEffectTwo(Player player) {
                HiddenAttributes attributes = PlayerCityList.Invoke(player);
                ActionWindow window = Owner;
                sbyte current = HiddenDirtinessReader.Invoke(PlayerCityList.Invoke(player));
                sbyte amount = (sbyte)AttributeIndex;
                PlayMode mode = Kind;
                System.Nullable<int> limit = default(System.Nullable<int>);
                NullableIntResetter.ResetToDefault(ref limit);
                HiddenDirtinessSetter.Invoke(attributes, window.CalculateAttributeValue(current, amount, mode, limit));
            }
            /// <summary>
            /// Reads through HiddenImportantMatchesReader and writes through HiddenImportantMatchesSetter.
            /// </summary>
            internal void ApplyHiddenEffectThree(Player player) {
                HiddenAttributes attributes = PlayerCityList.Invoke(player);
                ActionWindow window = Owner;
                sbyte current = HiddenImportantMatchesReader.Invoke(PlayerCityList.Invoke(player));
                sbyte amount = (sbyte)AttributeIndex;
                PlayMode mode = Kind;
                System.Nullable<int> limit = default(System.Nullable<int>);
                NullableIntResetter.ResetToDefault(ref limit);
                HiddenImportantMatchesSetter.Invoke(attributes, window.CalculateAttributeValue(current, amount, mode, limit));
            }
            /// <summary>
            /// Reads through HiddenInjuryPronenessValueReader and writes through HiddenInjuryPronenessSetter.
            /// </summary>
            internal void ApplyHiddenEffectFour(Player player) {
                HiddenAttributes attributes = PlayerCityList.Invoke(player);
                ActionWindow window = Owner;
                sbyte current = HiddenInjuryPronenessValueReader.Invoke(PlayerCityList.Invoke(player));
                sbyte amount = (sbyte)AttributeIndex;
                PlayMode mode = Kind;
                System.Nullable<int> limit = default(System.Nullable<int>);
                NullableIntResetter.ResetToDefault(ref limit);
                HiddenInjuryPronenessSetter.Invoke(attributes, window.CalculateAttributeValue(current, amount, mode, limit));
            }
            /// <summary>
            /// This is the last hidden variant: it reads through HiddenVersatilityReader and writes through
            /// HiddenVersatilitySetter.
            /// </summary>
            internal void ApplyHiddenEffectFive(Player player) {
                HiddenAttributes attributes = PlayerCityList.Invoke(player);
                ActionWindow window = Owner;
                sbyte current = HiddenVersatilityReader.Invoke(PlayerCityList.Invoke(player));
                sbyte amount = (sbyte)AttributeIndex;
                PlayMode mode = Kind;
                System.Nullable<int> limit = default(System.Nullable<int>);
                NullableIntResetter.ResetToDefault(ref limit);
                HiddenVersatilitySetter.Invoke(attributes, window.CalculateAttributeValue(current, amount, mode, limit));
            }
        }

        private sealed partial class AttributeUpdateContext {
            /// <summary>
            /// This is the amount given to every staff method. It is stored as an int but cast to
            /// sbyte before use, so only -128..127 passes through unchanged.
            /// </summary>
            public int Amount;
            /// <summary>
            /// This is the mode passed as the PlayMode argument to CalculateAttributeValue for
            /// every staff update.
            /// </summary>
            public PlayMode Focus;
            /// <summary>
            /// This is the window whose CalculateAttributeValue computes the new value. It must be
            /// assigned before any method runs, or the call fails before anything is written.
            /// </summary>
            public ActionWindow Owner;

            /// <summary>
            /// The constructor sets nothing, so Amount starts at 0, Focus at its default and Owner
            /// at null until a caller fills them in.
            /// </summary>
            public AttributeUpdateContext() {
            }

            /// <summary>
            /// Updates one chairman attribute of the staff member. The group comes from
            /// ChairmanGroupOfStaff; the value is read through ChairmanBusinessReader and written through
            /// ChairmanBusinessSetter.
            /// </summary>
            internal void ApplyChairmanEffectOne(Staff staff) {
                ChairmanAttributes attributes = ChairmanGroupOfStaff.Invoke(staff);
                ActionWindow window = Owner;
                sbyte current = ChairmanBusinessReader.Invoke(ChairmanGroupOfStaff.Invoke(staff));
                // The cast is unchecked, the same as in the player methods: an Amount of 300 wraps
                // to 44.
                sbyte amount = (sbyte)Amount;
                PlayMode mode = Focus;
                System.Nullable<int> limit = default(System.Nullable<int>);
                // The limit is prepared exactly as in the player methods, so staff and player
                // updates reach the calculation with limits handled the same way.
                NullableIntResetter.ResetToDefault(ref limit);
                // The result is written back to the group fetched first, not to the second
                // ChairmanGroupOfStaff result used for reading.
                ChairmanBusinessSetter.Invoke(attributes, window.CalculateAttributeValue(current, amount, mode, limit));
            }

            /// <summary>
            /// Reads through ChairmanInterferenceReader and writes through ChairmanInterferenceSetter on the chairman
            /// group.
            /// </summary>
            internal void ApplyChairmanEffectTwo(Staff staff) {
                ChairmanAttributes attributes = ChairmanGroupOfStaff.Invoke(staff);
                ActionWindow window = Owner;
                sbyte current = ChairmanInterferenceReader.Invoke(ChairmanGroupOfStaff.Invoke(staff));
                sbyte amount = (sbyte)Amount;
                PlayMode mode = Focus;
                System.Nullable<int> limit = default(System.Nullable<int>);
                NullableIntResetter.ResetToDefault(ref limit);
                ChairmanInterferenceSetter.Invoke(attributes, window.CalculateAttributeValue(current, amount, mode, limit));
            }

            /// <summary>
            /// Reads through ChairmanPatienceReader and writes through ChairmanPatienceSetter.
            /// </summary>
            internal void ApplyChairmanEffectThree(Staff staff) {
                ChairmanAttributes attributes = ChairmanGroupOfStaff.Invoke(staff);
                ActionWindow window = Owner;
                sbyte current = ChairmanPatienceReader.Invoke(ChairmanGroupOfStaff.Invoke(staff));
                sbyte amount = (sbyte)Amount;
                PlayMode mode = Focus;
                System.Nullable<int> limit = default(System.Nullable<int>);
                NullableIntResetter.ResetToDefault(ref limit);
                ChairmanPatienceSetter.Invoke(attributes, window.CalculateAttributeValue(current, amount, mode, limit));
            }

            /// <summary>
            /// This is the last chairman variant: it reads through ChairmanResourcesReader and writes through
            /// ChairmanResourcesSetter.
            /// </summary>
            internal void ApplyChairmanEffectFour(Staff staff) {
                ChairmanAttributes attributes = ChairmanGroupOfStaff.Invoke(staff);
                ActionWindow window = Owner;
                sbyte current = ChairmanResourcesReader.Invoke(ChairmanGroupOfStaff.Invoke(staff));
                sbyte amount = (sbyte)Amount;
                PlayMode mode = Focus;
                System.Nullable<int> limit = default(System.Nullable<int>);
                NullableIntResetter.ResetToDefault(ref limit);
                ChairmanResourcesSetter.Invoke(attributes, window.CalculateAttributeValue(current, amount, mode, limit));
            }

            /// <summary>
            /// Updates one role attribute. The group comes from SingletonSeventyFour; this variant
            /// reads through RoleStrengthReader and writes through RoleStrengthSetter.
            /// </summary>
            internal void ApplyRoleEffectOne(Staff staff) {
                RolesAttributes attributes = SingletonSeventyFour.Invoke(staff);
                ActionWindow window = Owner;
                sbyte current = RoleStrengthReader.Invoke(SingletonSeventyFour.Invoke(staff));
                sbyte amount = (sbyte)Amount;
                PlayMode mode = Focus;
                System.Nullable<int> limit = default(System.Nullable<int>);
                NullableIntResetter.ResetToDefault(ref limit);
                RoleStrengthSetter.Invoke(attributes, window.CalculateAttributeValue(current, amount, mode, limit));
            }

            /// <summary>
            /// Reads through RolesAerobicReader and writes through RolesAerobicSetter on the role group.
            /// </summary>
            internal void ApplyRoleEffectTwo(Staff staff) {
                RolesAttributes attributes = SingletonSeventyFour.Invoke(staff);
                ActionWindow window = Owner;
                sbyte current = RolesAerobicReader.Invoke(SingletonSeventyFour.Invoke(staff));
                sbyte amount = (sbyte)Amount;
                PlayMode mode = Focus;
                System.Nullable<int> limit = default(System.Nullable<int>);
                NullableIntResetter.ResetToDefault(ref limit);
                RolesAerobicSetter.Invoke(attributes, window.CalculateAttributeValue(current, amount, mode, limit));
            }

            /// <summary>
            /// Reads through RolesGoalkeepingReader and writes through RolesGoalkeepingSetter.
            /// </summary>
            internal void ApplyRoleEffectThree(Staff staff) {
                RolesAttributes attributes = SingletonSeventyFour.Invoke(staff);
                ActionWindow window = Owner;
                sbyte current = RolesGoalkeepingReader.Invoke(SingletonSeventyFour.Invoke(staff));
                sbyte amount = (sbyte)Amount;
                PlayMode mode = Focus;
                System.Nullable<int> limit = default(System.Nullable<int>);
                NullableIntResetter.ResetToDefault(ref limit);
                RolesGoalkeepingSetter.Invoke(attributes, window.CalculateAttributeValue(current, amount, mode, limit));
            }

            /// <summary>
            /// Reads through RolesTacticsReader and writes through RolesTacticsSetter.
            /// </summary>
            internal void ApplyRoleEffectFour(Staff staff) {
                RolesAttributes attributes = SingletonSeventyFour.Invoke(staff);
                ActionWindow window = Owner;
                sbyte current = RolesTacticsReader.Invoke(SingletonSeventyFour.Invoke(staff));
                sbyte amount = (sbyte)Amount;
                PlayMode mode = Focus;
                System.Nullable<int> limit = default(System.Nullable<int>);
                NullableIntResetter.ResetToDefault(ref limit);
                RolesTacticsSetter.Invoke(attributes, window.CalculateAttributeValue(current, amount, mode, limit));
            }

            /// <summary>
            /// This is the last role variant: it reads through RoleBallControlReader and writes through
            /// RolesBallControlSetter, with the same amount, mode and limit handling as every other method.
            /// </summary>
            internal void ApplyRoleEffectFive(Staff staff) {
                RolesAttributes attributes = SingletonSeventyFour.Invoke(staff);
                ActionWindow window = Owner;
                sbyte current = RoleBallControlReader.Invoke(SingletonSeventyFour.Invoke(staff));
                sbyte amount = (sbyte)Amount;
                PlayMode mode = Focus;
                System.Nullable<int> limit = default(System.Nullable<int>);
                NullableIntResetter.ResetToDefault(ref limit);
                RolesBallControlSetter.Invoke(attributes, window.CalculateAttributeValue(current, amount, mode, limit));
            }
        }
    }
}
