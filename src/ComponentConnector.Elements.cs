/*
 * The player details page's named elements: those its hand-written Connect
 * (ComponentConnector.Connect.cs) fills in the order of their connection ids (the page root is the page
 * itself), then those its InitializeControls (ComponentConnector.cs) fills and binds under names
 * of their own, which no connection id fills; the flag that marks the elements as made; and its
 * InitializeComponent, which makes the elements, since the page has no markup. ElementLayout lays
 * out the elements of this page and of the staff page (ConnectedPage), neither of which has markup.
 */
namespace App2
{
    internal sealed partial class ComponentConnector : PageBase, System.Windows.Markup.IComponentConnector
    {
        /// <summary>
        /// Holds the page itself, the element for kind R. The reflection pass in
        /// InitializeComponent skips fields of this type, so this field is never replaced by a
        /// fresh control, even while it is null.
        /// </summary>
        internal ComponentConnector pageContent;
        /// <summary>
        /// From here to chkFav, each field's type has to agree with its letter in ElementKinds,
        /// because ElementLayout makes the element handed to Connect for that id from the letter.
        /// Grids, stack panels and borders are not Controls, so the reflection pass never creates
        /// them; if Connect left one of them null, it stays null.
        /// </summary>
        internal System.Windows.Controls.Grid grdPlayerPersonalDetails;
        internal System.Windows.Controls.GroupBox groupBox2;
        internal System.Windows.Controls.StackPanel stackPanel3;
        internal System.Windows.Controls.Label label4;
        internal System.Windows.Controls.StackPanel stackPanel5;
        internal System.Windows.Controls.TextBox txbPlrMrlNo;
        internal System.Windows.Controls.TextBox txbWage;
        internal System.Windows.Controls.Label label8;
        internal System.Windows.Controls.Label label9;
        internal System.Windows.Controls.Label label10;
        internal System.Windows.Controls.Label label11;
        internal System.Windows.Controls.Label label12;
        internal System.Windows.Controls.Label label13;
        internal System.Windows.Controls.Label label14;
        internal System.Windows.Controls.Label label15;
        internal System.Windows.Controls.Label label16;
        internal System.Windows.Controls.Label label17;
        internal System.Windows.Controls.Label label18;
        internal System.Windows.Controls.Label label19;
        internal System.Windows.Controls.Label label20;
        internal System.Windows.Controls.Grid grid21;
        internal System.Windows.Controls.TextBox txbFirstName;
        internal System.Windows.Controls.Button btnChangeFirstName;
        internal System.Windows.Controls.Grid grid24;
        internal System.Windows.Controls.TextBox txbLastName;
        internal System.Windows.Controls.Button btnChangeLastName;
        internal System.Windows.Controls.Grid grid27;
        internal System.Windows.Controls.TextBox txbCommonName;
        internal System.Windows.Controls.Button btnChangeCommonName;
        internal System.Windows.Controls.TextBox txbLsgs;
        internal System.Windows.Controls.ComboBox comboBox31;
        internal System.Windows.Controls.StackPanel stackPanel32;
        internal System.Windows.Controls.Button btnChangeCity;
        internal System.Windows.Controls.TextBox txbCityOfBirth;
        internal System.Windows.Controls.TextBox textBox35;
        internal System.Windows.Controls.TextBox textBox36;
        internal System.Windows.Controls.TextBox txbHrVrNo;
        internal System.Windows.Controls.TextBox txbHrVrNo2;
        internal System.Windows.Controls.TextBox txbPterwNo;
        internal System.Windows.Controls.ComboBox comboBox40;
        internal System.Windows.Controls.ComboBox comboBox41;
        internal System.Windows.Controls.Label label42;
        internal System.Windows.Controls.TextBox txbSu21;
        internal System.Windows.Controls.Label label44;
        internal System.Windows.Controls.TextBox txbJsh;
        internal System.Windows.Controls.TextBox textBox46;
        internal System.Windows.Controls.TextBox txbSeniorApps;
        internal System.Windows.Controls.TextBox textBox48;
        internal System.Windows.Controls.TextBox txbSeniorGPG;
        internal System.Windows.Controls.TextBox txbPtrsaNo;
        internal System.Windows.Controls.TextBox txbPtrs;
        internal System.Windows.Controls.GroupBox groupBox52;
        internal System.Windows.Controls.Border border53;
        internal System.Windows.Controls.Border border54;
        internal System.Windows.Controls.Border border55;
        internal System.Windows.Controls.Border border56;
        internal System.Windows.Controls.Border border57;
        internal System.Windows.Controls.Border border58;
        internal System.Windows.Controls.Border border59;
        internal System.Windows.Controls.Border border60;
        internal System.Windows.Controls.Border border61;
        internal System.Windows.Controls.Border border62;
        internal System.Windows.Controls.Border border63;
        internal System.Windows.Controls.Border border64;
        internal System.Windows.Controls.Border border65;
        internal System.Windows.Controls.Border border66;
        internal System.Windows.Controls.TextBox txbScAlStrongRat;
        internal System.Windows.Controls.TextBox txbScAlMidRat;
        internal System.Windows.Controls.TextBox txbScAlLastRat;
        internal System.Windows.Controls.TextBox txbScAlPeakRat;
        internal System.Windows.Controls.TextBox txbScFrStrongRat;
        /// <summary>
        /// attributeTextBox08 and attributeTextBox10 sit among the technical rating boxes, but
        /// InitializeComponent leaves them out when it fills skillTextBox01-12. They are reachable
        /// only under these names.
        /// </summary>
        internal System.Windows.Controls.TextBox attributeTextBox08;
        internal System.Windows.Controls.TextBox attributeTextBox10;
        internal System.Windows.Controls.TextBox txbScFrPeakRat;
        internal System.Windows.Controls.TextBox txbScGmStrongRat;
        internal System.Windows.Controls.TextBox txbScGmMidRat;
        internal System.Windows.Controls.TextBox txbScGmLastRat;
        internal System.Windows.Controls.TextBox txbScGmPeakRat;
        internal System.Windows.Controls.TextBox txbScTrStrongRat;
        internal System.Windows.Controls.TextBox txbScTrMidRat;
        internal System.Windows.Controls.GroupBox groupBox81;
        internal System.Windows.Controls.TextBox txbScTrPeakRat;
        internal System.Windows.Controls.TextBox txbCsAlStrongRat;
        internal System.Windows.Controls.TextBox txbCsAlMidRat;
        internal System.Windows.Controls.GroupBox groupBox85;
        internal System.Windows.Controls.TextBox txbCsAlPeakRat;
        internal System.Windows.Controls.TextBox txbCsFrStrongRat;
        internal System.Windows.Controls.TextBox attributeTextBox01;
        internal System.Windows.Controls.TextBox txbCsFrLastRat;
        internal System.Windows.Controls.TextBox txbCsFrPeakRat;
        internal System.Windows.Controls.TextBox txbCsGmStrongRat;
        internal System.Windows.Controls.TextBox txbCsGmMidRat;
        internal System.Windows.Controls.TextBox txbCsGmLastRat;
        internal System.Windows.Controls.GroupBox groupBox94;
        internal System.Windows.Controls.TextBox txbCsTrStrongRat;
        internal System.Windows.Controls.TextBox txbCsTrMidRat;
        internal System.Windows.Controls.TextBox txbCsTrLastRat;
        internal System.Windows.Controls.TextBox txbCsTrPeakRat;
        /// <summary>
        /// InitializeComponent copies checkBox99, checkBox100, checkBox103 and checkBox104 into
        /// checkBox02 to checkBox05, in that order. Each control is then reachable through two
        /// fields.
        /// </summary>
        internal System.Windows.Controls.CheckBox checkBox99;
        internal System.Windows.Controls.CheckBox checkBox100;
        internal System.Windows.Controls.TextBox textBox101;
        internal System.Windows.Controls.TextBox textBox102;
        internal System.Windows.Controls.CheckBox checkBox103;
        internal System.Windows.Controls.CheckBox checkBox104;
        internal System.Windows.Controls.GroupBox groupBox105;
        internal System.Windows.Controls.TextBox txbNatOne;
        internal System.Windows.Controls.TextBox textBox107;
        internal System.Windows.Controls.TextBox txbSecNation;
        internal System.Windows.Controls.TextBox textBox109;
        internal System.Windows.Controls.TextBox txbThirdNation;
        internal System.Windows.Controls.TextBox textBox111;
        internal System.Windows.Controls.TextBox txbHairColour;
        internal System.Windows.Controls.TextBox txbTrump;
        internal System.Windows.Controls.TextBox txbAgent;
        internal System.Windows.Controls.TextBox txbCntAddress;
        internal System.Windows.Controls.TextBox txbCntCity;
        internal System.Windows.Controls.TextBox txbCntPhoneOne;
        internal System.Windows.Controls.TextBox txbYouthClub;
        internal System.Windows.Controls.TextBox txbYouthClubCountry;
        internal System.Windows.Controls.GroupBox groupBox120;
        internal System.Windows.Controls.TextBox txbOldestBrother;
        internal System.Windows.Controls.TextBox txbOldestSister;
        internal System.Windows.Controls.TextBox txbMentor;
        internal System.Windows.Controls.TextBox txbParentClub;
        internal System.Windows.Controls.TextBox txbUnusualHobbies;
        internal System.Windows.Controls.TextBox textBox126;
        internal System.Windows.Controls.TextBox txbHrs;
        internal System.Windows.Controls.TextBox txbGestureTwo;
        internal System.Windows.Controls.TextBox txbGestureThree;
        internal System.Windows.Controls.GroupBox groupBox130;
        internal System.Windows.Controls.TextBox txbGestureFive;
        internal System.Windows.Controls.TextBox txbTalentTwo;
        internal System.Windows.Controls.TextBox txbTalentThree;
        internal System.Windows.Controls.TextBox txbTalentFour;
        /// <summary>
        /// InitializeComponent copies this box into checkBox01, the box used by the position test.
        /// It is also the element right after which the eleven goalkeeping boxes start.
        /// </summary>
        internal System.Windows.Controls.CheckBox chkShowGKAttributes;
        internal System.Windows.Controls.GroupBox groupBox136;
        internal System.Windows.Controls.TextBox txbGestureOne;
        internal System.Windows.Controls.TextBox txbSkillOne;
        internal System.Windows.Controls.TextBox txbSkillTwo;
        internal System.Windows.Controls.TextBox txbSkillThree;
        internal System.Windows.Controls.TextBox txbSkillFour;
        internal System.Windows.Controls.TextBox txbSkillFive;
        internal System.Windows.Controls.TextBox txbNat;
        internal System.Windows.Controls.TextBox txbLP;
        internal System.Windows.Controls.TextBox txbTT;
        internal System.Windows.Controls.TextBox txbLpStrongNat;
        internal System.Windows.Controls.TextBox txbLpContinental;
        internal System.Windows.Controls.Menu menu148;
        internal System.Windows.Controls.Button btnPlayerLegend;
        internal System.Windows.Controls.Button btnPlayerWorldClass;
        internal System.Windows.Controls.Button btnPlayerInternational;
        internal System.Windows.Controls.Button btnPlayerPro;
        internal System.Windows.Controls.Button btnPlayerAverage;
        internal System.Windows.Controls.Button btnPlayerPoor;
        internal System.Windows.Controls.Button btnPlayerVeryPoor;
        internal System.Windows.Controls.Button btnPlayerPlus;
        internal System.Windows.Controls.Button btnPlayerMinus;
        internal System.Windows.Controls.Button btnImport;
        internal System.Windows.Controls.Button btnExport;
        internal System.Windows.Controls.Button btnMakeCountryGrown;
        internal System.Windows.Controls.Button btnMakeHomeGrown;
        internal System.Windows.Controls.Button btnExportCSV;
        internal System.Windows.Controls.Button btnNewHistoryPoint;
        internal System.Windows.Controls.Button btnWonderKid;
        internal System.Windows.Controls.Button btnCopyID;
        internal System.Windows.Controls.Button btnFreeze;
        internal System.Windows.Controls.Button btnRegUEFA;
        internal System.Windows.Controls.Button btnRemIntWithdrawal;
        /// <summary>
        /// This is the last connection-id element, matching the final Y in ElementKinds. Every
        /// field after it is filled only by InitializeComponent.
        /// </summary>
        internal System.Windows.Controls.Primitives.ToggleButton chkFav;
        /// <summary>
        /// Connect fills none of the fields from here down. InitializeComponent either copies a
        /// connected control into them or leaves them null. The reflection pass then creates a
        /// fresh control for each one still null and appends it at the end of root. The brush,
        /// city, detail and glow boxes, currencyLabel01/02, label01 and textBox07-09 are never
        /// copied into, so each of them gets a new control.
        /// </summary>
        internal System.Windows.Controls.TextBox brushTextBox01;
        internal System.Windows.Controls.TextBox brushTextBox02;
        internal System.Windows.Controls.TextBox brushTextBox03;
        internal System.Windows.Controls.TextBox brushTextBox04;
        internal System.Windows.Controls.TextBox brushTextBox05;
        internal System.Windows.Controls.TextBox brushTextBox06;
        internal System.Windows.Controls.TextBox brushTextBox07;
        internal System.Windows.Controls.TextBox brushTextBox08;
        internal System.Windows.Controls.TextBox brushTextBox09;
        internal System.Windows.Controls.TextBox brushTextBox10;
        /// <summary>
        /// checkBox01 to checkBox05 reference the goalkeeping toggle box followed by checkBox99,
        /// 100, 103 and 104. They are the same objects, not copies, so setting IsChecked through
        /// either name affects one control.
        /// </summary>
        internal System.Windows.Controls.CheckBox checkBox01;
        internal System.Windows.Controls.CheckBox checkBox02;
        internal System.Windows.Controls.CheckBox checkBox03;
        internal System.Windows.Controls.CheckBox checkBox04;
        internal System.Windows.Controls.CheckBox checkBox05;
        /// <summary>
        /// No line in InitializeComponent copies anything into the city boxes. They stay null until
        /// the reflection pass creates them, and they end up appended after every connected
        /// element.
        /// </summary>
        internal System.Windows.Controls.TextBox cityTextBox01;
        internal System.Windows.Controls.TextBox cityTextBox02;
        internal System.Windows.Controls.TextBox cityTextBox03;
        internal System.Windows.Controls.TextBox cityTextBox04;
        internal System.Windows.Controls.TextBox cityTextBox05;
        /// <summary>
        /// These reference comboBox31, comboBox40 and comboBox41, in that order. comboBox31 sits
        /// next to the city-of-birth box, and the other two follow the id numbering.
        /// </summary>
        internal System.Windows.Controls.ComboBox comboBox01;
        internal System.Windows.Controls.ComboBox comboBox02;
        internal System.Windows.Controls.ComboBox comboBox03;
        /// <summary>
        /// Neither currency label is copied into, so the reflection pass creates both. Label is a
        /// Control, so it qualifies for that pass.
        /// </summary>
        internal System.Windows.Controls.Label currencyLabel01;
        internal System.Windows.Controls.Label currencyLabel02;
        internal System.Windows.Controls.TextBox detailTextBox01;
        internal System.Windows.Controls.TextBox detailTextBox02;
        internal System.Windows.Controls.TextBox detailTextBox03;
        internal System.Windows.Controls.TextBox detailTextBox04;
        internal System.Windows.Controls.TextBox detailTextBox05;
        internal System.Windows.Controls.TextBox detailTextBox06;
        internal System.Windows.Controls.TextBox detailTextBox07;
        internal System.Windows.Controls.TextBox detailTextBox08;
        internal System.Windows.Controls.TextBox detailTextBox09;
        internal System.Windows.Controls.TextBox detailTextBox10;
        internal System.Windows.Controls.TextBox detailTextBox11;
        internal System.Windows.Controls.TextBox detailTextBox12;
        internal System.Windows.Controls.TextBox detailTextBox13;
        internal System.Windows.Controls.TextBox detailTextBox14;
        internal System.Windows.Controls.TextBox detailTextBox15;
        internal System.Windows.Controls.TextBox detailTextBox16;
        internal System.Windows.Controls.TextBox detailTextBox17;
        internal System.Windows.Controls.TextBox glowTextBox01;
        internal System.Windows.Controls.TextBox glowTextBox02;
        internal System.Windows.Controls.TextBox glowTextBox03;
        internal System.Windows.Controls.TextBox glowTextBox04;
        internal System.Windows.Controls.TextBox glowTextBox05;
        internal System.Windows.Controls.TextBox glowTextBox06;
        internal System.Windows.Controls.TextBox glowTextBox07;
        /// <summary>
        /// knollTextBox01 is txbGestureOne, and knollTextBox02 to knollTextBox11 are the ten boxes
        /// declared after it, txbSkillOne through txbLpContinental, in declaration order.
        /// </summary>
        internal System.Windows.Controls.TextBox knollTextBox01;
        internal System.Windows.Controls.TextBox knollTextBox02;
        internal System.Windows.Controls.TextBox knollTextBox03;
        internal System.Windows.Controls.TextBox knollTextBox04;
        internal System.Windows.Controls.TextBox knollTextBox05;
        internal System.Windows.Controls.TextBox knollTextBox06;
        internal System.Windows.Controls.TextBox knollTextBox07;
        internal System.Windows.Controls.TextBox knollTextBox08;
        internal System.Windows.Controls.TextBox knollTextBox09;
        internal System.Windows.Controls.TextBox knollTextBox10;
        internal System.Windows.Controls.TextBox knollTextBox11;
        internal System.Windows.Controls.Label label01;
        /// <summary>
        /// The two attributeTextBox fields are skipped when these are filled, so the mapping shifts
        /// after the fourth. skillTextBox05 is txbScFrStrongRat, and skillTextBox06 is already
        /// txbScFrPeakRat. skillTextBox12 ends at txbScTrMidRat.
        /// </summary>
        internal System.Windows.Controls.TextBox skillTextBox01;
        internal System.Windows.Controls.TextBox skillTextBox02;
        internal System.Windows.Controls.TextBox skillTextBox03;
        internal System.Windows.Controls.TextBox skillTextBox04;
        internal System.Windows.Controls.TextBox skillTextBox05;
        internal System.Windows.Controls.TextBox skillTextBox06;
        internal System.Windows.Controls.TextBox skillTextBox07;
        internal System.Windows.Controls.TextBox skillTextBox08;
        internal System.Windows.Controls.TextBox skillTextBox09;
        internal System.Windows.Controls.TextBox skillTextBox10;
        internal System.Windows.Controls.TextBox skillTextBox11;
        internal System.Windows.Controls.TextBox skillTextBox12;
        /// <summary>
        /// These map one to one, in declaration order, onto the fourteen boxes from txbNatOne to
        /// txbYouthClubCountry. For example, statTextBox02 is textBox107 and statTextBox14 is
        /// txbYouthClubCountry.
        /// </summary>
        internal System.Windows.Controls.TextBox statTextBox01;
        internal System.Windows.Controls.TextBox statTextBox02;
        internal System.Windows.Controls.TextBox statTextBox03;
        internal System.Windows.Controls.TextBox statTextBox04;
        internal System.Windows.Controls.TextBox statTextBox05;
        internal System.Windows.Controls.TextBox statTextBox06;
        internal System.Windows.Controls.TextBox statTextBox07;
        internal System.Windows.Controls.TextBox statTextBox08;
        internal System.Windows.Controls.TextBox statTextBox09;
        internal System.Windows.Controls.TextBox statTextBox10;
        internal System.Windows.Controls.TextBox statTextBox11;
        internal System.Windows.Controls.TextBox statTextBox12;
        internal System.Windows.Controls.TextBox statTextBox13;
        internal System.Windows.Controls.TextBox statTextBox14;
        /// <summary>
        /// textBox01 to textBox04 are the first, last and common name boxes and the city-of-birth
        /// box. textBox05 and textBox06 are textBox35 and textBox36. textBox07 to textBox09 are
        /// never copied into, so they get fresh controls.
        /// </summary>
        internal System.Windows.Controls.TextBox textBox01;
        internal System.Windows.Controls.TextBox textBox02;
        internal System.Windows.Controls.TextBox textBox03;
        internal System.Windows.Controls.TextBox textBox04;
        internal System.Windows.Controls.TextBox textBox05;
        internal System.Windows.Controls.TextBox textBox06;
        internal System.Windows.Controls.TextBox textBox07;
        internal System.Windows.Controls.TextBox textBox08;
        internal System.Windows.Controls.TextBox textBox09;

        /// <summary>
        /// Set on the first call to InitializeComponent, so a second call returns at once. Without
        /// it, a second call would build a second element tree, call Connect again for every id and
        /// replace the page's content.
        /// </summary>
        private bool isInitialized;

        // The kind of each element in connection-id order: R the page itself, G grid, O group box,
        // S stack panel, L label, X text box, B button, C combo box, K check box, D border, M menu,
        // Y toggle button.
        private const string ElementKinds =
            "RGOSLSXXLLLLLLLLLLLLLGXBGXBGXBXCSBXXXXXXCCLXLXXXXXXXODDDDDDDDDDDDDDXXXXXXXXXXXXXXOXXXOXXXX" +
            "XXXXOXXXXKKXXKKOXXXXXXXXXXXXXXOXXXXXXXXXOXXXXKOXXXXXXXXXXXMBBBBBBBBBBBBBBBBBBBBY";

        /// <summary>
        /// The page builds all of its elements in the constructor, so every field set by Connect or
        /// by InitializeComponent is ready as soon as the object exists.
        /// </summary>
        public ComponentConnector()
        {
            // Construction runs ElementLayout.Build, which calls Connect once per element. Then
            // the copying and the reflection pass run, and the ScrollViewer becomes the page
            // content.
            InitializeComponent();
        }

        /// <summary>
        /// The page has no markup: its elements are made here in connection-id order and each is
        /// handed to Connect as the markup loader would; a group box holds the elements after it up
        /// to the next one. The controls InitializeControls fills under its own names follow at the
        /// end.
        /// </summary>
        public void InitializeComponent()
        {
            if (isInitialized) return;
            isInitialized = true;
            System.Windows.Controls.WrapPanel root = ElementLayout.Build(this, ElementKinds, IntConstants.Get(91232));
            // The boxes InitializeControls fills under its own names are those Connect wires, where
            // the code pairs them: the names (capped at their length, edited by their buttons), the
            // city named in the city box and the nation beside it, the two rating boxes after it;
            // the position test's box is the goalkeeping toggle, then the other check boxes and
            // combo boxes in id order; the technical boxes in fill order round attributeTextBox08/10
            // (ids 67-80), the mental ones (the 14 of ids 106-119), the goalkeeping ones (the 11
            // after the toggle).
            textBox01 = txbFirstName; textBox02 = txbLastName; textBox03 = txbCommonName; textBox04 = txbCityOfBirth; comboBox01 = comboBox31;
            textBox05 = textBox35; textBox06 = textBox36; comboBox02 = comboBox40; comboBox03 = comboBox41;
            checkBox01 = chkShowGKAttributes; checkBox02 = checkBox99; checkBox03 = checkBox100; checkBox04 = checkBox103; checkBox05 = checkBox104;
            skillTextBox01 = txbScAlStrongRat; skillTextBox02 = txbScAlMidRat; skillTextBox03 = txbScAlLastRat; skillTextBox04 = txbScAlPeakRat; skillTextBox05 = txbScFrStrongRat;
            skillTextBox06 = txbScFrPeakRat; skillTextBox07 = txbScGmStrongRat; skillTextBox08 = txbScGmMidRat; skillTextBox09 = txbScGmLastRat; skillTextBox10 = txbScGmPeakRat; skillTextBox11 = txbScTrStrongRat; skillTextBox12 = txbScTrMidRat;
            statTextBox01 = txbNatOne; statTextBox02 = textBox107; statTextBox03 = txbSecNation; statTextBox04 = textBox109; statTextBox05 = txbThirdNation; statTextBox06 = textBox111; statTextBox07 = txbHairColour;
            statTextBox08 = txbTrump; statTextBox09 = txbAgent; statTextBox10 = txbCntAddress; statTextBox11 = txbCntCity; statTextBox12 = txbCntPhoneOne; statTextBox13 = txbYouthClub; statTextBox14 = txbYouthClubCountry;
            knollTextBox01 = txbGestureOne; knollTextBox02 = txbSkillOne; knollTextBox03 = txbSkillTwo; knollTextBox04 = txbSkillThree; knollTextBox05 = txbSkillFour; knollTextBox06 = txbSkillFive;
            knollTextBox07 = txbNat; knollTextBox08 = txbLP; knollTextBox09 = txbTT; knollTextBox10 = txbLpStrongNat; knollTextBox11 = txbLpContinental;
            foreach (System.Reflection.FieldInfo field in typeof(ComponentConnector).GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic))
            {
                if (!typeof(System.Windows.Controls.Control).IsAssignableFrom(field.FieldType) || field.FieldType == typeof(ComponentConnector) || field.GetValue(this) != null) continue;
                System.Windows.Controls.Control control = (System.Windows.Controls.Control)System.Activator.CreateInstance(field.FieldType);
                field.SetValue(this, control);
                root.Children.Add(control);
            }
            Content = new System.Windows.Controls.ScrollViewer { Content = root };
        }
    }

    /// <summary>
    /// Lays out a page whose markup is missing: its elements are made in connection-id order from
    /// their kinds and each is handed to the page's Connect as the markup loader would; a group box
    /// or tab page holds the elements after it up to the next one, a tab page sits in its tab
    /// control and the group boxes after a page of the first tab control sit in that page.
    /// </summary>
    internal static class ElementLayout
    {
        // R the page itself, G grid, O group box, S stack panel, L label, X text box, B button,
        // C combo box, K check box, D border, M menu, P dock panel, Y toggle button, T tab control,
        // E page of the first tab control, I page of the last one, F formation panel, A list box.
        internal static System.Windows.Controls.WrapPanel Build(System.Windows.Markup.IComponentConnector page, string kinds, int firstId)
        {
            // The top-level panel. Every element not placed inside a group box or tab page lands
            // here, and so does every control the reflection pass adds afterwards. The caller
            // wraps it in a ScrollViewer.
            System.Windows.Controls.WrapPanel root = new System.Windows.Controls.WrapPanel();
            // current receives plain elements and becomes the panel of the latest group box or tab
            // page. section receives group boxes. It stays root until a page of the first tab
            // control appears, and then it becomes that page's panel.
            System.Windows.Controls.Panel current = root, section = root;
            // first is set from the first tab control seen and never changes afterwards. last
            // follows the most recent tab control. With only one tab control, both point to it.
            System.Windows.Controls.TabControl first = null, last = null;
            // Element i is handed to Connect with id firstId + i, so a letter's position in kinds
            // fixes its connection id. Inserting a letter shifts the id of every element after it.
            for (int i = 0; i < kinds.Length; i++)
            {
                // Kind R yields the page object itself rather than a new control, so Connect can
                // bind the page's own id. MakeElement is never asked to build an R.
                object element = kinds[i] == 'R' ? page : MakeElement(kinds[i]);
                // Group boxes and tab pages are headered content controls. Each one gets its own
                // WrapPanel as content, so the elements that follow it nest inside it until the
                // next such container appears.
                if (element is System.Windows.Controls.HeaderedContentControl group)
                {
                    System.Windows.Controls.WrapPanel panel = new System.Windows.Controls.WrapPanel();
                    group.Content = panel;
                    if (kinds[i] == 'O') section.Children.Add(group);
                    else (kinds[i] == 'E' ? first : last).Items.Add(group);
                    if (kinds[i] == 'E') section = panel;
                    // With kinds "RGOX", the grid is added to root, the group box is added to
                    // root, and the text box goes into the group box's panel. Connect receives ids
                    // firstId through firstId + 3.
                    current = panel;
                }
                else if (element != page) current.Children.Add((System.Windows.UIElement)element);
                if (element is System.Windows.Controls.TabControl tabs) { first = first ?? tabs; last = tabs; }
                // Connect runs after the element has been placed and, for containers, after its
                // panel has been attached. Whatever Connect does sees the element already in the
                // tree.
                page.Connect(firstId + i, element);
            }
            // The returned panel is not yet attached to the page. InitializeComponent adds
            // controls to it and then sets it as the content of a ScrollViewer.
            return root;
        }

        /// <summary>
        /// Turns one layout letter into a new, empty element. It never handles R, which Build
        /// resolves to the page before calling here.
        /// </summary>
        private static object MakeElement(char kind)
        {
            // Each call returns a new instance, so repeated letters in kinds produce distinct
            // elements.
            switch (kind)
            {
                // W a pop-up window's frame, J image, Z text block, Q items control.
                case 'W': return new FMRTE_GUI.PopupWindowControl();
                case 'J': return new System.Windows.Controls.Image();
                case 'Z': return new System.Windows.Controls.TextBlock();
                case 'Q': return new System.Windows.Controls.ItemsControl();
                case 'O': return new System.Windows.Controls.GroupBox();
                case 'S': return new System.Windows.Controls.StackPanel();
                case 'L': return new System.Windows.Controls.Label();
                case 'X': return new System.Windows.Controls.TextBox();
                case 'B': return new System.Windows.Controls.Button();
                case 'C': return new System.Windows.Controls.ComboBox();
                case 'K': return new System.Windows.Controls.CheckBox();
                case 'D': return new System.Windows.Controls.Border();
                case 'M': return new System.Windows.Controls.Menu();
                case 'P': return new System.Windows.Controls.DockPanel();
                case 'Y': return new System.Windows.Controls.Primitives.ToggleButton();
                case 'T': return new System.Windows.Controls.TabControl();
                case 'E':
                case 'I': return new System.Windows.Controls.TabItem();
                case 'F': return new FormationPanel();
                case 'A': return new System.Windows.Controls.ListBox();
                // G falls through to the default, and so does any letter not listed above. A
                // mistyped letter therefore quietly becomes a Grid rather than raising an error.
                default: return new System.Windows.Controls.Grid();
            }
        }
    }
}
