/*
 * Small members that the tactics code calls by name: PositionAssigner sets the role of a position
 * being built (under both names its builders use), and DutyLookup gives the position's own map
 * from duty to attribute tags, which the builders then fill in place. For the tactical
 * preferences page: the tactics record of a club or a nation and its four settings.
 * For the general position page: a general position's kind and its attribute groups, the
 * scouting list loaded on demand, the slot the page compares that list with, and the save that
 * writes the edited list to its file (GeneralPositionsFileSaver). The others pass straight through to the
 * member their name implies and keep no state.
 */
using System.Collections.Generic;
using System.IO;
using FMRTE_Framework.GameObjects;
using FMRTE_Framework.Scouting;
using Newtonsoft.Json;

namespace App2
{
    internal static class PositionAssigner
    {
        internal static void Assign(PositionDuties position, PositionRole role)
        {
            position.Role = role;
        }

        internal static void SetRole(PositionDuties position, PositionRole role)
        {
            position.Role = role;
        }
    }

    internal static class DutyLookup
    {
        internal static Dictionary<RoleDuty, List<DutyTag>> GetDuties(PositionDuties position)
        {
            return position.DutiesAttributes;
        }
    }

    internal static class ClubOrNationTacticsReader
    {
        internal static TacticalAttributes Get(Club club) => club.Tactics;

        internal static TacticalAttributes Get(Nation nation) => nation.Tactics;
    }

    internal static class TacticsAttackReader
    {
        internal static byte Get(TacticalAttributes tactics) => tactics.Attack;
    }

    internal static class TacticsDefenceReader
    {
        internal static byte Get(TacticalAttributes tactics) => tactics.Defence;
    }

    internal static class TacticsPressingReader
    {
        internal static byte Get(TacticalAttributes tactics) => tactics.Pressing;
    }

    internal static class TacticsTempoReader
    {
        internal static byte Get(TacticalAttributes tactics) => tactics.Tempo;
    }

    internal static class TacticsEditorInitializer
    {
        internal static void Invoke(System.Windows.Markup.IComponentConnector page) => page.InitializeComponent();
    }

    internal sealed partial class GeneralPositionTypeReader
    {
        internal static EnumPlayerGeneralPositions Get(GeneralPosition position) => position.PositionType;
    }

    /// <summary>
    /// The list the page compares Scout's list with: while Scout's list is still this one (none
    /// yet), the page has Scout build its list first.
    /// </summary>
    internal static class NoGeneralPositionList
    {
        internal static List<GeneralPosition> Positions;
    }

    internal static class ScoutPositionsLoader
    {
        internal static void Invoke() => Scout.initRandAttrIfNot();
    }

    /// <summary>
    /// After an edit is put back in Scout's list: the list is written to the positions file,
    /// which Scout reads back at the next start; false when it could not be written.
    /// </summary>
    internal static class GeneralPositionsFileSaver
    {
        internal static bool Invoke()
        {
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(Scout.PositionsFilePath)));
                File.WriteAllText(Scout.PositionsFilePath, JsonConvert.SerializeObject(Scout.GeneralPositions, Formatting.Indented));
                return true;
            }
            catch (IOException)
            {
                return false;
            }
        }
    }

    internal static class TechnicalGroupOfPosition
    {
        internal static TechnicalRatings Get(GeneralPosition position) => position.TechnicalAttributes;
    }

    internal static class GeneralPositionPhysicalReader
    {
        internal static PhysicalAttributes2 Get(GeneralPosition position) => position.PhysicalAttributes;
    }

    internal static class MentalGroupOfPosition
    {
        internal static MentalAttributes2 Get(GeneralPosition position) => position.MentalAttributes;
    }

    internal static class GeneralPositionPersonalityReader
    {
        internal static PersonalityAttributes2 Get(GeneralPosition position) => position.PersonalityAttributes;
    }

    internal static class PositionGroup5Holder
    {
        internal static HiddenAttributes2 Get(GeneralPosition position) => position.HiddenAttributes;
    }

    internal static class GeneralPositionGoalkeeperReader
    {
        internal static GoalkeeperAttributes Get(GeneralPosition position) => position.GoalKeeperAttributes;
    }
}

namespace FMRTE_Framework.Scouting
{
    /// <summary>
    /// A general position's attribute groups, the ones a player copy has (PlayerStatic), which the
    /// general position page edits field by field.
    /// </summary>
    internal sealed partial class GeneralPosition
    {
        public App2.TechnicalRatings TechnicalAttributes { get; set; } = new App2.TechnicalRatings();

        public App2.MentalAttributes2 MentalAttributes { get; set; } = new App2.MentalAttributes2();

        public App2.PhysicalAttributes2 PhysicalAttributes { get; set; } = new App2.PhysicalAttributes2();

        public App2.PersonalityAttributes2 PersonalityAttributes { get; set; } = new App2.PersonalityAttributes2();

        public App2.HiddenAttributes2 HiddenAttributes { get; set; } = new App2.HiddenAttributes2();

        public App2.GoalkeeperAttributes GoalKeeperAttributes { get; set; } = new App2.GoalkeeperAttributes();
    }
}
