/*
 * Narrows a player list by passing it through sixty-two attribute rules in a fixed order, each
 * switched on or skipped according to a minimum and maximum level read from a pair of inputs.
 * FilterPlayers builds one FilterContext and hands it to ApplyLevelRule with each rule's two
 * bounds, three integer keys and a predicate. ApplyLevelRule writes the bounds into the shared
 * context and decides from them and the keys whether the rule is on. If it is, ApplyLevelRule
 * replaces the list with the players the predicate accepts. Each step works on the previous step's
 * output, so the enabled rules combine as a logical AND.
 */
using System;
using System.Collections.Generic;
using FMRTE_Framework.GameObjects;
using FMRTE_GUI;

namespace App2
{
    internal sealed partial class StaffFilterPopup : PopupWindow
    {
        /// <summary>
        /// Takes the list by reference so the caller's variable ends up pointing at the result. A
        /// filtering step assigns the new list built by FindAll, which rebinds the variable rather
        /// than removing items from the list the caller passed in. If no rule is enabled, the
        /// variable still refers to the original list. An empty input stays empty through every
        /// step.
        /// </summary>
        private void FilterPlayers(ref List<Player> players)
        {
            // One context serves all sixty-two steps. ApplyLevelRule overwrites MinLevel and
            // MaxLevel at the start of each step, so the steps must run one after another: run
            // side by side, one step's bounds would overwrite another's.
            FilterContext context = new FilterContext();
            // Owner is assigned once here, before the first rule, and nothing below changes it.
            context.Owner = this;

            // Each call reads its bounds from one numbered min and max input pair and passes three
            // keys for IntConstants. Within a step, maxLevelKey is minSetKey minus 8 and
            // expectedKey is minSetKey minus 4 (110531, 110523, 110527 here). Each step's keys are
            // 12 above the previous step's.
            ApplyLevelRule(ref players, context, SharedHolder056.ReadLevel(minLevelInput01), SharedHolder056.ReadLevel(maxLevelInput01), 110531, 110523, 110527, context.PlayerMatchesRuleA01);
            ApplyLevelRule(ref players, context, SharedHolder056.ReadLevel(minLevelInput02), SharedHolder056.ReadLevel(maxLevelInput02), 110543, 110535, 110539, context.PlayerMatchesRuleA02);
            ApplyLevelRule(ref players, context, SharedHolder056.ReadLevel(minLevelInput03), SharedHolder056.ReadLevel(maxLevelInput03), 110555, 110547, 110551, context.PlayerMatchesRuleA03);
            ApplyLevelRule(ref players, context, SharedHolder056.ReadLevel(minLevelInput04), SharedHolder056.ReadLevel(maxLevelInput04), 110567, 110559, 110563, context.PlayerMatchesRuleA04);
            ApplyLevelRule(ref players, context, SharedHolder056.ReadLevel(minLevelInput05), SharedHolder056.ReadLevel(maxLevelInput05), 110579, 110571, 110575, context.PlayerMatchesRuleA05);
            ApplyLevelRule(ref players, context, SharedHolder056.ReadLevel(minLevelInput06), SharedHolder056.ReadLevel(maxLevelInput06), 110591, 110583, 110587, context.PlayerMatchesRuleA06);
            ApplyLevelRule(ref players, context, SharedHolder056.ReadLevel(minLevelInput07), SharedHolder056.ReadLevel(maxLevelInput07), 110603, 110595, 110599, context.PlayerMatchesRuleA07);
            ApplyLevelRule(ref players, context, SharedHolder056.ReadLevel(minLevelInput08), SharedHolder056.ReadLevel(maxLevelInput08), 110615, 110607, 110611, context.PlayerMatchesRuleA08);
            ApplyLevelRule(ref players, context, SharedHolder056.ReadLevel(minLevelInput09), SharedHolder056.ReadLevel(maxLevelInput09), 110627, 110619, 110623, context.PlayerMatchesRuleA09);
            ApplyLevelRule(ref players, context, SharedHolder056.ReadLevel(minLevelInput10), SharedHolder056.ReadLevel(maxLevelInput10), 110639, 110631, 110635, context.PlayerMatchesRuleA10);
            ApplyLevelRule(ref players, context, SharedHolder056.ReadLevel(minLevelInput11), SharedHolder056.ReadLevel(maxLevelInput11), 110651, 110643, 110647, context.PlayerMatchesRuleA11);
            ApplyLevelRule(ref players, context, SharedHolder056.ReadLevel(minLevelInput12), SharedHolder056.ReadLevel(maxLevelInput12), 110663, 110655, 110659, context.PlayerMatchesRuleA12);
            ApplyLevelRule(ref players, context, SharedHolder056.ReadLevel(minLevelInput13), SharedHolder056.ReadLevel(maxLevelInput13), 110675, 110667, 110671, context.PlayerMatchesRuleA13);
            ApplyLevelRule(ref players, context, SharedHolder056.ReadLevel(minLevelInput14), SharedHolder056.ReadLevel(maxLevelInput14), 110687, 110679, 110683, context.PlayerMatchesRuleA14);
            ApplyLevelRule(ref players, context, SharedHolder056.ReadLevel(minLevelInput15), SharedHolder056.ReadLevel(maxLevelInput15), 110699, 110691, 110695, context.PlayerMatchesRuleA15);
            ApplyLevelRule(ref players, context, SharedHolder056.ReadLevel(minLevelInput16), SharedHolder056.ReadLevel(maxLevelInput16), 110711, 110703, 110707, context.PlayerMatchesRuleA16);
            ApplyLevelRule(ref players, context, SharedHolder056.ReadLevel(minLevelInput17), SharedHolder056.ReadLevel(maxLevelInput17), 110723, 110715, 110719, context.PlayerMatchesRuleA17);
            ApplyLevelRule(ref players, context, SharedHolder056.ReadLevel(minLevelInput18), SharedHolder056.ReadLevel(maxLevelInput18), 110735, 110727, 110731, context.PlayerMatchesRuleA18);
            // From here the input index and the predicate suffix no longer match. minLevelInput19
            // pairs with PlayerMatchesRule01, so input N pairs with PlayerMatchesRule numbered N
            // minus 18, up to input 62 with PlayerMatchesRule44. Inputs 1 to 18 used the
            // A-prefixed predicates.
            ApplyLevelRule(ref players, context, SharedHolder056.ReadLevel(minLevelInput19), SharedHolder056.ReadLevel(maxLevelInput19), 110747, 110739, 110743, context.PlayerMatchesRule01);
            ApplyLevelRule(ref players, context, SharedHolder056.ReadLevel(minLevelInput20), SharedHolder056.ReadLevel(maxLevelInput20), 110759, 110751, 110755, context.PlayerMatchesRule02);
            ApplyLevelRule(ref players, context, SharedHolder056.ReadLevel(minLevelInput21), SharedHolder056.ReadLevel(maxLevelInput21), 110771, 110763, 110767, context.PlayerMatchesRule03);
            ApplyLevelRule(ref players, context, SharedHolder056.ReadLevel(minLevelInput22), SharedHolder056.ReadLevel(maxLevelInput22), 110783, 110775, 110779, context.PlayerMatchesRule04);
            ApplyLevelRule(ref players, context, SharedHolder056.ReadLevel(minLevelInput23), SharedHolder056.ReadLevel(maxLevelInput23), 110795, 110787, 110791, context.PlayerMatchesRule05);
            ApplyLevelRule(ref players, context, SharedHolder056.ReadLevel(minLevelInput24), SharedHolder056.ReadLevel(maxLevelInput24), 110807, 110799, 110803, context.PlayerMatchesRule06);
            ApplyLevelRule(ref players, context, SharedHolder056.ReadLevel(minLevelInput25), SharedHolder056.ReadLevel(maxLevelInput25), 110819, 110811, 110815, context.PlayerMatchesRule07);
            ApplyLevelRule(ref players, context, SharedHolder056.ReadLevel(minLevelInput26), SharedHolder056.ReadLevel(maxLevelInput26), 110831, 110823, 110827, context.PlayerMatchesRule08);
            ApplyLevelRule(ref players, context, SharedHolder056.ReadLevel(minLevelInput27), SharedHolder056.ReadLevel(maxLevelInput27), 110843, 110835, 110839, context.PlayerMatchesRule09);
            ApplyLevelRule(ref players, context, SharedHolder056.ReadLevel(minLevelInput28), SharedHolder056.ReadLevel(maxLevelInput28), 110855, 110847, 110851, context.PlayerMatchesRule10);
            ApplyLevelRule(ref players, context, SharedHolder056.ReadLevel(minLevelInput29), SharedHolder056.ReadLevel(maxLevelInput29), 110867, 110859, 110863, context.PlayerMatchesRule11);
            ApplyLevelRule(ref players, context, SharedHolder056.ReadLevel(minLevelInput30), SharedHolder056.ReadLevel(maxLevelInput30), 110879, 110871, 110875, context.PlayerMatchesRule12);
            ApplyLevelRule(ref players, context, SharedHolder056.ReadLevel(minLevelInput31), SharedHolder056.ReadLevel(maxLevelInput31), 110891, 110883, 110887, context.PlayerMatchesRule13);
            ApplyLevelRule(ref players, context, SharedHolder056.ReadLevel(minLevelInput32), SharedHolder056.ReadLevel(maxLevelInput32), 110903, 110895, 110899, context.PlayerMatchesRule14);
            ApplyLevelRule(ref players, context, SharedHolder056.ReadLevel(minLevelInput33), SharedHolder056.ReadLevel(maxLevelInput33), 110915, 110907, 110911, context.PlayerMatchesRule15);
            ApplyLevelRule(ref players, context, SharedHolder056.ReadLevel(minLevelInput34), SharedHolder056.ReadLevel(maxLevelInput34), 110927, 110919, 110923, context.PlayerMatchesRule16);
            ApplyLevelRule(ref players, context, SharedHolder056.ReadLevel(minLevelInput35), SharedHolder056.ReadLevel(maxLevelInput35), 110939, 110931, 110935, context.PlayerMatchesRule17);
            ApplyLevelRule(ref players, context, SharedHolder056.ReadLevel(minLevelInput36), SharedHolder056.ReadLevel(maxLevelInput36), 110951, 110943, 110947, context.PlayerMatchesRule18);
            ApplyLevelRule(ref players, context, SharedHolder056.ReadLevel(minLevelInput37), SharedHolder056.ReadLevel(maxLevelInput37), 110963, 110955, 110959, context.PlayerMatchesRule19);
            ApplyLevelRule(ref players, context, SharedHolder056.ReadLevel(minLevelInput38), SharedHolder056.ReadLevel(maxLevelInput38), 110975, 110967, 110971, context.PlayerMatchesRule20);
            ApplyLevelRule(ref players, context, SharedHolder056.ReadLevel(minLevelInput39), SharedHolder056.ReadLevel(maxLevelInput39), 110987, 110979, 110983, context.PlayerMatchesRule21);
            ApplyLevelRule(ref players, context, SharedHolder056.ReadLevel(minLevelInput40), SharedHolder056.ReadLevel(maxLevelInput40), 110999, 110991, 110995, context.PlayerMatchesRule22);
            ApplyLevelRule(ref players, context, SharedHolder056.ReadLevel(minLevelInput41), SharedHolder056.ReadLevel(maxLevelInput41), 111011, 111003, 111007, context.PlayerMatchesRule23);
            ApplyLevelRule(ref players, context, SharedHolder056.ReadLevel(minLevelInput42), SharedHolder056.ReadLevel(maxLevelInput42), 111023, 111015, 111019, context.PlayerMatchesRule24);
            ApplyLevelRule(ref players, context, SharedHolder056.ReadLevel(minLevelInput43), SharedHolder056.ReadLevel(maxLevelInput43), 111035, 111027, 111031, context.PlayerMatchesRule25);
            ApplyLevelRule(ref players, context, SharedHolder056.ReadLevel(minLevelInput44), SharedHolder056.ReadLevel(maxLevelInput44), 111047, 111039, 111043, context.PlayerMatchesRule26);
            ApplyLevelRule(ref players, context, SharedHolder056.ReadLevel(minLevelInput45), SharedHolder056.ReadLevel(maxLevelInput45), 111059, 111051, 111055, context.PlayerMatchesRule27);
            ApplyLevelRule(ref players, context, SharedHolder056.ReadLevel(minLevelInput46), SharedHolder056.ReadLevel(maxLevelInput46), 111071, 111063, 111067, context.PlayerMatchesRule28);
            ApplyLevelRule(ref players, context, SharedHolder056.ReadLevel(minLevelInput47), SharedHolder056.ReadLevel(maxLevelInput47), 111083, 111075, 111079, context.PlayerMatchesRule29);
            ApplyLevelRule(ref players, context, SharedHolder056.ReadLevel(minLevelInput48), SharedHolder056.ReadLevel(maxLevelInput48), 111095, 111087, 111091, context.PlayerMatchesRule30);
            ApplyLevelRule(ref players, context, SharedHolder056.ReadLevel(minLevelInput49), SharedHolder056.ReadLevel(maxLevelInput49), 111107, 111099, 111103, context.PlayerMatchesRule31);
            ApplyLevelRule(ref players, context, SharedHolder056.ReadLevel(minLevelInput50), SharedHolder056.ReadLevel(maxLevelInput50), 111119, 111111, 111115, context.PlayerMatchesRule32);
            ApplyLevelRule(ref players, context, SharedHolder056.ReadLevel(minLevelInput51), SharedHolder056.ReadLevel(maxLevelInput51), 111131, 111123, 111127, context.PlayerMatchesRule33);
            ApplyLevelRule(ref players, context, SharedHolder056.ReadLevel(minLevelInput52), SharedHolder056.ReadLevel(maxLevelInput52), 111143, 111135, 111139, context.PlayerMatchesRule34);
            ApplyLevelRule(ref players, context, SharedHolder056.ReadLevel(minLevelInput53), SharedHolder056.ReadLevel(maxLevelInput53), 111155, 111147, 111151, context.PlayerMatchesRule35);
            ApplyLevelRule(ref players, context, SharedHolder056.ReadLevel(minLevelInput54), SharedHolder056.ReadLevel(maxLevelInput54), 111167, 111159, 111163, context.PlayerMatchesRule36);
            ApplyLevelRule(ref players, context, SharedHolder056.ReadLevel(minLevelInput55), SharedHolder056.ReadLevel(maxLevelInput55), 111179, 111171, 111175, context.PlayerMatchesRule37);
            ApplyLevelRule(ref players, context, SharedHolder056.ReadLevel(minLevelInput56), SharedHolder056.ReadLevel(maxLevelInput56), 111191, 111183, 111187, context.PlayerMatchesRule38);
            ApplyLevelRule(ref players, context, SharedHolder056.ReadLevel(minLevelInput57), SharedHolder056.ReadLevel(maxLevelInput57), 111203, 111195, 111199, context.PlayerMatchesRule39);
            ApplyLevelRule(ref players, context, SharedHolder056.ReadLevel(minLevelInput58), SharedHolder056.ReadLevel(maxLevelInput58), 111215, 111207, 111211, context.PlayerMatchesRule40);
            ApplyLevelRule(ref players, context, SharedHolder056.ReadLevel(minLevelInput59), SharedHolder056.ReadLevel(maxLevelInput59), 111227, 111219, 111223, context.PlayerMatchesRule41);
            ApplyLevelRule(ref players, context, SharedHolder056.ReadLevel(minLevelInput60), SharedHolder056.ReadLevel(maxLevelInput60), 111239, 111231, 111235, context.PlayerMatchesRule42);
            ApplyLevelRule(ref players, context, SharedHolder056.ReadLevel(minLevelInput61), SharedHolder056.ReadLevel(maxLevelInput61), 111251, 111243, 111247, context.PlayerMatchesRule43);
            // Last step, with keys 111263, 111255 and 111259, twelve above the previous step. The
            // list left after it is what the caller receives through the ref parameter.
            ApplyLevelRule(ref players, context, SharedHolder056.ReadLevel(minLevelInput62), SharedHolder056.ReadLevel(maxLevelInput62), 111263, 111255, 111259, context.PlayerMatchesRule44);
        }

        /// <summary>
        /// Runs one rule on the list. minLevel and maxLevel are the step's bounds. The three keys
        /// are passed to IntConstants.Get only to decide whether the rule is on, and rule is the
        /// predicate applied when it is.
        /// </summary>
        private static void ApplyLevelRule(ref List<Player> players, FilterContext context, int minLevel, int maxLevel, int minSetKey, int maxLevelKey, int expectedKey, Predicate<Player> rule)
        {
            // The bounds go into the shared context before the enable check, because the check
            // reads them back from the context. The predicate is a method of that same context
            // object and runs only after they are set.
            context.MinLevel = minLevel;
            context.MaxLevel = maxLevel;

            // With a nonzero MinLevel, enabled is IntConstants.Get(minSetKey) unchanged, and
            // MaxLevel is not looked at. With MinLevel zero, MaxLevel is compared with
            // IntConstants.Get(maxLevelKey) to give 1 or 0, and that flag is compared with
            // IntConstants.Get(expectedKey) to give 1 or 0. For the first step with MinLevel 0, if
            // MaxLevel equals Get(110523) the flag is 1, and enabled is 1 only when Get(110527) is
            // also 1. Otherwise the flag is 0, and enabled is 1 only when Get(110527) is 0.
            int enabled = context.MinLevel != 0
                ? IntConstants.Get(minSetKey)
                : ((context.MaxLevel == IntConstants.Get(maxLevelKey) ? 1 : 0) == IntConstants.Get(expectedKey) ? 1 : 0);

            // Any nonzero value counts as enabled, not only 1. The nonzero-MinLevel branch passes
            // the looked-up value through unchanged, so it may be a value other than 0 or 1.
            if (enabled != 0)
            {
                // FindAll keeps the accepted players in their existing order and returns a new
                // list, which replaces the caller's reference. Later steps then filter this
                // narrower list, and once it is empty every later step leaves it empty.
                players = players.FindAll(rule);
            }
        }
    }
}
