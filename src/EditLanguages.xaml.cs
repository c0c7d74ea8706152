/*
 * Keeps nation and continent transfer-preference controls in two panels. On save, each control
 * stores its own preference and a completion message is returned. It also reads a language XML
 * file into a LanguageInfo record, and exposes a collection of such records for binding.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Xml;
using FMRTE_Framework;
using FMRTE_Framework.GameObjects;
using System.Collections.ObjectModel;

namespace App2
{
    /// <summary>
    /// Interaction logic for EditLanguages.xaml
    /// </summary>
    internal sealed partial class LanguageSettingsPage2 : PageBase
    {
        /// <summary>
        /// Metadata for one language file. FileName is the path given to loadLanguageFile, and the
        /// other fields come from the value attributes of matching elements.
        /// </summary>
        public sealed class LanguageInfo
        {
            public string LangName { get; set; }
            public string Author { get; set; }
            public string Version { get; set; }
            public string Contact { get; set; }
            public string Description { get; set; }
            public string FileName { get; set; }
        }

        private Nation nation;
        private List<NationTransferPreference> nationPreferences;
        private List<ContinentTransferPreference> continentPreferences;

        /// <summary>
        /// Readonly, so LangCollection always returns the same instance and its change
        /// notifications keep reaching whatever binds to it.
        /// </summary>
        private readonly ObservableCollection<LanguageInfo> _langCollection =
            new ObservableCollection<LanguageInfo>();

        public ObservableCollection<LanguageInfo> LangCollection => _langCollection;

        /// <summary>
        /// Skips ahead to the first Language element, then reads every later element to the end of
        /// the file. It copies the value attribute of Name, Author, Version, Contact and
        /// Description, and a repeated tag overwrites the earlier value. It returns null if no
        /// Language element exists, or on any error after showing that error's message.
        /// </summary>
        private LanguageInfo loadLanguageFile(string path)
        {
            var v = new LanguageInfo();
            v.FileName = path;
            try
            {
                using XmlTextReader reader = new XmlTextReader(path);
                // A null resolver keeps the reader from fetching external resources, such as DTDs,
                // that the file refers to.
                reader.XmlResolver = null;
                while (reader.Read())
                {
                    switch (reader.NodeType)
                    {
                        case XmlNodeType.Element:
                            if (reader.Name.Equals("Language"))
                            {
                                // This loop does not stop at the closing Language tag, so matching
                                // elements that come after it are still read.
                                while (reader.Read())
                                {
                                    if (reader.NodeType != XmlNodeType.Element)
                                        continue;

                                    if (reader.Name.Equals("Name"))
                                        v.LangName = reader.GetAttribute("value");
                                    else if (reader.Name.Equals("Author"))
                                        v.Author = reader.GetAttribute("value");
                                    else if (reader.Name.Equals("Version"))
                                        v.Version = reader.GetAttribute("value");
                                    else if (reader.Name.Equals("Contact"))
                                        v.Contact = reader.GetAttribute("value");
                                    else if (reader.Name.Equals("Description"))
                                        v.Description = reader.GetAttribute("value");
                                }
                                return v;
                            }
                            break;
                    }
                }
                return null;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return null;
            }
        }

        public LanguageSettingsPage2()
        {
            InitializeComponent();
        }

        #region IScreen Member

        internal override int TrackId => IntConstants.Get(88016);

        public override void load(uint ptr)
        {
            nation = new Nation(ptr);
            nationPreferences = nation.NationTransferPreferences;
            continentPreferences = nation.ContinentTransferPreferences;
            // Loaded runs again each time the tab is shown; the panels are filled afresh.
            NationPanel.Children.Clear();
            ContinentPanel.Children.Clear();
            foreach (NationTransferPreference preference in nationPreferences)
            {
                NationTransferWindow control = new NationTransferWindow();
                control.SetPreference(preference);
                NationPanel.Children.Add(control);
            }
            foreach (ContinentTransferPreference preference in continentPreferences)
            {
                ContinentTransferWindow control = new ContinentTransferWindow();
                control.SetPreference(preference);
                ContinentPanel.Children.Add(control);
            }
        }

        /// <summary>
        /// Every child of NationPanel must be a NationTransferWindow and every child of
        /// ContinentPanel a ContinentTransferWindow, because each foreach casts its children and
        /// throws otherwise. Nation preferences save before continent preferences.
        /// </summary>
        public override string Save()
        {
            foreach (NationTransferWindow control in NationPanel.Children)
                control.SavePreference();

            foreach (ContinentTransferWindow control in ContinentPanel.Children)
                control.SavePreference();

            return TextFormatter.Normalize("MemorySaveComplete");
        }

        #endregion
    }
}
