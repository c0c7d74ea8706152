/*
 * Small members that the contract, clause, transfer-proposal, objective, retirement,
 * training-position, staff-editor, scout-report and club-player-list pages call by name: the
 * height text of a player, the getters, setters and slots those pages read a
 * record through, and ListViewHelpers' parts they use (the save log, value colouring, the presets,
 * the rating boxes' export and import, the name boxes' edit, the groups'
 * kept visibility, shortlist and command actions on a list's selection). Each passes straight
 * through to the member its name implies, does the work its callers imply, or is a slot.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using FMRTE_Framework.GameObjects;
using FMRTE_Framework.Helpers;

namespace App2
{
    internal static class InternationalisationHelper
    {
        /// <summary>
        /// The player's height with the unit the height boxes add (the staff editor's).
        /// </summary>
        internal static string CreateHeightText(Player player) => player.Height + StringTable.Get(112139);
    }

    /// <summary>
    /// The page-building calls of the training-position view's and the retirement page's
    /// constructors: each builds the page from its markup.
    /// </summary>
    internal sealed class TrainingPositionViewInitializer
    {
        internal static void Invoke(TrainingPositionView view) => view.InitializeComponent();
    }

    internal sealed class RetireDatePageInitializer
    {
        internal static void Initialize(RetireDatePage page) => page.InitializeComponent();
    }

    internal sealed class TrainingPositionHolder
    {
        // The position a new view starts with; never set, so it stays empty.
        internal static TrainingNewPosition Value;
    }

    internal sealed class TrainingPositionReader
    {
        internal static EnumPlayerPositions Call(TrainingNewPosition position) => position.Position;
    }

    internal sealed class PersonAtAddress
    {
        internal static Person FromPointer(uint ptr) => new Person(ptr);
    }

    internal sealed partial class PersonRetirementFinder
    {
        /// <summary>
        /// The person's retirement among the loaded ones, or null when there is none.
        /// </summary>
        internal static Retire GetRetire(Person person) => GameDatabase.Retirements.Find(r => r.Person.Address == person.Address);
    }

    internal sealed class SingletonSixtyThree
    {
        internal static DateTime GetRetireDate(Retire retire) => retire.Date;
    }

    internal sealed class SingletonThree
    {
        internal static void SetRetireDate(Retire retire, DateTime date) => retire.Date = date;
    }

    internal sealed class RetiredDateSetter
    {
        internal static void SetRetiredDate(Retire retire, DateTime date) => retire.RetiredDate = date;
    }

    internal sealed class RetireJoinSetter
    {
        internal static void SetJoin(Retire retire, int id) => retire.Join = id;
    }

    internal static partial class PersonIdReader
    {
        internal static int GetJoin(Person person) => person.ID;
    }

    internal sealed partial class FullNameReader
    {
        internal static string GetName(Person person) => person.Fullname;
    }

    internal sealed class SingletonSeventy
    {
        internal static void SetIsRetired(Person person, bool retired) => person.IsRetired = retired;
    }

    internal sealed partial class ListViewHelpers
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(ListViewHelpers));

        /// <summary>
        /// Notes in the log that a page saves, with the page's tracking number.
        /// </summary>
        internal static void Log(int id, object page) => log.Info(page.GetType().Name + " " + id);

        /// <summary>
        /// Adds the list's selected players to the shortlist file the clicked menu item names.
        /// </summary>
        internal static void AddToShortList(ListView list, System.Windows.RoutedEventArgs e) => MenuPlayerAddToShortList(list, e);

        /// <summary>
        /// Runs the clicked command's player actions on the list's selected players: each action
        /// sets the member it names to its value.
        /// </summary>
        internal static void ApplyCommand(ListView list, System.Windows.RoutedEventArgs e) => ApplyCommand(list, e, FMRTE_Framework.ActionsCenter.DestinationType.Player);

        private static List<Player> SelectedPlayers(ListView list)
        {
            List<Player> players = new List<Player>();
            foreach (object item in list.SelectedItems)
                players.Add((Player)item);
            return players;
        }

        /// <summary>
        /// The shown or hidden state of the pages' groups, kept under each group's key (as a
        /// number, so that the class's other members load without the WPF assemblies).
        /// </summary>
        private static readonly Dictionary<int, int> groupStates = new Dictionary<int, int>();

        /// <summary>
        /// Keeps the group's state under its key.
        /// </summary>
        internal static void SerializeVisibilityState(int key, GroupBox group) => groupStates[key] = (int)group.Visibility;

        /// <summary>
        /// Gives the group back the state kept under its key; with none kept it stays as it is.
        /// </summary>
        internal static void DeserializeVisibilityState(int key, GroupBox group)
        {
            if (groupStates.TryGetValue(key, out int state))
                group.Visibility = (System.Windows.Visibility)state;
        }

        /// <summary>
        /// Colours the box's text by the value it shows now and after each change.
        /// </summary>
        internal static void Register(TextBox box)
        {
            box.TextChanged += (sender, e) => RatingColours.Colour(box);
            RatingColours.Colour(box);
        }

        /// <summary>
        /// Gives every box the preset's value: the staff editor's groups and the player and staff
        /// pages' rating boxes.
        /// </summary>
        internal static void ApplyPreset(IEnumerable<TextBox> boxes, sbyte value)
        {
            foreach (TextBox box in boxes)
                box.Text = value.ToString();
        }

        /// <summary>
        /// Steps each box's value by step, as far as the limit (upwards for a positive step,
        /// downwards for a negative one); a value already past it stays.
        /// </summary>
        internal static void StepValues(IEnumerable<TextBox> boxes, sbyte step, byte limit)
        {
            foreach (TextBox box in boxes)
            {
                if (sbyte.TryParse(box.Text, out sbyte value) && (step > 0 ? value + step <= limit : value + step >= limit))
                    box.Text = (value + step).ToString();
            }
        }

        // The staff editor's preset buttons (CreatePC_Popup.Controls.cs), very poor to legend: the
        // key whose value, matched by the configuration, picks the level the next key holds, else
        // the one after it.
        private static readonly int[] presetKeys = { 96656, 96608, 96560, 96512, 96464, 96416, 96372 };

        /// <summary>
        /// The level of a preset (0 very poor to 6 legend) as the staff editor's button of that name
        /// reads it for its technical groups.
        /// </summary>
        internal static sbyte PresetLevel(int preset)
        {
            int key = presetKeys[preset];
            return (sbyte)IntConstants.Get(AttributeFactorReader.Invoke(AppPaths.Configuration) == IntConstants.Get(key) ? key + 4 : key + 8);
        }

        /// <summary>
        /// The plus or minus button: every box one step, as the staff editor's buttons step its
        /// technical group.
        /// </summary>
        internal static void MoveValues(IEnumerable<TextBox> boxes, bool up) => StepValues(boxes, (sbyte)IntConstants.Get(up ? 96160 : 96264), (byte)IntConstants.Get(up ? 96164 : 96268));

        /// <summary>
        /// The player and staff pages' export button: the boxes' values, tab-separated, to the
        /// clipboard; the import button puts them back into the boxes in turn.
        /// </summary>
        internal static void CopyValues(IEnumerable<TextBox> boxes) => System.Windows.Clipboard.SetText(string.Join("\t", System.Linq.Enumerable.Select(boxes, b => b.Text)));

        internal static void PasteValues(IEnumerable<TextBox> boxes)
        {
            string[] values = System.Windows.Clipboard.GetText().Split('\t');
            int i = 0;
            foreach (TextBox box in boxes)
            {
                if (i >= values.Length) break;
                box.Text = values[i++].Trim();
            }
        }

        /// <summary>
        /// A name's change button: its box takes the focus with its text selected.
        /// </summary>
        internal static void Edit(TextBox box)
        {
            box.Focus();
            box.SelectAll();
        }
    }

    internal sealed class NoClausule
    {
        // The clause a new clause editor starts with; never set, so it stays empty.
        internal static Clausule Clause;
    }

    internal sealed class NoContract
    {
        // The contract a new contract page starts with; never set, so it stays empty.
        internal static Contract Value;
    }

    internal static class ContractTools
    {
        /// <summary>
        /// As many clauses as the game keeps records ready for.
        /// </summary>
        internal static int getMaxClausulas(Contract contract) => contract.ClauseCapacity;
    }

    /// <summary>
    /// The player records the pages open by their pointers.
    /// </summary>
    internal sealed partial class PlayerManager
    {
        internal static readonly PlayerManager theManager = new PlayerManager();

        internal Player getPlayer(uint ptr) => new Player(ptr);

        internal static Player LoadPlayer(uint ptr) => new Player(ptr);
    }

    internal sealed partial class LanguageSelector
    {
        /// <summary>
        /// The texts of the user's language, looked up by key as the contract page's lists show
        /// them.
        /// </summary>
        internal static readonly LanguageTexts theSelector = new LanguageTexts();
    }

    internal sealed class LanguageTexts
    {
        internal string get(int key) => TextFormatter.Normalize(StringTable.Get(key));
    }

    /// <summary>
    /// The contract's status and unhappiness list that the contract form reads and writes, and
    /// the list's steps: its copy as an array, its walk, the date stamped on an entry.
    /// </summary>
    internal sealed class ContractStatusReader
    {
        internal static byte Invoke(Contract contract) => contract.Status;
    }

    internal sealed class ContractUnhappinessReader
    {
        internal static CappedList<PlayerUnhappiness> Invoke(Contract contract) => contract.Unhappiness;
    }

    /// <summary>
    /// A copy of the list that keeps its cap, the room of the game's array it was read from.
    /// </summary>
    internal sealed class UnhappinessListCopier
    {
        internal static CappedList<PlayerUnhappiness> Invoke(CappedList<PlayerUnhappiness> list)
        {
            CappedList<PlayerUnhappiness> copy = new CappedList<PlayerUnhappiness>(list.Cap);
            copy.AddRange(list);
            return copy;
        }
    }

    internal sealed class ContractUnhappinessSetter
    {
        internal static void Invoke(Contract contract, CappedList<PlayerUnhappiness> list) => contract.Unhappiness = list;
    }

    internal sealed class UnhappinessListEnumerator
    {
        internal static IEnumerator<PlayerUnhappiness> Invoke(CappedList<PlayerUnhappiness> list) => list.GetEnumerator();
    }

    internal sealed class UnhappinessEndDateSetter
    {
        internal static void Invoke(PlayerUnhappiness entry, DateTime date) => entry.EndDate = date;
    }

    internal sealed class ContractClauseCountReader
    {
        internal static int Invoke(Contract contract) => contract.getNumClausulas();
    }

    internal sealed class ClauseLimit
    {
        internal static int Invoke(Contract contract) => ContractTools.getMaxClausulas(contract);
    }

    /// <summary>
    /// The staff editor page's calls: building the page, the record it edits, its names, birth
    /// date and nation read and written, the attribute groups and contract its boxes are bound
    /// to, and the attribute factor of the settings.
    /// </summary>
    internal sealed class StaffEditorPageInitializer
    {
        internal static void Call(StaffEditorPage page) => page.InitializeComponent();
    }

    internal sealed partial class EmptyPlayerStaff
    {
        // The record an unloaded staff editor page points at; never set, so it stays empty.
        internal static PlayerStaff Value;
    }

    internal sealed partial class PlayerStaffAtAddress
    {
        internal static PlayerStaff Call(uint address) => new PlayerStaff(address);
    }

    internal sealed partial class AttributeFactorReader
    {
        internal static int Invoke(FMRTE_Framework.Settings.Config config) => Get(config);
    }

    internal sealed partial class PersonFirstNameReader
    {
        internal static string Invoke(Person person) => person.FirstName;
    }

    internal sealed partial class PersonSecondNameReader
    {
        internal static string Invoke(Person person) => person.SecondName;
    }

    internal sealed partial class PersonCommonNameReader
    {
        internal static string Invoke(Person person) => person.CommonName;
    }

    internal sealed partial class PersonFirstNameSetter
    {
        internal static void Invoke(Person person, string name) => person.FirstName = name;
    }

    internal sealed partial class PersonSecondNameSetter
    {
        internal static void Invoke(Person person, string name) => person.SecondName = name;
    }

    internal sealed partial class SingletonSixtyNine
    {
        internal static void Invoke(Person person, string name) => person.CommonName = name;
    }

    internal sealed partial class PersonBirthDateReader
    {
        internal static DateTime Invoke(Person person) => Get(person);
    }

    internal sealed partial class DateOfBirthSetter
    {
        internal static void Invoke(Person person, DateTime date) => person.DateOfBirth = date;
    }

    internal sealed partial class PersonNationSetter
    {
        internal static void Invoke(Person person, Nation nation) => person.Nation = nation;
    }

    internal sealed class PlayerHiddenAttributesReader
    {
        internal static HiddenAttributes Invoke(Player player) => player.HiddenAttributes;
    }

    internal sealed partial class MentalGroupOfPlayer
    {
        internal static MentalAttributes Invoke(Player player) => player.MentalAttributes;
    }

    internal sealed class GoalkeeperAttributesOfPlayer
    {
        internal static GoalKeeperAttributes Invoke(Player player) => player.GoalKeeperAttributes;
    }

    internal sealed partial class PersonalityGroupOfPerson
    {
        internal static PersonalityAttributes Invoke(Person person) => person.PersonalityAttributes;
    }

    internal sealed class PlayerContractReader
    {
        internal static Contract Invoke(Player player) => player.Contract;
    }

    internal sealed class PlayerTechnicalAttributesReader
    {
        internal static TechnicalAttributes Invoke(Player player) => player.TechnicalAttributes;
    }

    internal sealed class PlayerPhysicalAttributesReader
    {
        internal static PhysicalAttributes Invoke(Player player) => player.PhysicalAttributes;
    }

    /// <summary>
    /// The player list view's calls: a notification's players and text, and the settings'
    /// player columns and search shortlists.
    /// </summary>
    internal sealed class ClubRecordPlayerIds
    {
        internal static List<int> Invoke(ClubRecord record) => record.PlayerIds;
    }

    /// <summary>
    /// The club list view's call: the loaded clubs a notification tells of, in the loaded order.
    /// </summary>
    internal sealed class ClubRecordLoadedClubs
    {
        internal static List<FMRTE_Framework.GameObjects.Club> GetData(ClubRecord record) => GameDatabase.Clubs.FindAll(c => record.ClubIds.Contains(c.ID));
    }

    internal sealed partial class ClubRecordMessageReader
    {
        internal static string Invoke(ClubRecord record) => record.Message;
        internal static string GetClubChoiceMessage(ClubRecord record) => record.Message;
    }

    internal sealed class PlayerListColumnsReader
    {
        internal static List<string> Invoke(FMRTE_Framework.Settings.Config config) => config.PlayerListColumns;
    }

    internal sealed partial class PlayerListColumnsSetter
    {
        internal static void Invoke(FMRTE_Framework.Settings.Config config, List<string> columns) => config.PlayerListColumns = columns;
    }

    internal sealed partial class ShortlistsAndParsedPagesReader
    {
        internal static List<string> Invoke(FMRTE_Framework.Settings.Config config) => config.LastParsedPages;
    }

    internal sealed partial class NationLoader
    {
        /// <summary>
        /// The stance record at the address a stance's ID gives.
        /// </summary>
        internal static ClubStance Load(uint ptr) => new ClubStance(ptr);
    }

    internal sealed class NumericToIntCaster
    {
        internal static int ToInt(PackedCode value) => PackedCode.ToInt32(value);
    }
}

// The objective item and the clause editor name these namespaces in using lines and nothing from
// them; they hold no type.
namespace FMRTE_Framework.Interfaces
{
}

namespace FMRTE_Framework.ViewModels
{
}
