/*
 * Edits one notification condition, exposing its trigger kind, watched property, value change type
 * and desired value as properties backed directly by the controls. Both combo boxes list every
 * value of their enum, each item pairing the enum value with its display text, so SelectedValue
 * yields the enum value itself. The watched property is kept in the button's Tag, while its
 * caption is set separately.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using FMRTE_Framework.GameObjects;
using FMRTE_Framework.GameObjectManipulation;
using FMRTE_Framework.Filesystem;
using FMRTE_GUI.Pages.NotificationManager;
using FMRTE_GUI.Pages;

namespace App2
{
    internal sealed partial class NotificationConditionEditor : UserControl
    {
        public NotificationConditionEditor()
        {
            InitializeComponent();
            reloadCurrencyProperties();
        }

        /// <summary>
        /// Clearing first lets repeated calls rebuild the lists without duplicates. Selecting index
        /// 0 afterwards leaves a selection in place, which the enum getters below need for their
        /// cast.
        /// </summary>
        private void reloadCurrencyProperties()
        {
            TriggerKindComboBox.Items.Clear();

            foreach (AttributeTriggerKind kind in Enum.GetValues(typeof(AttributeTriggerKind)))
                TriggerKindComboBox.Items.Add(new KeyValuePair<AttributeTriggerKind, string>(kind, TextFormatter.Normalize(kind.ToString(), kind.ToString().ToUpper())));

            ChangeTypeComboBox.Items.Clear();

            foreach (ValueChangeType kind in Enum.GetValues(typeof(ValueChangeType)))
                ChangeTypeComboBox.Items.Add(new KeyValuePair<ValueChangeType, string>(kind, TextFormatter.Normalize(kind.ToString(), kind.ToString().ToUpper())));

            TriggerKindComboBox.DisplayMemberPath = "Value";
            TriggerKindComboBox.SelectedValuePath = "Key";
            ChangeTypeComboBox.DisplayMemberPath = "Value";
            ChangeTypeComboBox.SelectedValuePath = "Key";
            ChangeTypeComboBox.SelectedIndex = 0;
            TriggerKindComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Rebuilding also resets both combo boxes to their first entry, dropping any earlier
        /// choice.
        /// </summary>
        public void Refresh()
        {
            reloadCurrencyProperties();
        }

        /// <summary>
        /// The kind of record whose properties the property button offers; the subscription page
        /// sets it from its event type.
        /// </summary>
        internal static Type ObjectType;

        private void btnObjectProperties_Click(object sender, RoutedEventArgs e)
        {
            ContextMenu menu = new ContextMenu();
            if (ObjectType != null)
            {
                foreach (string name in ListViewHelpers.GetPropertyNames(ObjectType))
                {
                    MenuItem item = new MenuItem();
                    item.Header = name;
                    item.Click += delegate { ConditionProperty = name; ConditionPropertyText = name; };
                    menu.Items.Add(item);
                }
            }
            menu.PlacementTarget = ObjectPropertiesButton;
            menu.IsOpen = true;
        }

        /// <summary>
        /// HasChanged, HasIncreased and HasDecreased measure from the starting value alone, so
        /// the desired value is hidden for them.
        /// </summary>
        private void cmbValueChangeType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            bool fromStart = ChangeTypeComboBox.SelectedValue is ValueChangeType type && type >= ValueChangeType.HasChanged;
            ValuePanel.Visibility = fromStart ? System.Windows.Visibility.Collapsed : System.Windows.Visibility.Visible;
        }

        public void ShowErrorDialog()
        {
        }

        public object ConditionPropertyText
        {
            set
            {
                // Appending an empty string turns a null value into an empty caption rather than
                // null content.
                ObjectPropertiesButton.Content = value + "";
            }
        }

        public object ConditionProperty
        {
            get
            {
                return ObjectPropertiesButton.Tag;
            }
            set
            {
                ObjectPropertiesButton.Tag = value;
            }
        }

        public AttributeTriggerKind TriggerKind
        {
            get
            {
                // SelectedValue is the Key of the chosen pair. The unboxing cast needs a selection
                // to exist.
                return (AttributeTriggerKind)TriggerKindComboBox.SelectedValue;
            }
            set
            {
                TriggerKindComboBox.SelectedValue = value;
            }
        }

        public ValueChangeType ChangeType
        {
            get
            {
                return (ValueChangeType)ChangeTypeComboBox.SelectedValue;
            }
            set
            {
                ChangeTypeComboBox.SelectedValue = value;
            }
        }

        public string DesiredValue
        {
            get
            {
                return DesiredValueTextBox.Text;
            }
            set
            {
                // Null is stored as an empty string, so the getter never returns null.
                DesiredValueTextBox.Text = value ?? "";
            }
        }
    }
}
