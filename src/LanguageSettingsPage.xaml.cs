/*
 * The language settings page among the main window's settings tabs: whether the player languages
 * page asks before it changes a person's languages (its "Do not ask again" turns this off).
 */
namespace App2
{
    internal sealed partial class LanguageSettingsPage : PageBase
    {
        public LanguageSettingsPage()
        {
            InitializeComponent();
        }

        public override void load(uint ptr)
        {
            askBeforeChange.IsChecked = AppPaths.Configuration.AskBeforeLanguageChange;
        }

        public override string save()
        {
            AppPaths.Configuration.AskBeforeLanguageChange = askBeforeChange.IsChecked == true;
            return base.save();
        }
    }
}
