/*
 * The language settings page among the main window's settings tabs.
 */
namespace App2
{
    internal sealed partial class LanguageSettingsPage : PageBase
    {
        public LanguageSettingsPage()
        {
            InitializeComponent();
        }
    }
}
