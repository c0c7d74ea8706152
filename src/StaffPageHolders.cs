/*
 * Small members that the staff page (ConnectedPage) calls by name: the readers and writers of a
 * staff member's names, sex, qualifications, birth date and nation, the gamer's rating group its
 * alternate boxes bind to, the favourites steps under the staff kind, the freezer that marks
 * staff whose values are held, the command its two buttons run, and the step that shows or hides
 * a group of boxes, the casters its Connect hands its elements through; for the main window's staff views, the page
 * each section shows and the tests that decide which sections show. Each passes straight through to the member its name implies.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using FMRTE_Core.Managers;
using FMRTE_Framework.GameObjects;

namespace App2
{
    internal sealed partial class PersonFirstNameReader
    {
        internal static string GetValue(Person person) => person.FirstName;
    }
    internal sealed partial class PersonSecondNameReader
    {
        internal static string GetValue(Person person) => person.SecondName;
    }
    internal sealed partial class PersonCommonNameReader
    {
        internal static string GetValue(Person person) => person.CommonName;
    }
    internal sealed class StaffSexReader
    {
        internal static PersonSex GetValue(Staff staff) => staff.Sex;
    }
    internal sealed class StaffSexSetter
    {
        internal static void Invoke(Staff staff, PersonSex sex) => staff.Sex = sex;
    }
    internal sealed class StaffCoachingQualificationsReader
    {
        internal static CoachingQualificationsEnum GetValue(Staff staff) => staff.CoachingQualifications;
    }
    internal sealed class CoachingQualificationsSetter
    {
        internal static void Invoke(Staff staff, CoachingQualificationsEnum value) => staff.CoachingQualifications = value;
    }
    internal sealed partial class PersonNationReader
    {
        internal static Nation GetValue(Person person) => person.Nation;
    }
    internal sealed partial class PersonBirthDateReader
    {
        internal static DateTime GetValue(Person person) => person.DateOfBirth;
    }
    internal sealed partial class RecordIdAndUriEscaper
    {
        internal static int GetValue(BaseObject record) => record.ID;
        internal static int ToFavoriteItem(BaseObject record) => record.ID;
    }
    internal sealed class MentalGroupOfGamer
    {
        // The human manager's own ratings, which the page's alternate boxes show.
        internal static StaffMentalAttributes GetValue(Gamer gamer) => gamer.MentalAttributes;
    }
    internal sealed partial class FullNameReader
    {
        // The name a staff member's favourite is listed under.
        internal static string GetCategory(Staff staff) => staff.Fullname;
    }
    internal sealed partial class NationAndClubNameReader
    {
        internal static string GetNationName(Nation nation) => nation.Name;
    }
    /// <summary>
    /// The kinds the staff page files its favourites under. The titles table that holds them is
    /// not in the project, so, as with the stand-in tables, an entry gives its key as text.
    /// </summary>
    internal static class mgrTitles
    {
        internal static readonly string favBookmarksTeam = nameof(favBookmarksTeam);
    }
    /// <summary>
    /// The staff whose values the user has frozen, by record.
    /// </summary>
    internal sealed class Freezer
    {
        private readonly HashSet<uint> frozen = new HashSet<uint>();

        internal bool IsFrozen(BaseObject record) => frozen.Contains(record.Address);
        internal void Freeze(BaseObject record) => frozen.Add(record.Address);
        internal void Unfreeze(BaseObject record) => frozen.Remove(record.Address);
        internal IEnumerable<uint> Frozen => frozen;
    }
    internal sealed class NoFreezer
    {
        // "No freezer"; never set.
        internal static Freezer Value;
    }
    internal sealed partial class MainWindow4
    {
        internal static Freezer freezer = new Freezer();
    }
    internal sealed partial class ListViewHelpers
    {
        // A group of boxes shows or hides as the number (a Visibility value) says.
        internal static void ConfigureGroup(int visibility, UIElement group) => group.Visibility = (System.Windows.Visibility)visibility;
    }
    internal sealed class ReferencedValueCast
    {
        internal static ConnectedPage ToReferencedValue(object value) => (ConnectedPage)value;
    }
    internal sealed class DockPanelCaster
    {
        internal static System.Windows.Controls.DockPanel Cast(object value) => (System.Windows.Controls.DockPanel)value;
    }
    internal sealed class ToggleButtonCast
    {
        internal static System.Windows.Controls.Primitives.ToggleButton Cast(object value) => (System.Windows.Controls.Primitives.ToggleButton)value;
    }
    // The player-staff view's own section: the editor of the player-staff record.
    internal sealed class CommandHandles
    {
        internal static System.RuntimeTypeHandle GetCommandHandle() => typeof(StaffEditorPage).TypeHandle;
    }
    internal sealed class CedTypeAccess
    {
        internal static System.RuntimeTypeHandle GetTypeHandle() => typeof(ConnectedPage).TypeHandle;
    }
    internal sealed class ViewModelHandles
    {
        internal static System.RuntimeTypeHandle GetViewModelHandle() => typeof(StaffDetailsPage).TypeHandle;
    }
    internal sealed class FormationTypeAccess
    {
        internal static System.RuntimeTypeHandle GetTypeHandle() => typeof(StaffTendencyEditor).TypeHandle;
    }
    // The staff view's bio: the person's details page, which loads any person by the Id (the
    // player page finds only players).
    internal sealed class CfD2TypeHandleProvider
    {
        internal static System.RuntimeTypeHandle GetTypeHandle() => typeof(PersonDetailsPage).TypeHandle;
    }
    internal sealed class SourceProfileTypeProvider
    {
        internal static System.RuntimeTypeHandle GetHandle() => typeof(StaffDetailsView).TypeHandle;
    }
    // The compact view's first section, another type than the full view's: the staff record's
    // details page.
    internal sealed class TypeHandleProviderSix
    {
        internal static System.RuntimeTypeHandle GetTypeHandle() => typeof(PersonDetailsPage).TypeHandle;
    }
    internal sealed class ExperienceReader
    {
        internal static int Invoke(Staff staff) => staff.Tenure;
    }
    internal sealed partial class PersonRetirementFinder
    {
        internal static Retire Invoke(Person person) => GetRetire(person);
    }
}
