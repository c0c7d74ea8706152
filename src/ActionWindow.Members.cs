/*
 * The bulk action window's own members, which its parts (the handler classes, the staff bulk pass
 * and the hand-written Connect) use but none holds: the named elements that Connect sets, the
 * building of those elements (its markup is missing; ElementLayout makes each in Connect's id
 * order and hands it to Connect), the fields of the handler class for players, and the one
 * raise/lower calculation that the parts call under six names (BulkChange). The search takes its
 * conditions in the filter pop-up, owned by this window, whose players or staff become the
 * selection; Apply runs the player changes ticked in the attribute boxes over the selected
 * players and the staff bulk pass over the selected staff. Cancel hides the window; the two PPM
 * buttons tick or clear the PPM boxes. The staff bulk pass reads one editor per staff rating, a
 * text box that no Connect id names, made after the elements Connect sets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using FMRTE_Framework.GameObjects;
using FMRTE_GUI;

namespace App2
{
    /// <summary>
    /// How a bulk action changes a value: up or down by its amount.
    /// </summary>
    internal enum PlayMode
    {
        Raise,
        Lower
    }

    internal sealed partial class ActionWindow
    {
        internal PopupWindowControl popupWindowControl;
        internal Button btnSaveFilter;
        internal TabControl mainTabControl;
        internal TabItem tabItem1;
        internal TabControl tabControl1;
        internal Image image1;
        internal Label label1;
        internal Label label2;
        internal Label label3;
        internal Label label4;
        internal Label label5;
        internal TextBlock textBlock1;
        internal Border border1;
        internal StackPanel stackPanel1;
        internal TextBlock textBlock2;
        internal TextBlock textBlock3;
        internal Label label6;
        internal Label label7;
        internal Label label8;
        internal TextBlock textBlock4;
        internal TextBlock textBlock5;
        internal TextBlock textBlock6;
        internal Label label9;
        internal Label label10;
        internal Label label11;
        internal TextBlock textBlock7;
        internal TextBlock textBlock8;
        internal StackPanel stackPanel2;
        internal FormationPanel ActionCodes;
        internal TextBlock textBlock9;
        internal Label label12;
        internal Label label13;
        internal Label label14;
        internal Label label15;
        internal Label label16;
        internal ItemsControl itemsControl1;
        internal ItemsControl itemsControl2;
        internal ItemsControl itemsControl3;
        internal DockPanel dockPanel1;
        internal Label label17;
        internal TextBox textBox1;
        internal DockPanel dockPanel2;
        internal Label label18;
        internal TextBox textBox2;
        internal TextBlock textBlock10;
        internal CheckBox checkBox1;
        internal CheckBox checkBox2;
        internal CheckBox checkBox3;
        internal CheckBox checkBox4;
        internal CheckBox checkBox5;
        internal CheckBox checkBox6;
        internal CheckBox checkBox7;
        internal CheckBox checkBox8;
        internal CheckBox checkBox9;
        internal CheckBox checkBox10;
        internal CheckBox checkBox11;
        internal CheckBox checkBox12;
        internal CheckBox checkBox13;
        internal CheckBox checkBox14;
        internal CheckBox checkBox15;
        internal CheckBox checkBox16;
        internal CheckBox checkBox17;
        internal CheckBox checkBox18;
        internal CheckBox checkBox19;
        internal CheckBox checkBox20;
        internal CheckBox checkBox21;
        internal CheckBox checkBox22;
        internal CheckBox checkBox23;
        internal CheckBox checkBox24;
        internal CheckBox checkBox25;
        internal TextBlock textBlock11;
        internal CheckBox checkBox26;
        internal CheckBox checkBox27;
        internal CheckBox checkBox28;
        internal CheckBox checkBox29;
        internal CheckBox checkBox30;
        internal CheckBox checkBox31;
        internal CheckBox checkBox32;
        internal CheckBox checkBox33;
        internal CheckBox checkBox34;
        internal CheckBox checkBox35;
        internal CheckBox checkBox36;
        internal CheckBox checkBox37;
        internal CheckBox checkBox38;
        internal CheckBox checkBox39;
        internal CheckBox checkBox40;
        internal CheckBox checkBox41;
        internal CheckBox checkBox42;
        internal CheckBox checkBox43;
        internal CheckBox checkBox44;
        internal CheckBox checkBox45;
        internal CheckBox checkBox46;
        internal CheckBox checkBox47;
        internal TextBlock textBlock12;
        internal CheckBox checkBox48;
        internal CheckBox checkBox49;
        internal CheckBox checkBox50;
        internal CheckBox checkBox51;
        internal CheckBox checkBox52;
        internal CheckBox checkBox53;
        internal CheckBox checkBox54;
        internal CheckBox checkBox55;
        internal CheckBox checkBox56;
        internal CheckBox checkBox57;
        internal CheckBox checkBox58;
        internal CheckBox checkBox59;
        internal CheckBox checkBox60;
        internal CheckBox checkBox61;
        internal CheckBox checkBox62;
        internal TextBlock textBlock13;
        internal Grid grid1;
        internal Button btnPlayerPPMClear;
        internal Button btnPlayerPPMSelectAll;
        internal StackPanel stackPanel3;
        internal TabControl tabControl2;
        internal TextBlock textBlock14;
        internal Label label19;
        internal Label label20;
        internal Label label21;
        internal Label label22;
        internal Label label23;
        internal TextBlock textBlock15;
        internal Border border2;
        internal StackPanel stackPanel4;
        internal TextBlock textBlock16;
        internal TextBlock textBlock17;
        internal Label label24;
        internal StackPanel stackPanel5;
        internal Label label25;
        internal Label label26;
        internal Label label27;
        internal TextBlock textBlock18;
        internal TextBlock textBlock19;
        internal TextBlock textBlock20;
        internal Label label28;
        internal Label label29;
        internal Label label30;
        internal TextBlock textBlock21;
        internal TextBlock textBlock22;
        internal StackPanel stackPanel6;
        internal TextBlock textBlock23;
        internal TextBlock textBlock24;
        internal TextBlock textBlock25;
        internal TextBlock textBlock26;
        internal TextBlock textBlock27;
        internal TextBlock textBlock28;
        internal TextBlock textBlock29;
        internal TextBlock textBlock30;
        internal TextBlock textBlock31;
        internal TextBlock textBlock32;
        internal TextBlock textBlock33;
        internal TextBlock textBlock34;
        internal TextBlock textBlock35;
        internal TextBlock textBlock36;
        internal TextBlock textBlock37;
        internal TextBlock textBlock38;
        internal TextBlock textBlock39;
        internal TextBlock textBlock40;
        internal TextBlock textBlock41;
        internal TextBlock textBlock42;
        internal TextBlock textBlock43;
        internal TextBlock textBlock44;
        internal TextBlock textBlock45;
        internal TextBlock textBlock46;
        internal TextBlock textBlock47;
        internal TextBlock textBlock48;
        internal TextBlock textBlock49;
        internal TextBlock textBlock50;
        internal TextBlock textBlock51;
        internal TextBlock textBlock52;
        internal TextBlock textBlock53;
        internal TextBlock textBlock54;
        internal TextBlock textBlock55;
        internal TextBlock textBlock56;
        internal TextBlock textBlock57;
        internal TextBlock textBlock58;
        internal TextBlock textBlock59;
        internal TextBlock textBlock60;
        internal TextBlock textBlock61;
        internal TextBlock textBlock62;
        internal TextBlock textBlock63;
        internal TextBlock textBlock64;
        internal TextBlock textBlock65;
        internal TextBlock textBlock66;
        internal TextBlock textBlock67;
        internal TextBlock textBlock68;
        internal TextBlock textBlock69;
        internal TextBlock textBlock70;
        internal TextBlock textBlock71;
        internal TextBlock textBlock72;
        internal TextBlock textBlock73;
        internal TextBlock textBlock74;
        internal TextBlock textBlock75;
        internal TextBlock textBlock76;
        internal TextBlock textBlock77;
        internal TextBlock textBlock78;
        internal TextBlock textBlock79;
        internal TextBlock textBlock80;
        internal TextBlock textBlock81;
        internal TextBlock textBlock82;
        internal TextBlock textBlock83;
        internal TextBlock textBlock84;
        internal TextBlock textBlock85;
        internal TextBlock textBlock86;
        internal TextBlock textBlock87;
        internal TextBlock textBlock88;
        internal Grid grid2;
        internal TextBlock textBlock89;
        internal Label label31;
        internal Label label32;
        internal Label label33;
        internal Label label34;
        internal Label label35;
        internal Label label36;
        internal Label label37;
        internal Label label38;
        internal Label label39;
        internal ItemsControl itemsControl4;
        internal ItemsControl itemsControl5;
        internal TextBlock textBlock90;
        internal TextBlock FirstClubSlot;
        internal TextBlock SecondClubSlot;
        internal TextBlock ThirdClubSlot;
        internal TextBlock FourthClubSlot;
        internal TextBlock FifthClubSlot;
        internal TextBlock SixthClubSlot;
        internal Label label40;
        internal Label label41;
        internal Label label42;
        internal Label label43;
        internal TextBlock SeventhClubSlot;
        internal TextBlock EighthClubSlot;
        internal TextBlock NinthClubSlot;
        internal TextBlock textBlock91;
        internal Label label44;
        internal Label label45;
        internal Label label46;
        internal Label label47;
        internal Label label48;
        internal DockPanel dockPanel3;
        internal Label label49;
        internal TextBox textBox3;
        internal DockPanel dockPanel4;
        internal Label label50;
        internal TextBox textBox4;
        internal DockPanel dockPanel5;
        internal Label label51;
        internal TextBox textBox5;
        internal DockPanel dockPanel6;
        internal Label label52;
        internal TextBox textBox6;
        internal TextBlock textBlock92;
        internal Button btnSearch;
        internal Button btnCancel;
        internal Button btnApplyTo;
        internal TextBox chairmanEffectOneEditor;
        internal TextBox chairmanEffectTwoEditor;
        internal TextBox chairmanEffectThreeEditor;
        internal TextBox chairmanEffectFourEditor;
        internal TextBox roleEffectOneEditor;
        internal TextBox roleEffectTwoEditor;
        internal TextBox roleEffectThreeEditor;
        internal TextBox roleEffectFourEditor;
        internal TextBox roleEffectFiveEditor;
        internal TextBox rolesUpdateOneEditor;
        internal TextBox rolesUpdateTwoEditor;
        internal TextBox nonTacticalUpdateOneEditor;
        internal TextBox nonTacticalUpdateTwoEditor;
        internal TextBox nonTacticalUpdateThreeEditor;
        internal TextBox nonTacticalUpdateFourEditor;
        internal TextBox coachUpdateOneEditor;
        internal TextBox coachUpdateTwoEditor;
        internal TextBox coachUpdateThreeEditor;
        internal TextBox coachUpdateFourEditor;
        internal TextBox coachUpdateFiveEditor;
        internal TextBox coachUpdateSixEditor;
        internal TextBox coachUpdateSevenEditor;
        internal TextBox coachUpdateEightEditor;
        internal TextBox coachUpdateNineEditor;
        internal TextBox coachUpdateTenEditor;
        internal TextBox coachUpdateElevenEditor;
        internal TextBox coachUpdateTwelveEditor;
        internal TextBox coachUpdateThirteenEditor;
        internal TextBox coachUpdateFourteenEditor;
        internal TextBox mentalUpdateOneEditor;
        internal TextBox mentalUpdateTwoEditor;
        internal TextBox mentalOneEditor;
        internal TextBox mentalTwoEditor;
        internal TextBox mentalThreeEditor;
        internal TextBox mentalFourEditor;
        internal TextBox mentalFiveEditor;
        internal TextBox coachingOneEditor;
        internal TextBox coachingTwoEditor;
        internal TextBox coachingThreeEditor;
        internal TextBox coachingFourEditor;
        internal TextBox coachingFiveEditor;
        internal TextBox coachingSixEditor;
        internal TextBox coachingSevenEditor;
        internal TextBox coachingEightEditor;
        internal TextBox coachingNineEditor;
        internal TextBox coachingTenEditor;
        internal TextBox personalityOneEditor;
        internal TextBox personalityTwoEditor;
        internal TextBox personalityThreeEditor;
        internal TextBox personalityFourEditor;
        internal TextBox personalityFiveEditor;
        internal TextBox personalitySixEditor;
        internal TextBox personalitySevenEditor;
        internal TextBox applyToStaffEditor;
        private bool isInitialized;

        public ActionWindow()
        {
            InitializeComponent();
        }

        // The kind of each element in connection-id order (ElementLayout's letters): the frame,
        // the Save button, the tabs and the first tab's page, then that page's elements.
        private const string ElementKinds =
            "WBTETJLLLLLZDSZZLLLZZZLLLZZSFZLLLLLQQQPLXPLXZKKKKKKKKKKKKKKKKKKKKKKKKKZKKKKKKKKKKKKKKKKKKKKKKZKKKKKKKKKKKKKKKZGBBSTZLLLLLZDSZZLS" +
            "LLLZZZLLLZZSZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZGZLLLLLLLLLQQZZZZZZZLLLLZZZZLLLLLPLXPLXPLXPLXZBBB";

        /// <summary>
        /// Builds the window's elements in the order of Connect's ids and hands each to Connect,
        /// which keeps it in its field and attaches its handlers; the frame then holds the rest.
        /// The staff pass's editors, which no Connect id names, follow on the first tab.
        /// </summary>
        public void InitializeComponent()
        {
            if (isInitialized)
            {
                return;
            }
            isInitialized = true;
            WrapPanel root = ElementLayout.Build(this, ElementKinds, IntConstants.Get(114375));
            root.Children.Remove(popupWindowControl);
            foreach (System.Reflection.FieldInfo field in typeof(ActionWindow).GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic))
            {
                if (field.FieldType != typeof(TextBox) || field.GetValue(this) != null) continue;
                TextBox editor = new TextBox();
                field.SetValue(this, editor);
                ((Panel)tabItem1.Content).Children.Add(editor);
            }
            popupWindowControl.Content = new ScrollViewer { Content = root };
            Content = popupWindowControl;
        }

        private sealed partial class AttributeClickHandlers
        {
            public int AttributeIndex;
            public PlayMode Kind;
            public ActionWindow Owner;

            /// <summary>
            /// The player changes in the order of the window's attribute boxes, which come in three
            /// runs as long as the attribute groups they cover: technical (the first four have no
            /// change) and goalkeeping, mental and personality, physical and hidden, each group in
            /// its own order.
            /// </summary>
            internal Action<Player>[] InBoxOrder() => new Action<Player>[]
            {
                null, null, null, null, ApplyTechnicalRatingFirst, ApplyTechnicalRatingSecond, ApplyTechnicalRatingThird, ApplyTechnicalRatingFourth, ApplyTechnicalRatingFifth,
                ApplyTechnicalRatingSixth, ApplyTechnicalRatingSeventh, ApplyTechnicalRatingEighth, ApplyTechnicalRatingNinth, ApplyTechnicalRatingTenth,
                ApplyGoalKeeperRatingFirst, ApplyGoalKeeperRatingSecond, ApplyGoalKeeperRatingThird, ApplyGoalKeeperRatingFourth, ApplyGoalKeeperRatingFifth, ApplyGoalKeeperRatingSixth,
                ApplyGoalKeeperRatingSeventh, ApplyGoalKeeperRatingEighth, ApplyGoalKeeperRatingNinth, ApplyGoalKeeperRatingTenth, ApplyGoalKeeperRatingEleventh,
                ApplyMentalRatingFirst, ApplyMentalRatingSecond, AdjustMentalAttribute01, AdjustMentalAttribute02, AdjustMentalAttribute03, AdjustMentalAttribute04, AdjustMentalAttribute05,
                AdjustMentalAttribute06, AdjustMentalAttribute07, AdjustMentalAttribute08, AdjustMentalAttribute09, AdjustMentalAttribute10, AdjustMentalAttribute11, AdjustMentalAttribute12,
                AdjustPersonalityAttribute01, AdjustPersonalityAttribute02, AdjustPersonalityAttribute03, AdjustPersonalityAttribute04, AdjustPersonalityAttribute05, AdjustPersonalityAttribute06,
                AdjustPersonalityAttribute07, AdjustPersonalityAttribute08,
                AdjustPhysicalAttribute01, AdjustPhysicalAttribute02, ApplyPhysicalEffectOne, ApplyPhysicalEffectTwo, ApplyPhysicalEffectThree, ApplyPhysicalEffectFive, ApplyPhysicalEffectSix,
                ApplyPhysicalEffectFour, ApplyPhysicalEffectSeven, ApplyPhysicalEffectEight,
                ApplyHiddenEffectOne, ApplyHiddenEffectTwo, ApplyHiddenEffectThree, ApplyHiddenEffectFour, ApplyHiddenEffectFive
            };
        }

        internal sbyte AdjustRating(sbyte value, sbyte amount, PlayMode mode, int? limit) => AdjustValue(value, amount, mode, limit);

        internal sbyte CalculateAttributeValue(sbyte value, sbyte amount, PlayMode mode, int? limit) => AdjustValue(value, amount, mode, limit);

        internal sbyte AdjustAttribute(sbyte value, sbyte amount, PlayMode mode, int? limit) => AdjustValue(value, amount, mode, limit);

        internal sbyte ComputeAttributeValue(sbyte value, sbyte amount, PlayMode mode, int? limit) => AdjustValue(value, amount, mode, limit);

        internal sbyte GrabMedicalTalentAdjustments(sbyte value, sbyte amount, PlayMode mode, int? limit) => AdjustValue(value, amount, mode, limit);

        internal sbyte AdjustValue(sbyte value, sbyte amount, PlayMode mode, int? limit) => (sbyte)BulkChange.Adjust(value, amount, mode, limit, sbyte.MinValue, sbyte.MaxValue);

        internal byte AdjustValue(byte value, byte amount, PlayMode mode, int? limit) => (byte)BulkChange.Adjust(value, amount, mode, limit, byte.MinValue, byte.MaxValue);

        internal short AdjustValue(short value, short amount, PlayMode mode, int? limit) => (short)BulkChange.Adjust(value, amount, mode, limit, short.MinValue, short.MaxValue);

        /// <summary>
        /// The players and the staff that the search picked, which Apply changes.
        /// </summary>
        private List<Player> selectedPlayers = new List<Player>();
        private List<Staff> selectedStaff = new List<Staff>();

        /// <summary>
        /// Apply: each player change whose attribute box is ticked goes over the selected players,
        /// by the amount typed in the first value box (typed with a minus, it lowers); then the
        /// staff pass goes over the selected staff.
        /// </summary>
        private void btnApplyTo_Click(object sender, RoutedEventArgs e)
        {
            AttributeClickHandlers handlers = new AttributeClickHandlers { Owner = this, AttributeIndex = BoxNumberReader.GetValue(textBox1), Kind = PlayModeFromBoxSign.GetValue(textBox1) };
            Action<Player>[] changes = handlers.InBoxOrder();
            for (int i = 0; i < changes.Length; i++)
            {
                CheckBox box = (CheckBox)typeof(ActionWindow).GetField("checkBox" + (i + 1), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(this);
                if (changes[i] != null && box.IsChecked == true)
                    selectedPlayers.ForEach(changes[i]);
            }
            List<Staff> staff = selectedStaff;
            CollectMatchingStaff(ref staff);
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            HideWindow();
        }

        private void btnPlayerPPMSelectAll_Click(object sender, RoutedEventArgs e)
        {
            SetPpmBoxes(true);
        }

        private void btnPlayerPPMClear_Click(object sender, RoutedEventArgs e)
        {
            SetPpmBoxes(false);
        }

        /// <summary>
        /// The PPM boxes: those in the PPM grid before the two buttons. The fifteen boxes after the
        /// twelfth heading are the physical and hidden attribute boxes that Apply reads.
        /// </summary>
        private void SetPpmBoxes(bool isChecked)
        {
            foreach (CheckBox box in grid1.Children.OfType<CheckBox>())
            {
                box.IsChecked = isChecked;
            }
        }

        /// <summary>
        /// The search: the filter pop-up, owned by this window, takes the conditions, and the
        /// players or the staff that it finds become the selection.
        /// </summary>
        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            StaffFilterPopup filter = new StaffFilterPopup(this);
            filter.ShowDialog();
            if (filter.DataContext is List<Player> players) selectedPlayers = players;
            else if (filter.DataContext is List<Staff> staff) selectedStaff = staff;
        }

        // Saving the filter searches, as the filter pop-up's own save does.
        private void btnSaveFilter_Click(object sender, RoutedEventArgs e) => btnSearch_Click(sender, e);

        private void mainTabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        /// <summary>
        /// A currency box keeps its number without separators and symbols.
        /// </summary>
        private void textBoxCurrencyValue_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox box = (TextBox)sender;
            string plain = ListViewHelpers.StripCurrencyText(box.Text);
            if (plain != box.Text) box.Text = plain;
        }

        // The main window shows the window through PopupWindow's ShowWindow.
        public new void ShowWindow() => base.ShowWindow();
    }
}

namespace FMRTE_GUI
{
    /// <summary>
    /// The frame a pop-up window's markup puts its content in.
    /// </summary>
    public class PopupWindowControl : ContentControl
    {
    }
}
