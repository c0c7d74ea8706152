/*
 * The transfers page: the main window's transfer tab, and a player's transfer tab, where its Tag
 * holds the player's Id.
 */
namespace App2
{
    internal sealed partial class TransferPanel : PageBase
    {
        public TransferPanel()
        {
            InitializeComponent();
        }
    }
}
