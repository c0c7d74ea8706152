/*
 * Backs two editor pages that each take a native pointer in load, turn it into a game object
 * through NORVATEC and fill a DataGrid, while save writes nothing itself and only flags the page
 * as saved and returns a status text. PrizeMoneyPage reads the league's prize matrix, builds its
 * two text columns in code and binds them to the Rank and Prize properties. For each column it
 * chooses between a plain binding and one with explicit mode and update trigger, using the licence
 * check and table constants. LanguagePage2 keeps the nation and its tax rules for its grid, and
 * can pull lang, author, version, contact and description values out of a language XML file.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq.Expressions;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Xml;
using System.Xml.Serialization;
using Microsoft.Win32;
using FMRTE_Framework;
using FMRTE_Framework.GameObjects;

namespace App2
{
    internal sealed partial class PrizeMoneyPage : PageBase
    {
        /// <summary>
        /// Set by load and read by LoadLeaguePrizes, so load must run before the grid is filled.
        /// </summary>
        private League m_league;
        private Style m_pageStyle = StyleHolder.Current;
        
        public PrizeMoneyPage()
        {
            this.InitializeComponent();            
        }

        internal override int TrackId
        {
            get
            {
                return IntConstants.Get(83772);
            }
        }
  
        /// <summary>
        /// The league is resolved first because LoadLeaguePrizes reads m_league; the group's
        /// visibility comes from a table constant.
        /// </summary>
        public override void load(uint ptr)
        {
            this.m_league = FMRTE_Framework.FMRTE.getLeague(ptr);
            this.PrizeGroup.Visibility = (System.Windows.Visibility)IntConstants.Get(83776);
            byte? idLeague = null;
            LoadLeaguePrizes(idLeague);
        }

        private void LoadLeaguePrizes(byte? idLeague)
        {
            var lpzs = LeagueProcessor.GetLeaguePrizeMoneyMatrix(this.m_league);
            // With no matrix, a constant alone decides whether the grid is set up, and ItemsSource
            // then becomes null; otherwise the row count must exceed a constant threshold. When
            // the test fails, the grid keeps the columns and items it already had.
            if (lpzs == null ? IntConstants.Get(83784) != 0 : lpzs.Count > IntConstants.Get(83780))
            {
                // Columns are rebuilt before ItemsSource is assigned; whether the grid also
                // generates its own columns depends on the constant used for AutoGenerateColumns.
                PrizeGrid.AutoGenerateColumns = IntConstants.Get(83788) != 0;
                this.generateColumns(PrizeGrid);
                PrizeGrid.ItemsSource = lpzs;
            }
        }

        private void generateColumns(DataGrid dg)
        {
            // Clearing first keeps repeated loads from stacking duplicate columns.
            dg.Columns.Clear();
            dg.Columns.Add(new_column("Rank", IntConstants.Get(83792), "", IntConstants.Get(83796) != 0));
            // The Prize header is a localized format string filled with CurrencyHelper's currency
            // text, so it differs from the property name it binds to.
            dg.Columns.Add(new_column("Prize", IntConstants.Get(83800), String.Format(StringTable.GetString(108084), CurrencyHelper.FormatValue(IntConstants.Get(83804) != 0)), IntConstants.Get(83808) != 0));
        }
        
        /// <summary>
        /// colD is both the binding path and the sort property name, size becomes a fixed width
        /// only when it is not null, and colT is the header text.
        /// </summary>
        private DataGridColumn new_column(String colD, int? size, string colT = "", bool RO = true)
        {
            String _colD = colD;
            // Example: the Rank column passes an empty colT, so its header becomes Rank.
            if (String.IsNullOrEmpty(colT)) colT = colD;
            
            var dcol = new DataGridTextColumn();
            if (size != null)
                dcol.Width = Convert.ToInt32(size.Value);
            
            dcol.SetValue(GridProperties.PropertyNameProperty, _colD);
            dcol.SetValue(GridProperties.ShowSortGlyphProperty, IntConstants.Get(83812) != 0);

            // For a column passed as editable, the branch depends only on a constant; for a
            // read-only column, it is taken when the licence check, turned into 1 or 0, equals
            // another constant. The taken branch sets IsReadOnly and gives the binding an explicit
            // mode and trigger, and the other keeps the column's default read-only state with a
            // plain binding.
            if (!RO ? IntConstants.Get(83828) != 0 : (LicenseManager.GetInstance().IsLicensed(IntConstants.Get(83816) != 0, IntConstants.Get(83820) != 0) ? 1 : 0) == IntConstants.Get(83824))
            {
                dcol.IsReadOnly = IntConstants.Get(83832) != 0;
                dcol.Binding = new Binding(colD)
                           {
                               Mode = (BindingMode)IntConstants.Get(83836), 
                               UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(83840)
                           };
            }
            else
                dcol.Binding = new Binding(colD);

            String header = "";
            header = TextFormatter.Normalize(StringJoiner.JoinThreeStrings("pages.gameobject.teamplayer.col.", colD, StringTable.GetString(6299)), colD);
            if (StringEqualityComparer.AreStringsEqual(header, ""))
                header = TextFormatter.NormalizeInput(colD);

            dcol.Header = colT;

            return dcol;
        }

        public override string save()
        {
            // Flags the page as saved under this page's constant and returns the localized status
            // message.
            FMRTE_Framework.FMRTE.FlagPageAsSaved(IntConstants.Get(83852), this);
            return TextFormatter.Normalize("util.statusmessage.26");
        }

        public override void ReleaseResources()
        {
            base.ReleaseResources();
        }

        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {

        }
    }

    internal sealed partial class LanguagePage2 : PageBase
    {
        Nation m_nation;
        List<TaxRule> taxRules;
        /// <summary>
        /// Created once and readonly, so anything bound to LangCollection always sees the same
        /// instance.
        /// </summary>
        private readonly ObservableCollection<LanguageInfo> _langCollection = new ObservableCollection<LanguageInfo>();
        public LanguagePage2()
        {
            this.InitializeComponent();
        }

        public ObservableCollection<LanguageInfo> LangCollection
        {
            get { return this._langCollection; }
        }
        
        /// <summary>
        /// Returns a LanguageInfo with FileName set once a properties element is found, or null
        /// when the file has none or reading throws; in the second case the error message is shown
        /// first.
        /// </summary>
        private LanguageInfo ReadLangProperties(String filename)
        {
            var ld = new LanguageInfo();
            ld.FileName = filename;
            try
            {
                using var reader = new XmlTextReader(filename);
                // With XmlResolver set to null, the reader does not resolve external resources the
                // file names, such as a DTD.
                reader.XmlResolver = null;
                while (reader.Read())
                {
                    XmlNodeType nType = reader.NodeType;
                    switch (nType)
                    {
                        case XmlNodeType.Element:
                            if (reader.Name == "properties")
                            {
                                // After properties is found, this loop reads every remaining
                                // element to the end of the file, not only its children. Unknown
                                // names are ignored, a repeated name overwrites the earlier value,
                                // and a missing value attribute gives null.
                                while (reader.Read())
                                {
                                    if (reader.NodeType != XmlNodeType.Element) continue;

                                    switch (reader.Name)
                                    {
                                        case "lang":
                                            ld.LangName = reader.GetAttribute("value");
                                            break;
                                        case "author":
                                            ld.Author = reader.GetAttribute("value");
                                            break;
                                        case "version":
                                            ld.Version = reader.GetAttribute("value");
                                            break;
                                        case "contact":
                                            ld.Contact = reader.GetAttribute("value");
                                            break;
                                        case "description":
                                            ld.Description = reader.GetAttribute("value");
                                            break;
                                    }
                                }
                                return ld;
                            }
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                var result = MessageBox.Show(e.Message);
            }
            return null;
        }

        internal override int TrackId
        {
            get
            {
                return IntConstants.Get(83880);
            }
        }
  
        /// <summary>
        /// Any failure while resolving the nation or its tax rules is shown in a message box and
        /// logged instead of reaching the caller, and fields assigned before the failure stay set.
        /// </summary>
        public override void load(uint ptr)
        {
            try
            {
                this.m_nation = FMRTE_Framework.FMRTE.getNation(ptr);
                this.taxRules = FMRTE_Framework.FMRTE.getNationTaxRules(this.m_nation);
                this.LanguageGrid.ItemsSource = FMRTE_Framework.FMRTE.getNationTaxRules(this.m_nation);
            }
            catch (Exception e)
            {
                var result = MessageBox.Show(e.Message);
                MainWindow4.LogError(e);
            }
        }

        public override string save()
        {
            FMRTE_Framework.FMRTE.FlagPageAsSaved(IntConstants.Get(83884), this);
            return TextFormatter.Normalize("util.statusmessage.26");
        }

        /// <summary>
        /// Holds one language file's properties; each value stays null when the file lacks the
        /// matching element.
        /// </summary>
        public sealed class LanguageInfo
        {
            public LanguageInfo()
            {
            }

            public string LangName { get; set; }

            public string Author { get; set; }

            public string Version { get; set; }

            public string Contact { get; set; }

            public string Description { get; set; }

            public string FileName { get; set; }
        }
    }
}
