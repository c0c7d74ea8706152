/*
 * Fills the settings page from the application configuration and reacts to its combo boxes and
 * buttons. Language and skin details flow from the selected combo item into text boxes, while the
 * distance and wage combo boxes hold KeyValuePair items whose key is the stored value and whose
 * text is shown. Clear_Action redraws the licence controls and runs after activation, after
 * deactivation and after every confirm dialog closes. The update check runs on a BackgroundWorker
 * that receives this page, and SetFlags, Load and Reset queue their control work with
 * Dispatcher.BeginInvoke, so they can be called from any thread.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Threading;
using System.Xml.Serialization;
using FMRTE_GUI.Pages;
using FMRTE_Framework.Settings;

namespace App2
{
    /// <summary>
    /// Lógica de interacción para Settings.xaml
    /// </summary>
    internal sealed partial class SettingsWindow : PageBase, IPageLoader, IToggleable
    {
        /// <summary>
        /// Plain property bag for one language entry, and the type UpdateLanguageInfo expects to
        /// find as the language combo box's selected item.
        /// </summary>
        public sealed class LanguageInfo
        {
            public string LangName { get; set; }
            public string Author { get; set; }
            public string Version { get; set; }
            public string Contact { get; set; }
            public string Description { get; set; }
            public string FileName { get; set; }
            public string EditorVersion { get; set; }
        }

        /// <summary>
        /// The field is readonly, so LangCollection always returns this one collection; its items
        /// can still change, and any bindings to it see those changes.
        /// </summary>
        private readonly System.Collections.ObjectModel.ObservableCollection<LanguageInfo> LangCollectionList = new System.Collections.ObjectModel.ObservableCollection<LanguageInfo>();

        /// <summary>
        /// TeamHolder.Current serves as the "no dialog open" marker, which btnCurrencyManager_Click
        /// tests by reference before creating a new CurrencyEditDialog.
        /// </summary>
        private CurrencyEditDialog CurrencyManagerWin = TeamHolder.Current;

        /// <summary>
        /// Constructor.
        /// </summary>
        public SettingsWindow()
        {
            // All construction work is delegated to SettingsWindowInitializer.Invoke with this page as its
            // argument.
            SettingsWindowInitializer.Invoke(this);
        }

        /// <summary>
        /// Deserializes the XML data from a SkinFile.
        /// </summary>
        /// <param name="FileName">The skin XML file used.</param>
        /// <returns>The new skin information.</returns>
        private SkinInfo ReadSkinXml(string FileName)
        {
            // Starting from the current skin means every failure path returns it unchanged, so the
            // caller always receives the current skin or the parsed one.
            var lret = SkinHolder.CurrentSkin;
            try
            {
                XmlSerializer xserial;
                // The serializer is built for the type behind the handle from SkinInfoTypeAccess,
                // so the file's root element must match that type.
                xserial = new XmlSerializer(Type.GetTypeFromHandle(SkinInfoTypeAccess.GetTypeHandle()));
                using (TextReader tr = new StreamReader(FileName))
                {
                    // Failures in opening, parsing or casting all fall through to the catch below.
                    lret = SkinInfoCaster.CastToSkinInfo(xserial.Deserialize(tr));
                    tr.Close();
                }

                return lret;
            }
            catch (Exception)
            {
                // Any exception is swallowed without logging, so a missing or malformed file looks
                // the same to the caller as leaving the skin unchanged.
                return lret;
            }

        }

        /// <summary>
        /// Initialize the Distance Units combobox.
        /// </summary>
        private void InitComboDistUtils()
        {
            // Clearing first keeps repeated calls from adding duplicate entries.
            DistanceComboBox.Items.Clear();

            // Each entry pairs an EnumDistance key with its localized display text.
            DistanceComboBox.Items.Add(new KeyValuePair<EnumDistance, string>((EnumDistance)IntConstants.Get(107835), TextFormatter.Normalize(StringTable.Get(166902))));
            DistanceComboBox.Items.Add(new KeyValuePair<EnumDistance, string>((EnumDistance)IntConstants.Get(107839), TextFormatter.Normalize(StringTable.Get(167013))));
            // These string-table paths choose which member of each pair acts as the selected value
            // and which is shown.
            DistanceComboBox.SelectedValuePath = StringTable.Get(55887);
            DistanceComboBox.DisplayMemberPath = StringTable.Get(3655);

            // If the configured value matches neither constant, no branch runs and the combo box
            // is left with no selection.
            if ((int)DistanceUnitReader.Invoke(AppPaths.Configuration) == IntConstants.Get(107843))
                DistanceComboBox.SelectedValue = (EnumDistance)IntConstants.Get(107847);
            else if ((int)DistanceUnitReader.Invoke(AppPaths.Configuration) == IntConstants.Get(107851))
                DistanceComboBox.SelectedValue = (EnumDistance)IntConstants.Get(107855);
        }

        /// <summary>
        /// Initialize the Salary Unit combobox.
        /// </summary>
        private void InitComboStrings()
        {
            // Same pattern as the distance combo box, with three EnumWages entries.
            WagesComboBox.Items.Clear();
            WagesComboBox.Items.Add(new KeyValuePair<EnumWages, string>((EnumWages)IntConstants.Get(107859), TextFormatter.Normalize(StringTable.Get(167122), StringTable.Get(167217))));
            WagesComboBox.Items.Add(new KeyValuePair<EnumWages, string>((EnumWages)IntConstants.Get(107863), TextFormatter.Normalize(StringTable.Get(167230), StringTable.Get(167327))));
            WagesComboBox.Items.Add(new KeyValuePair<EnumWages, string>((EnumWages)IntConstants.Get(107867), TextFormatter.Normalize(StringTable.Get(167342), StringTable.Get(167437))));
            WagesComboBox.SelectedValuePath = StringTable.Get(55887);
            WagesComboBox.DisplayMemberPath = StringTable.Get(3655);
            // The configured value is assigned directly; if it equals no item's key, WPF leaves
            // the combo box with no selection.
            WagesComboBox.SelectedValue = ConfigWageUnitReader.Invoke(AppPaths.Configuration);
        }

        /// <summary>
        /// Fills the lang combobox.
        /// </summary>
        private void FillLanguageCmb()
        {
            LangComboBox.ItemsSource = NoItemsSource.Items;
            LangComboBox.Items.Clear();
            // The items come from SettingsLanguageCollectionReader.Invoke with this page, cast to IEnumerable.
            LangComboBox.ItemsSource = (IEnumerable)SettingsLanguageCollectionReader.Invoke(this);
            LangComboBox.DisplayMemberPath = StringTable.Get(108467);
            LangComboBox.SelectedValuePath = StringTable.Get(167450);
            // The value to select is built by joining the base directory, a string-table fragment
            // and a configured value, so it only matches items whose selected-value member holds a
            // path in that same form.
            LangComboBox.SelectedValue = StringJoiner.JoinThreeStrings(System.AppDomain.CurrentDomain.BaseDirectory, StringTable.Get(167467), ConfigLanguageReader.Invoke(AppPaths.Configuration));
            // Called explicitly because SelectionChanged fires only when the selection actually
            // changes, so the text boxes would otherwise stay empty if the selection did not
            // change.
            UpdateLanguageInfo();
        }

        /// <summary>
        /// Wired in the XAML; refreshes the info boxes whenever the user picks another language.
        /// </summary>
        private void cmbLang_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            UpdateLanguageInfo();
        }

        /// <summary>
        /// Changes the language information.
        /// </summary>
        private void UpdateLanguageInfo()
        {
            // The type test also rejects null, and any other selection leaves the four text boxes
            // showing their previous values.
            if (LangComboBox.SelectedItem is LanguageInfo)
            {
                LanguageInfo tob = (LanguageInfo)LangComboBox.SelectedItem;
                if (tob != null)
                {
                    LangNameBox.Text = LanguageNameReader.Invoke(tob);
                    AuthorBox.Text = LanguageAuthorReader.Invoke(tob);
                    VersionBox.Text = LanguageInfoVersionReader.Invoke(tob);
                    FileNameBox.Text = LanguageInfoFileNameReader.Invoke(tob);
                }
            }
        }

        #region Device / Progress

        internal override int TrackId { get { return IntConstants.Get(107871); } }

        /// <summary>
        /// Clears the update panel and shows the activation and update status.
        /// </summary>
        private void Clear()
        {
            // The panel is reset to a base state first, and one of the branches below then sets
            // the message and button visibility.
            UpdateStatusBox.Text = "";
            UpdateInfoText.Text = "";
            CheckUpdatesButton.IsEnabled = IntConstants.Get(107887) != 0;
            CheckUpdatesButton.Visibility = (System.Windows.Visibility)IntConstants.Get(107891);
            UpdateNorvatecButton.Visibility = (System.Windows.Visibility)IntConstants.Get(107895);

            // The configuration flag from NoNewerVersionCheck chooses between the check-button
            // branch and the branch that reveals UpdateNorvatecButton.
            if ((NoNewerVersionCheck.Invoke(AppPaths.Configuration) ? 1 : 0) == IntConstants.Get(107899))
            {
                CheckUpdatesButton.Visibility = (System.Windows.Visibility)IntConstants.Get(107903);

                if (IntConstants.Get(107907) != 0)
                {
                    UpdateInfoText.Text = TextFormatter.Normalize(StringTable.Get(167509), StringTable.Get(167624));
                }
                else if ((DateTime.Now.Subtract(ConfigLastUpdateCheckReader.Invoke(AppPaths.Configuration)).Days < IntConstants.Get(107911) ? 1 : 0) == IntConstants.Get(107915))
                {
                    UpdateInfoText.Text = TextFormatter.Normalize(StringTable.Get(167743), StringTable.Get(167866));
                }
                else
                {
                    // The string-table placeholder is replaced with the stored date and time, each
                    // formatted with the current culture's short pattern and joined by a
                    // separator.
                    UpdateStatusBox.Text = TextFormatter.Normalize(StringTable.Get(168078), StringTable.Get(168179)).Replace(StringTable.Get(168296), StringJoiner.JoinThreeStrings(ConfigLastUpdateCheckReader.Invoke(AppPaths.Configuration).ToShortDateString(), StringTable.Get(16705), ConfigLastUpdateCheckReader.Invoke(AppPaths.Configuration).ToShortTimeString()));
                }
            }
            else
            {
                // The same placeholder key is filled with the value from ConfigLatestVersionReader instead.
                UpdateInfoText.Text = TextFormatter.Normalize(StringTable.Get(168307), StringTable.Get(168426)).Replace(StringTable.Get(168296), ConfigLatestVersionReader.Invoke(AppPaths.Configuration));
                UpdateNorvatecButton.Visibility = (System.Windows.Visibility)IntConstants.Get(107919);
            }
        }

        /// <summary>
        /// Shows on the UI thread either the checking message or the refreshed update status.
        /// </summary>
        public void SetFlags(bool refresh, bool isActivated)
        {
            try
            {
                // BeginInvoke only queues the callback and returns at once, so this catch covers
                // failures in queuing, not exceptions thrown later inside the callback on the UI
                // thread.
                System.Windows.Application.Current.Dispatcher.BeginInvoke(
                        (DispatcherPriority)IntConstants.Get(107923),
                            new DispatcherOperationCallback(delegate
                            {
                                // When isActivated is true the "checking" message is shown;
                                // otherwise Clear rebuilds the full status from the configuration.
                                if (isActivated)
                                {
                                    UpdateInfoText.Text = TextFormatter.Normalize(StringTable.Get(188245), StringTable.Get(188366));
                                    UpdateStatusBox.Text = "";
                                    CheckUpdatesButton.IsEnabled = IntConstants.Get(118923) != 0;
                                }
                                else Clear();
                                return ObjectHolder.Value;
                            }), ObjectHolder.Value);
            }
            catch (Exception ex)
            {
                LoggingConfigurator.ReportLogger.Error(ex);
            }
        }

        /// <summary>
        /// Starts the update check on a background thread.
        /// </summary>
        private void btnCheckForUpdates_Click(object sender, EventArgs args)
        {
            try
            {
                // This handler runs on the UI thread, so the status text is set directly before
                // the work moves to the background.
                UpdateStatusBox.Text = TextFormatter.Normalize(StringTable.Get(168515), StringTable.Get(168622));
                UpdateInfoText.Text = "";
                CheckUpdatesButton.IsEnabled = IntConstants.Get(107927) != 0;

                // The worker is local and has no completion handler attached, so results reach the
                // page only through what RunUpdateCheck does with the page passed to it.
                System.ComponentModel.BackgroundWorker bw = new System.ComponentModel.BackgroundWorker();
                bw.WorkerSupportsCancellation = IntConstants.Get(107931) != 0;

                bw.DoWork += DoCheckForUpdates;
                bw.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                LoggingConfigurator.ReportLogger.Error(ex);
            }
        }

        private void DoCheckForUpdates(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Runs on a thread-pool thread, so anything it does to this page has to go through the
            // dispatcher, as SetFlags does.
            ShellLauncher.RunUpdateCheck(IntConstants.Get(108183) != 0, this);
        }

        /// <summary>
        /// Launches the updater.
        /// </summary>
        private void btnUpdateNORVATEC_Click(object sender, EventArgs args)
        {
            try
            {
                // The process is started only when TryLaunchSetup's result matches the constant,
                // and the empty catch below swallows every failure from either call.
                if ((ShellLauncher.TryLaunchSetup() ? 1 : 0) == IntConstants.Get(107935))
                {
                    Process.Start(StringTable.Get(70722));
                }
            }
            catch
            {
            }
        }

        #endregion

        #region Settings

        /// <summary>
        /// Clears action settings.
        /// </summary>
        private void Clear_Action()
        {
            // Everything is hidden and emptied first, so only the controls set in the chosen
            // branch end up visible.
            ActivationStatusBox.Text = "";
            ActivationKeyBox.Text = "";
            ActivateButton.Visibility = (System.Windows.Visibility)IntConstants.Get(107939);
            DeactivateButton.Visibility = (System.Windows.Visibility)IntConstants.Get(107943);
            ActivationKeyBox.Visibility = (System.Windows.Visibility)IntConstants.Get(107947);
            ActivationStatusBox.Visibility = (System.Windows.Visibility)IntConstants.Get(107951);

            // The object casts force a reference comparison between the check result and
            // SessionHolder2.Current, bypassing any overloaded equality operator.
            if ((object)LicenseManager.GetInstance().ExecuteCheck(IntConstants.Get(107955) != 0) == (object)SessionHolder2.Current)
            {
                ActivationKeyBox.Text = TextFormatter.Normalize(StringTable.Get(168669), StringTable.Get(168801));
                ActivationKeyBox.Visibility = (System.Windows.Visibility)IntConstants.Get(107959);
                ActivateButton.Visibility = (System.Windows.Visibility)IntConstants.Get(107963);
                DeactivateButton.Visibility = (System.Windows.Visibility)IntConstants.Get(107967);
            }
            else
            {
                ActivationStatusBox.Text = TextFormatter.Normalize(StringTable.Get(168826), StringTable.Get(168978));
                ActivationStatusBox.Visibility = (System.Windows.Visibility)IntConstants.Get(107971);
                DeactivateButton.Visibility = (System.Windows.Visibility)IntConstants.Get(107975);
            }
        }

        /// <summary>
        /// Replaces the font families of a resource dictionary with the fonts shipped with the application.
        /// </summary>
        private void ApplyLocalFonts(ResourceDictionary resources)
        {
            try
            {
                // Every resource is examined, but only entries picked out by the type comparison
                // below are rebuilt.
                foreach (object entry in resources.Keys)
                {
                    string key = StringCaster.ToString(entry);
                    object value = resources[key];
                    if (TypeComparer.IsSameType(value.GetType(), this.FontFamily.GetType()))
                    {
                        System.Windows.Media.FontFamily family = FontFamilyCast.ToFontFamily(value);
                        string source = family.Source;
                        System.Windows.Media.LanguageSpecificStringDictionary names = family.FamilyNames;
                        // The flag starts from one constant and switches to another if any
                        // localized family name contains the family's Source, and the test below
                        // decides from it whether the entry is replaced.
                        bool found = IntConstants.Get(108015) != 0;
                        foreach (KeyValuePair<System.Windows.Markup.XmlLanguage, string> name in names)
                        {
                            if (name.Value.Contains(source))
                                found = IntConstants.Get(108019) != 0;
                        }

                        if ((found ? 1 : 0) == IntConstants.Get(108023))
                        {
                            string fontsPath = StringConcatenation.Concatenate(AppDomain.CurrentDomain.BaseDirectory, StringTable.Get(169134));
                            // The replacement family points at the font folder under the
                            // application's base directory and uses a prefixed form of the
                            // original source as its family name.
                            System.Windows.Media.FontFamily localFamily = new System.Windows.Media.FontFamily(new Uri(StringConcatenation.Concatenate(StringTable.Get(169149), fontsPath)), StringConcatenation.Concatenate(StringTable.Get(169166), source));
                            resources[key] = localFamily;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The first exception ends the loop; entries already replaced keep their new
                // value.
                MainWindow4.LogError(ex);
            }
        }

        /// <summary>
        /// Restore settings to the default values.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRestoreSettings_Click(object sender, RoutedEventArgs e)
        {
            // The configuration is reset and adjusted first, so the window size read back below
            // reflects the restored values.
            SettingsResetHolder.Invoke(AppPaths.Configuration);
            WindowHeightSetter.Invoke(AppPaths.Configuration, IntConstants.GetDouble(108027));
            WindowWidthSetter.Invoke(AppPaths.Configuration, IntConstants.GetDouble(108035));
            StateHolderHundredSeven.Invoke(AppPaths.Configuration);
            SingletonHolder66.Invoke(this, (uint)IntConstants.Get(108043));
            // Height and width are taken from the configuration after the reset, which makes the
            // main window resize immediately.
            Application.Current.MainWindow.Height = WindowHeightReader.Invoke(AppPaths.Configuration);
            Application.Current.MainWindow.Width = WindowWidthReader.Invoke(AppPaths.Configuration);
        }

        /// <summary>
        /// Gets <see cref="LangCollection"/> value.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<LanguageInfo> LangCollection { get { return (LangCollectionList); } }

        /// <summary>
        /// Writes in the User interface the information about the skin.
        /// </summary>
        private void FillSkinText(SkinInfo si)
        {
            // Only name, description and version are written, so SkinAuthorBox keeps whatever it
            // showed before.
            SkinNameBox.Text = SkinNameReader.Invoke(si);
            SkinDescriptionBox.Text = SkinDescriptionReader.Invoke(si);
            SkinVersionBox.Text = SkinVersionReader.Invoke(si);
        }

        /// <summary>
        /// Opens the Currency Manager, OnClick btnCurrencyManager.
        /// </summary>
        private void btnCurrencyManager_Click(object sender, RoutedEventArgs e)
        {
            // A new dialog is created only when the field holds the marker object, compared by
            // reference.
            if ((object)CurrencyManagerWin == (object)TeamHolder.Current)
                CurrencyManagerWin = new CurrencyEditDialog();

            // Reload runs before showing, so the dialog opens with current data whether it is
            // newly created or not.
            CurrencyManagerWin.Reload();

            CurrencyManagerWin.ShowDialog();
            // A closed WPF window cannot be shown again, so the field returns to the marker and
            // the next click builds a fresh dialog.
            CurrencyManagerWin = TeamHolder.Current;
            // Runs only after ShowDialog returns, which means after the dialog has been closed.
            FillCurrencyText();
        }

        /// <summary>
        /// Activate OnClick btnActivateNORVATEC.
        /// </summary>
        private void btnActivateNORVATEC_click(object sender, RoutedEventArgs e)
        {
            // After the licence call returns, Clear_Action redraws the activation controls from
            // the new state.
            LicenseManager.GetInstance().Activate(IntConstants.Get(108151) != 0, IntConstants.Get(108155) != 0);
            Clear_Action();
        }

        /// <summary>
        /// Desactivate OnClick btnDesactivateNORVATEC.
        /// </summary>
        private void btnDesactivateNORVATEC_click(object sender, RoutedEventArgs e)
        {
            // The page passes itself to RequestSync and then redraws the licence controls.
            LicenseManager.GetInstance().RequestSync(this);
            Clear_Action();
        }

        /// <summary>
        /// Shows the reset dialog on the UI thread.
        /// </summary>
        public void Reset()
        {
            // Returns as soon as the callback is queued, and ShowResetDialog runs later on the UI
            // thread.
            Application.Current.Dispatcher.BeginInvoke(
                        (DispatcherPriority)IntConstants.Get(108159),
                            new DispatcherOperationCallback(ShowResetDialog), ObjectHolder.Value);
        }

        #endregion

        /// <summary>
        /// Shows a dialog with the given message on the UI thread.
        /// </summary>
        public void Load(string message)
        {
            // Same dispatcher pattern as Reset, but the dialog shows the caller's message.
            Application.Current.Dispatcher.BeginInvoke(
                        (DispatcherPriority)IntConstants.Get(108163),
                            new DispatcherOperationCallback(delegate
                            {
                                ConfirmDialog dialog = new ConfirmDialog();
                                ClubKitsLoader.Invoke(dialog, StringTable.Get(169629));
                                KitInfoTextSetter.Invoke(dialog, message);
                                // Height comes from a different constant than the reset dialog's.
                                dialog.Height = IntConstants.GetDouble(118999);
                                SharedInstanceHolder97.Invoke(dialog, StringTable.Get(71315));
                                KitInfoOptionSetter.Invoke(dialog, IntConstants.Get(119007) != 0);
                                ProgressHolder.Invoke(dialog, IntConstants.Get(119011) != 0);
                                dialog.ShowDialog();
                                // After the modal dialog closes, the licence controls are redrawn
                                // so that any change made meanwhile is shown.
                                Clear_Action();
                                return ObjectHolder.Value;
                            }), ObjectHolder.Value);
        }

        /// <summary>
        /// Matches the DispatcherOperationCallback signature; its argument is ignored, and it
        /// returns ObjectHolder.Value like the other callbacks.
        /// </summary>
        private object ShowResetDialog(object arg)
        {
            ConfirmDialog dialog = new ConfirmDialog();
            ClubKitsLoader.Invoke(dialog, StringTable.Get(169629));
            // Unlike Load, this dialog shows a fixed string-table message.
            KitInfoTextSetter.Invoke(dialog, StringTable.Get(169670));
            dialog.Height = IntConstants.GetDouble(108187);
            SharedInstanceHolder97.Invoke(dialog, StringTable.Get(71315));
            KitInfoOptionSetter.Invoke(dialog, IntConstants.Get(108195) != 0);
            ProgressHolder.Invoke(dialog, IntConstants.Get(108199) != 0);
            dialog.ShowDialog();
            Clear_Action();
            return ObjectHolder.Value;
        }
    }
}
