/*
 * Told by FavoritesManager after every add or remove of a favourite, so the owner (the main
 * window) can rebuild its favourite menus.
 */
namespace FMRTE_Core.Managers
{
    internal interface IFavoriteItemUpdated
    {
        void CustomFavoritesUpdated();
    }
}
