/*
 * Shows one language slot. The constructor stores a key, a language and a position, and Refresh
 * lists the database's languages once and selects the stored one.
 */
using System.Windows.Controls;
using FMRTE_Framework.GameObjects;

namespace App2
{
    /// <summary>
    /// Interaction logic for LanguageSelector.xaml
    /// </summary>
    internal sealed partial class LanguageSelector : UserControl
    {
        public bool IsReadOnly = false;
        public uint Key;
        public Language SelectedLanguage;
        public byte Position;

        public LanguageSelector(uint key, Language language, byte position)
        {
            InitializeComponent();
            LanguageBox.Items.Clear();
            Key = key;
            SelectedLanguage = language;
            Position = position;
        }

        public void Refresh()
        {
            // With no language set, Refresh leaves both the box and the code text untouched.
            if (SelectedLanguage != null)
            {
                // The list is filled only while empty, so repeated calls to Refresh add no
                // duplicate entries.
                if (LanguageBox.Items.Count == 0)
                    FillLanguages();
                // Matches by ID rather than by object, and with no match the earlier selection
                // stays.
                for (int i = 0; i < LanguageBox.Items.Count; i++)
                {
                    if (((Language)LanguageBox.Items[i]).ID == SelectedLanguage.ID)
                    {
                        LanguageBox.SelectedIndex = i;
                        break;
                    }
                }
                // Position is shown as its decimal text, so 3 becomes "3".
                CodeBox.Text = string.Concat(Position);
            }
        }

        private void FillLanguages()
        {
            foreach (Language language in GameDatabase.Languages)
            {
                LanguageBox.Items.Add(language);
            }
        }
    }
}
