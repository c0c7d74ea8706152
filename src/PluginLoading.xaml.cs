/*
 * Backs the shortcut editor page. load fills the key and modifier choices from every value of the
 * two enums, takes the presets from ActionManager, and copies the stored shortcuts into an
 * observable collection. It then makes the page its own DataContext so the bindings can read all
 * of these. save passes a plain list copy of the edited collection to HotKeyStorage and turns any
 * exception into a result message instead of letting it propagate. Edits to the collection stay on
 * the page until save runs.
 */
using FMRTE_Framework.ActionsCenter;
using FMRTE_Framework.ActionsCenter.XML;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace App2
{
    /// <summary>
    /// Interaction logic for PluginLoading.xaml
    /// </summary>
    internal sealed partial class HotKeyEditorPage : PageBase, INotifyPropertyChanged
    {
        private ObservableCollection<HotKey> hotKeys;
        private HotKey selectedHotKey;
        private IEnumerable<System.Windows.Input.Key> keys;
        private IEnumerable<FMRTE_GUI.Pages.KeyModifier> keyModifiers;
        private Dictionary<string, ActionManagerExporter> availablePresets;

        public HotKeyEditorPage()
        {
            this.InitializeComponent();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public ObservableCollection<HotKey> HotKeys
        {
            get { return hotKeys; }
            set { hotKeys = value; OnPropertyChanged("HotKeys"); }
        }

        public HotKey SelectedHotKey
        {
            get { return selectedHotKey; }
            set { selectedHotKey = value; OnPropertyChanged("SelectedHotKey"); }
        }

        public IEnumerable<System.Windows.Input.Key> Keys
        {
            get { return keys; }
            set { keys = value; OnPropertyChanged("Keys"); }
        }

        public IEnumerable<FMRTE_GUI.Pages.KeyModifier> KeyModifiers
        {
            get { return keyModifiers; }
            set { keyModifiers = value; OnPropertyChanged("KeyModifiers"); }
        }

        public Dictionary<string, ActionManagerExporter> AvailablePresets
        {
            get { return availablePresets; }
            set { availablePresets = value; OnPropertyChanged("AvailablePresets"); }
        }

        /// <summary>
        /// Returns a status text for the caller to show; a failing save never throws from here.
        /// </summary>
        public override string save()
        {
            string message = "Settings saved.";
            try
            {
                // ToList gives the store its own list, so later adds or removes on the page don't
                // change the stored shortcuts until the next save.
                HotKeyStorage.SaveHotKeys(HotKeys.ToList());
            }
            catch (Exception)
            {
                message = "Settings not saved. Error occured during serialization. Check logs for details.";
            }
            return message;
        }

        public override void load(uint ptr)
        {
            // The fields are set directly and raise no change notifications; the values reach the
            // bindings through the DataContext assignment at the end, which is why it comes last.
            keys = Enum.GetValues(typeof(Key)).Cast<Key>();
            keyModifiers = Enum.GetValues(typeof(FMRTE_GUI.Pages.KeyModifier)).Cast<FMRTE_GUI.Pages.KeyModifier>();
            availablePresets = ActionManager.AvailablePresets;
            // The collection holds the same HotKey objects as the store, but adding or removing
            // entries here leaves the stored list untouched.
            hotKeys = new ObservableCollection<HotKey>(HotKeyStorage.HotKeys);
            DataContext = this;
        }
    }
}
