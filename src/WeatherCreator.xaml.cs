/*
 * Backs a WPF page whose four groups of labels and text boxes are declared in the markup. Load
 * passes the page, the given pointer and Target to WeatherPanelLoader.LoadPanel, while Save fires an
 * event through ListViewHelpers and returns a normalized string-table text. A failing Save warns
 * the user, logs the exception and returns an empty string.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using FMRTE_Framework;
using FMRTE_Framework.GameObjects;


namespace App2
{
    internal sealed partial class SeasonWeatherPanel : PageBase
    {
        #region Private Fields

        private Season autumn = null;
        private Weather autumnWeather1 = null;

        #endregion Private Fields

        #region Public Fields

        /// <summary>
        /// Passed unchanged to LoadPanel on every Load, so it must be assigned before loading.
        /// </summary>
        public object Target = null;

        #endregion Public Fields

        #region Public Constructors

        public SeasonWeatherPanel()
        {
            this.InitializeComponent();
        }

        #endregion Public Constructors

        #region Internal Properties

        internal override int ComponentId => IntConstants.Get(95356);

        #endregion Internal Properties

        #region Public Methods

        public override void Load(uint ptr)
        {
            WeatherPanelLoader.LoadPanel(this, ptr, this.Target);
        }

        public override string Save()
        {
            try
            {
                ListViewHelpers.TriggerEvent(IntConstants.Get(95432), this);

                return TextFormatter.Normalize(StringTable.GetString(146057));
            }
            catch (Exception ex)
            {
                // BeginInvoke queues the warning without waiting for it, so logging and the return
                // go ahead regardless of the box.
                Application.Current.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, new System.Windows.Threading.DispatcherOperationCallback(delegate
                {
                    System.Windows.MessageBoxResult rs = System.Windows.MessageBox.Show(
                        "Weather database file not found! \n Please run CrossEditor.exe first.", "FMRTE",
                        System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Warning);
                    return null;
                }), null);

                MainWindow4.LogError(ex);

                // Callers receive an empty string instead of the status text when saving throws.
                return "";
            }
        }

        #endregion Public Methods
    }
}
