/*
 * A team's squad page under a nation's Teams tab; the main window puts the team's Id in its Tag.
 */
namespace App2
{
    internal sealed partial class SquadManagementWindow : PageBase
    {
        public SquadManagementWindow()
        {
            InitializeComponent();
        }
    }
}
