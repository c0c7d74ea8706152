/*
 * Small members that the staff and player filter pop-up calls by name: the casters its Connect
 * hands its elements through, the reader of a min/max input's number, the step that gives the
 * pop-up its owner's look and the one that puts it away, the name its text filters match, the
 * getters of the numbers its staff bands test (one per band, the gap band taking two of them),
 * the player getters its eligibility test reads, a stadium's capacity, and the kinds of team and
 * club status its lists offer; for the portrait panel, the names of the portrait's layer images
 * (the same numbers for a staff member) and their folder. Each passes straight through to the member its name implies.
 */
using System.Windows;
using System.Windows.Controls;
using FMRTE_Framework.GameObjects;

namespace App2
{
    internal sealed class ThirdDataCaster
    {
        internal static TextBox Cast(object value) => (TextBox)value;
    }
    internal sealed class CastHelperG
    {
        internal static FormationPanel Cast(object value) => (FormationPanel)value;
    }
    internal sealed class GroupBoxCast
    {
        internal static GroupBox CastTo(object value) => (GroupBox)value;
    }
    internal sealed class ListBoxCaster
    {
        internal static ListBox CastToListBox(object value) => (ListBox)value;
    }
    internal sealed class ReferencedGroupCast
    {
        internal static TabItem ToReferencedGroup(object value) => (TabItem)value;
    }
    internal sealed class TabItemCaster
    {
        internal static TabItem Cast(object value) => (TabItem)value;
    }
    internal sealed partial class BoxNumberReader
    {
        // The whole number typed in a min/max input; an empty or unreadable box counts as 0.
        internal static int Get(TextBox box) => int.TryParse(box.Text, out int value) ? value : 0;
        internal static int GetIntValue(TextBox box) => Get(box);
        internal static int ReadLevel(TextBox box) => Get(box);
    }
    internal sealed class ThemeHelper
    {
        // A pop-up takes its owner's look: background, text colour and font.
        internal static void Apply(Window window)
        {
            if (window.Owner == null) return;
            window.Background = window.Owner.Background;
            window.Foreground = window.Owner.Foreground;
            window.FontFamily = window.Owner.FontFamily;
            window.FontSize = window.Owner.FontSize;
        }
    }
    internal sealed class WindowHider
    {
        // The main window keeps the pop-up and shows it again, so it is hidden rather than closed.
        internal static void CloseThisWindow(Window window) => window.Hide();
    }
    internal sealed class PersonFullNameReader
    {
        internal static string Get(Person person) => person.Fullname;
    }
    internal sealed partial class AgeAndCurrentAbilityReader
    {
        internal static int Get(Staff staff) => staff.Age;
    }
    internal sealed partial class SalaryRatAndStaffByteReader
    {
        internal static int Get(Staff staff) => staff.Salary;
    }
    internal sealed partial class RatingFormAndStaffByteAltReader
    {
        internal static int Get(Staff staff) => staff.Rating;
    }
    internal sealed partial class StaffTenureAndStaffShortReader
    {
        internal static int Get(Staff staff) => staff.Tenure;
    }
    internal sealed partial class StaffLevelAndStaffShortAltReader
    {
        internal static int Get(Staff staff) => staff.Level;
    }
    internal sealed partial class ProgressHolder66
    {
        internal static int Get(Staff staff) => staff.Shift;
    }
    // The year the staff member was born, and the game's current year: the staff page shows his
    // age as the one less the other, and the filter's gap band holds the same difference.
    internal sealed partial class BirthYearAndThirdByteReader
    {
        internal static int Get(Staff staff) => staff.DateOfBirth.Year;
        internal static int GetValue(Staff staff) => staff.DateOfBirth.Year;
    }
    internal sealed partial class SharedHolder81
    {
        internal static int Get(Staff staff) => GameEnvironment.BuildDate.Year;
        internal static int GetValue(Staff staff) => GameEnvironment.BuildDate.Year;
    }
    internal sealed partial class StaffWageAndByteFourthReader
    {
        internal static int Get(Staff staff) => staff.Wage;
        internal static string GetImageName(Staff staff) => staff.Wage.ToString();
    }
    internal sealed class StaffPerformanceReader
    {
        internal static int Get(Staff staff) => staff.Performance;
    }
    internal sealed partial class StaffHoursAndByteSixthReader
    {
        internal static int Get(Staff staff) => staff.Hours;
        internal static string GetImageName(Staff staff) => staff.Hours.ToString();
    }
    internal sealed partial class StaffRiskAndByteSeventhReader
    {
        internal static int Get(Staff staff) => staff.Risk;
        internal static string GetImageName(Staff staff) => staff.Risk.ToString();
    }
    internal sealed partial class ScoreAndStaffByteEighthReader
    {
        internal static int Get(Staff staff) => staff.Score;
        internal static string GetImageName(Staff staff) => staff.Score.ToString();
    }
    internal sealed class StaffWeightReader
    {
        internal static int Get(Staff staff) => staff.Weight;
        internal static string GetImageName(Staff staff) => staff.Weight.ToString();
    }
    internal sealed class StaffDepthReader
    {
        internal static int Get(Staff staff) => staff.Depth;
        internal static string GetImageName(Staff staff) => staff.Depth.ToString();
    }
    internal sealed class DistanceReader
    {
        internal static int Get(Staff staff) => staff.Distance;
    }
    internal sealed class StaffCostReader
    {
        internal static int Get(Staff staff) => staff.Cost;
        internal static string GetImageName(Staff staff) => staff.Cost.ToString();
    }
    internal sealed partial class PlayerForTypeReader
    {
        internal static short Invoke(Player player) => player.forType;
    }
    internal sealed partial class PlayerActiveLengthReader
    {
        internal static short Invoke(Player player) => player.ActiveLength;
    }
    internal sealed partial class PlayerRecLevelReader
    {
        internal static short Invoke(Player player) => player.RecLevel;
    }
    internal sealed class StadiumCapacityReader
    {
        internal static int Invoke(Stadium stadium) => stadium.Capacity;
    }
    internal sealed class NoValueControl
    {
        // The value box a filter editor starts from until a kind of value is chosen; never set.
        internal static Control Host;
    }
    internal sealed partial class ContinentNameReader
    {
        internal static string Resolve(Continent continent) => continent.Name;
    }
    internal sealed partial class NationAndClubNameReader
    {
        internal static string Resolve(Club club) => club.Name;
    }
    internal static partial class StaffByAddress
    {
        // The staff member whose recordId (address) is given, from the main staff list.
        internal static Staff Execute(uint id) => GameDatabase.Staff.Find(s => s.recordId == id);
    }
    internal sealed partial class ListViewHelpers
    {
        /// <summary>
        /// Before a page writes its record: every text box under the element hands its typed text
        /// to the record it is bound to. The key is the caller's name for the group.
        /// </summary>
        internal static void Apply(int key, DependencyObject element) => SaveGroup(key, element);

        internal static void SaveGroup(int key, DependencyObject element)
        {
            if (element is TextBox box)
                box.GetBindingExpression(TextBox.TextProperty)?.UpdateSource();
            foreach (object child in LogicalTreeHelper.GetChildren(element))
                if (child is DependencyObject inner) SaveGroup(key, inner);
        }
    }
    // The portrait's layers: each image is named by the number the record holds for it.
    internal sealed class StaffImageHolder
    {
        internal static string GetImageName(Staff staff) => staff.ImageNumber.ToString();
    }
    internal sealed class PlayerStaffPortraitImageName
    {
        internal static string GetImageName(PlayerStaff link) => link.Portrait1.ToString();
    }
    internal sealed class PlayerStaffPortraitThreeName
    {
        internal static string GetImageName(PlayerStaff link) => link.Portrait3.ToString();
    }
    internal sealed partial class Portrait4Name
    {
        internal static string GetImageName(PlayerStaff link) => link.Portrait4.ToString();
    }
    internal sealed class PlayerStaffFifthPortraitName
    {
        internal static string GetImageName(PlayerStaff link) => link.Portrait5.ToString();
    }
    internal sealed partial class Portrait6Name
    {
        internal static string GetImageName(PlayerStaff link) => link.Portrait6.ToString();
    }
    internal sealed class Portrait7Name
    {
        internal static string GetImageName(PlayerStaff link) => link.Portrait7.ToString();
    }
    internal sealed class PlayerStaffEighthPortraitName
    {
        internal static string GetImageName(PlayerStaff link) => link.Portrait8.ToString();
    }
    internal sealed class Portrait9Name
    {
        internal static string GetImageName(PlayerStaff link) => link.Portrait9.ToString();
    }
    internal sealed class PortraitFolder
    {
        // The portraits lie under the program's folder.
        internal static string GetFolder() => AppPaths.AppBaseDirectory;
    }
    internal static partial class StaffByAddress
    {
        // A player who is also staff lies at his player record's address: his staff record is
        // the one that record links.
        internal static Staff GetStaffByMemoryLocation(uint address) => new Staff(GameDatabase.PlayerStaffLinks.Find(link => link.Id == address)?.StaffID ?? address);
    }
    internal sealed partial class ListViewHelpers
    {
        internal static void EnableDisableColoursBasedOnPreferences(int enabled, DependencyObject group) => RatingColours.ApplyPreference(enabled, group);
    }
    internal sealed partial class PositionsAndPlayerStaticCopy
    {
        // A copy of the player's ratings, as the bio page's view shows them.
        internal static PlayerStatic Wrap(Player player) => new PlayerStatic(player);
    }
}
