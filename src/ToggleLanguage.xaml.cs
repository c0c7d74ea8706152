/*
 * Shows and edits the languages spoken by the person at a given memory address. load picks a
 * Player or a plain Person at that address, keeps its language list and then builds the selector
 * grid. AddCheckedLanguages adds the selected languages to that list, asking first when the
 * configuration says to, and save asks each selector to store its own state. Both then call
 * ASMTool.writeInt with the stored address. ConvertToFile separately reads one XML language file
 * into a LanguageInfo.
 */
using FMRTE_Framework.GameObjects;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using System.Collections.ObjectModel;
using System.Xml;

namespace App2
{
    /// <summary>
    /// Interaction logic for ToggleLanguage.xaml
    /// </summary>
    internal sealed partial class LanguageSelectorWindow : PageBase
    {
        /// <summary>
        /// Language list of the loaded person; it is set only by load, so the methods that use it
        /// need load to have run first.
        /// </summary>
        private CappedList<LanguageSpoken> _playerLanguages;
        private ICommand _increaseAttributesCommand;
        private ICommand _decreaseAttributesCommand;
        /// <summary>
        /// Starts as a configured default and is replaced by the address passed to load; every
        /// later writeInt uses it.
        /// </summary>
        private uint voffset = (uint)IntConstants.Get(95840);
        private Person targetPerson = PersonStore.Person;
        public LanguageSelectorWindow()
        {
            InitializeComponent();
            // Bindings in the page resolve against this instance, so LangCollection and the two
            // commands are reachable from markup.
            this.DataContext = this;
        }

        public ObservableCollection<LanguageInfo> LangCollection { get { return _lang; } }
        private readonly ObservableCollection<LanguageInfo> _lang = new ObservableCollection<LanguageInfo>();

        /// <summary>
        /// Returns the details of the first "lang" element, or null when the file has none or
        /// cannot be read.
        /// </summary>
        private LanguageInfo ConvertToFile(string path)
        {
            LanguageInfo y = new LanguageInfo();
            y.FileName = path;
            try
            {
                using XmlTextReader xtr = new XmlTextReader(path);
                // A null resolver keeps the reader from fetching external resources named in the
                // file.
                xtr.XmlResolver = null;
                while (xtr.Read())
                {
                    switch (xtr.NodeType)
                    {
                        case XmlNodeType.Element:
                            if (xtr.Name == "lang")
                            {
                                // This inner loop runs to the end of the document, not just to the
                                // end of "lang", so a matching element anywhere later is read, and
                                // a later duplicate overwrites an earlier value.
                                while (xtr.Read())
                                {
                                    switch (xtr.NodeType)
                                    {
                                        case XmlNodeType.Element:
                                            if (xtr.Name == "name")
                                            {
                                                // Each field takes the element's "text" attribute; a
                                                // missing element or attribute leaves the field
                                                // null.
                                                y.LangName = xtr.GetAttribute("text");
                                            }
                                            else if (xtr.Name == "author")
                                            {
                                                y.Author = xtr.GetAttribute("text");
                                            }
                                            else if (xtr.Name == "version")
                                            {
                                                y.Version = xtr.GetAttribute("text");
                                            }
                                            else if (xtr.Name == "contact")
                                            {
                                                y.Contact = xtr.GetAttribute("text");
                                            }
                                            else if (xtr.Name == "description")
                                            {
                                                y.Description = xtr.GetAttribute("text");
                                            }
                                            break;
                                    }
                                }
                                return y;
                            }
                            break;
                    }
                }
                return null;
            }
            catch (Exception x)
            {
                // Any read or parse error is shown to the user, and the caller gets null just as
                // for a file without "lang".
                MessageBoxResult r = MessageBox.Show(x.Message);
                return null;
            }
        }

        #region Properties

        internal override int TrackId => IntConstants.Get(95796);

        public override void load(uint ptr)
        {
            try
            {
                // Stored before anything else, so save and the add methods write to this address
                // even if the reads below fail.
                voffset = ptr;
                Player p = new Player(ptr);
                // Only when CanReproduce holds is the address treated as a Player; otherwise the
                // same address is read as a Person.
                if (p.CanReproduce())
                {
                    targetPerson = p;
                    _playerLanguages = p.Langs;
                }
                else
                {
                    targetPerson = new Person(ptr);
                    _playerLanguages = targetPerson.Langs;
                }
                // Runs only after _playerLanguages is set, so the grid is built from the chosen
                // person's languages.
                AddLanguageGroupsFromXml();
            }
            catch (Exception e)
            {
                MessageBoxResult r = MessageBox.Show(e.Message);
            }
        }

        public override string save()
        {
            // The foreach casts every grid child, so any child that is not a LanguageSelector
            // throws here.
            foreach (LanguageSelector t in AttributesGrid.Children)
            {
                t.Save();
            }
            ASMTool.writeInt(this, voffset);
            return TextFormatter.Normalize("DIALOG_SAVE_DONE");
        }

        #endregion Properties


        #region Load/Save
        private void UpdateLanguages()
        {
            // If the first entry is not NoBaseObject.Value, the first language of the first
            // player with LanguageCount above zero is used instead, and the list is cut to that
            // single entry.
            LanguageSpoken l = _playerLanguages.FirstOrDefault();
            if (l != NoBaseObject.Value)
                l = GameDatabase.Players.FirstOrDefault(y => y.LanguageCount > 0).Langs.FirstOrDefault();
            _playerLanguages.SetSingle(l);
            ASMTool.writeInt(this, voffset);
        }

        #endregion Load/Save

        #region Public

        #region Commands

        /// <summary>
        /// Both commands are created on first access and reused afterwards.
        /// </summary>
        public ICommand IncreaseAttributesCommand => _increaseAttributesCommand ?? (_increaseAttributesCommand = new RelayCommand(f0 => AddLanguage(f0), true));

        public ICommand DecreaseAttributesCommand => _decreaseAttributesCommand ?? (_decreaseAttributesCommand = new RelayCommand(f0 => RemoveLanguage(f0), true));

        #endregion Commands
        private void AddCheckedLanguages()
        {
            // Selectors whose IsReadOnly is true count as selected; each one becomes a new
            // LanguageSpoken built from its Key.
            var a = AttributesGrid.Children.Cast<LanguageSelector>().Where(y => y.IsReadOnly).Select(y => new LanguageSpoken(y.Key)).ToList();
            if (a != null && a.Count > 0)
            {
                if (AppPaths.Configuration.AskBeforeLanguageChange)
                {
                    String s = TextFormatter.Normalize("DIALOG_OPEN_FILE", "Languages");
                    String t = TextFormatter.Normalize("DIALOG_FILE_CAPTION", "Add the selected languages?");
                    String d = TextFormatter.Normalize("DIALOG_MAPPED_CSV", "Do not ask again");
                    DialogOutcome outcome = DialogHelper.ShowDialogWindow(s, t, d, Phase.Confirm);
                    if (outcome.Accepted)
                    {
                        a.ForEach(y => _playerLanguages.Add(y));
                        ASMTool.writeInt(this, voffset);
                        // The preference is saved only when the user accepts. For example,
                        // accepting with "Do not ask again" ticked sets AskBeforeLanguageChange to
                        // false, so the next add skips the dialog. Declining leaves both the
                        // languages and the preference unchanged.
                        AppPaths.Configuration.AskBeforeLanguageChange = !outcome.DoNotAskAgain;
                        AppPaths.Configuration.Save();
                    }
                }
                else
                {
                    a.ForEach(y => _playerLanguages.Add(y));
                    ASMTool.writeInt(this, voffset);
                }
            }
            else
            {
                String s = TextFormatter.Normalize("DIALOG_OPEN_FILE", "Languages");
                String t = TextFormatter.Normalize("MSG_NO_MORE_LANGUAGES", "No language is selected.");
                // With nothing selected, the user is only told so and nothing is written.
                DialogOutcome outcome = DialogHelper.ShowMessage(s, t, NullString.Value);
            }
        }

        #endregion Public

        /// <summary>
        /// Holds the values ConvertToFile reads from one language file, along with the path it was
        /// read from.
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
    }
}
