/*
 * The metrics page of a nation's tabs; its Tag holds the nation's Id and Target the kind of
 * metric the main window asks for.
 */
namespace App2
{
    internal sealed partial class MetricPanel : PageBase
    {
        internal int Target;

        public MetricPanel()
        {
            InitializeComponent();
        }
    }
}
