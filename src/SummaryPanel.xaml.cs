/*
 * The summary page of a nation's tabs; its Tag holds the nation's Id, and the page shows the
 * nation's name, its continent and its teams.
 */
using FMRTE_Framework.GameObjects;

namespace App2
{
    internal sealed partial class SummaryPanel : PageBase
    {
        public SummaryPanel()
        {
            InitializeComponent();
        }

        public override void load(uint ptr)
        {
            Nation nation = new Nation(ptr);
            nationName.Text = nation.Name;
            continentName.Text = nation.Continent?.Name;
            teamsList.ItemsSource = nation.Teams;
        }
    }
}
