/*
 * Drives the notification-subscription page: it fills the event-type combo box, binds the
 * subscription list grouped by type, and keeps one current subscription whose type decides which
 * editing panels show. Choosing a saved subscription or an event type goes through one of the two
 * SelectItemEventMenu overloads. Each overload first asks before throwing away unsaved edits, then
 * resets the panels with SetupButtonsMenu, the subscribe/unsubscribe buttons with
 * SetupNavigationArea and the conditions with LoadEventCondition. Two flags are shared across
 * these methods: brgDataUpdate marks unsaved edits, and brgViewOnly is raised around programmatic
 * combo-box changes.
 */
using FMRTE_GUI.Pages.NotificationManager;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace App2
{
    /// <summary>
    /// Interaction logic for NotificationSubscriver.xaml
    /// </summary>
    internal sealed partial class EventSubscriptionPage : PageBase
    {
        #region Var
        /// <summary>
        /// Obtained on the first list load and reused afterwards; it supplies the bound
        /// subscription collection and the IsSubscribed check.
        /// </summary>
        private SubscriptionManager _objects;
        /// <summary>
        /// The subscription shown in the editor; it may be an unsaved template that is not in the
        /// manager's list.
        /// </summary>
        private EventSubscription _currentObject;
        /// <summary>
        /// False until the first Load, which does the one-time setup; every later Load only rebinds
        /// the list.
        /// </summary>
        private bool brgIsLoad;
        /// <summary>
        /// True while there are unsaved edits; switching to another subscription or event type then
        /// asks before discarding them.
        /// </summary>
        private bool brgDataUpdate;
        /// <summary>
        /// True only while the code itself sets the combo box's SelectedValue, so it is set while
        /// SelectionChanged fires for that change.
        /// </summary>
        private bool brgViewOnly;
        /// <summary>
        /// Static, so its value is shared by every instance of the page.
        /// </summary>
        public static ContextMenu currentContextMenu { get; set; }

        #endregion
        #region Propriedades

        internal override int TrackId
        {
            get
            {
                return 161;
            }
        }

        #endregion
        #region Construtor

        public EventSubscriptionPage()
        {
            _objects = null;
            _currentObject = null;
            brgIsLoad = false;
            brgDataUpdate = false;
            brgViewOnly = false;
            InitializeComponent();

            // Uses a routed handler so that double-clicks raised by the list's items bubble up to
            // listItem_Click.
            this.objectsList.AddHandler(Control.MouseDoubleClickEvent, new RoutedEventHandler(listItem_Click));
        }

        #endregion
        #region Overrides

        /// <summary>
        /// The first call clears the lists, builds the combo box, binds the subscriptions and picks
        /// a current object: the first listed subscription, or a new Tournaments template when the
        /// list is empty. Later calls only rebind the list.
        /// </summary>
        public override void Load(uint ptr)
        {
            if (brgIsLoad)
            {
                loadSubscrivedEventObject(false);
            }
            else
            {
                brgIsLoad = true;

                this.conditionsList.Items.Clear();
                this.subscribedEventsList.Items.Clear();
                this.objectsList.Items.Clear();

                this.CreateComboboxSourceSubscrivedEventType();
                loadSubscrivedEventObject(false);

                if (this.subscribedEventsList.Items.Count == 0)
                    _currentObject = new NotificationTemplate(SubscrivedEventType.Tournaments);
                else
                    _currentObject = (EventSubscription)this.subscribedEventsList.Items[0];

                SetupNavigationArea();
            }
        }
        /// <summary>
        /// Runs the same path as the Save button, with null sender and args, and always returns an
        /// empty string.
        /// </summary>
        public override string Save()
        {
            btnSaveEventSubscription_Click(null, null);
            return "";
        }

        #endregion
        #region Functions

        /// <summary>
        /// Returns true only when the user declines to discard unsaved edits; in that case nothing
        /// changes. A null obj returns false. SaveBefore keeps brgDataUpdate set after loading, as
        /// Reset does, and an object the manager does not hold as subscribed is also marked dirty
        /// and deselected in the list.
        /// </summary>
        private bool SelectItemEventMenu(EventSubscription obj, bool SaveBefore = false)
        {
            if (obj == null)
                return false;
            if (brgDataUpdate)
            {
                if (MenuNotificationDeleteMessage() == MessageBoxResult.No)
                    return true;
            }
            if (SaveBefore)
                brgDataUpdate = true;
            else
                brgDataUpdate = false;
            _currentObject = obj;
            // The flag is raised so that the SelectionChanged fired by this assignment can tell it
            // apart from a user choice.
            brgViewOnly = true;
            this.eventTypeComboBox.SelectedValue = _currentObject.EventType;
            brgViewOnly = false;
            SetupButtonsMenu(obj);
            LoadSubscrivedEventViewData();
            SetupNavigationArea();
            if (!this._objects.IsSubscribed(obj))
            {
                brgDataUpdate = true;
                this.subscribedEventsList.SelectedItem = null;
            }
            LoadEventCondition(obj.EventType);
            return false;
        }

        /// <summary>
        /// Replaces the current object with a fresh enabled template for the given type. Wonderkids
        /// gets its own report type. Any other value leaves the previous object in place but still
        /// enables it.
        /// </summary>
        private void SelectItemEventMenu(SubscrivedEventType ev)
        {
            if (brgDataUpdate)
            {
                if (MenuNotificationDeleteMessage() == MessageBoxResult.No)
                    return;
            }
            switch (ev)
            {
                case SubscrivedEventType.Club:
                    _currentObject = new NotificationTemplate(SubscrivedEventType.Club);
                    break;
                case SubscrivedEventType.Player:
                    _currentObject = new NotificationTemplate(SubscrivedEventType.Player);
                    break;
                case SubscrivedEventType.Staff:
                    _currentObject = new NotificationTemplate(SubscrivedEventType.Staff);
                    break;
                case SubscrivedEventType.Tournaments:
                    _currentObject = new NotificationTemplate(SubscrivedEventType.Tournaments);
                    break;
                case SubscrivedEventType.Wonderkids:
                    _currentObject = new WonderKidsReport();
                    break;
            }
            _currentObject.Enabled = true;
            this.subscribedEventsList.SelectedItem = null;
            brgDataUpdate = false;
            brgViewOnly = true;
            // Assigning only on a change avoids firing SelectionChanged again when the combo box
            // already shows ev.
            if (GetSubscrivedEventType() != ev)
                this.eventTypeComboBox.SelectedValue = ev;
            brgViewOnly = false;
            SetupButtonsMenu(_currentObject);
            SetupNavigationArea();
            LoadEventCondition(ev);
        }
        /// <summary>
        /// Wonderkids hides the conditions area, shows the objects area and forces AllObjects on.
        /// Unknow leaves visibility as it was. Every type clears both lists.
        /// </summary>
        private void SetupButtonsMenu(EventSubscription obj)
        {
            if (obj.EventType == SubscrivedEventType.Wonderkids)
            {
                this.targetGroupBox.Visibility = System.Windows.Visibility.Hidden;
                this.targetPanel.Visibility = System.Windows.Visibility.Hidden;
                this.objectGroupBox.Visibility = System.Windows.Visibility.Visible;
                obj.AllObjects = true;
            }
            else if (obj.EventType != SubscrivedEventType.Unknow)
            {
                this.targetGroupBox.Visibility = System.Windows.Visibility.Visible;
                this.targetPanel.Visibility = System.Windows.Visibility.Visible;
                this.objectGroupBox.Visibility = System.Windows.Visibility.Hidden;
            }
            this.objectsList.Items.Clear();
            this.conditionsList.Items.Clear();
        }
        /// <summary>
        /// Exactly one of the subscribe and unsubscribe buttons is visible and enabled, depending
        /// on Subscribed. With no current object, both are hidden.
        /// </summary>
        private void SetupNavigationArea()
        {
            if (_currentObject == null)
            {
                this.subscribeButton.Visibility = System.Windows.Visibility.Hidden;
                this.unsubscribeButton.Visibility = System.Windows.Visibility.Hidden;
                this.subscribeButton.IsEnabled = false;
                this.unsubscribeButton.IsEnabled = false;
            }
            else
            {
                this.enabledCheckBox.IsChecked = _currentObject.Enabled;
                if (_currentObject.Subscribed)
                {
                    this.subscribeButton.Visibility = System.Windows.Visibility.Hidden;
                    this.unsubscribeButton.Visibility = System.Windows.Visibility.Visible;
                    this.subscribeButton.IsEnabled = false;
                    this.unsubscribeButton.IsEnabled = true;
                }
                else
                {
                    this.unsubscribeButton.Visibility = System.Windows.Visibility.Hidden;
                    this.subscribeButton.Visibility = System.Windows.Visibility.Visible;
                    this.unsubscribeButton.IsEnabled = false;
                    this.subscribeButton.IsEnabled = true;
                }
            }
        }

        /// <summary>
        /// Adds one key/value item per enum value except Unknow, with the localized label as the
        /// value. Because SelectedValuePath is "Key", SelectedValue can be set directly to an enum
        /// value. Tournaments is the default.
        /// </summary>
        private void CreateComboboxSourceSubscrivedEventType()
        {
            this.eventTypeComboBox.Items.Clear();
            foreach (SubscrivedEventType subscrivedEventType in Enum.GetValues(typeof(SubscrivedEventType)))
            {
                switch (subscrivedEventType)
                {
                    case SubscrivedEventType.Unknow:
                        break;
                    default:
                        this.eventTypeComboBox.Items.Add(new KeyValuePair<SubscrivedEventType, string>(subscrivedEventType, TextFormatter.Normalize(string.Concat(StringTable.Get(55808), subscrivedEventType.ToString(), StringTable.Get(6299)), subscrivedEventType.ToString().ToUpper())));
                        break;
                }
            }
            this.eventTypeComboBox.DisplayMemberPath = "Value";
            this.eventTypeComboBox.SelectedValuePath = "Key";
            this.eventTypeComboBox.SelectedValue = SubscrivedEventType.Tournaments;
            this.LoadEventCondition(SubscrivedEventType.Tournaments);
        }

        /// <summary>
        /// A new grouped view is built on every call and replaces the list's ItemsSource. Group
        /// names come from each subscription's TYPE property and are shown by the XAML group
        /// header. SetGridItemSource takes precedence: it selects _currentObject, and
        /// selectedObjects is then ignored.
        /// </summary>
        private void LoadSubscrivedEventObject(IEnumerable<EventSubscription> selectedObjects = null, bool SetGridItemSource = false)
        {
            if (_objects == null)
                _objects = SubscriptionManager.GetInstance();
            CollectionViewSource collectionViewSource = new CollectionViewSource();
            collectionViewSource.Source = _objects.Subscriptions;
            collectionViewSource.GroupDescriptions.Add(new PropertyGroupDescription("TYPE"));
            this.subscribedEventsList.ItemsSource = collectionViewSource.View;
            if (!SetGridItemSource && selectedObjects != null && selectedObjects.Count() > 0)
            {
                try
                {
                    foreach (EventSubscription subscrivedEventObject in selectedObjects)
                    {
                        this.subscribedEventsList.SelectedItems.Add(subscrivedEventObject);
                    }
                }
                catch
                {
                }
            }
            else if (SetGridItemSource)
            {
                this.subscribedEventsList.SelectedItem = _currentObject;
            }
        }
        private void loadSubscrivedEventObject(bool SetGridItemSource = false)
        {
            this.LoadSubscrivedEventObject(null, SetGridItemSource);
        }

        /// <summary>
        /// With krt set it shows an OK-only alert. Otherwise it prefixes the same text with a
        /// confirmation line and asks Yes/No. Callers treat No as "keep the unsaved edits".
        /// </summary>
        private MessageBoxResult MenuNotificationDeleteMessage(bool krt = false)
        {
            string trkCaption = TextFormatter.Normalize("lMenu:lAlert:0");
            string trkMinorIcon = TextFormatter.Normalize("lMenu:lAlert:2");
            string str1 = TextFormatter.Normalize("lMenu:lAlert:1");
            if (krt)
                return MessageBox.Show(str1 + Environment.NewLine + trkMinorIcon, trkCaption, MessageBoxButton.OK, MessageBoxImage.Exclamation);
            string trkText1 = TextFormatter.Normalize("lMenu:lConfirmationMessage:0");
            string[] strArray = new string[5]
            {
        trkText1,
        Environment.NewLine,
        str1,
        Environment.NewLine,
        trkMinorIcon
            };
            string trkText2 = string.Concat(strArray);
            return MessageBox.Show(trkText2, trkCaption, MessageBoxButton.YesNo, MessageBoxImage.Question);
        }

        /// <summary>
        /// For example, with count 3 the "%item_count%" token becomes "3" and "%item_plural%"
        /// becomes the lower-cased plural word; count 1 or less uses the singular word.
        /// </summary>
        private MessageBoxResult MenuNotificationItemMessage(int count)
        {
            string trkCaption = TextFormatter.Normalize("lMenu:lAlert:0");
            string strB = TextFormatter.Normalize("lMenu:lWarningMessage:1");
            if (count > 1)
                strB = TextFormatter.Normalize("lMenu:lWarningMessage:2");
            string trkText = TextFormatter.Normalize("lMenu:lWarningMessage:0").Replace("%item_count%", string.Concat(count));
            trkText = trkText.Replace("%item_plural%", strB.ToLower());
            return MessageBox.Show(trkText, trkCaption, MessageBoxButton.OK, MessageBoxImage.Exclamation);
        }

        #endregion
        #region Click

        /// <summary>
        /// Reloads the current subscription from its stored state and sets the dirty flag again
        /// through SaveBefore.
        /// </summary>
        private void btnReset_Click(object sender, RoutedEventArgs e)
        {
            if (!MainWindow4.IsGameLoaded())
                return;
            bool flag = SelectItemEventMenu(_currentObject, true);
        }

        private void btnAddCondition_Click(object sender, RoutedEventArgs e)
        {
            if (!MainWindow4.IsGameLoaded())
                return;
            // Adds an empty condition editor row and marks the page as having unsaved edits.
            int num = this.conditionsList.Items.Add(new NotificationConditionEditor());
            brgDataUpdate = true;
        }

        private void btnRemCondition_Click(object sender, RoutedEventArgs e)
        {
            SSelectedRemove(this.conditionsList);
            brgDataUpdate = true;
        }

        private void btnRemObject_Click(object sender, RoutedEventArgs e) => SSelectedRemove(this.objectsList);

        private void btnNewEventSubscription_Click(object sender, RoutedEventArgs e) => SelectItemEventMenu(GetSubscrivedEventType());

        /// <summary>
        /// A type picked by the user starts a new subscription of that type; the page's own
        /// changes (brgViewOnly) and those made before the list is bound pass by.
        /// </summary>
        private void cmbSubscrivedEventType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (brgViewOnly || _objects == null)
                return;
            SelectItemEventMenu(GetSubscrivedEventType());
        }

        private void subscrivedEventsList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            EventSubscription selected = this.subscribedEventsList.SelectedItem as EventSubscription;
            if (selected != null && selected != _currentObject)
                SelectItemEventMenu(selected);
        }

        /// <summary>
        /// Writes the check box and the condition editors into the current subscription, one
        /// watch per condition and listed record, each bound to its record; then keeps it in the
        /// manager's list, which saves the list.
        /// </summary>
        private void btnSaveEventSubscription_Click(object sender, RoutedEventArgs e)
        {
            if (_currentObject == null)
                return;
            _currentObject.Enabled = this.enabledCheckBox.IsChecked == true;
            NotificationTemplate template = _currentObject as NotificationTemplate;
            if (template != null)
            {
                List<ValueWatch> watches = new List<ValueWatch>();
                foreach (NotificationConditionEditor editor in this.conditionsList.Items)
                    foreach (FMRTE_Framework.GameObjects.BaseObject record in this.objectsList.Items)
                    {
                        ValueWatch watch = new ValueWatch() { ObjectType = NotificationConditionEditor.ObjectType, ObjectID = record.ID };
                        watch.PropertyFullPath = (string)editor.ConditionProperty;
                        watch.TriggerKind = editor.TriggerKind;
                        watch.ChangeType = editor.ChangeType;
                        watch.DesiredValue = editor.DesiredValue;
                        watch.TryBind(template.EventType);
                        watch.ResetInitialValue();
                        watches.Add(watch);
                    }
                template.SerializedProps = watches.ToArray();
            }
            this._objects.Subscribe(_currentObject);
            brgDataUpdate = false;
            loadSubscrivedEventObject(true);
            SetupNavigationArea();
        }

        private void btnSubscrive_Click(object sender, RoutedEventArgs e)
        {
            _currentObject.Subscribed = true;
            this._objects.Subscribe(_currentObject);
            loadSubscrivedEventObject(true);
            SetupNavigationArea();
        }

        /// <summary>
        /// The subscription stays in the saved list, no longer followed by the poll.
        /// </summary>
        private void btnUnsubscribe_Click(object sender, RoutedEventArgs e)
        {
            _currentObject.Subscribed = false;
            this._objects.SaveEvents();
            SetupNavigationArea();
        }

        /// <summary>
        /// The context menu of a listed subscription acts on that subscription, the data of the
        /// item it opened on.
        /// </summary>
        private void MenuItem_Delete_SubscrivedEvent_Click(object sender, RoutedEventArgs e)
        {
            this._objects.Unsubscribe((EventSubscription)((FrameworkElement)sender).DataContext);
            loadSubscrivedEventObject(false);
        }

        private void MenuItem_Subscribe_SubscrivedEvent_Click(object sender, RoutedEventArgs e)
        {
            ((EventSubscription)((FrameworkElement)sender).DataContext).Subscribed = true;
            this._objects.SaveEvents();
            SetupNavigationArea();
        }

        private void MenuItem_Unsubscribe_SubscrivedEvent_Click(object sender, RoutedEventArgs e)
        {
            ((EventSubscription)((FrameworkElement)sender).DataContext).Subscribed = false;
            this._objects.SaveEvents();
            SetupNavigationArea();
        }

        /// <summary>
        /// Adds the record chosen in the search window, of the kind the event type watches.
        /// </summary>
        private void btnAddObject_Click(object sender, RoutedEventArgs e)
        {
            if (!MainWindow4.IsGameLoaded())
                return;
            SearchWindow search = new SearchWindow();
            IEnumerable<FMRTE_Framework.GameObjects.BaseObject> records;
            switch (GetSubscrivedEventType())
            {
                case SubscrivedEventType.Player:
                    search.resultKind = SearchWindow.ResultKind.Player;
                    records = GameDatabase.Players;
                    break;
                case SubscrivedEventType.Staff:
                    search.resultKind = SearchWindow.ResultKind.Staff;
                    records = GameDatabase.Staff;
                    break;
                case SubscrivedEventType.Club:
                    search.resultKind = SearchWindow.ResultKind.Club;
                    records = GameDatabase.Clubs;
                    break;
                default:
                    return;
            }
            if (search.ShowDialog() != true || !(search.selectedItem is uint id))
                return;
            FMRTE_Framework.GameObjects.BaseObject record = records.FirstOrDefault(r => r.Id == id);
            if (record != null && !this.objectsList.Items.Contains(record))
            {
                this.objectsList.Items.Add(record);
                brgDataUpdate = true;
            }
        }

        /// <summary>
        /// A double-click on a listed record opens it in the main window.
        /// </summary>
        private void listItem_Click(object sender, RoutedEventArgs e)
        {
            if (this.objectsList.SelectedItem != null)
                MainWindow4.GetInstance().OpenRecord(this.objectsList.SelectedItem);
        }

        /// <summary>
        /// Takes the selected entries out of a list; with none selected it says so.
        /// </summary>
        private void SSelectedRemove(ListBox list)
        {
            if (list.SelectedItems.Count == 0)
            {
                MenuNotificationItemMessage(0);
                return;
            }
            foreach (object item in list.SelectedItems.Cast<object>().ToList())
                list.Items.Remove(item);
        }

        /// <summary>
        /// The event type the combo box shows; Unknow while none is chosen.
        /// </summary>
        private SubscrivedEventType GetSubscrivedEventType()
        {
            return this.eventTypeComboBox.SelectedValue is SubscrivedEventType type ? type : SubscrivedEventType.Unknow;
        }

        /// <summary>
        /// The records the current subscription's watches are bound to go to the objects list;
        /// its conditions, which repeat for every record, to one condition editor each.
        /// </summary>
        private void LoadSubscrivedEventViewData()
        {
            NotificationTemplate template = _currentObject as NotificationTemplate;
            if (template == null)
                return;
            foreach (ValueWatch watch in template.Properties)
            {
                if (watch.Record != null && !this.objectsList.Items.Contains(watch.Record))
                    this.objectsList.Items.Add(watch.Record);
                if (watch.MatchID != template.Properties[0].MatchID)
                    continue;
                NotificationConditionEditor editor = new NotificationConditionEditor();
                editor.ConditionProperty = watch.PropertyFullPath;
                editor.ConditionPropertyText = watch.PropertyFullPath;
                editor.TriggerKind = watch.TriggerKind;
                editor.ChangeType = watch.ChangeType;
                editor.DesiredValue = string.Concat(watch.DesiredValue);
                this.conditionsList.Items.Add(editor);
            }
        }

        /// <summary>
        /// The kind of record an event type watches, as the watches find it (ValueWatch.TryBind):
        /// its properties are what the condition editors offer.
        /// </summary>
        private void LoadEventCondition(SubscrivedEventType type)
        {
            switch (type)
            {
                case SubscrivedEventType.Player:
                    NotificationConditionEditor.ObjectType = typeof(FMRTE_Framework.GameObjects.Player);
                    break;
                case SubscrivedEventType.Staff:
                    NotificationConditionEditor.ObjectType = typeof(FMRTE_Framework.GameObjects.Staff);
                    break;
                case SubscrivedEventType.Club:
                    NotificationConditionEditor.ObjectType = typeof(FMRTE_Framework.GameObjects.Club);
                    break;
                default:
                    NotificationConditionEditor.ObjectType = null;
                    break;
            }
        }

        /// <summary>
        /// True only for the Club and Player event types.
        /// </summary>
        private bool RetornarBrgIsDetail()
        {
            SubscrivedEventType subscrivedEventType = GetSubscrivedEventType();
            return subscrivedEventType == SubscrivedEventType.Club || subscrivedEventType == SubscrivedEventType.Player;
        }

        #endregion
    }
}
