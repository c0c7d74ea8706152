/*
 * A team's squad page under a nation's Teams tab; the main window puts the team's Id in its Tag,
 * which the page's load reads.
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
