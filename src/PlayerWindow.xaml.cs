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
            ApplyLevelRule(ref players, context, BoxNumberReader.ReadLevel(minLevelInput01), BoxNumberReader.ReadLevel(maxLevelInput01), 110531, 110523, 110527, context.PlayerMatchesRuleA01);
            ApplyLevelRule(ref players, context, BoxNumberReader.ReadLevel(minLevelInput02), BoxNumberReader.ReadLevel(maxLevelInput02), 110543, 110535, 110539, context.PlayerMatchesRuleA02);
            ApplyLevelRule(ref players, context, BoxNumberReader.ReadLevel(minLevelInput03), BoxNumberReader.ReadLevel(maxLevelInput03), 110555, 110547, 110551, context.PlayerMatchesRuleA03);
            ApplyLevelRule(ref players, context, BoxNumberReader.ReadLevel(minLevelInput04), BoxNumberReader.ReadLevel(maxLevelInput04), 110567, 110559, 110563, context.PlayerMatchesRuleA04);
            ApplyLevelRule(ref players, context, BoxNumberReader.ReadLevel(minLevelInput05), BoxNumberReader.ReadLevel(maxLevelInput05), 110579, 110571, 110575, context.PlayerMatchesRuleA05);
            ApplyLevelRule(ref players, context, BoxNumberReader.ReadLevel(minLevelInput06), BoxNumberReader.ReadLevel(maxLevelInput06), 110591, 110583, 110587, context.PlayerMatchesRuleA06);
            ApplyLevelRule(ref players, context, BoxNumberReader.ReadLevel(minLevelInput07), BoxNumberReader.ReadLevel(maxLevelInput07), 110603, 110595, 110599, context.PlayerMatchesRuleA07);
            ApplyLevelRule(ref players, context, BoxNumberReader.ReadLevel(minLevelInput08), BoxNumberReader.ReadLevel(maxLevelInput08), 110615, 110607, 110611, context.PlayerMatchesRuleA08);
            ApplyLevelRule(ref players, context, BoxNumberReader.ReadLevel(minLevelInput09), BoxNumberReader.ReadLevel(maxLevelInput09), 110627, 110619, 110623, context.PlayerMatchesRuleA09);
            ApplyLevelRule(ref players, context, BoxNumberReader.ReadLevel(minLevelInput10), BoxNumberReader.ReadLevel(maxLevelInput10), 110639, 110631, 110635, context.PlayerMatchesRuleA10);
            ApplyLevelRule(ref players, context, BoxNumberReader.ReadLevel(minLevelInput11), BoxNumberReader.ReadLevel(maxLevelInput11), 110651, 110643, 110647, context.PlayerMatchesRuleA11);
            ApplyLevelRule(ref players, context, BoxNumberReader.ReadLevel(minLevelInput12), BoxNumberReader.ReadLevel(maxLevelInput12), 110663, 110655, 110659, context.PlayerMatchesRuleA12);
            ApplyLevelRule(ref players, context, BoxNumberReader.ReadLevel(minLevelInput13), BoxNumberReader.ReadLevel(maxLevelInput13), 110675, 110667, 110671, context.PlayerMatchesRuleA13);
            ApplyLevelRule(ref players, context, BoxNumberReader.ReadLevel(minLevelInput14), BoxNumberReader.ReadLevel(maxLevelInput14), 110687, 110679, 110683, context.PlayerMatchesRuleA14);
            ApplyLevelRule(ref players, context, BoxNumberReader.ReadLevel(minLevelInput15), BoxNumberReader.ReadLevel(maxLevelInput15), 110699, 110691, 110695, context.PlayerMatchesRuleA15);
            ApplyLevelRule(ref players, context, BoxNumberReader.ReadLevel(minLevelInput16), BoxNumberReader.ReadLevel(maxLevelInput16), 110711, 110703, 110707, context.PlayerMatchesRuleA16);
            ApplyLevelRule(ref players, context, BoxNumberReader.ReadLevel(minLevelInput17), BoxNumberReader.ReadLevel(maxLevelInput17), 110723, 110715, 110719, context.PlayerMatchesRuleA17);
            ApplyLevelRule(ref players, context, BoxNumberReader.ReadLevel(minLevelInput18), BoxNumberReader.ReadLevel(maxLevelInput18), 110735, 110727, 110731, context.PlayerMatchesRuleA18);
            // From here the input index and the predicate suffix no longer match. minLevelInput19
            // pairs with PlayerMatchesRule01, so input N pairs with PlayerMatchesRule numbered N
            // minus 18, up to input 62 with PlayerMatchesRule44. Inputs 1 to 18 used the
            // A-prefixed predicates.
            ApplyLevelRule(ref players, context, BoxNumberReader.ReadLevel(minLevelInput19), BoxNumberReader.ReadLevel(maxLevelInput19), 110747, 110739, 110743, context.PlayerMatchesRule01);
            ApplyLevelRule(ref players, context, BoxNumberReader.ReadLevel(minLevelInput20), BoxNumberReader.ReadLevel(maxLevelInput20), 110759, 110751, 110755, context.PlayerMatchesRule02);
            ApplyLevelRule(ref players, context, BoxNumberReader.ReadLevel(minLevelInput21), BoxNumberReader.ReadLevel(maxLevelInput21), 110771, 110763, 110767, context.PlayerMatchesRule03);
            ApplyLevelRule(ref players, context, BoxNumberReader.ReadLevel(minLevelInput22), BoxNumberReader.ReadLevel(maxLevelInput22), 110783, 110775, 110779, context.PlayerMatchesRule04);
            ApplyLevelRule(ref players, context, BoxNumberReader.ReadLevel(minLevelInput23), BoxNumberReader.ReadLevel(maxLevelInput23), 110795, 110787, 110791, context.PlayerMatchesRule05);
            ApplyLevelRule(ref players, context, BoxNumberReader.ReadLevel(minLevelInput24), BoxNumberReader.ReadLevel(maxLevelInput24), 110807, 110799, 110803, context.PlayerMatchesRule06);
            ApplyLevelRule(ref players, context, BoxNumberReader.ReadLevel(minLevelInput25), BoxNumberReader.ReadLevel(maxLevelInput25), 110819, 110811, 110815, context.PlayerMatchesRule07);
            ApplyLevelRule(ref players, context, BoxNumberReader.ReadLevel(minLevelInput26), BoxNumberReader.ReadLevel(maxLevelInput26), 110831, 110823, 110827, context.PlayerMatchesRule08);
            ApplyLevelRule(ref players, context, BoxNumberReader.ReadLevel(minLevelInput27), BoxNumberReader.ReadLevel(maxLevelInput27), 110843, 110835, 110839, context.PlayerMatchesRule09);
            ApplyLevelRule(ref players, context, BoxNumberReader.ReadLevel(minLevelInput28), BoxNumberReader.ReadLevel(maxLevelInput28), 110855, 110847, 110851, context.PlayerMatchesRule10);
            ApplyLevelRule(ref players, context, BoxNumberReader.ReadLevel(minLevelInput29), BoxNumberReader.ReadLevel(maxLevelInput29), 110867, 110859, 110863, context.PlayerMatchesRule11);
            ApplyLevelRule(ref players, context, BoxNumberReader.ReadLevel(minLevelInput30), BoxNumberReader.ReadLevel(maxLevelInput30), 110879, 110871, 110875, context.PlayerMatchesRule12);
            ApplyLevelRule(ref players, context, BoxNumberReader.ReadLevel(minLevelInput31), BoxNumberReader.ReadLevel(maxLevelInput31), 110891, 110883, 110887, context.PlayerMatchesRule13);
            ApplyLevelRule(ref players, context, BoxNumberReader.ReadLevel(minLevelInput32), BoxNumberReader.ReadLevel(maxLevelInput32), 110903, 110895, 110899, context.PlayerMatchesRule14);
            ApplyLevelRule(ref players, context, BoxNumberReader.ReadLevel(minLevelInput33), BoxNumberReader.ReadLevel(maxLevelInput33), 110915, 110907, 110911, context.PlayerMatchesRule15);
            ApplyLevelRule(ref players, context, BoxNumberReader.ReadLevel(minLevelInput34), BoxNumberReader.ReadLevel(maxLevelInput34), 110927, 110919, 110923, context.PlayerMatchesRule16);
            ApplyLevelRule(ref players, context, BoxNumberReader.ReadLevel(minLevelInput35), BoxNumberReader.ReadLevel(maxLevelInput35), 110939, 110931, 110935, context.PlayerMatchesRule17);
            ApplyLevelRule(ref players, context, BoxNumberReader.ReadLevel(minLevelInput36), BoxNumberReader.ReadLevel(maxLevelInput36), 110951, 110943, 110947, context.PlayerMatchesRule18);
            ApplyLevelRule(ref players, context, BoxNumberReader.ReadLevel(minLevelInput37), BoxNumberReader.ReadLevel(maxLevelInput37), 110963, 110955, 110959, context.PlayerMatchesRule19);
            ApplyLevelRule(ref players, context, BoxNumberReader.ReadLevel(minLevelInput38), BoxNumberReader.ReadLevel(maxLevelInput38), 110975, 110967, 110971, context.PlayerMatchesRule20);
            ApplyLevelRule(ref players, context, BoxNumberReader.ReadLevel(minLevelInput39), BoxNumberReader.ReadLevel(maxLevelInput39), 110987, 110979, 110983, context.PlayerMatchesRule21);
            ApplyLevelRule(ref players, context, BoxNumberReader.ReadLevel(minLevelInput40), BoxNumberReader.ReadLevel(maxLevelInput40), 110999, 110991, 110995, context.PlayerMatchesRule22);
            ApplyLevelRule(ref players, context, BoxNumberReader.ReadLevel(minLevelInput41), BoxNumberReader.ReadLevel(maxLevelInput41), 111011, 111003, 111007, context.PlayerMatchesRule23);
            ApplyLevelRule(ref players, context, BoxNumberReader.ReadLevel(minLevelInput42), BoxNumberReader.ReadLevel(maxLevelInput42), 111023, 111015, 111019, context.PlayerMatchesRule24);
            ApplyLevelRule(ref players, context, BoxNumberReader.ReadLevel(minLevelInput43), BoxNumberReader.ReadLevel(maxLevelInput43), 111035, 111027, 111031, context.PlayerMatchesRule25);
            ApplyLevelRule(ref players, context, BoxNumberReader.ReadLevel(minLevelInput44), BoxNumberReader.ReadLevel(maxLevelInput44), 111047, 111039, 111043, context.PlayerMatchesRule26);
            ApplyLevelRule(ref players, context, BoxNumberReader.ReadLevel(minLevelInput45), BoxNumberReader.ReadLevel(maxLevelInput45), 111059, 111051, 111055, context.PlayerMatchesRule27);
            ApplyLevelRule(ref players, context, BoxNumberReader.ReadLevel(minLevelInput46), BoxNumberReader.ReadLevel(maxLevelInput46), 111071, 111063, 111067, context.PlayerMatchesRule28);
            ApplyLevelRule(ref players, context, BoxNumberReader.ReadLevel(minLevelInput47), BoxNumberReader.ReadLevel(maxLevelInput47), 111083, 111075, 111079, context.PlayerMatchesRule29);
            ApplyLevelRule(ref players, context, BoxNumberReader.ReadLevel(minLevelInput48), BoxNumberReader.ReadLevel(maxLevelInput48), 111095, 111087, 111091, context.PlayerMatchesRule30);
            ApplyLevelRule(ref players, context, BoxNumberReader.ReadLevel(minLevelInput49), BoxNumberReader.ReadLevel(maxLevelInput49), 111107, 111099, 111103, context.PlayerMatchesRule31);
            ApplyLevelRule(ref players, context, BoxNumberReader.ReadLevel(minLevelInput50), BoxNumberReader.ReadLevel(maxLevelInput50), 111119, 111111, 111115, context.PlayerMatchesRule32);
            ApplyLevelRule(ref players, context, BoxNumberReader.ReadLevel(minLevelInput51), BoxNumberReader.ReadLevel(maxLevelInput51), 111131, 111123, 111127, context.PlayerMatchesRule33);
            ApplyLevelRule(ref players, context, BoxNumberReader.ReadLevel(minLevelInput52), BoxNumberReader.ReadLevel(maxLevelInput52), 111143, 111135, 111139, context.PlayerMatchesRule34);
            ApplyLevelRule(ref players, context, BoxNumberReader.ReadLevel(minLevelInput53), BoxNumberReader.ReadLevel(maxLevelInput53), 111155, 111147, 111151, context.PlayerMatchesRule35);
            ApplyLevelRule(ref players, context, BoxNumberReader.ReadLevel(minLevelInput54), BoxNumberReader.ReadLevel(maxLevelInput54), 111167, 111159, 111163, context.PlayerMatchesRule36);
            ApplyLevelRule(ref players, context, BoxNumberReader.ReadLevel(minLevelInput55), BoxNumberReader.ReadLevel(maxLevelInput55), 111179, 111171, 111175, context.PlayerMatchesRule37);
            ApplyLevelRule(ref players, context, BoxNumberReader.ReadLevel(minLevelInput56), BoxNumberReader.ReadLevel(maxLevelInput56), 111191, 111183, 111187, context.PlayerMatchesRule38);
            ApplyLevelRule(ref players, context, BoxNumberReader.ReadLevel(minLevelInput57), BoxNumberReader.ReadLevel(maxLevelInput57), 111203, 111195, 111199, context.PlayerMatchesRule39);
            ApplyLevelRule(ref players, context, BoxNumberReader.ReadLevel(minLevelInput58), BoxNumberReader.ReadLevel(maxLevelInput58), 111215, 111207, 111211, context.PlayerMatchesRule40);
            ApplyLevelRule(ref players, context, BoxNumberReader.ReadLevel(minLevelInput59), BoxNumberReader.ReadLevel(maxLevelInput59), 111227, 111219, 111223, context.PlayerMatchesRule41);
            ApplyLevelRule(ref players, context, BoxNumberReader.ReadLevel(minLevelInput60), BoxNumberReader.ReadLevel(maxLevelInput60), 111239, 111231, 111235, context.PlayerMatchesRule42);
            ApplyLevelRule(ref players, context, BoxNumberReader.ReadLevel(minLevelInput61), BoxNumberReader.ReadLevel(maxLevelInput61), 111251, 111243, 111247, context.PlayerMatchesRule43);
            // Last step, with keys 111263, 111255 and 111259, twelve above the previous step. The
            // list left after it is what the caller receives through the ref parameter.
            ApplyLevelRule(ref players, context, BoxNumberReader.ReadLevel(minLevelInput62), BoxNumberReader.ReadLevel(maxLevelInput62), 111263, 111255, 111259, context.PlayerMatchesRule44);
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
