/*
 * A player's rating for one position, as the scout works it out; the game database keeps a list
 * of them, filled by the scouting tools.
 */
namespace FMRTE_Framework.Scouting
{
    internal sealed class PlayerRating
    {
        internal FMRTE_Framework.GameObjects.Player Player;

        internal int Rating;
    }
}
