/*
 * The summary page of a nation's tabs; its Tag holds the nation's Id.
 */
namespace App2
{
    internal sealed partial class SummaryPanel : PageBase
    {
        public SummaryPanel()
        {
            InitializeComponent();
        }
    }
}
