/*
 * The bulk action window's own members, which its parts (the handler classes, the staff bulk pass
 * and the hand-written Connect) use but none holds: the named elements that Connect sets, the
 * building of those elements (its markup is missing; each element is made in Connect's id order
 * and handed to Connect), the fields of the handler class for players, and the one raise/lower
 * calculation that the parts call under six names. The calculation moves the current value up
 * (Raise) or down (Lower) by the amount, stops at the limit when one is given and otherwise at
 * the bounds of the value's type. The Apply button runs the staff bulk pass over the loaded
 * game's staff; Cancel hides the window; the two PPM buttons tick or clear the PPM boxes. The staff
 * bulk pass reads one editor per staff rating, a text box that no Connect id names, made here after
 * the elements Connect sets.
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

        /// <summary>
        /// Builds the window's elements in the order of Connect's ids and hands each to Connect,
        /// which keeps it in its field and attaches its handlers: the frame, the Save button and
        /// the tabs, then every other element in one panel on the first tab.
        /// </summary>
        public void InitializeComponent()
        {
            if (isInitialized)
            {
                return;
            }
            isInitialized = true;
            PopupWindowControl frame = Connected(new PopupWindowControl(), 0);
            DockPanel layout = new DockPanel();
            Button saveButton = Connected(new Button(), 1);
            DockPanel.SetDock(saveButton, Dock.Top);
            layout.Children.Add(saveButton);
            TabControl tabs = Connected(new TabControl(), 2);
            TabItem firstTab = Connected(new TabItem(), 3);
            StackPanel content = new StackPanel();
            content.Children.Add(Connected(new TabControl(), 4));
            content.Children.Add(Connected(new Image(), 5));
            content.Children.Add(Connected(new Label(), 6));
            content.Children.Add(Connected(new Label(), 7));
            content.Children.Add(Connected(new Label(), 8));
            content.Children.Add(Connected(new Label(), 9));
            content.Children.Add(Connected(new Label(), 10));
            content.Children.Add(Connected(new TextBlock(), 11));
            content.Children.Add(Connected(new Border(), 12));
            content.Children.Add(Connected(new StackPanel(), 13));
            content.Children.Add(Connected(new TextBlock(), 14));
            content.Children.Add(Connected(new TextBlock(), 15));
            content.Children.Add(Connected(new Label(), 16));
            content.Children.Add(Connected(new Label(), 17));
            content.Children.Add(Connected(new Label(), 18));
            content.Children.Add(Connected(new TextBlock(), 19));
            content.Children.Add(Connected(new TextBlock(), 20));
            content.Children.Add(Connected(new TextBlock(), 21));
            content.Children.Add(Connected(new Label(), 22));
            content.Children.Add(Connected(new Label(), 23));
            content.Children.Add(Connected(new Label(), 24));
            content.Children.Add(Connected(new TextBlock(), 25));
            content.Children.Add(Connected(new TextBlock(), 26));
            content.Children.Add(Connected(new StackPanel(), 27));
            content.Children.Add(Connected(new FormationPanel(), 28));
            content.Children.Add(Connected(new TextBlock(), 29));
            content.Children.Add(Connected(new Label(), 30));
            content.Children.Add(Connected(new Label(), 31));
            content.Children.Add(Connected(new Label(), 32));
            content.Children.Add(Connected(new Label(), 33));
            content.Children.Add(Connected(new Label(), 34));
            content.Children.Add(Connected(new ItemsControl(), 35));
            content.Children.Add(Connected(new ItemsControl(), 36));
            content.Children.Add(Connected(new ItemsControl(), 37));
            content.Children.Add(Connected(new DockPanel(), 38));
            content.Children.Add(Connected(new Label(), 39));
            content.Children.Add(Connected(new TextBox(), 40));
            content.Children.Add(Connected(new DockPanel(), 41));
            content.Children.Add(Connected(new Label(), 42));
            content.Children.Add(Connected(new TextBox(), 43));
            content.Children.Add(Connected(new TextBlock(), 44));
            content.Children.Add(Connected(new CheckBox(), 45));
            content.Children.Add(Connected(new CheckBox(), 46));
            content.Children.Add(Connected(new CheckBox(), 47));
            content.Children.Add(Connected(new CheckBox(), 48));
            content.Children.Add(Connected(new CheckBox(), 49));
            content.Children.Add(Connected(new CheckBox(), 50));
            content.Children.Add(Connected(new CheckBox(), 51));
            content.Children.Add(Connected(new CheckBox(), 52));
            content.Children.Add(Connected(new CheckBox(), 53));
            content.Children.Add(Connected(new CheckBox(), 54));
            content.Children.Add(Connected(new CheckBox(), 55));
            content.Children.Add(Connected(new CheckBox(), 56));
            content.Children.Add(Connected(new CheckBox(), 57));
            content.Children.Add(Connected(new CheckBox(), 58));
            content.Children.Add(Connected(new CheckBox(), 59));
            content.Children.Add(Connected(new CheckBox(), 60));
            content.Children.Add(Connected(new CheckBox(), 61));
            content.Children.Add(Connected(new CheckBox(), 62));
            content.Children.Add(Connected(new CheckBox(), 63));
            content.Children.Add(Connected(new CheckBox(), 64));
            content.Children.Add(Connected(new CheckBox(), 65));
            content.Children.Add(Connected(new CheckBox(), 66));
            content.Children.Add(Connected(new CheckBox(), 67));
            content.Children.Add(Connected(new CheckBox(), 68));
            content.Children.Add(Connected(new CheckBox(), 69));
            content.Children.Add(Connected(new TextBlock(), 70));
            content.Children.Add(Connected(new CheckBox(), 71));
            content.Children.Add(Connected(new CheckBox(), 72));
            content.Children.Add(Connected(new CheckBox(), 73));
            content.Children.Add(Connected(new CheckBox(), 74));
            content.Children.Add(Connected(new CheckBox(), 75));
            content.Children.Add(Connected(new CheckBox(), 76));
            content.Children.Add(Connected(new CheckBox(), 77));
            content.Children.Add(Connected(new CheckBox(), 78));
            content.Children.Add(Connected(new CheckBox(), 79));
            content.Children.Add(Connected(new CheckBox(), 80));
            content.Children.Add(Connected(new CheckBox(), 81));
            content.Children.Add(Connected(new CheckBox(), 82));
            content.Children.Add(Connected(new CheckBox(), 83));
            content.Children.Add(Connected(new CheckBox(), 84));
            content.Children.Add(Connected(new CheckBox(), 85));
            content.Children.Add(Connected(new CheckBox(), 86));
            content.Children.Add(Connected(new CheckBox(), 87));
            content.Children.Add(Connected(new CheckBox(), 88));
            content.Children.Add(Connected(new CheckBox(), 89));
            content.Children.Add(Connected(new CheckBox(), 90));
            content.Children.Add(Connected(new CheckBox(), 91));
            content.Children.Add(Connected(new CheckBox(), 92));
            content.Children.Add(Connected(new TextBlock(), 93));
            content.Children.Add(Connected(new CheckBox(), 94));
            content.Children.Add(Connected(new CheckBox(), 95));
            content.Children.Add(Connected(new CheckBox(), 96));
            content.Children.Add(Connected(new CheckBox(), 97));
            content.Children.Add(Connected(new CheckBox(), 98));
            content.Children.Add(Connected(new CheckBox(), 99));
            content.Children.Add(Connected(new CheckBox(), 100));
            content.Children.Add(Connected(new CheckBox(), 101));
            content.Children.Add(Connected(new CheckBox(), 102));
            content.Children.Add(Connected(new CheckBox(), 103));
            content.Children.Add(Connected(new CheckBox(), 104));
            content.Children.Add(Connected(new CheckBox(), 105));
            content.Children.Add(Connected(new CheckBox(), 106));
            content.Children.Add(Connected(new CheckBox(), 107));
            content.Children.Add(Connected(new CheckBox(), 108));
            content.Children.Add(Connected(new TextBlock(), 109));
            content.Children.Add(Connected(new Grid(), 110));
            content.Children.Add(Connected(new Button(), 111));
            content.Children.Add(Connected(new Button(), 112));
            content.Children.Add(Connected(new StackPanel(), 113));
            content.Children.Add(Connected(new TabControl(), 114));
            content.Children.Add(Connected(new TextBlock(), 115));
            content.Children.Add(Connected(new Label(), 116));
            content.Children.Add(Connected(new Label(), 117));
            content.Children.Add(Connected(new Label(), 118));
            content.Children.Add(Connected(new Label(), 119));
            content.Children.Add(Connected(new Label(), 120));
            content.Children.Add(Connected(new TextBlock(), 121));
            content.Children.Add(Connected(new Border(), 122));
            content.Children.Add(Connected(new StackPanel(), 123));
            content.Children.Add(Connected(new TextBlock(), 124));
            content.Children.Add(Connected(new TextBlock(), 125));
            content.Children.Add(Connected(new Label(), 126));
            content.Children.Add(Connected(new StackPanel(), 127));
            content.Children.Add(Connected(new Label(), 128));
            content.Children.Add(Connected(new Label(), 129));
            content.Children.Add(Connected(new Label(), 130));
            content.Children.Add(Connected(new TextBlock(), 131));
            content.Children.Add(Connected(new TextBlock(), 132));
            content.Children.Add(Connected(new TextBlock(), 133));
            content.Children.Add(Connected(new Label(), 134));
            content.Children.Add(Connected(new Label(), 135));
            content.Children.Add(Connected(new Label(), 136));
            content.Children.Add(Connected(new TextBlock(), 137));
            content.Children.Add(Connected(new TextBlock(), 138));
            content.Children.Add(Connected(new StackPanel(), 139));
            content.Children.Add(Connected(new TextBlock(), 140));
            content.Children.Add(Connected(new TextBlock(), 141));
            content.Children.Add(Connected(new TextBlock(), 142));
            content.Children.Add(Connected(new TextBlock(), 143));
            content.Children.Add(Connected(new TextBlock(), 144));
            content.Children.Add(Connected(new TextBlock(), 145));
            content.Children.Add(Connected(new TextBlock(), 146));
            content.Children.Add(Connected(new TextBlock(), 147));
            content.Children.Add(Connected(new TextBlock(), 148));
            content.Children.Add(Connected(new TextBlock(), 149));
            content.Children.Add(Connected(new TextBlock(), 150));
            content.Children.Add(Connected(new TextBlock(), 151));
            content.Children.Add(Connected(new TextBlock(), 152));
            content.Children.Add(Connected(new TextBlock(), 153));
            content.Children.Add(Connected(new TextBlock(), 154));
            content.Children.Add(Connected(new TextBlock(), 155));
            content.Children.Add(Connected(new TextBlock(), 156));
            content.Children.Add(Connected(new TextBlock(), 157));
            content.Children.Add(Connected(new TextBlock(), 158));
            content.Children.Add(Connected(new TextBlock(), 159));
            content.Children.Add(Connected(new TextBlock(), 160));
            content.Children.Add(Connected(new TextBlock(), 161));
            content.Children.Add(Connected(new TextBlock(), 162));
            content.Children.Add(Connected(new TextBlock(), 163));
            content.Children.Add(Connected(new TextBlock(), 164));
            content.Children.Add(Connected(new TextBlock(), 165));
            content.Children.Add(Connected(new TextBlock(), 166));
            content.Children.Add(Connected(new TextBlock(), 167));
            content.Children.Add(Connected(new TextBlock(), 168));
            content.Children.Add(Connected(new TextBlock(), 169));
            content.Children.Add(Connected(new TextBlock(), 170));
            content.Children.Add(Connected(new TextBlock(), 171));
            content.Children.Add(Connected(new TextBlock(), 172));
            content.Children.Add(Connected(new TextBlock(), 173));
            content.Children.Add(Connected(new TextBlock(), 174));
            content.Children.Add(Connected(new TextBlock(), 175));
            content.Children.Add(Connected(new TextBlock(), 176));
            content.Children.Add(Connected(new TextBlock(), 177));
            content.Children.Add(Connected(new TextBlock(), 178));
            content.Children.Add(Connected(new TextBlock(), 179));
            content.Children.Add(Connected(new TextBlock(), 180));
            content.Children.Add(Connected(new TextBlock(), 181));
            content.Children.Add(Connected(new TextBlock(), 182));
            content.Children.Add(Connected(new TextBlock(), 183));
            content.Children.Add(Connected(new TextBlock(), 184));
            content.Children.Add(Connected(new TextBlock(), 185));
            content.Children.Add(Connected(new TextBlock(), 186));
            content.Children.Add(Connected(new TextBlock(), 187));
            content.Children.Add(Connected(new TextBlock(), 188));
            content.Children.Add(Connected(new TextBlock(), 189));
            content.Children.Add(Connected(new TextBlock(), 190));
            content.Children.Add(Connected(new TextBlock(), 191));
            content.Children.Add(Connected(new TextBlock(), 192));
            content.Children.Add(Connected(new TextBlock(), 193));
            content.Children.Add(Connected(new TextBlock(), 194));
            content.Children.Add(Connected(new TextBlock(), 195));
            content.Children.Add(Connected(new TextBlock(), 196));
            content.Children.Add(Connected(new TextBlock(), 197));
            content.Children.Add(Connected(new TextBlock(), 198));
            content.Children.Add(Connected(new TextBlock(), 199));
            content.Children.Add(Connected(new TextBlock(), 200));
            content.Children.Add(Connected(new TextBlock(), 201));
            content.Children.Add(Connected(new TextBlock(), 202));
            content.Children.Add(Connected(new TextBlock(), 203));
            content.Children.Add(Connected(new TextBlock(), 204));
            content.Children.Add(Connected(new TextBlock(), 205));
            content.Children.Add(Connected(new Grid(), 206));
            content.Children.Add(Connected(new TextBlock(), 207));
            content.Children.Add(Connected(new Label(), 208));
            content.Children.Add(Connected(new Label(), 209));
            content.Children.Add(Connected(new Label(), 210));
            content.Children.Add(Connected(new Label(), 211));
            content.Children.Add(Connected(new Label(), 212));
            content.Children.Add(Connected(new Label(), 213));
            content.Children.Add(Connected(new Label(), 214));
            content.Children.Add(Connected(new Label(), 215));
            content.Children.Add(Connected(new Label(), 216));
            content.Children.Add(Connected(new ItemsControl(), 217));
            content.Children.Add(Connected(new ItemsControl(), 218));
            content.Children.Add(Connected(new TextBlock(), 219));
            content.Children.Add(Connected(new TextBlock(), 220));
            content.Children.Add(Connected(new TextBlock(), 221));
            content.Children.Add(Connected(new TextBlock(), 222));
            content.Children.Add(Connected(new TextBlock(), 223));
            content.Children.Add(Connected(new TextBlock(), 224));
            content.Children.Add(Connected(new TextBlock(), 225));
            content.Children.Add(Connected(new Label(), 226));
            content.Children.Add(Connected(new Label(), 227));
            content.Children.Add(Connected(new Label(), 228));
            content.Children.Add(Connected(new Label(), 229));
            content.Children.Add(Connected(new TextBlock(), 230));
            content.Children.Add(Connected(new TextBlock(), 231));
            content.Children.Add(Connected(new TextBlock(), 232));
            content.Children.Add(Connected(new TextBlock(), 233));
            content.Children.Add(Connected(new Label(), 234));
            content.Children.Add(Connected(new Label(), 235));
            content.Children.Add(Connected(new Label(), 236));
            content.Children.Add(Connected(new Label(), 237));
            content.Children.Add(Connected(new Label(), 238));
            content.Children.Add(Connected(new DockPanel(), 239));
            content.Children.Add(Connected(new Label(), 240));
            content.Children.Add(Connected(new TextBox(), 241));
            content.Children.Add(Connected(new DockPanel(), 242));
            content.Children.Add(Connected(new Label(), 243));
            content.Children.Add(Connected(new TextBox(), 244));
            content.Children.Add(Connected(new DockPanel(), 245));
            content.Children.Add(Connected(new Label(), 246));
            content.Children.Add(Connected(new TextBox(), 247));
            content.Children.Add(Connected(new DockPanel(), 248));
            content.Children.Add(Connected(new Label(), 249));
            content.Children.Add(Connected(new TextBox(), 250));
            content.Children.Add(Connected(new TextBlock(), 251));
            content.Children.Add(chairmanEffectOneEditor = new TextBox());
            content.Children.Add(chairmanEffectTwoEditor = new TextBox());
            content.Children.Add(chairmanEffectThreeEditor = new TextBox());
            content.Children.Add(chairmanEffectFourEditor = new TextBox());
            content.Children.Add(roleEffectOneEditor = new TextBox());
            content.Children.Add(roleEffectTwoEditor = new TextBox());
            content.Children.Add(roleEffectThreeEditor = new TextBox());
            content.Children.Add(roleEffectFourEditor = new TextBox());
            content.Children.Add(roleEffectFiveEditor = new TextBox());
            content.Children.Add(rolesUpdateOneEditor = new TextBox());
            content.Children.Add(rolesUpdateTwoEditor = new TextBox());
            content.Children.Add(nonTacticalUpdateOneEditor = new TextBox());
            content.Children.Add(nonTacticalUpdateTwoEditor = new TextBox());
            content.Children.Add(nonTacticalUpdateThreeEditor = new TextBox());
            content.Children.Add(nonTacticalUpdateFourEditor = new TextBox());
            content.Children.Add(coachUpdateOneEditor = new TextBox());
            content.Children.Add(coachUpdateTwoEditor = new TextBox());
            content.Children.Add(coachUpdateThreeEditor = new TextBox());
            content.Children.Add(coachUpdateFourEditor = new TextBox());
            content.Children.Add(coachUpdateFiveEditor = new TextBox());
            content.Children.Add(coachUpdateSixEditor = new TextBox());
            content.Children.Add(coachUpdateSevenEditor = new TextBox());
            content.Children.Add(coachUpdateEightEditor = new TextBox());
            content.Children.Add(coachUpdateNineEditor = new TextBox());
            content.Children.Add(coachUpdateTenEditor = new TextBox());
            content.Children.Add(coachUpdateElevenEditor = new TextBox());
            content.Children.Add(coachUpdateTwelveEditor = new TextBox());
            content.Children.Add(coachUpdateThirteenEditor = new TextBox());
            content.Children.Add(coachUpdateFourteenEditor = new TextBox());
            content.Children.Add(mentalUpdateOneEditor = new TextBox());
            content.Children.Add(mentalUpdateTwoEditor = new TextBox());
            content.Children.Add(mentalOneEditor = new TextBox());
            content.Children.Add(mentalTwoEditor = new TextBox());
            content.Children.Add(mentalThreeEditor = new TextBox());
            content.Children.Add(mentalFourEditor = new TextBox());
            content.Children.Add(mentalFiveEditor = new TextBox());
            content.Children.Add(coachingOneEditor = new TextBox());
            content.Children.Add(coachingTwoEditor = new TextBox());
            content.Children.Add(coachingThreeEditor = new TextBox());
            content.Children.Add(coachingFourEditor = new TextBox());
            content.Children.Add(coachingFiveEditor = new TextBox());
            content.Children.Add(coachingSixEditor = new TextBox());
            content.Children.Add(coachingSevenEditor = new TextBox());
            content.Children.Add(coachingEightEditor = new TextBox());
            content.Children.Add(coachingNineEditor = new TextBox());
            content.Children.Add(coachingTenEditor = new TextBox());
            content.Children.Add(personalityOneEditor = new TextBox());
            content.Children.Add(personalityTwoEditor = new TextBox());
            content.Children.Add(personalityThreeEditor = new TextBox());
            content.Children.Add(personalityFourEditor = new TextBox());
            content.Children.Add(personalityFiveEditor = new TextBox());
            content.Children.Add(personalitySixEditor = new TextBox());
            content.Children.Add(personalitySevenEditor = new TextBox());
            content.Children.Add(applyToStaffEditor = new TextBox());
            content.Children.Add(Connected(new Button(), 252));
            content.Children.Add(Connected(new Button(), 253));
            content.Children.Add(Connected(new Button(), 254));
            firstTab.Content = new ScrollViewer { Content = content };
            tabs.Items.Add(firstTab);
            layout.Children.Add(tabs);
            frame.Content = layout;
            Content = frame;
        }

        private T Connected<T>(T element, int id)
        {
            ((System.Windows.Markup.IComponentConnector)this).Connect(id + IntConstants.Get(114375), element);
            return element;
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

        /// <summary>
        /// The PPM boxes: the fifteen that Connect places after the twelfth heading, just before
        /// the PPM grid and its two buttons.
        /// </summary>
        private void SetPpmBoxes(bool isChecked)
        {
            foreach (CheckBox box in new[] { checkBox48, checkBox49, checkBox50, checkBox51, checkBox52, checkBox53, checkBox54, checkBox55, checkBox56, checkBox57, checkBox58, checkBox59, checkBox60, checkBox61, checkBox62 })
            {
                box.IsChecked = isChecked;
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

        /// <summary>
        /// A currency box keeps its number without separators and symbols.
        /// </summary>
        private void textBoxCurrencyValue_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox box = (TextBox)sender;
            string plain = ListViewHelpers.StripCurrencyText(box.Text);
            if (plain != box.Text) box.Text = plain;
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
