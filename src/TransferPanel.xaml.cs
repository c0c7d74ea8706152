/*
 * The transfers page: the main window's transfer tab, and a player's transfer tab, where its Tag
 * holds the player's Id. A player's tab shows that player's transfer; the main tab (no player)
 * shows a row for every player whose transfer is valid, as a player's tab is only added for one.
 */
using FMRTE_Framework.GameObjects;

namespace App2
{
    internal sealed partial class TransferPanel : PageBase
    {
        public TransferPanel()
        {
            InitializeComponent();
        }

        public override void load(uint ptr)
        {
            System.Collections.Generic.List<TransferRow> rows = new System.Collections.Generic.List<TransferRow>();
            if (ptr != 0)
                rows.Add(new TransferRow(new Player(ptr)));
            else
                foreach (Player player in GameDatabase.Players)
                    if (player.Transfer.IsValid())
                        rows.Add(new TransferRow(player));
            transfersList.ItemsSource = rows;
        }
    }
}
