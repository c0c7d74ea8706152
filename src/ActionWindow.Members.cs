/*
 * The bulk action window's own members, which its parts (the handler classes, the staff bulk pass
 * and the hand-written Connect) use but none holds: the named elements that Connect sets, the
 * loading of its markup, the fields of the two handler classes, and the one raise/lower
 * calculation that the parts call under six names. The calculation moves the current value up
 * (Raise) or down (Lower) by the amount, stops at the limit when one is given and otherwise at
 * the bounds of the value's type. The Apply button runs the staff bulk pass over the loaded
 * game's staff; Cancel hides the window; the two PPM buttons tick or clear the boxes of the PPM
 * grid.
 */
using System;
using System.Collections.Generic;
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
        private bool isInitialized;

        public ActionWindow()
        {
            InitializeComponent();
        }

        public void InitializeComponent()
        {
            if (isInitialized)
            {
                return;
            }
            isInitialized = true;
            Application.LoadComponent(this, new Uri("/FMRTE;component/actionwindow.xaml", UriKind.Relative));
        }

        private sealed partial class AttributeClickHandlers
        {
            public int AttributeIndex;
            public PlayMode Kind;
            public ActionWindow Owner;
        }

        internal sbyte cf611d9734a22a7dc7914cdb657b5cefd(sbyte value, sbyte amount, PlayMode mode, int? limit) => AdjustValue(value, amount, mode, limit);

        internal sbyte CalculateAttributeValue(sbyte value, sbyte amount, PlayMode mode, int? limit) => AdjustValue(value, amount, mode, limit);

        internal sbyte AdjustAttribute(sbyte value, sbyte amount, PlayMode mode, int? limit) => AdjustValue(value, amount, mode, limit);

        internal sbyte ComputeAttributeValue(sbyte value, sbyte amount, PlayMode mode, int? limit) => AdjustValue(value, amount, mode, limit);

        internal sbyte GrabMedicalTalentAdjustments(sbyte value, sbyte amount, PlayMode mode, int? limit) => AdjustValue(value, amount, mode, limit);

        internal sbyte AdjustValue(sbyte value, sbyte amount, PlayMode mode, int? limit) => (sbyte)Adjust(value, amount, mode, limit, sbyte.MinValue, sbyte.MaxValue);

        internal byte AdjustValue(byte value, byte amount, PlayMode mode, int? limit) => (byte)Adjust(value, amount, mode, limit, byte.MinValue, byte.MaxValue);

        internal short AdjustValue(short value, short amount, PlayMode mode, int? limit) => (short)Adjust(value, amount, mode, limit, short.MinValue, short.MaxValue);

        /// <summary>
        /// The value moved by the amount in the mode's direction, no further than the limit (a
        /// ceiling when raising, a floor when lowering) and never past the type's bounds.
        /// </summary>
        private static int Adjust(int value, int amount, PlayMode mode, int? limit, int min, int max)
        {
            if (mode == PlayMode.Lower)
            {
                return Math.Max(Math.Max(min, limit ?? min), value - amount);
            }
            return Math.Min(Math.Min(max, limit ?? max), value + amount);
        }

        private void btnApplyTo_Click(object sender, RoutedEventArgs e)
        {
            List<Staff> staff = new List<Staff>(GameDatabase.Staff);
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

        private void SetPpmBoxes(bool isChecked)
        {
            foreach (object child in LogicalTreeHelper.GetChildren(grid1))
            {
                if (child is CheckBox box)
                {
                    box.IsChecked = isChecked;
                }
            }
        }

        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
        }

        private void btnSaveFilter_Click(object sender, RoutedEventArgs e)
        {
        }

        private void mainTabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        private void textBoxCurrencyValue_TextChanged(object sender, TextChangedEventArgs e)
        {
        }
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
