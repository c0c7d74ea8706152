/*
 * Small members that the player details page (ComponentConnector) calls by name: the readers its
 * fill pass reads the player through (names, nation, birth date, city of birth, id, ratings, the
 * attribute groups its boxes bind to, the flags and codes its check boxes and colour pickers
 * show), and the casts its Connect hands each element through. Each passes straight through to
 * the member its name and use imply, as the same holder's other members do.
 */
using FMRTE_Framework.GameObjects;
using FMRTE_Framework.Scouting;

namespace App2
{
    internal sealed partial class PersonFirstNameReader
    {
        internal static string Read(Person person) => person.FirstName;
    }
    internal sealed partial class PersonSecondNameReader
    {
        internal static string Read(Person person) => person.SecondName;
    }
    internal sealed partial class PersonCommonNameReader
    {
        internal static string Read(Person person) => person.CommonName;
    }
    internal sealed partial class PersonNationReader
    {
        internal static Nation Read(Person person) => person.Nation;
    }
    internal sealed partial class RecordIdAndUriEscaper
    {
        internal static int Read(BaseObject record) => record.ID;
    }
    internal sealed partial class PersonBirthDateReader
    {
        internal static System.DateTime Read(Person person) => person.DateOfBirth;
    }
    internal static partial class PlayerAgentAndCityReader
    {
        // The player's city of birth, whose name the page shows.
        internal static City Read(Player player) => player.City;
    }
    internal sealed partial class CityNameReader
    {
        internal static string Read(City city) => city.Name;
    }
    internal sealed class BestScoutingRatingReader
    {
        internal static PlayerRating Read(Player player) => BestScoutingRating.Invoke(player);
    }
    internal sealed partial class PotentialRatingReader
    {
        internal static int Read(PlayerRating rating) => rating.PotentialRating;
    }
    internal sealed partial class PlayerRatingValueReader
    {
        internal static int Read(PlayerRating rating) => rating.Rating;
    }
    internal sealed partial class PositionsAndPlayerStaticCopy
    {
        internal static Positions Read(Player player) => player.Positions;
    }
    internal sealed partial class PositionsSwReader
    {
        internal static sbyte Read(Positions group) => group.SW;
    }
    internal sealed partial class PotentialAbilityValueReader
    {
        internal static short Read(Player player) => player.PotentialAbility;
    }
    internal sealed partial class PlayerAgeReader
    {
        internal static short Read(Player player) => Invoke(player);
    }
    internal sealed partial class PersonalityAddressReader
    {
        internal static uint Read(Person person) => Invoke(person);
    }
    internal sealed partial class PersonalityGroupOfPlayer
    {
        internal static PersonalityAttributes Read(Player player) => player.PersonalityAttributes;
    }
    internal sealed partial class PhysicalGroupOfPlayer
    {
        internal static PhysicalAttributes Read(Player player) => player.PhysicalAttributes;
    }
    internal sealed partial class PlayerSkillList
    {
        internal static TechnicalAttributes Read(Player player) => player.TechnicalAttributes;
    }
    internal sealed partial class PlayerMentalAttributesReader
    {
        internal static MentalAttributes Read(Player player) => player.MentalAttributes;
    }
    internal sealed partial class PlayerCityList
    {
        internal static HiddenAttributes Read(Player player) => player.HiddenAttributes;
    }
    internal sealed partial class GoalkeepingGroupOfPlayer
    {
        internal static GoalKeeperAttributes Read(Player player) => player.GoalKeeperAttributes;
    }
    // The flags the page's check boxes show: whether the player has retired, is injured, has a
    // transfer under way and has an agent.
    internal sealed class PlayerRetiredReader
    {
        internal static bool Read(Player player) => player.IsRetired;
    }
    internal sealed class PlayerHasInjuryCheck
    {
        internal static bool Read(Player player) => player.Injury != null;
    }
    internal sealed class PlayerHasTransferCheck
    {
        internal static bool Read(Player player) => player.Transfer.IsValid();
    }
    internal sealed class PlayerHasValidAgentCheck
    {
        internal static bool Read(Player player) => player.PlayerAgent?.IsValid() == true;
    }
    // The number the page's last text box shows: the player's condition.
    internal sealed class PlayerHealthReader
    {
        internal static short Read(Player player) => player.Health;
    }
    // The codes the page's two colour pickers select by.
    internal sealed class PlayerSkinColourReader
    {
        internal static byte Read(Player player) => player.SkinColour;
    }
    internal sealed class HairColourReader
    {
        internal static byte Read(Player player) => player.HairColour;
    }
    internal sealed class RectangleCast
    {
        internal static System.Windows.Shapes.Rectangle Cast(object value) => (System.Windows.Shapes.Rectangle)value;
    }
    internal sealed class OptionalCastHelperTwo
    {
        internal static ComponentConnector CastTo(object value) => (ComponentConnector)value;
    }
    internal sealed class MenuCaster
    {
        internal static System.Windows.Controls.Menu ToMenu(object value) => (System.Windows.Controls.Menu)value;
    }
}
