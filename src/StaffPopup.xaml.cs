/*
 * Applies bulk edits to a list of staff by running one block per editor control, in a fixed order.
 * Each block reads two values from its control into a single shared AttributeUpdateContext. It
 * then compares the amount, as unsigned, against that block's own threshold from IntConstants.
 * When the amount is larger, it runs the matching Apply method of the context on every staff
 * member. Because the context is shared and overwritten block by block, each Apply call only ever
 * sees the values read just before its own ForEach.
 */
namespace App2
{
    using FMRTE_Framework.GameObjects;
    using FMRTE_GUI;
    using System;
    using System.Collections.Generic;

    internal sealed partial class ActionWindow : PopupWindow
    {
        /// <summary>
        /// Returns nothing and never reassigns the ref list; all work goes through the Apply
        /// methods run on its elements. Every control is read even when the list is empty, and an
        /// empty list makes each ForEach a no-op. A null list throws NullReferenceException at the
        /// first block whose threshold test passes, after any earlier blocks have already run.
        /// </summary>
        private void CollectMatchingStaff(ref List<Staff> staffMembers)
        {
            // One context serves every block below. Each block's Amount and Focus overwrite the
            // previous block's values, so a block must set both before its ForEach, or its Apply
            // method would run with another control's values.
            AttributeUpdateContext context = new AttributeUpdateContext();
            // Set once, before any block, so every Apply method called later gets the same Owner
            // without it being assigned again.
            context.Owner = this;

            // Each block reads Amount through BoxNumberReader and Focus through
            // PlayModeFromBoxSign from the same editor control, and only Amount takes part in
            // the test.
            context.Amount = BoxNumberReader.GetValue(chairmanEffectOneEditor);
            context.Focus = PlayModeFromBoxSign.GetValue(chairmanEffectOneEditor);
            // The test is strict and unsigned on both sides: with a threshold of 5, an Amount of 5
            // skips the block and 6 runs it. If Amount is a signed type, a negative value becomes
            // a large unsigned number after the cast and passes.
            if ((uint)context.Amount > (uint)IntConstants.Get(113799))
            {
                // ForEach calls ApplyChairmanEffectOne once per staff member, in list order,
                // through a delegate bound to this one context instance. If any call throws, the
                // remaining staff and every later block are skipped, and changes already made stay
                // in place.
                staffMembers.ForEach(new Action<Staff>(context.ApplyChairmanEffectOne));
            }

            // Runs only after the first block has gone over every staff member, so staff already
            // changed by ApplyChairmanEffectOne reach ApplyChairmanEffectTwo in their new state.
            // Blocks never depend on each other's test result.
            context.Amount = BoxNumberReader.GetValue(chairmanEffectTwoEditor);
            context.Focus = PlayModeFromBoxSign.GetValue(chairmanEffectTwoEditor);
            // Every block looks up its own threshold, and the keys step by 4 from block to block:
            // 113799, 113803, 113807 and so on, up to 114011 in the last block.
            if ((uint)context.Amount > (uint)IntConstants.Get(113803))
            {
                staffMembers.ForEach(new Action<Staff>(context.ApplyChairmanEffectTwo));
            }

            context.Amount = BoxNumberReader.GetValue(chairmanEffectThreeEditor);
            context.Focus = PlayModeFromBoxSign.GetValue(chairmanEffectThreeEditor);
            if ((uint)context.Amount > (uint)IntConstants.Get(113807))
            {
                staffMembers.ForEach(new Action<Staff>(context.ApplyChairmanEffectThree));
            }

            context.Amount = BoxNumberReader.GetValue(chairmanEffectFourEditor);
            context.Focus = PlayModeFromBoxSign.GetValue(chairmanEffectFourEditor);
            if ((uint)context.Amount > (uint)IntConstants.Get(113811))
            {
                staffMembers.ForEach(new Action<Staff>(context.ApplyChairmanEffectFour));
            }

            // The role blocks follow the same read, test and apply steps. They see the context
            // Amount and Focus left by the last chairman block only until the two assignments here
            // replace them.
            context.Amount = BoxNumberReader.GetValue(roleEffectOneEditor);
            context.Focus = PlayModeFromBoxSign.GetValue(roleEffectOneEditor);
            // The threshold key follows the stepping rule: 113811 in the previous block plus 4
            // gives 113815.
            if ((uint)context.Amount > (uint)IntConstants.Get(113815))
            {
                staffMembers.ForEach(new Action<Staff>(context.ApplyRoleEffectOne));
            }

            context.Amount = BoxNumberReader.GetValue(roleEffectTwoEditor);
            context.Focus = PlayModeFromBoxSign.GetValue(roleEffectTwoEditor);
            if ((uint)context.Amount > (uint)IntConstants.Get(113819))
            {
                staffMembers.ForEach(new Action<Staff>(context.ApplyRoleEffectTwo));
            }

            context.Amount = BoxNumberReader.GetValue(roleEffectThreeEditor);
            context.Focus = PlayModeFromBoxSign.GetValue(roleEffectThreeEditor);
            if ((uint)context.Amount > (uint)IntConstants.Get(113823))
            {
                staffMembers.ForEach(new Action<Staff>(context.ApplyRoleEffectThree));
            }

            context.Amount = BoxNumberReader.GetValue(roleEffectFourEditor);
            context.Focus = PlayModeFromBoxSign.GetValue(roleEffectFourEditor);
            if ((uint)context.Amount > (uint)IntConstants.Get(113827))
            {
                staffMembers.ForEach(new Action<Staff>(context.ApplyRoleEffectFour));
            }

            context.Amount = BoxNumberReader.GetValue(roleEffectFiveEditor);
            context.Focus = PlayModeFromBoxSign.GetValue(roleEffectFiveEditor);
            if ((uint)context.Amount > (uint)IntConstants.Get(113831))
            {
                staffMembers.ForEach(new Action<Staff>(context.ApplyRoleEffectFive));
            }

            // Two blocks follow the same pattern with keys 113835 and 113839, each tested against
            // its own control's amount, not against any earlier block's.
            context.Amount = BoxNumberReader.GetValue(rolesUpdateOneEditor);
            context.Focus = PlayModeFromBoxSign.GetValue(rolesUpdateOneEditor);
            if ((uint)context.Amount > (uint)IntConstants.Get(113835))
            {
                staffMembers.ForEach(new Action<Staff>(context.ApplyRolesUpdateOne));
            }

            context.Amount = BoxNumberReader.GetValue(rolesUpdateTwoEditor);
            context.Focus = PlayModeFromBoxSign.GetValue(rolesUpdateTwoEditor);
            if ((uint)context.Amount > (uint)IntConstants.Get(113839))
            {
                staffMembers.ForEach(new Action<Staff>(context.ApplyRolesUpdateTwo));
            }

            // Four blocks follow with keys 113843 through 113855. Any one of them may run or be
            // skipped without changing whether the others run.
            context.Amount = BoxNumberReader.GetValue(nonTacticalUpdateOneEditor);
            context.Focus = PlayModeFromBoxSign.GetValue(nonTacticalUpdateOneEditor);
            if ((uint)context.Amount > (uint)IntConstants.Get(113843))
            {
                staffMembers.ForEach(new Action<Staff>(context.ApplyNonTacticalUpdateOne));
            }

            context.Amount = BoxNumberReader.GetValue(nonTacticalUpdateTwoEditor);
            context.Focus = PlayModeFromBoxSign.GetValue(nonTacticalUpdateTwoEditor);
            if ((uint)context.Amount > (uint)IntConstants.Get(113847))
            {
                staffMembers.ForEach(new Action<Staff>(context.ApplyNonTacticalUpdateTwo));
            }

            context.Amount = BoxNumberReader.GetValue(nonTacticalUpdateThreeEditor);
            context.Focus = PlayModeFromBoxSign.GetValue(nonTacticalUpdateThreeEditor);
            if ((uint)context.Amount > (uint)IntConstants.Get(113851))
            {
                staffMembers.ForEach(new Action<Staff>(context.ApplyNonTacticalUpdateThree));
            }

            context.Amount = BoxNumberReader.GetValue(nonTacticalUpdateFourEditor);
            context.Focus = PlayModeFromBoxSign.GetValue(nonTacticalUpdateFourEditor);
            if ((uint)context.Amount > (uint)IntConstants.Get(113855))
            {
                staffMembers.ForEach(new Action<Staff>(context.ApplyNonTacticalUpdateFour));
            }

            // Fourteen consecutive blocks, with keys from 113859 to 113911, read the coachUpdate
            // controls in their numbered order. Each applies its own Apply method, so moving a
            // block changes only the order in which staff receive the changes.
            context.Amount = BoxNumberReader.GetValue(coachUpdateOneEditor);
            context.Focus = PlayModeFromBoxSign.GetValue(coachUpdateOneEditor);
            // Example: if the control's amount is exactly the value behind key 113859, the test
            // fails and ApplyCoachUpdateOne runs on no one; one more and it runs on every staff
            // member.
            if ((uint)context.Amount > (uint)IntConstants.Get(113859))
            {
                staffMembers.ForEach(new Action<Staff>(context.ApplyCoachUpdateOne));
            }

            context.Amount = BoxNumberReader.GetValue(coachUpdateTwoEditor);
            context.Focus = PlayModeFromBoxSign.GetValue(coachUpdateTwoEditor);
            if ((uint)context.Amount > (uint)IntConstants.Get(113863))
            {
                staffMembers.ForEach(new Action<Staff>(context.ApplyCoachUpdateTwo));
            }

            context.Amount = BoxNumberReader.GetValue(coachUpdateThreeEditor);
            context.Focus = PlayModeFromBoxSign.GetValue(coachUpdateThreeEditor);
            if ((uint)context.Amount > (uint)IntConstants.Get(113867))
            {
                staffMembers.ForEach(new Action<Staff>(context.ApplyCoachUpdateThree));
            }

            context.Amount = BoxNumberReader.GetValue(coachUpdateFourEditor);
            context.Focus = PlayModeFromBoxSign.GetValue(coachUpdateFourEditor);
            if ((uint)context.Amount > (uint)IntConstants.Get(113871))
            {
                staffMembers.ForEach(new Action<Staff>(context.ApplyCoachUpdateFour));
            }

            context.Amount = BoxNumberReader.GetValue(coachUpdateFiveEditor);
            context.Focus = PlayModeFromBoxSign.GetValue(coachUpdateFiveEditor);
            if ((uint)context.Amount > (uint)IntConstants.Get(113875))
            {
                staffMembers.ForEach(new Action<Staff>(context.ApplyCoachUpdateFive));
            }

            context.Amount = BoxNumberReader.GetValue(coachUpdateSixEditor);
            context.Focus = PlayModeFromBoxSign.GetValue(coachUpdateSixEditor);
            if ((uint)context.Amount > (uint)IntConstants.Get(113879))
            {
                staffMembers.ForEach(new Action<Staff>(context.ApplyCoachUpdateSix));
            }

            context.Amount = BoxNumberReader.GetValue(coachUpdateSevenEditor);
            context.Focus = PlayModeFromBoxSign.GetValue(coachUpdateSevenEditor);
            if ((uint)context.Amount > (uint)IntConstants.Get(113883))
            {
                staffMembers.ForEach(new Action<Staff>(context.ApplyCoachUpdateSeven));
            }

            context.Amount = BoxNumberReader.GetValue(coachUpdateEightEditor);
            context.Focus = PlayModeFromBoxSign.GetValue(coachUpdateEightEditor);
            if ((uint)context.Amount > (uint)IntConstants.Get(113887))
            {
                staffMembers.ForEach(new Action<Staff>(context.ApplyCoachUpdateEight));
            }

            context.Amount = BoxNumberReader.GetValue(coachUpdateNineEditor);
            context.Focus = PlayModeFromBoxSign.GetValue(coachUpdateNineEditor);
            if ((uint)context.Amount > (uint)IntConstants.Get(113891))
            {
                staffMembers.ForEach(new Action<Staff>(context.ApplyCoachUpdateNine));
            }

            context.Amount = BoxNumberReader.GetValue(coachUpdateTenEditor);
            context.Focus = PlayModeFromBoxSign.GetValue(coachUpdateTenEditor);
            if ((uint)context.Amount > (uint)IntConstants.Get(113895))
            {
                staffMembers.ForEach(new Action<Staff>(context.ApplyCoachUpdateTen));
            }

            context.Amount = BoxNumberReader.GetValue(coachUpdateElevenEditor);
            context.Focus = PlayModeFromBoxSign.GetValue(coachUpdateElevenEditor);
            if ((uint)context.Amount > (uint)IntConstants.Get(113899))
            {
                staffMembers.ForEach(new Action<Staff>(context.ApplyCoachUpdateEleven));
            }

            context.Amount = BoxNumberReader.GetValue(coachUpdateTwelveEditor);
            context.Focus = PlayModeFromBoxSign.GetValue(coachUpdateTwelveEditor);
            if ((uint)context.Amount > (uint)IntConstants.Get(113903))
            {
                staffMembers.ForEach(new Action<Staff>(context.ApplyCoachUpdateTwelve));
            }

            context.Amount = BoxNumberReader.GetValue(coachUpdateThirteenEditor);
            context.Focus = PlayModeFromBoxSign.GetValue(coachUpdateThirteenEditor);
            if ((uint)context.Amount > (uint)IntConstants.Get(113907))
            {
                staffMembers.ForEach(new Action<Staff>(context.ApplyCoachUpdateThirteen));
            }

            context.Amount = BoxNumberReader.GetValue(coachUpdateFourteenEditor);
            context.Focus = PlayModeFromBoxSign.GetValue(coachUpdateFourteenEditor);
            if ((uint)context.Amount > (uint)IntConstants.Get(113911))
            {
                staffMembers.ForEach(new Action<Staff>(context.ApplyCoachUpdateFourteen));
            }

            // Two blocks with keys 113915 and 113919 come before the five mental blocks, whose
            // keys run from 113923 to 113939.
            context.Amount = BoxNumberReader.GetValue(mentalUpdateOneEditor);
            context.Focus = PlayModeFromBoxSign.GetValue(mentalUpdateOneEditor);
            if ((uint)context.Amount > (uint)IntConstants.Get(113915))
            {
                staffMembers.ForEach(new Action<Staff>(context.ApplyMentalUpdateOne));
            }

            context.Amount = BoxNumberReader.GetValue(mentalUpdateTwoEditor);
            context.Focus = PlayModeFromBoxSign.GetValue(mentalUpdateTwoEditor);
            if ((uint)context.Amount > (uint)IntConstants.Get(113919))
            {
                staffMembers.ForEach(new Action<Staff>(context.ApplyMentalUpdateTwo));
            }

            // A new control and a new Apply method, with the same shared context: Focus from a
            // mentalUpdate block is never carried over, because it is overwritten here before the
            // test.
            context.Amount = BoxNumberReader.GetValue(mentalOneEditor);
            context.Focus = PlayModeFromBoxSign.GetValue(mentalOneEditor);
            if ((uint)context.Amount > (uint)IntConstants.Get(113923))
            {
                staffMembers.ForEach(new Action<Staff>(context.ApplyMentalOne));
            }

            context.Amount = BoxNumberReader.GetValue(mentalTwoEditor);
            context.Focus = PlayModeFromBoxSign.GetValue(mentalTwoEditor);
            if ((uint)context.Amount > (uint)IntConstants.Get(113927))
            {
                staffMembers.ForEach(new Action<Staff>(context.ApplyMentalTwo));
            }

            context.Amount = BoxNumberReader.GetValue(mentalThreeEditor);
            context.Focus = PlayModeFromBoxSign.GetValue(mentalThreeEditor);
            if ((uint)context.Amount > (uint)IntConstants.Get(113931))
            {
                staffMembers.ForEach(new Action<Staff>(context.ApplyMentalThree));
            }

            context.Amount = BoxNumberReader.GetValue(mentalFourEditor);
            context.Focus = PlayModeFromBoxSign.GetValue(mentalFourEditor);
            if ((uint)context.Amount > (uint)IntConstants.Get(113935))
            {
                staffMembers.ForEach(new Action<Staff>(context.ApplyMentalFour));
            }

            context.Amount = BoxNumberReader.GetValue(mentalFiveEditor);
            context.Focus = PlayModeFromBoxSign.GetValue(mentalFiveEditor);
            if ((uint)context.Amount > (uint)IntConstants.Get(113939))
            {
                staffMembers.ForEach(new Action<Staff>(context.ApplyMentalFive));
            }

            // Ten blocks with keys 113943 through 113979 read the coaching controls. Like every
            // block, each calls ForEach on the whole list rather than on a filtered subset.
            context.Amount = BoxNumberReader.GetValue(coachingOneEditor);
            context.Focus = PlayModeFromBoxSign.GetValue(coachingOneEditor);
            if ((uint)context.Amount > (uint)IntConstants.Get(113943))
            {
                staffMembers.ForEach(new Action<Staff>(context.ApplyCoachingOne));
            }

            context.Amount = BoxNumberReader.GetValue(coachingTwoEditor);
            context.Focus = PlayModeFromBoxSign.GetValue(coachingTwoEditor);
            if ((uint)context.Amount > (uint)IntConstants.Get(113947))
            {
                staffMembers.ForEach(new Action<Staff>(context.ApplyCoachingTwo));
            }

            context.Amount = BoxNumberReader.GetValue(coachingThreeEditor);
            context.Focus = PlayModeFromBoxSign.GetValue(coachingThreeEditor);
            if ((uint)context.Amount > (uint)IntConstants.Get(113951))
            {
                staffMembers.ForEach(new Action<Staff>(context.ApplyCoachingThree));
            }

            context.Amount = BoxNumberReader.GetValue(coachingFourEditor);
            context.Focus = PlayModeFromBoxSign.GetValue(coachingFourEditor);
            if ((uint)context.Amount > (uint)IntConstants.Get(113955))
            {
                staffMembers.ForEach(new Action<Staff>(context.ApplyCoachingFour));
            }

            context.Amount = BoxNumberReader.GetValue(coachingFiveEditor);
            context.Focus = PlayModeFromBoxSign.GetValue(coachingFiveEditor);
            if ((uint)context.Amount > (uint)IntConstants.Get(113959))
            {
                staffMembers.ForEach(new Action<Staff>(context.ApplyCoachingFive));
            }

            context.Amount = BoxNumberReader.GetValue(coachingSixEditor);
            context.Focus = PlayModeFromBoxSign.GetValue(coachingSixEditor);
            if ((uint)context.Amount > (uint)IntConstants.Get(113963))
            {
                staffMembers.ForEach(new Action<Staff>(context.ApplyCoachingSix));
            }

            context.Amount = BoxNumberReader.GetValue(coachingSevenEditor);
            context.Focus = PlayModeFromBoxSign.GetValue(coachingSevenEditor);
            if ((uint)context.Amount > (uint)IntConstants.Get(113967))
            {
                staffMembers.ForEach(new Action<Staff>(context.ApplyCoachingSeven));
            }

            context.Amount = BoxNumberReader.GetValue(coachingEightEditor);
            context.Focus = PlayModeFromBoxSign.GetValue(coachingEightEditor);
            if ((uint)context.Amount > (uint)IntConstants.Get(113971))
            {
                staffMembers.ForEach(new Action<Staff>(context.ApplyCoachingEight));
            }

            context.Amount = BoxNumberReader.GetValue(coachingNineEditor);
            context.Focus = PlayModeFromBoxSign.GetValue(coachingNineEditor);
            if ((uint)context.Amount > (uint)IntConstants.Get(113975))
            {
                staffMembers.ForEach(new Action<Staff>(context.ApplyCoachingNine));
            }

            context.Amount = BoxNumberReader.GetValue(coachingTenEditor);
            context.Focus = PlayModeFromBoxSign.GetValue(coachingTenEditor);
            if ((uint)context.Amount > (uint)IntConstants.Get(113979))
            {
                staffMembers.ForEach(new Action<Staff>(context.ApplyCoachingTen));
            }

            // Seven blocks with keys 113983 through 114007 read the personality controls. They are
            // the last attribute blocks before the final one below.
            context.Amount = BoxNumberReader.GetValue(personalityOneEditor);
            context.Focus = PlayModeFromBoxSign.GetValue(personalityOneEditor);
            if ((uint)context.Amount > (uint)IntConstants.Get(113983))
            {
                staffMembers.ForEach(new Action<Staff>(context.ApplyPersonalityOne));
            }

            context.Amount = BoxNumberReader.GetValue(personalityTwoEditor);
            context.Focus = PlayModeFromBoxSign.GetValue(personalityTwoEditor);
            if ((uint)context.Amount > (uint)IntConstants.Get(113987))
            {
                staffMembers.ForEach(new Action<Staff>(context.ApplyPersonalityTwo));
            }

            context.Amount = BoxNumberReader.GetValue(personalityThreeEditor);
            context.Focus = PlayModeFromBoxSign.GetValue(personalityThreeEditor);
            // Key 113991 is 113987 plus 4, which follows the same per-block step as every other
            // key.
            if ((uint)context.Amount > (uint)IntConstants.Get(113991))
            {
                staffMembers.ForEach(new Action<Staff>(context.ApplyPersonalityThree));
            }

            context.Amount = BoxNumberReader.GetValue(personalityFourEditor);
            context.Focus = PlayModeFromBoxSign.GetValue(personalityFourEditor);
            if ((uint)context.Amount > (uint)IntConstants.Get(113995))
            {
                staffMembers.ForEach(new Action<Staff>(context.ApplyPersonalityFour));
            }

            context.Amount = BoxNumberReader.GetValue(personalityFiveEditor);
            context.Focus = PlayModeFromBoxSign.GetValue(personalityFiveEditor);
            if ((uint)context.Amount > (uint)IntConstants.Get(113999))
            {
                staffMembers.ForEach(new Action<Staff>(context.ApplyPersonalityFive));
            }

            context.Amount = BoxNumberReader.GetValue(personalitySixEditor);
            context.Focus = PlayModeFromBoxSign.GetValue(personalitySixEditor);
            if ((uint)context.Amount > (uint)IntConstants.Get(114003))
            {
                staffMembers.ForEach(new Action<Staff>(context.ApplyPersonalitySix));
            }

            context.Amount = BoxNumberReader.GetValue(personalitySevenEditor);
            context.Focus = PlayModeFromBoxSign.GetValue(personalitySevenEditor);
            if ((uint)context.Amount > (uint)IntConstants.Get(114007))
            {
                staffMembers.ForEach(new Action<Staff>(context.ApplyPersonalitySeven));
            }

            // Runs after every attribute block, so ApplyToStaff sees each staff member with all
            // updates from the passing blocks already applied. It is still gated like the others,
            // by its own control's amount against the value behind key 114011.
            context.Amount = BoxNumberReader.GetValue(applyToStaffEditor);
            context.Focus = PlayModeFromBoxSign.GetValue(applyToStaffEditor);
            if ((uint)context.Amount > (uint)IntConstants.Get(114011))
            {
                // The last ForEach in the method. Nothing is returned, and the context is
                // discarded when the method ends, so its final Amount and Focus stay with this
                // control only.
                staffMembers.ForEach(new Action<Staff>(context.ApplyToStaff));
            }
        }
    }
}
