/*
 * Small members that the club, nation, stadium and competition pages call by name: the colours
 * the kit preview paints its marker shades with, the sides a wage contribution is edited as,
 * the stand editor's starting stand and element casters, and the upgrade schedule's start date and
 * reduced seats.
 */
using FMRTE_Framework.GameObjects;

namespace FMRTE_Framework
{
    internal static class UnrealHelpers
    {
        internal static System.Windows.Media.Color GkLineColour(KitAndColours kc) => kc.GkLineColour;

        internal static System.Windows.Media.Color PrimaryColour(KitAndColours kc) => kc.PrimaryColour;

        internal static System.Windows.Media.Color PrimaryColour2(KitAndColours kc) => kc.PrimaryColour2;
    }
}

namespace App2
{
    /// <summary>
    /// The side a wage contribution is edited as: YourClub when the page's club pays, Foe when the
    /// other club does.
    /// </summary>
    internal enum Flag
    {
        Foe,
        YourClub
    }
}

namespace App2
{
    internal sealed class Sentinel042
    {
        internal static Award Create(uint ptr) => new Award(ptr);
    }
    internal sealed partial class DefaultHolder342
    {
        internal static string Get(Award award) => award.Year.ToString();
    }
    internal sealed class SharedInstanceHolder36
    {
        internal static string Get(Award award) => award.Date.ToShortDateString();
    }
    internal sealed class Marker27
    {
        internal static int Get(Award award) => award.Score;
    }
    internal sealed class NationAccessor
    {
        internal static Nation Get(Award award) => award.Nation;
    }
    internal sealed class SingletonSix
    {
        internal static Continent Get(Award award) => award.Continent;
    }
    internal sealed class TimerTag
    {
        internal static League Get(Award award) => award.Competition;
    }
    internal sealed class StateHolderSixtyFive
    {
        internal static void Set(Award award, Nation nation) => award.Nation = nation;
    }
    internal sealed class MarkerCatalog
    {
        internal static void Set(Award award, Continent continent) => award.Continent = continent;
    }
    internal sealed class PointsSetter
    {
        internal static void Set(Award award, League competition) => award.Competition = competition;
    }
    internal sealed class DefaultHolder37
    {
        internal static League Create(uint address) => new League(address);
    }
    internal sealed partial class DefaultSingletonHolder08
    {
        internal static string Get(League league) => league.Name;
        internal static string Invoke(League league) => league.Name;
    }
    internal sealed partial class StaticHolder39
    {
        internal static string Get(Continent continent) => continent.Name;
        internal static string Invoke(Continent continent) => continent.Name;
    }
    internal sealed partial class ConstantHolder029
    {
        /// <summary>
        /// The record's ID, the value the pages' lists select and compare records by.
        /// </summary>
        internal static int Get(BaseObject record) => record.ID;

        internal static int Invoke(BaseObject record) => record.ID;

        internal static int GetId(BaseObject record) => record.ID;
    }
    internal sealed class NationCast
    {
        internal static Nation ToNation(object item) => item as Nation;
    }
    internal sealed class ContinentCaster
    {
        internal static Continent CastToContinent(object item) => item as Continent;
    }
    internal sealed class EnumerableHolder
    {
        // The "no list" a combo's ItemsSource is set to before its items are cleared; never set.
        internal static System.Collections.IEnumerable Items;
    }
    internal sealed class GridTag
    {
        internal static MediaSource Call(uint ptr) => new MediaSource(ptr);
    }
    internal sealed class SyncTag
    {
        internal static int Invoke(MediaSource source) => source.ID;
    }
    internal sealed class Marker55
    {
        internal static string Invoke(MediaSource source) => source.Name;
    }
    internal sealed class SingletonHolder37
    {
        internal static string Invoke(MediaSource source) => source.Path;
    }
    internal sealed class MediaStyleReader
    {
        internal static MediaStyle Invoke(MediaSource source) => source.Style;
    }
    internal sealed class DualHolder09
    {
        internal static MediaPeriod Invoke(MediaSource source) => source.Period;
    }
    internal sealed class MediaScopeReader
    {
        internal static MediaScope Invoke(MediaSource source) => source.Scope;
    }
    internal sealed class ConstantHolder139
    {
        internal static void Invoke(MediaSource source, MediaStyle style) => source.Style = style;
    }
    internal sealed class SingletonHolder130
    {
        internal static void Invoke(MediaSource source, MediaScope scope) => source.Scope = scope;
    }
    internal sealed class StateHolderFortyNine
    {
        internal static void Invoke(MediaSource source, MediaPeriod period) => source.Period = period;
    }
    internal sealed class SharedInstanceHolder042F
    {
        internal static StadiumUpgradeSchedule Create(uint ptr) => new StadiumUpgradeSchedule(ptr);
    }
    internal sealed class RatingHolder
    {
        internal static Stadium Invoke(StadiumUpgradeSchedule schedule) => schedule.Stadium;
    }
    internal sealed class Registry139
    {
        internal static string Invoke(Stadium stadium) => stadium.getName();
    }
    internal sealed class ScheduleObjectHolder
    {
        internal static Club Invoke(StadiumUpgradeSchedule schedule) => schedule.Owner;
    }
    internal sealed class Marker131
    {
        internal static uint Invoke(StadiumUpgradeSchedule schedule) => schedule.Capacity;
    }
    internal sealed class SharedInstanceHolder0027
    {
        internal static System.DateTime Invoke(StadiumUpgradeSchedule schedule) => schedule.EndDate;
    }
    internal sealed class SingletonHolder563
    {
        internal static void Invoke(StadiumUpgradeSchedule schedule, System.DateTime date) => schedule.StartDate = date;
    }
    internal sealed class SharedHolder51
    {
        internal static void Invoke(StadiumUpgradeSchedule schedule, System.DateTime date) => schedule.EndDate = date;
    }
    internal sealed class StadiumUpgradeCache
    {
        // The schedule the upgrade page starts from before its load reads the one in its Tag.
        internal static StadiumUpgradeSchedule Schedule;
    }

    internal sealed class StadiumStandHolder
    {
        // The stand a stand editor shows until its page sets the one to edit.
        internal static StadiumStand Stand;
    }

    internal sealed class CastHelperS
    {
        internal static StadiumStandEditor Cast(object value) => (StadiumStandEditor)value;
    }

    internal sealed class ComboBoxCast
    {
        internal static System.Windows.Controls.ComboBox Cast(object value) => (System.Windows.Controls.ComboBox)value;
    }

    internal sealed partial class ServiceHolder47
    {
        internal static System.DateTime Invoke(StadiumUpgradeSchedule schedule) => schedule.StartDate;
    }

    internal sealed partial class ServiceHolder121
    {
        // The one schedule value the upgrade page shows that no other holder reads.
        internal static uint Invoke(StadiumUpgradeSchedule schedule) => schedule.NumberOfReducedSeats;
    }
}
