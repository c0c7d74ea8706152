/*
 * The page an injury's tab in the main window shows; the tab keeps the injury's Id, and the page
 * shows the injury's name.
 */
using FMRTE_Framework.GameObjects;

namespace App2
{
    internal sealed partial class InjuryDetailsWindow : PageBase
    {
        public InjuryDetailsWindow()
        {
            InitializeComponent();
        }

        public override void load(uint ptr)
        {
            injuryName.Text = new Injury(ptr).Name;
        }
    }
}
