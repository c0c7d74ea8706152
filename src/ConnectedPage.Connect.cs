/*
 * Connects the page's XAML-built elements to fields of ConnectedPage and attaches event handlers
 * as WPF's XAML loader hands each element over with its connection id. Each id selects one case,
 * which casts the element through a small caster helper, stores it in a field, and for interactive
 * controls subscribes the page's handler methods. The name fields pair a text box with a help
 * button that share hover handlers. Most attribute boxes share one colouring pair of handlers,
 * fired both when the user leaves a box and when a new data context arrives. The remaining cases
 * wire preset-quality buttons, import/export, freeze and a favourites toggle, and ids outside the
 * known range fall through to the flag assignment after the switch.
 */
namespace App2 { 
    internal sealed partial class ConnectedPage : PageBase, global::System.Windows.Markup.IComponentConnector {
        
        /// <summary>
        /// Explicit IComponentConnector implementation, so it can only be called through the
        /// interface. The XAML loader calls it once per connected element while the page's markup
        /// loads, before the page takes input, so every field set here is populated before any
        /// handler can run. EditorBrowsable(Never) hides it from IntelliSense, and
        /// DebuggerNonUserCode makes the debugger step over it.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        void global::System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            // The incoming id is shifted by a base value from IntConstants.Get so that the known
            // elements map onto cases 0 through 121. For example, an id equal to that base plus 4
            // lands in case 4 and wires firstNameTextBox. Every case ends in return, so the
            // statement after the switch runs only for an id whose shifted value matches no case.
            // Each element is connected independently, so the order in which ids arrive does not
            // affect the wiring.
            switch (connectionId - IntConstants.Get(104131))
            {
            case 0:
            // The page root element is stored for later reference. No handlers are attached to it
            // here.
            this.pageRoot = ReferencedValueCast.ToReferencedValue(target);
            return;
            case 1:
            // The main layout grid is only stored. This method gives it no behaviour.
            this.mainGrid = GridCaster.CastTo(target);
            return;
            case 2:
            // Each attribute category has a group-box field, stored here without handlers, so
            // other page code can reach a whole category at once. The same holds for the other
            // group boxes in later cases.
            this.technicalSkillsGroup = GroupBoxCast.CastTo(target);
            return;
            case 3:
            // The grid that holds the first-name text box, help button and label is stored so the
            // row can be reached as a unit.
            this.firstNameGrid = GridCaster.CastTo(target);
            return;
            case 4:
            // The text box and the help button in case 5 subscribe the same FirstName_MouseEnter
            // and FirstName_MouseLeave pair. Hovering either control runs identical code, and the
            // handler can only tell them apart through its sender argument.
            this.firstNameTextBox = TextBoxCast.Cast(target);
            this.firstNameTextBox.MouseEnter += new System.Windows.Input.MouseEventHandler(this.FirstName_MouseEnter);
            this.firstNameTextBox.MouseLeave += new System.Windows.Input.MouseEventHandler(this.FirstName_MouseLeave);
            return;
            case 5:
            this.firstNameHelpButton = ButtonCaster.CastToButton(target);
            this.firstNameHelpButton.MouseEnter += new System.Windows.Input.MouseEventHandler(this.FirstName_MouseEnter);
            this.firstNameHelpButton.MouseLeave += new System.Windows.Input.MouseEventHandler(this.FirstName_MouseLeave);
            // Only the help button gets a Click handler, btnChangeFirstName_Click. The text box
            // beside it gets no text-change handler in this method, so this wiring does not
            // observe typing in it.
            this.firstNameHelpButton.Click += new System.Windows.RoutedEventHandler(this.btnChangeFirstName_Click);
            return;
            case 6:
            // The first-name label is stored without handlers.
            this.firstNameLabel = LabelCaster.ToLabel(target);
            return;
            case 7:
            // Last-name row grid, stored in the same way as the first-name grid.
            this.lastNameGrid = GridCaster.CastTo(target);
            return;
            case 8:
            // In this row the help button's id comes before its text box's, the reverse of the
            // first-name row. The wiring is the same, with LastName_MouseEnter/Leave shared by
            // both controls and btnChangeLastName_Click on the button.
            this.lastNameHelpButton = ButtonCaster.CastToButton(target);
            this.lastNameHelpButton.MouseEnter += new System.Windows.Input.MouseEventHandler(this.LastName_MouseEnter);
            this.lastNameHelpButton.MouseLeave += new System.Windows.Input.MouseEventHandler(this.LastName_MouseLeave);
            this.lastNameHelpButton.Click += new System.Windows.RoutedEventHandler(this.btnChangeLastName_Click);
            return;
            case 9:
            // This text box shares the last-name hover pair with the button in case 8. As with the
            // first name, it has no text-change or focus handler here.
            this.lastNameTextBox = TextBoxCast.Cast(target);
            this.lastNameTextBox.MouseEnter += new System.Windows.Input.MouseEventHandler(this.LastName_MouseEnter);
            this.lastNameTextBox.MouseLeave += new System.Windows.Input.MouseEventHandler(this.LastName_MouseLeave);
            return;
            case 10:
            this.lastNameLabel = LabelCaster.ToLabel(target);
            return;
            case 11:
            // The common-name row repeats the last-name pattern: grid, then a button carrying the
            // hover pair and btnChangeCommonName_Click, then the text box with the same hover
            // pair, then the label.
            this.commonNameGrid = GridCaster.CastTo(target);
            return;
            case 12:
            this.commonNameHelpButton = ButtonCaster.CastToButton(target);
            this.commonNameHelpButton.MouseEnter += new System.Windows.Input.MouseEventHandler(this.CommonName_MouseEnter);
            this.commonNameHelpButton.MouseLeave += new System.Windows.Input.MouseEventHandler(this.CommonName_MouseLeave);
            this.commonNameHelpButton.Click += new System.Windows.RoutedEventHandler(this.btnChangeCommonName_Click);
            return;
            case 13:
            this.commonNameTextBox = TextBoxCast.Cast(target);
            this.commonNameTextBox.MouseEnter += new System.Windows.Input.MouseEventHandler(this.CommonName_MouseEnter);
            this.commonNameTextBox.MouseLeave += new System.Windows.Input.MouseEventHandler(this.CommonName_MouseLeave);
            return;
            case 14:
            this.commonNameLabel = LabelCaster.ToLabel(target);
            return;
            case 15:
            // The nation label and NationComboBox are stored without handlers, so selection
            // changes in the combo box are not observed by this method.
            this.nationLabel = LabelCaster.ToLabel(target);
            return;
            case 16:
            this.NationComboBox = ComboBoxCast.Cast(target);
            return;
            case 17:
            // Three informational labels are stored for other page code to update. They have no
            // handlers.
            this.infoLabel1 = LabelCaster.ToLabel(target);
            return;
            case 18:
            this.infoLabel2 = LabelCaster.ToLabel(target);
            return;
            case 19:
            this.infoLabel3 = LabelCaster.ToLabel(target);
            return;
            case 20:
            this.positiveValueTextBox1 = TextBoxCast.Cast(target);
            // The four numeric boxes share PositiveOnly_TextInput on PreviewTextInput. That event
            // tunnels before the text box inserts the typed text, so the handler can set Handled
            // to reject characters. Only typed text composition passes through this event; text
            // set through binding or code does not.
            this.positiveValueTextBox1.PreviewTextInput += new System.Windows.Input.TextCompositionEventHandler(this.PositiveOnly_TextInput);
            return;
            case 21:
            this.positiveValueTextBox2 = TextBoxCast.Cast(target);
            this.positiveValueTextBox2.PreviewTextInput += new System.Windows.Input.TextCompositionEventHandler(this.PositiveOnly_TextInput);
            return;
            case 22:
            this.positiveValueTextBox3 = TextBoxCast.Cast(target);
            this.positiveValueTextBox3.PreviewTextInput += new System.Windows.Input.TextCompositionEventHandler(this.PositiveOnly_TextInput);
            return;
            case 23:
            this.positiveValueTextBox4 = TextBoxCast.Cast(target);
            this.positiveValueTextBox4.PreviewTextInput += new System.Windows.Input.TextCompositionEventHandler(this.PositiveOnly_TextInput);
            return;
            case 24:
            // The birth-date and extra-detail text boxes are stored without handlers, unlike the
            // numeric boxes just above.
            this.birthDateTextBox = TextBoxCast.Cast(target);
            return;
            case 25:
            this.extraDetailTextBox = TextBoxCast.Cast(target);
            return;
            case 26:
            // The sex and qualifications combo boxes are stored with no selection handlers
            // attached here.
            this.sexComboBox = ComboBoxCast.Cast(target);
            return;
            case 27:
            this.qualificationsComboBox = ComboBoxCast.Cast(target);
            return;
            case 28:
            this.physicalSkillsGroup = GroupBoxCast.CastTo(target);
            return;
            case 29:
            // Each physical-attribute box subscribes the shared TextBoxColoured_LostFocus and
            // TextBoxColoured_DataContextChanged handlers. LostFocus runs after a user edit once
            // focus leaves the box. DataContextChanged runs when the box's inherited DataContext
            // changes, for example when the page gets a different record, so the colouring code is
            // reached without any focus change. Dropping either subscription removes one of these
            // two paths.
            this.physicalTextBox01 = TextBoxCast.Cast(target);
            this.physicalTextBox01.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.physicalTextBox01.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 30:
            this.physicalTextBox02 = TextBoxCast.Cast(target);
            this.physicalTextBox02.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.physicalTextBox02.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 31:
            this.physicalTextBox03 = TextBoxCast.Cast(target);
            this.physicalTextBox03.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.physicalTextBox03.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 32:
            this.physicalTextBox04 = TextBoxCast.Cast(target);
            this.physicalTextBox04.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.physicalTextBox04.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 33:
            this.physicalTextBox05 = TextBoxCast.Cast(target);
            this.physicalTextBox05.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.physicalTextBox05.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 34:
            this.physicalTextBox06 = TextBoxCast.Cast(target);
            this.physicalTextBox06.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.physicalTextBox06.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 35:
            this.physicalTextBox07 = TextBoxCast.Cast(target);
            this.physicalTextBox07.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.physicalTextBox07.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 36:
            this.physicalTextBox08 = TextBoxCast.Cast(target);
            this.physicalTextBox08.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.physicalTextBox08.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 37:
            this.physicalTextBox09 = TextBoxCast.Cast(target);
            this.physicalTextBox09.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.physicalTextBox09.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 38:
            this.physicalTextBox10 = TextBoxCast.Cast(target);
            this.physicalTextBox10.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.physicalTextBox10.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 39:
            this.passingSkillsGroup = GroupBoxCast.CastTo(target);
            return;
            case 40:
            // The three passing boxes are stored only. Unlike the physical, defending and mental
            // boxes, they get neither colouring handler here, so the shared colouring handlers are
            // never raised by them through this wiring.
            this.passingTextBox01 = TextBoxCast.Cast(target);
            return;
            case 41:
            this.passingTextBox02 = TextBoxCast.Cast(target);
            return;
            case 42:
            this.passingTextBox03 = TextBoxCast.Cast(target);
            return;
            case 43:
            this.defendingSkillsGroup = GroupBoxCast.CastTo(target);
            return;
            case 44:
            // The defending boxes, 01 to 07, use the same LostFocus and DataContextChanged pair as
            // the physical group. A handler reaches the box it must recolour only through its
            // sender argument.
            this.defendingTextBox01 = TextBoxCast.Cast(target);
            this.defendingTextBox01.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.defendingTextBox01.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 45:
            this.defendingTextBox02 = TextBoxCast.Cast(target);
            this.defendingTextBox02.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.defendingTextBox02.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 46:
            this.defendingTextBox03 = TextBoxCast.Cast(target);
            this.defendingTextBox03.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.defendingTextBox03.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 47:
            this.defendingTextBox04 = TextBoxCast.Cast(target);
            this.defendingTextBox04.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.defendingTextBox04.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 48:
            this.defendingTextBox05 = TextBoxCast.Cast(target);
            this.defendingTextBox05.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.defendingTextBox05.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 49:
            this.defendingTextBox06 = TextBoxCast.Cast(target);
            this.defendingTextBox06.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.defendingTextBox06.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 50:
            this.defendingTextBox07 = TextBoxCast.Cast(target);
            this.defendingTextBox07.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.defendingTextBox07.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 51:
            this.mentalSkillsGroup = GroupBoxCast.CastTo(target);
            return;
            case 52:
            // The mental group, 01 to 10, is wired with the shared colouring pair like the
            // physical group.
            this.mentalTextBox01 = TextBoxCast.Cast(target);
            this.mentalTextBox01.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.mentalTextBox01.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 53:
            this.mentalTextBox02 = TextBoxCast.Cast(target);
            this.mentalTextBox02.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.mentalTextBox02.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 54:
            this.mentalTextBox03 = TextBoxCast.Cast(target);
            this.mentalTextBox03.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.mentalTextBox03.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 55:
            this.mentalTextBox04 = TextBoxCast.Cast(target);
            this.mentalTextBox04.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.mentalTextBox04.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 56:
            this.mentalTextBox05 = TextBoxCast.Cast(target);
            this.mentalTextBox05.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.mentalTextBox05.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 57:
            this.mentalTextBox06 = TextBoxCast.Cast(target);
            this.mentalTextBox06.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.mentalTextBox06.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 58:
            this.mentalTextBox07 = TextBoxCast.Cast(target);
            this.mentalTextBox07.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.mentalTextBox07.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 59:
            this.mentalTextBox08 = TextBoxCast.Cast(target);
            this.mentalTextBox08.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.mentalTextBox08.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 60:
            this.mentalTextBox09 = TextBoxCast.Cast(target);
            this.mentalTextBox09.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.mentalTextBox09.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 61:
            this.mentalTextBox10 = TextBoxCast.Cast(target);
            this.mentalTextBox10.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.mentalTextBox10.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 62:
            this.goalkeepingSkillsGroup = GroupBoxCast.CastTo(target);
            return;
            case 63:
            // The four goalkeeping boxes are wired with the shared colouring pair.
            this.goalkeepingTextBox01 = TextBoxCast.Cast(target);
            this.goalkeepingTextBox01.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.goalkeepingTextBox01.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 64:
            this.goalkeepingTextBox02 = TextBoxCast.Cast(target);
            this.goalkeepingTextBox02.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.goalkeepingTextBox02.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 65:
            this.goalkeepingTextBox03 = TextBoxCast.Cast(target);
            this.goalkeepingTextBox03.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.goalkeepingTextBox03.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 66:
            this.goalkeepingTextBox04 = TextBoxCast.Cast(target);
            this.goalkeepingTextBox04.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.goalkeepingTextBox04.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 67:
            this.attackingSkillsGroup = GroupBoxCast.CastTo(target);
            return;
            case 68:
            // The three attacking boxes are stored without handlers, like the passing group, so
            // they do not take part in the shared colouring.
            this.attackingTextBox01 = TextBoxCast.Cast(target);
            return;
            case 69:
            this.attackingTextBox02 = TextBoxCast.Cast(target);
            return;
            case 70:
            this.attackingTextBox03 = TextBoxCast.Cast(target);
            return;
            case 71:
            // A dock panel belonging to the attacking section is stored without handlers.
            this.attackingDockPanel = DockPanelCaster.Cast(target);
            return;
            case 72:
            this.setPieceSkillsGroup = GroupBoxCast.CastTo(target);
            return;
            case 73:
            // The set-piece boxes are wired with the shared colouring pair.
            this.setPieceTextBox01 = TextBoxCast.Cast(target);
            this.setPieceTextBox01.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.setPieceTextBox01.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 74:
            this.setPieceTextBox02 = TextBoxCast.Cast(target);
            this.setPieceTextBox02.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.setPieceTextBox02.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 75:
            // attributeTextBox01 sits in id order between setPieceTextBox02 and setPieceTextBox03
            // and gets the same colouring pair. Ids follow element order in the markup, not field
            // names.
            this.attributeTextBox01 = TextBoxCast.Cast(target);
            this.attributeTextBox01.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.attributeTextBox01.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 76:
            this.setPieceTextBox03 = TextBoxCast.Cast(target);
            this.setPieceTextBox03.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.setPieceTextBox03.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 77:
            this.setPieceTextBox04 = TextBoxCast.Cast(target);
            this.setPieceTextBox04.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.setPieceTextBox04.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 78:
            this.setPieceTextBox05 = TextBoxCast.Cast(target);
            this.setPieceTextBox05.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.setPieceTextBox05.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 79:
            this.setPieceTextBox06 = TextBoxCast.Cast(target);
            this.setPieceTextBox06.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.setPieceTextBox06.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 80:
            this.setPieceTextBox07 = TextBoxCast.Cast(target);
            this.setPieceTextBox07.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.setPieceTextBox07.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 81:
            this.fitnessGroup = GroupBoxCast.CastTo(target);
            return;
            case 82:
            // The four fitness boxes are wired with the shared colouring pair.
            this.fitnessTextBox01 = TextBoxCast.Cast(target);
            this.fitnessTextBox01.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.fitnessTextBox01.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 83:
            this.fitnessTextBox02 = TextBoxCast.Cast(target);
            this.fitnessTextBox02.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.fitnessTextBox02.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 84:
            this.fitnessTextBox03 = TextBoxCast.Cast(target);
            this.fitnessTextBox03.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.fitnessTextBox03.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 85:
            this.fitnessTextBox04 = TextBoxCast.Cast(target);
            this.fitnessTextBox04.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.fitnessTextBox04.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 86:
            this.tacticsGroup = GroupBoxCast.CastTo(target);
            return;
            case 87:
            // The seven tactics boxes are wired with the shared colouring pair.
            this.tacticsTextBox01 = TextBoxCast.Cast(target);
            this.tacticsTextBox01.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.tacticsTextBox01.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 88:
            this.tacticsTextBox02 = TextBoxCast.Cast(target);
            this.tacticsTextBox02.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.tacticsTextBox02.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 89:
            this.tacticsTextBox03 = TextBoxCast.Cast(target);
            this.tacticsTextBox03.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.tacticsTextBox03.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 90:
            this.tacticsTextBox04 = TextBoxCast.Cast(target);
            this.tacticsTextBox04.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.tacticsTextBox04.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 91:
            this.tacticsTextBox05 = TextBoxCast.Cast(target);
            this.tacticsTextBox05.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.tacticsTextBox05.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 92:
            this.tacticsTextBox06 = TextBoxCast.Cast(target);
            this.tacticsTextBox06.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.tacticsTextBox06.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 93:
            this.tacticsTextBox07 = TextBoxCast.Cast(target);
            this.tacticsTextBox07.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.tacticsTextBox07.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 94:
            this.coachingGroup = GroupBoxCast.CastTo(target);
            return;
            case 95:
            // The coaching group is the largest, fourteen boxes from 01 to 14 on cases 95 to 108,
            // all wired with the shared colouring pair.
            this.coachingTextBox01 = TextBoxCast.Cast(target);
            this.coachingTextBox01.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.coachingTextBox01.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 96:
            this.coachingTextBox02 = TextBoxCast.Cast(target);
            this.coachingTextBox02.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.coachingTextBox02.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 97:
            this.coachingTextBox03 = TextBoxCast.Cast(target);
            this.coachingTextBox03.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.coachingTextBox03.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 98:
            this.coachingTextBox04 = TextBoxCast.Cast(target);
            this.coachingTextBox04.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.coachingTextBox04.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 99:
            this.coachingTextBox05 = TextBoxCast.Cast(target);
            this.coachingTextBox05.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.coachingTextBox05.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 100:
            this.coachingTextBox06 = TextBoxCast.Cast(target);
            this.coachingTextBox06.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.coachingTextBox06.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 101:
            this.coachingTextBox07 = TextBoxCast.Cast(target);
            this.coachingTextBox07.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.coachingTextBox07.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 102:
            this.coachingTextBox08 = TextBoxCast.Cast(target);
            this.coachingTextBox08.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.coachingTextBox08.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 103:
            this.coachingTextBox09 = TextBoxCast.Cast(target);
            this.coachingTextBox09.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.coachingTextBox09.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 104:
            this.coachingTextBox10 = TextBoxCast.Cast(target);
            this.coachingTextBox10.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.coachingTextBox10.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 105:
            this.coachingTextBox11 = TextBoxCast.Cast(target);
            this.coachingTextBox11.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.coachingTextBox11.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 106:
            this.coachingTextBox12 = TextBoxCast.Cast(target);
            this.coachingTextBox12.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.coachingTextBox12.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 107:
            this.coachingTextBox13 = TextBoxCast.Cast(target);
            this.coachingTextBox13.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.coachingTextBox13.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 108:
            this.coachingTextBox14 = TextBoxCast.Cast(target);
            this.coachingTextBox14.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.coachingTextBox14.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 109:
            // Seven preset buttons, from btnPlayerLegend through btnPlayerVeryPoor, each get their
            // own Click handler rather than one shared handler. Each tier's behaviour therefore
            // lives in a separate method.
            this.btnPlayerLegend = ButtonCaster.CastToButton(target);
            this.btnPlayerLegend.Click += new System.Windows.RoutedEventHandler(this.btnPlayerLegend_Click);
            return;
            case 110:
            this.btnPlayerWorldClass = ButtonCaster.CastToButton(target);
            this.btnPlayerWorldClass.Click += new System.Windows.RoutedEventHandler(this.btnPlayerWorldClass_Click);
            return;
            case 111:
            this.btnPlayerInternational = ButtonCaster.CastToButton(target);
            this.btnPlayerInternational.Click += new System.Windows.RoutedEventHandler(this.btnPlayerInternational_Click);
            return;
            case 112:
            this.btnPlayerPro = ButtonCaster.CastToButton(target);
            this.btnPlayerPro.Click += new System.Windows.RoutedEventHandler(this.btnPlayerPro_Click);
            return;
            case 113:
            this.btnPlayerAverage = ButtonCaster.CastToButton(target);
            this.btnPlayerAverage.Click += new System.Windows.RoutedEventHandler(this.btnPlayerAverage_Click);
            return;
            case 114:
            this.btnPlayerPoor = ButtonCaster.CastToButton(target);
            this.btnPlayerPoor.Click += new System.Windows.RoutedEventHandler(this.btnPlayerPoor_Click);
            return;
            case 115:
            this.btnPlayerVeryPoor = ButtonCaster.CastToButton(target);
            this.btnPlayerVeryPoor.Click += new System.Windows.RoutedEventHandler(this.btnPlayerVeryPoor_Click);
            return;
            case 116:
            // The plus and minus buttons have separate Click handlers, btnPlayerPlus_Click and
            // btnPlayerMinus_Click, that follow the fixed-tier presets.
            this.btnPlayerPlus = ButtonCaster.CastToButton(target);
            this.btnPlayerPlus.Click += new System.Windows.RoutedEventHandler(this.btnPlayerPlus_Click);
            return;
            case 117:
            this.btnPlayerMinus = ButtonCaster.CastToButton(target);
            this.btnPlayerMinus.Click += new System.Windows.RoutedEventHandler(this.btnPlayerMinus_Click);
            return;
            case 118:
            // Import and export buttons each subscribe a dedicated Click handler. This method
            // attaches nothing else to them.
            this.btnImport = ButtonCaster.CastToButton(target);
            this.btnImport.Click += new System.Windows.RoutedEventHandler(this.btnImport_Click);
            return;
            case 119:
            this.btnExport = ButtonCaster.CastToButton(target);
            this.btnExport.Click += new System.Windows.RoutedEventHandler(this.btnExport_Click);
            return;
            case 120:
            // The freeze button is stored as freezeButton, but its handler is named
            // btnFreeze_Click. The field and handler names do not share a prefix.
            this.freezeButton = ButtonCaster.CastToButton(target);
            this.freezeButton.Click += new System.Windows.RoutedEventHandler(this.btnFreeze_Click);
            return;
            case 121:
            // Checked and Unchecked both route to btnFavorites_Changed, so the handler must read
            // IsChecked to learn the new state. Setting IsChecked from code raises these events
            // too, so programmatic toggles also reach the handler.
            this.FavoritesToggle = ToggleButtonCast.Cast(target);
            this.FavoritesToggle.Checked += new System.Windows.RoutedEventHandler(this.btnFavorites_Changed);
            this.FavoritesToggle.Unchecked += new System.Windows.RoutedEventHandler(this.btnFavorites_Changed);
            return;
            }
            // This line is reached only when the shifted id matched no case above, since every
            // case returns. It sets isComponentInitialized by comparing another IntConstants.Get
            // result with zero.
            this.isComponentInitialized = IntConstants.Get(104135) != 0;
        }
    }
}
