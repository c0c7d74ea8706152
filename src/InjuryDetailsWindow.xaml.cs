/*
 * The page an injury's tab in the main window shows; the tab keeps the injury's Id.
 */
namespace App2
{
    internal sealed partial class InjuryDetailsWindow : PageBase
    {
        public InjuryDetailsWindow()
        {
            InitializeComponent();
        }
    }
}
