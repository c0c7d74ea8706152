/*
 * Builds the language settings page: once the markup has loaded, load points three groups
 * of text boxes at three configuration objects (GeneratorConfig.BackupProbabilities,
 * MainProbabilities and ReserveProbabilities), reading each value through that object's LangInfo
 * path so typed edits flow straight back to it. ReadLangData separately scans a language XML file
 * into a LanguageInfo record, showing any error in a message box and returning null. save
 * hands this page to SetLangFile, then calls GeneratorConfig.SaveLangList, and returns text
 * obtained from TextFormatter.
 */
#region

using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Xml;

#endregion

namespace App2
{
    /// <summary>
    ///     PgLangSetting.xaml 的交互逻辑
    /// </summary>
    internal sealed partial class LanguagePage
    {
        public LanguagePage()
        {
            // Loading the markup is what assigns the named text boxes and group boxes, and
            // load reads those fields, so it can only run after this constructor has
            // finished.
            InitializeComponent();
        }

        //语言集合
        public ObservableCollection<LanguageInfo> LangCollection { get; } = new ObservableCollection<LanguageInfo>();

        #region 语言文件相关

        //读取语言文件
        private LanguageInfo ReadLangData(string fileName)
        {
            // Returns a filled LanguageInfo only when the file contains a LangSetting element.
            // Otherwise, or if opening or parsing throws, it returns null, so the FileName set
            // here reaches the caller only on success.
            var list = new LanguageInfo
            {
                FileName = fileName
            };

            XmlTextReader reader = null;
            try
            {
                reader = new XmlTextReader(fileName);
                // With no resolver, the reader does not fetch external resources such as DTDs or
                // entities that the file refers to.
                reader.XmlResolver = null;
                while (reader.Read())
                    //在reader中不断的读，不断的判断，寻找
                {
                    // Only start tags matter while searching, so text, comments, whitespace and
                    // end tags are skipped.
                    var nType = reader.NodeType;
                    if (nType != XmlNodeType.Element)
                        continue;

                    // The first LangSetting element found ends the outer search, and everything
                    // after it is handled by the inner loop instead.
                    if (reader.Name == "LangSetting")
                    {
                        // This loop runs to the end of the whole document, not just to the closing
                        // LangSetting tag, so matching elements placed after that tag are also
                        // picked up. Each value comes from the element's name attribute. A
                        // repeated element overwrites the earlier value, and a missing attribute
                        // leaves null. For example, <LangName name="English"/><Version
                        // name="1.0"/> gives LangName English and Version 1.0, with Author,
                        // Contact and Description left null.
                        while (reader.Read())
                        {
                            var nodeType = reader.NodeType;
                            switch (nodeType)
                            {
                                // Element names must match exactly, including case, or the element
                                // is ignored.
                                case XmlNodeType.Element when reader.Name == "LangName":
                                    list.LangName = reader.GetAttribute("name");
                                    break;
                                case XmlNodeType.Element when reader.Name == "Author":
                                    list.Author = reader.GetAttribute("name");
                                    break;
                                case XmlNodeType.Element when reader.Name == "Contact":
                                    list.Contact = reader.GetAttribute("name");
                                    break;
                                case XmlNodeType.Element when reader.Name == "Version":
                                    list.Version = reader.GetAttribute("name");
                                    break;
                                case XmlNodeType.Element when reader.Name == "Description":
                                    list.Description = reader.GetAttribute("name");
                                    break;
                            }
                        }

                        // Reached only after the inner loop has consumed the rest of the file.
                        return list;
                    }
                }

                // The document held no LangSetting element at all.
                return null;
            }
            catch (System.Exception ex)
            {
                // Errors such as a missing file or malformed XML are shown to the user instead of
                // being thrown, and the caller sees only null.
                MessageBox.Show(ex.Message);
                return null;
            }
            finally
            {
                reader?.Close();
            }
        }

        #endregion

        #region 当前语言包相关

        /// 当前语言包控件的值
        internal override int TrackId => IntConstants.Get(107679);

        /// <summary>
        /// Each text box gets its own DataContext and a binding whose path walks through LangInfo
        /// on that object. TextBox.Text binds two-way by default, and the PropertyChanged trigger
        /// writes every keystroke back to the source instead of waiting for focus to leave the box.
        /// A path that does not resolve does not throw in WPF; the box just stays empty.
        /// </summary>
        public override void BindControls(uint ptr)
        {
            try
            {
                // First group: all six boxes share GeneratorConfig.BackupProbabilities as their
                // source.
                langNameBox.DataContext = GeneratorConfig.BackupProbabilities;
                langNameBox.SetBinding(TextBox.TextProperty, new Binding("LangInfo.LangName")
                {
                    UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
                });

                authorBox.DataContext = GeneratorConfig.BackupProbabilities;
                authorBox.SetBinding(TextBox.TextProperty, new Binding("LangInfo.Version")
                {
                    UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
                });

                versionBox.DataContext = GeneratorConfig.BackupProbabilities;
                versionBox.SetBinding(TextBox.TextProperty, new Binding("LangInfo.Author")
                {
                    UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
                });

                contactBox.DataContext = GeneratorConfig.BackupProbabilities;
                contactBox.SetBinding(TextBox.TextProperty, new Binding("LangInfo.Contact")
                {
                    UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
                });

                descriptionBox.DataContext = GeneratorConfig.BackupProbabilities;
                descriptionBox.SetBinding(TextBox.TextProperty, new Binding("LangInfo.Description")
                {
                    UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
                });

                fileNameBox.DataContext = GeneratorConfig.BackupProbabilities;
                fileNameBox.SetBinding(TextBox.TextProperty, new Binding("EXTRA_BINDING_PATH")
                {
                    UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
                });


                // Second group uses the same paths against GeneratorConfig.MainProbabilities, so
                // the groups differ only in their source object.
                authorNameBox.DataContext = GeneratorConfig.MainProbabilities;
                authorNameBox.SetBinding(TextBox.TextProperty, new Binding("LangInfo.LangName")
                {
                    UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
                });

                authorVersionBox.DataContext = GeneratorConfig.MainProbabilities;
                authorVersionBox.SetBinding(TextBox.TextProperty, new Binding("LangInfo.Version")
                {
                    UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
                });

                authorContactBox.DataContext = GeneratorConfig.MainProbabilities;
                authorContactBox.SetBinding(TextBox.TextProperty, new Binding("LangInfo.Author")
                {
                    UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
                });

                authorDescriptionBox.DataContext = GeneratorConfig.MainProbabilities;
                authorDescriptionBox.SetBinding(TextBox.TextProperty, new Binding("LangInfo.Contact")
                {
                    UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
                });

                authorFileBox.DataContext = GeneratorConfig.MainProbabilities;
                authorFileBox.SetBinding(TextBox.TextProperty, new Binding("LangInfo.Description")
                {
                    UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
                });

                authorExtraBox.DataContext = GeneratorConfig.MainProbabilities;
                authorExtraBox.SetBinding(TextBox.TextProperty, new Binding("EXTRA_BINDING_PATH")
                {
                    UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
                });


                // Third group repeats the pattern against GeneratorConfig.ReserveProbabilities.
                fileNameInfoBox.DataContext = GeneratorConfig.ReserveProbabilities;
                fileNameInfoBox.SetBinding(TextBox.TextProperty, new Binding("LangInfo.LangName")
                {
                    UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
                });

                fileVersionBox.DataContext = GeneratorConfig.ReserveProbabilities;
                fileVersionBox.SetBinding(TextBox.TextProperty, new Binding("LangInfo.Version")
                {
                    UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
                });

                fileContactBox.DataContext = GeneratorConfig.ReserveProbabilities;
                fileContactBox.SetBinding(TextBox.TextProperty, new Binding("LangInfo.Author")
                {
                    UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
                });

                fileDescriptionBox.DataContext = GeneratorConfig.ReserveProbabilities;
                fileDescriptionBox.SetBinding(TextBox.TextProperty, new Binding("LangInfo.Contact")
                {
                    UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
                });

                fileAuthorBox.DataContext = GeneratorConfig.ReserveProbabilities;
                fileAuthorBox.SetBinding(TextBox.TextProperty, new Binding("LangInfo.Description")
                {
                    UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
                });

                fileExtraBox.DataContext = GeneratorConfig.ReserveProbabilities;
                fileExtraBox.SetBinding(TextBox.TextProperty, new Binding("EXTRA_BINDING_PATH")
                {
                    UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
                });
            }
            catch (System.Exception ex)
            {
                // An exception stops binding partway: boxes bound before it keep their bindings
                // and the rest stay unbound.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The steps run in a fixed order: SetLangFile receives this page together with a value
        /// from IntConstants, then GeneratorConfig.SaveLangList is called, and finally the text
        /// from TextFormatter.Normalize is returned. There is no exception handling here, so a
        /// failure in either call reaches the caller before any text is returned.
        /// </summary>
        public override string SaveLanguage()
        {
            SetLangFile(IntConstants.Get(107755), this);
            GeneratorConfig.SaveLangList();

            return TextFormatter.Normalize("IDS_APPLY_LANG_RES", "APPLY_LANG_RES");
        }

        #endregion

        /// <summary>
        /// Plain holder for one language pack's details. Every property is null until set, and
        /// ReadLangData fills only those whose elements carry a name attribute.
        /// </summary>
        public sealed class LanguageInfo
        {
            public string LangName { get; set; }

            public string Author { get; set; }

            public string Version { get; set; }

            public string Contact { get; set; }

            public string Description { get; set; }

            /// <summary>
            /// Taken from the path passed to ReadLangData, not from the file's contents.
            /// </summary>
            public string FileName { get; set; }
        }
    }
}
