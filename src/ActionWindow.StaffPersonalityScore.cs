/*
 * Reads a staff member's profile through ItemSource, scores it, asks the owning window for medical
 * talent adjustments from that score, amount and focus, and passes profile and adjustments to
 * PersonalityControversySetter.
 */
namespace App2 {
    using System;

    internal sealed partial class ActionWindow : FMRTE_GUI.PopupWindow, System.Windows.Markup.IComponentConnector {
        private sealed partial class AttributeUpdateContext {
            internal void ApplyToStaff(FMRTE_Framework.GameObjects.Staff staff) {
                FMRTE_Framework.GameObjects.PersonalityAttributes personalityAttributes = ItemSource.Invoke(staff);
                ActionWindow owner = this.Owner;
                // ItemSource is invoked again on the same staff to give PersonalityScorer its
                // input.
                sbyte score = PersonalityScorer.Invoke(ItemSource.Invoke(staff));
                sbyte amount = (sbyte)this.Amount;
                PlayMode focus = this.Focus;
                Nullable<int> limit = default(Nullable<int>);
                // limit starts as null and is passed by ref to ResetToDefault before the
                // adjustment call.
                NullableIntResetter.ResetToDefault(ref limit);
                PersonalityControversySetter.Invoke(personalityAttributes, owner.GrabMedicalTalentAdjustments(score, amount, focus, limit));
            }
        }
    }
}
