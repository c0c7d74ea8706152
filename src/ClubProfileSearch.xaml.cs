/*
 * Stores in the popup's control fields the elements that WPF's markup loader hands over one at a
 * time, and attaches click and text-changed handlers as those elements arrive. Each raw id is
 * shifted by a value from IntConstants into a zero-based index. A single switch maps that index to
 * exactly one field, using a caster helper matched to the control's kind. The indexes fall into
 * three blocks, opened by detailsTab, membersTab and financeTab, and they end with the search and
 * cancel buttons. A field holds no control until its element's id has been connected, so code that
 * reads these fields must run after the content has loaded. Ids outside 0 to 701 land in the
 * default branch, which sets isInitialized and stores no control.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

using FMRTE_GUI;

namespace App2
{
    internal sealed partial class StaffFilterPopup : PopupWindow, IComponentConnector
    {
        #region Named Elements

        /// <summary>
        /// Connect is an explicit implementation of IComponentConnector, so it can only be called
        /// through that interface, which is how the WPF markup loader calls it while the popup's
        /// content is built. Each call passes one element as a plain object along with its id. The
        /// method stores that element in exactly one field, and for 33 of the ids it also attaches
        /// a handler: 11 buttons and 22 currency text boxes. No case reads another field, so the
        /// order of calls does not matter, but a field can only be used once its own id has come
        /// through.
        /// </summary>
        void IComponentConnector.Connect(int connectionId, object target)
        {
            // Subtracting the value returned by IntConstants.Get turns the raw id into a
            // zero-based index, so the cases below run from 0 to 701. For example, an id 34 above
            // that value gives elementIndex 34 and wires selectPlayerDivisionButton, and an id
            // equal to it gives 0 and fills label0. An id below the value gives a negative index,
            // which no numbered case matches.
            int elementIndex = connectionId - IntConstants.Get(112363);

            // Every index from 0 through 701 has its own case, and each case ends in break, so one
            // call stores at most one control. The case numbers have to stay in step with the ids
            // the markup gives its elements. If they drift apart, fields receive the wrong
            // controls, or a caster receives an element of a kind it was not written for.
            switch (elementIndex)
            {
                // label0 is the first connected element, ahead of the save button and the tab
                // controls. Like every label field here it gets no handler, so this case only
                // stores the reference.
                case 0: label0 = LabelCaster.ToLabel(target); break;
                case 1:
                    // The field is assigned before the handler is attached because the next
                    // statement subscribes through the field. With the two statements swapped, the
                    // subscription would go through whatever the field held before, which is null
                    // unless something set it earlier. Every case that wires a handler keeps this
                    // same cast-then-subscribe order.
                    saveFilterButton = ButtonCaster.CastToButton(target);
                    // Subscribing with += adds to the Click invocation list instead of replacing
                    // it. If this id were connected twice, one click would run btnSaveFilter_Click
                    // twice. The save button is the only button wired among the first ids; the
                    // search and cancel buttons come at the very end.
                    saveFilterButton.Click += btnSaveFilter_Click;
                    break;
                // SearchTabs is connected before detailsTab, membersTab and financeTab. Those
                // three arrive at indexes 3, 351 and 610 and divide the remaining ids into three
                // blocks.
                case 2: SearchTabs = TabControlCast.ToTabControl(target); break;
                // detailsTab opens the first and largest block, indexes 3 to 350. That block holds
                // the first two nation combos, both position combos, three of the four slot
                // combos, the player division and team buttons, and twelve of the twenty-two
                // currency text boxes. All three block elements are cast through
                // ReferencedGroupCast, which no other case uses.
                case 3: detailsTab = ReferencedGroupCast.ToReferencedGroup(target); break;
                // grid4 and grid7 are stored like any other element. This method attaches nothing
                // to grids or borders, so they matter only where other code reaches them through
                // their fields.
                case 4: grid4 = GridCaster.CastTo(target); break;
                // tabs is the second tab control, inside the first block's range; tabControl352 is
                // the matching one right after membersTab. Neither gets a selection handler here,
                // so switching tabs runs nothing from this method.
                case 5: tabs = TabControlCast.ToTabControl(target); break;
                // tabItem6 is the only element cast through TabItemCaster.
                case 6: tabItem6 = TabItemCaster.Cast(target); break;
                case 7: grid7 = GridCaster.CastTo(target); break;
                // Indexes 8 to 18 are eleven labels in a row, each cast through
                // LabelCaster.ToLabel. A numbered field name carries its element's index, so
                // label8 is the element at index 8.
                case 8: label8 = LabelCaster.ToLabel(target); break;
                case 9: label9 = LabelCaster.ToLabel(target); break;
                case 10: label10 = LabelCaster.ToLabel(target); break;
                case 11: label11 = LabelCaster.ToLabel(target); break;
                case 12: label12 = LabelCaster.ToLabel(target); break;
                case 13: label13 = LabelCaster.ToLabel(target); break;
                case 14: label14 = LabelCaster.ToLabel(target); break;
                case 15: label15 = LabelCaster.ToLabel(target); break;
                case 16: label16 = LabelCaster.ToLabel(target); break;
                case 17: label17 = LabelCaster.ToLabel(target); break;
                case 18: label18 = LabelCaster.ToLabel(target); break;
                // textBox19 is one of the plain text boxes that get no TextChanged handler, unlike
                // the currency boxes wired to textBoxCurrencyValue_TextChanged. Edits to it are
                // seen only when its field is read.
                case 19: textBox19 = TextBoxCast.Cast(target); break;
                // dataField20 and dataField21 are the first of the many fields filled through
                // ThirdDataCaster.Cast. These fields come in runs in all three blocks, the longest
                // being 34 in a row from 456 to 489. None of them gets a handler in this method.
                case 20: dataField20 = ThirdDataCaster.Cast(target); break;
                case 21: dataField21 = ThirdDataCaster.Cast(target); break;
                // FirstNationCombo and SecondNationCombo, at 76, belong to the first block,
                // ThirdNationCombo, at 368, to the second, and FourthNationCombo, at 635, to the
                // third. None of the four gets a selection handler here.
                case 22: FirstNationCombo = ComboBoxCast.Cast(target); break;
                case 23: label23 = LabelCaster.ToLabel(target); break;
                // checkBox24, checkBox25 and checkBox27 are stored without a Checked or Unchecked
                // handler, so their state is seen only when code reads it from the field. The same
                // holds for every check box in this method.
                case 24: checkBox24 = CheckBoxCaster.CastToCheckBox(target); break;
                case 25: checkBox25 = CheckBoxCaster.CastToCheckBox(target); break;
                case 26: label26 = LabelCaster.ToLabel(target); break;
                case 27: checkBox27 = CheckBoxCaster.CastToCheckBox(target); break;
                case 28: dataField28 = ThirdDataCaster.Cast(target); break;
                case 29: dataField29 = ThirdDataCaster.Cast(target); break;
                case 30: dataField30 = ThirdDataCaster.Cast(target); break;
                case 31: dataField31 = ThirdDataCaster.Cast(target); break;
                case 32: grid32 = GridCaster.CastTo(target); break;
                // textBox33 sits directly before selectPlayerDivisionButton. The same pairing of a
                // plain text box with a selection button recurs at 74 and 75, 134 and 135, 376 and
                // 377, and 409 and 410. At 652 and 653 the pair appears in reverse order, button
                // first.
                case 33: textBox33 = TextBoxCast.Cast(target); break;
                case 34:
                    selectPlayerDivisionButton = ButtonCaster.CastToButton(target);
                    // btnSelectPlayerDivision, like btnSelectStaffDivision and
                    // btnSelectClubDivision, lacks the _Click suffix the other handlers carry. The
                    // name does not matter to +=, as long as the method has the sender and
                    // RoutedEventArgs signature of a RoutedEventHandler, which Button.Click
                    // requires.
                    selectPlayerDivisionButton.Click += btnSelectPlayerDivision;
                    break;
                case 35: checkBox35 = CheckBoxCaster.CastToCheckBox(target); break;
                case 36: label36 = LabelCaster.ToLabel(target); break;
                case 37: label37 = LabelCaster.ToLabel(target); break;
                case 38: label38 = LabelCaster.ToLabel(target); break;
                case 39: label39 = LabelCaster.ToLabel(target); break;
                case 40: label40 = LabelCaster.ToLabel(target); break;
                case 41: label41 = LabelCaster.ToLabel(target); break;
                case 42: dataField42 = ThirdDataCaster.Cast(target); break;
                case 43: dataField43 = ThirdDataCaster.Cast(target); break;
                case 44: dataField44 = ThirdDataCaster.Cast(target); break;
                case 45: dataField45 = ThirdDataCaster.Cast(target); break;
                case 46: dataField46 = ThirdDataCaster.Cast(target); break;
                case 47: dataField47 = ThirdDataCaster.Cast(target); break;
                case 48: label48 = LabelCaster.ToLabel(target); break;
                case 49: label49 = LabelCaster.ToLabel(target); break;
                case 50: label50 = LabelCaster.ToLabel(target); break;
                case 51: label51 = LabelCaster.ToLabel(target); break;
                case 52: label52 = LabelCaster.ToLabel(target); break;
                case 53: label53 = LabelCaster.ToLabel(target); break;
                case 54: dataField54 = ThirdDataCaster.Cast(target); break;
                case 55: dataField55 = ThirdDataCaster.Cast(target); break;
                case 56: dataField56 = ThirdDataCaster.Cast(target); break;
                case 57: dataField57 = ThirdDataCaster.Cast(target); break;
                case 58: dataField58 = ThirdDataCaster.Cast(target); break;
                case 59: dataField59 = ThirdDataCaster.Cast(target); break;
                // details is the only field filled through CastHelperG.Cast. If its element
                // changes kind in the markup, this caster call has to change with it.
                case 60: details = CastHelperG.Cast(target); break;
                case 61: checkBox61 = CheckBoxCaster.CastToCheckBox(target); break;
                case 62: label62 = LabelCaster.ToLabel(target); break;
                case 63: label63 = LabelCaster.ToLabel(target); break;
                case 64: label64 = LabelCaster.ToLabel(target); break;
                case 65: label65 = LabelCaster.ToLabel(target); break;
                case 66: dataField66 = ThirdDataCaster.Cast(target); break;
                case 67: dataField67 = ThirdDataCaster.Cast(target); break;
                // SecondaryPositionCombo is connected before PrimaryPositionCombo at 71, so the
                // names do not follow the id order. Both are stored without a selection handler.
                case 68: SecondaryPositionCombo = ComboBoxCast.Cast(target); break;
                case 69: dataField69 = ThirdDataCaster.Cast(target); break;
                case 70: dataField70 = ThirdDataCaster.Cast(target); break;
                case 71: PrimaryPositionCombo = ComboBoxCast.Cast(target); break;
                case 72: label72 = LabelCaster.ToLabel(target); break;
                case 73: label73 = LabelCaster.ToLabel(target); break;
                case 74: textBox74 = TextBoxCast.Cast(target); break;
                case 75:
                    // playerTrainedAtClubButton is wired to btnPlayerTrainedAtClub_Click as soon
                    // as it is stored. A click cannot reach that handler before this id has been
                    // connected.
                    playerTrainedAtClubButton = ButtonCaster.CastToButton(target);
                    playerTrainedAtClubButton.Click += btnPlayerTrainedAtClub_Click;
                    break;
                // SecondNationCombo is 54 indexes after FirstNationCombo. The position combos and
                // the trained-at-club button lie between them.
                case 76: SecondNationCombo = ComboBoxCast.Cast(target); break;
                case 77: grid77 = GridCaster.CastTo(target); break;
                case 78: label78 = LabelCaster.ToLabel(target); break;
                case 79: label79 = LabelCaster.ToLabel(target); break;
                case 80: label80 = LabelCaster.ToLabel(target); break;
                case 81: label81 = LabelCaster.ToLabel(target); break;
                case 82: label82 = LabelCaster.ToLabel(target); break;
                case 83: label83 = LabelCaster.ToLabel(target); break;
                // grid84 opens the first of the repeated currency groups. Each group is a grid, a
                // check box, a label and a border, then two pairs of a flag label and a currency
                // text box, then a closing label. The pattern runs at 84 to 92 and again at 93 to
                // 101 and 102 to 110.
                case 84: grid84 = GridCaster.CastTo(target); break;
                case 85: checkBox85 = CheckBoxCaster.CastToCheckBox(target); break;
                case 86: label86 = LabelCaster.ToLabel(target); break;
                case 87: border87 = BorderCaster.ToBorder(target); break;
                // Flag labels are numbered 01 to 22, but not in id order. The first block connects
                // them as 06, 12, 07, 03, 08, 04, 01, 09, 02, 05, 10 and 11, the second as 13 and
                // 14, and the third as 15 to 22 in sequence. A flag label's number therefore does
                // not give its position.
                case 88: FlagLabel06 = LabelCaster.ToLabel(target); break;
                case 89:
                    // textBox89 is the first of 22 text boxes that share
                    // textBoxCurrencyValue_TextChanged, and each of them directly follows a flag
                    // label. Because one handler serves them all, only the event's sender argument
                    // tells it which box changed.
                    textBox89 = TextBoxCast.Cast(target);
                    // TextChanged fires on every change to the text, including changes made by
                    // setting Text from code, not only on typing. So the shared handler also runs
                    // whenever these boxes are filled programmatically.
                    textBox89.TextChanged += textBoxCurrencyValue_TextChanged;
                    break;
                case 90: FlagLabel12 = LabelCaster.ToLabel(target); break;
                case 91:
                    textBox91 = TextBoxCast.Cast(target);
                    textBox91.TextChanged += textBoxCurrencyValue_TextChanged;
                    break;
                case 92: label92 = LabelCaster.ToLabel(target); break;
                case 93: grid93 = GridCaster.CastTo(target); break;
                case 94: checkBox94 = CheckBoxCaster.CastToCheckBox(target); break;
                case 95: label95 = LabelCaster.ToLabel(target); break;
                case 96: border96 = BorderCaster.ToBorder(target); break;
                case 97: FlagLabel07 = LabelCaster.ToLabel(target); break;
                case 98:
                    textBox98 = TextBoxCast.Cast(target);
                    textBox98.TextChanged += textBoxCurrencyValue_TextChanged;
                    break;
                case 99: FlagLabel03 = LabelCaster.ToLabel(target); break;
                case 100:
                    textBox100 = TextBoxCast.Cast(target);
                    textBox100.TextChanged += textBoxCurrencyValue_TextChanged;
                    break;
                case 101: label101 = LabelCaster.ToLabel(target); break;
                case 102: grid102 = GridCaster.CastTo(target); break;
                case 103: checkBox103 = CheckBoxCaster.CastToCheckBox(target); break;
                case 104: label104 = LabelCaster.ToLabel(target); break;
                case 105: border105 = BorderCaster.ToBorder(target); break;
                case 106: FlagLabel08 = LabelCaster.ToLabel(target); break;
                case 107:
                    textBox107 = TextBoxCast.Cast(target);
                    textBox107.TextChanged += textBoxCurrencyValue_TextChanged;
                    break;
                case 108: FlagLabel04 = LabelCaster.ToLabel(target); break;
                case 109:
                    textBox109 = TextBoxCast.Cast(target);
                    textBox109.TextChanged += textBoxCurrencyValue_TextChanged;
                    break;
                case 110: label110 = LabelCaster.ToLabel(target); break;
                case 111: grid111 = GridCaster.CastTo(target); break;
                case 112: checkBox112 = CheckBoxCaster.CastToCheckBox(target); break;
                case 113: label113 = LabelCaster.ToLabel(target); break;
                case 114: border114 = BorderCaster.ToBorder(target); break;
                // textBox115, textBox120 and textBox125 end three shorter groups from 111 to 125,
                // each a grid, check box, label, border and one text box. Unlike the boxes from 89
                // to 109, these get no handler.
                case 115: textBox115 = TextBoxCast.Cast(target); break;
                case 116: grid116 = GridCaster.CastTo(target); break;
                case 117: checkBox117 = CheckBoxCaster.CastToCheckBox(target); break;
                case 118: label118 = LabelCaster.ToLabel(target); break;
                case 119: border119 = BorderCaster.ToBorder(target); break;
                case 120: textBox120 = TextBoxCast.Cast(target); break;
                case 121: grid121 = GridCaster.CastTo(target); break;
                case 122: checkBox122 = CheckBoxCaster.CastToCheckBox(target); break;
                case 123: label123 = LabelCaster.ToLabel(target); break;
                case 124: border124 = BorderCaster.ToBorder(target); break;
                case 125: textBox125 = TextBoxCast.Cast(target); break;
                case 126: label126 = LabelCaster.ToLabel(target); break;
                case 127: label127 = LabelCaster.ToLabel(target); break;
                case 128: label128 = LabelCaster.ToLabel(target); break;
                case 129: label129 = LabelCaster.ToLabel(target); break;
                case 130: label130 = LabelCaster.ToLabel(target); break;
                case 131: label131 = LabelCaster.ToLabel(target); break;
                // FirstSlotCombo and SecondSlotCombo are adjacent. ThirdSlotCombo follows at 156,
                // and FourthSlotCombo sits in the second block at 408. None of the slot combos
                // gets a handler here.
                case 132: FirstSlotCombo = ComboBoxCast.Cast(target); break;
                case 133: SecondSlotCombo = ComboBoxCast.Cast(target); break;
                case 134: textBox134 = TextBoxCast.Cast(target); break;
                case 135:
                    // playerSelectTeamButton is the first block's team button. Its handler,
                    // btnPlayerSelectTeam_Click, is separate from btnStaffSelectTeam_Click at 410,
                    // so the two team buttons are wired independently.
                    playerSelectTeamButton = ButtonCaster.CastToButton(target);
                    playerSelectTeamButton.Click += btnPlayerSelectTeam_Click;
                    break;
                // border136 through label153 form three border groups in a row, with no grid or
                // check box between them: 136 to 141, 142 to 147 and 148 to 153. Each has two
                // pairs of a flag label and a currency box and ends with a label.
                case 136: border136 = BorderCaster.ToBorder(target); break;
                case 137: FlagLabel01 = LabelCaster.ToLabel(target); break;
                case 138:
                    textBox138 = TextBoxCast.Cast(target);
                    textBox138.TextChanged += textBoxCurrencyValue_TextChanged;
                    break;
                case 139: FlagLabel09 = LabelCaster.ToLabel(target); break;
                case 140:
                    textBox140 = TextBoxCast.Cast(target);
                    textBox140.TextChanged += textBoxCurrencyValue_TextChanged;
                    break;
                case 141: label141 = LabelCaster.ToLabel(target); break;
                case 142: border142 = BorderCaster.ToBorder(target); break;
                case 143: FlagLabel02 = LabelCaster.ToLabel(target); break;
                case 144:
                    textBox144 = TextBoxCast.Cast(target);
                    textBox144.TextChanged += textBoxCurrencyValue_TextChanged;
                    break;
                case 145: FlagLabel05 = LabelCaster.ToLabel(target); break;
                case 146:
                    textBox146 = TextBoxCast.Cast(target);
                    textBox146.TextChanged += textBoxCurrencyValue_TextChanged;
                    break;
                case 147: label147 = LabelCaster.ToLabel(target); break;
                case 148: border148 = BorderCaster.ToBorder(target); break;
                case 149: FlagLabel10 = LabelCaster.ToLabel(target); break;
                case 150:
                    textBox150 = TextBoxCast.Cast(target);
                    textBox150.TextChanged += textBoxCurrencyValue_TextChanged;
                    break;
                case 151: FlagLabel11 = LabelCaster.ToLabel(target); break;
                case 152:
                    textBox152 = TextBoxCast.Cast(target);
                    textBox152.TextChanged += textBoxCurrencyValue_TextChanged;
                    break;
                case 153: label153 = LabelCaster.ToLabel(target); break;
                case 154: label154 = LabelCaster.ToLabel(target); break;
                case 155: label155 = LabelCaster.ToLabel(target); break;
                case 156: ThirdSlotCombo = ComboBoxCast.Cast(target); break;
                // TeamStatusCombo is a separate field from statusCombo at 636 in the third block.
                // This method links them in no way and attaches a handler to neither.
                case 157: TeamStatusCombo = ComboBoxCast.Cast(target); break;
                case 158: grid158 = GridCaster.CastTo(target); break;
                // Indexes 159 to 186 are a run of 28 ThirdDataCaster fields, followed by 14 labels
                // from 187 to 200. That shape repeats through the rest of the first block: a run
                // of data fields, then a run of labels.
                case 159: dataField159 = ThirdDataCaster.Cast(target); break;
                case 160: dataField160 = ThirdDataCaster.Cast(target); break;
                case 161: dataField161 = ThirdDataCaster.Cast(target); break;
                case 162: dataField162 = ThirdDataCaster.Cast(target); break;
                case 163: dataField163 = ThirdDataCaster.Cast(target); break;
                case 164: dataField164 = ThirdDataCaster.Cast(target); break;
                case 165: dataField165 = ThirdDataCaster.Cast(target); break;
                case 166: dataField166 = ThirdDataCaster.Cast(target); break;
                case 167: dataField167 = ThirdDataCaster.Cast(target); break;
                case 168: dataField168 = ThirdDataCaster.Cast(target); break;
                case 169: dataField169 = ThirdDataCaster.Cast(target); break;
                case 170: dataField170 = ThirdDataCaster.Cast(target); break;
                case 171: dataField171 = ThirdDataCaster.Cast(target); break;
                case 172: dataField172 = ThirdDataCaster.Cast(target); break;
                case 173: dataField173 = ThirdDataCaster.Cast(target); break;
                case 174: dataField174 = ThirdDataCaster.Cast(target); break;
                case 175: dataField175 = ThirdDataCaster.Cast(target); break;
                case 176: dataField176 = ThirdDataCaster.Cast(target); break;
                case 177: dataField177 = ThirdDataCaster.Cast(target); break;
                case 178: dataField178 = ThirdDataCaster.Cast(target); break;
                case 179: dataField179 = ThirdDataCaster.Cast(target); break;
                case 180: dataField180 = ThirdDataCaster.Cast(target); break;
                case 181: dataField181 = ThirdDataCaster.Cast(target); break;
                case 182: dataField182 = ThirdDataCaster.Cast(target); break;
                case 183: dataField183 = ThirdDataCaster.Cast(target); break;
                case 184: dataField184 = ThirdDataCaster.Cast(target); break;
                case 185: dataField185 = ThirdDataCaster.Cast(target); break;
                case 186: dataField186 = ThirdDataCaster.Cast(target); break;
                case 187: label187 = LabelCaster.ToLabel(target); break;
                case 188: label188 = LabelCaster.ToLabel(target); break;
                case 189: label189 = LabelCaster.ToLabel(target); break;
                case 190: label190 = LabelCaster.ToLabel(target); break;
                case 191: label191 = LabelCaster.ToLabel(target); break;
                case 192: label192 = LabelCaster.ToLabel(target); break;
                case 193: label193 = LabelCaster.ToLabel(target); break;
                case 194: label194 = LabelCaster.ToLabel(target); break;
                case 195: label195 = LabelCaster.ToLabel(target); break;
                case 196: label196 = LabelCaster.ToLabel(target); break;
                case 197: label197 = LabelCaster.ToLabel(target); break;
                case 198: label198 = LabelCaster.ToLabel(target); break;
                case 199: label199 = LabelCaster.ToLabel(target); break;
                case 200: label200 = LabelCaster.ToLabel(target); break;
                // Indexes 201 to 222 hold 22 data fields, followed by 11 labels from 223 to 233,
                // before grid234 starts the next section.
                case 201: dataField201 = ThirdDataCaster.Cast(target); break;
                case 202: dataField202 = ThirdDataCaster.Cast(target); break;
                case 203: dataField203 = ThirdDataCaster.Cast(target); break;
                case 204: dataField204 = ThirdDataCaster.Cast(target); break;
                case 205: dataField205 = ThirdDataCaster.Cast(target); break;
                case 206: dataField206 = ThirdDataCaster.Cast(target); break;
                case 207: dataField207 = ThirdDataCaster.Cast(target); break;
                case 208: dataField208 = ThirdDataCaster.Cast(target); break;
                case 209: dataField209 = ThirdDataCaster.Cast(target); break;
                case 210: dataField210 = ThirdDataCaster.Cast(target); break;
                case 211: dataField211 = ThirdDataCaster.Cast(target); break;
                case 212: dataField212 = ThirdDataCaster.Cast(target); break;
                case 213: dataField213 = ThirdDataCaster.Cast(target); break;
                case 214: dataField214 = ThirdDataCaster.Cast(target); break;
                case 215: dataField215 = ThirdDataCaster.Cast(target); break;
                case 216: dataField216 = ThirdDataCaster.Cast(target); break;
                case 217: dataField217 = ThirdDataCaster.Cast(target); break;
                case 218: dataField218 = ThirdDataCaster.Cast(target); break;
                case 219: dataField219 = ThirdDataCaster.Cast(target); break;
                case 220: dataField220 = ThirdDataCaster.Cast(target); break;
                case 221: dataField221 = ThirdDataCaster.Cast(target); break;
                case 222: dataField222 = ThirdDataCaster.Cast(target); break;
                case 223: label223 = LabelCaster.ToLabel(target); break;
                case 224: label224 = LabelCaster.ToLabel(target); break;
                case 225: label225 = LabelCaster.ToLabel(target); break;
                case 226: label226 = LabelCaster.ToLabel(target); break;
                case 227: label227 = LabelCaster.ToLabel(target); break;
                case 228: label228 = LabelCaster.ToLabel(target); break;
                case 229: label229 = LabelCaster.ToLabel(target); break;
                case 230: label230 = LabelCaster.ToLabel(target); break;
                case 231: label231 = LabelCaster.ToLabel(target); break;
                case 232: label232 = LabelCaster.ToLabel(target); break;
                case 233: label233 = LabelCaster.ToLabel(target); break;
                // grid234 is followed by 28 data fields, 235 to 262, and 14 labels, 263 to 276.
                // Two more runs of data fields and labels follow before grid301.
                case 234: grid234 = GridCaster.CastTo(target); break;
                case 235: dataField235 = ThirdDataCaster.Cast(target); break;
                case 236: dataField236 = ThirdDataCaster.Cast(target); break;
                case 237: dataField237 = ThirdDataCaster.Cast(target); break;
                case 238: dataField238 = ThirdDataCaster.Cast(target); break;
                case 239: dataField239 = ThirdDataCaster.Cast(target); break;
                case 240: dataField240 = ThirdDataCaster.Cast(target); break;
                case 241: dataField241 = ThirdDataCaster.Cast(target); break;
                case 242: dataField242 = ThirdDataCaster.Cast(target); break;
                case 243: dataField243 = ThirdDataCaster.Cast(target); break;
                case 244: dataField244 = ThirdDataCaster.Cast(target); break;
                case 245: dataField245 = ThirdDataCaster.Cast(target); break;
                case 246: dataField246 = ThirdDataCaster.Cast(target); break;
                case 247: dataField247 = ThirdDataCaster.Cast(target); break;
                case 248: dataField248 = ThirdDataCaster.Cast(target); break;
                case 249: dataField249 = ThirdDataCaster.Cast(target); break;
                case 250: dataField250 = ThirdDataCaster.Cast(target); break;
                case 251: dataField251 = ThirdDataCaster.Cast(target); break;
                case 252: dataField252 = ThirdDataCaster.Cast(target); break;
                case 253: dataField253 = ThirdDataCaster.Cast(target); break;
                case 254: dataField254 = ThirdDataCaster.Cast(target); break;
                case 255: dataField255 = ThirdDataCaster.Cast(target); break;
                case 256: dataField256 = ThirdDataCaster.Cast(target); break;
                case 257: dataField257 = ThirdDataCaster.Cast(target); break;
                case 258: dataField258 = ThirdDataCaster.Cast(target); break;
                case 259: dataField259 = ThirdDataCaster.Cast(target); break;
                case 260: dataField260 = ThirdDataCaster.Cast(target); break;
                case 261: dataField261 = ThirdDataCaster.Cast(target); break;
                case 262: dataField262 = ThirdDataCaster.Cast(target); break;
                case 263: label263 = LabelCaster.ToLabel(target); break;
                case 264: label264 = LabelCaster.ToLabel(target); break;
                case 265: label265 = LabelCaster.ToLabel(target); break;
                case 266: label266 = LabelCaster.ToLabel(target); break;
                case 267: label267 = LabelCaster.ToLabel(target); break;
                case 268: label268 = LabelCaster.ToLabel(target); break;
                case 269: label269 = LabelCaster.ToLabel(target); break;
                case 270: label270 = LabelCaster.ToLabel(target); break;
                case 271: label271 = LabelCaster.ToLabel(target); break;
                case 272: label272 = LabelCaster.ToLabel(target); break;
                case 273: label273 = LabelCaster.ToLabel(target); break;
                case 274: label274 = LabelCaster.ToLabel(target); break;
                case 275: label275 = LabelCaster.ToLabel(target); break;
                case 276: label276 = LabelCaster.ToLabel(target); break;
                case 277: dataField277 = ThirdDataCaster.Cast(target); break;
                case 278: dataField278 = ThirdDataCaster.Cast(target); break;
                case 279: dataField279 = ThirdDataCaster.Cast(target); break;
                case 280: dataField280 = ThirdDataCaster.Cast(target); break;
                case 281: dataField281 = ThirdDataCaster.Cast(target); break;
                case 282: dataField282 = ThirdDataCaster.Cast(target); break;
                case 283: dataField283 = ThirdDataCaster.Cast(target); break;
                case 284: dataField284 = ThirdDataCaster.Cast(target); break;
                case 285: dataField285 = ThirdDataCaster.Cast(target); break;
                case 286: dataField286 = ThirdDataCaster.Cast(target); break;
                case 287: dataField287 = ThirdDataCaster.Cast(target); break;
                case 288: dataField288 = ThirdDataCaster.Cast(target); break;
                case 289: dataField289 = ThirdDataCaster.Cast(target); break;
                case 290: dataField290 = ThirdDataCaster.Cast(target); break;
                case 291: dataField291 = ThirdDataCaster.Cast(target); break;
                case 292: dataField292 = ThirdDataCaster.Cast(target); break;
                case 293: label293 = LabelCaster.ToLabel(target); break;
                case 294: label294 = LabelCaster.ToLabel(target); break;
                case 295: label295 = LabelCaster.ToLabel(target); break;
                case 296: label296 = LabelCaster.ToLabel(target); break;
                case 297: label297 = LabelCaster.ToLabel(target); break;
                case 298: label298 = LabelCaster.ToLabel(target); break;
                case 299: label299 = LabelCaster.ToLabel(target); break;
                case 300: label300 = LabelCaster.ToLabel(target); break;
                // grid301 precedes 18 data fields, 302 to 319, then alternating shorter runs of
                // labels and data fields up to grid347.
                case 301: grid301 = GridCaster.CastTo(target); break;
                case 302: dataField302 = ThirdDataCaster.Cast(target); break;
                case 303: dataField303 = ThirdDataCaster.Cast(target); break;
                case 304: dataField304 = ThirdDataCaster.Cast(target); break;
                case 305: dataField305 = ThirdDataCaster.Cast(target); break;
                case 306: dataField306 = ThirdDataCaster.Cast(target); break;
                case 307: dataField307 = ThirdDataCaster.Cast(target); break;
                case 308: dataField308 = ThirdDataCaster.Cast(target); break;
                case 309: dataField309 = ThirdDataCaster.Cast(target); break;
                case 310: dataField310 = ThirdDataCaster.Cast(target); break;
                case 311: dataField311 = ThirdDataCaster.Cast(target); break;
                case 312: dataField312 = ThirdDataCaster.Cast(target); break;
                case 313: dataField313 = ThirdDataCaster.Cast(target); break;
                case 314: dataField314 = ThirdDataCaster.Cast(target); break;
                case 315: dataField315 = ThirdDataCaster.Cast(target); break;
                case 316: dataField316 = ThirdDataCaster.Cast(target); break;
                case 317: dataField317 = ThirdDataCaster.Cast(target); break;
                case 318: dataField318 = ThirdDataCaster.Cast(target); break;
                case 319: dataField319 = ThirdDataCaster.Cast(target); break;
                case 320: label320 = LabelCaster.ToLabel(target); break;
                case 321: label321 = LabelCaster.ToLabel(target); break;
                case 322: label322 = LabelCaster.ToLabel(target); break;
                case 323: label323 = LabelCaster.ToLabel(target); break;
                case 324: label324 = LabelCaster.ToLabel(target); break;
                case 325: label325 = LabelCaster.ToLabel(target); break;
                case 326: label326 = LabelCaster.ToLabel(target); break;
                case 327: label327 = LabelCaster.ToLabel(target); break;
                case 328: label328 = LabelCaster.ToLabel(target); break;
                case 329: dataField329 = ThirdDataCaster.Cast(target); break;
                case 330: dataField330 = ThirdDataCaster.Cast(target); break;
                case 331: dataField331 = ThirdDataCaster.Cast(target); break;
                case 332: dataField332 = ThirdDataCaster.Cast(target); break;
                case 333: dataField333 = ThirdDataCaster.Cast(target); break;
                case 334: dataField334 = ThirdDataCaster.Cast(target); break;
                case 335: dataField335 = ThirdDataCaster.Cast(target); break;
                case 336: dataField336 = ThirdDataCaster.Cast(target); break;
                case 337: label337 = LabelCaster.ToLabel(target); break;
                case 338: label338 = LabelCaster.ToLabel(target); break;
                case 339: label339 = LabelCaster.ToLabel(target); break;
                case 340: label340 = LabelCaster.ToLabel(target); break;
                case 341: dataField341 = ThirdDataCaster.Cast(target); break;
                case 342: dataField342 = ThirdDataCaster.Cast(target); break;
                case 343: dataField343 = ThirdDataCaster.Cast(target); break;
                case 344: dataField344 = ThirdDataCaster.Cast(target); break;
                case 345: label345 = LabelCaster.ToLabel(target); break;
                case 346: label346 = LabelCaster.ToLabel(target); break;
                case 347: grid347 = GridCaster.CastTo(target); break;
                // PlayerList is the only list box connected here, cast through
                // ListBoxCaster.CastToListBox. It sits just before the two buttons at 349 and 350,
                // and no selection handler is attached to the list itself.
                case 348: PlayerList = ListBoxCaster.CastToListBox(target); break;
                case 349:
                    // playerPpmClearButton and playerPpmSelectAllButton are the last elements
                    // before membersTab, so they close the first block. Each is wired to its own
                    // handler the moment it is stored.
                    playerPpmClearButton = ButtonCaster.CastToButton(target);
                    playerPpmClearButton.Click += btnPlayerPPMClear_Click;
                    break;
                case 350:
                    playerPpmSelectAllButton = ButtonCaster.CastToButton(target);
                    playerPpmSelectAllButton.Click += btnPlayerPPMSelectAll_Click;
                    break;
                // membersTab opens the second block, 351 to 609. That block holds
                // ThirdNationCombo, the staff division and team buttons, renewCheckBox,
                // FourthSlotCombo, JobTypeCombo and two of the currency text boxes.
                case 351: membersTab = ReferencedGroupCast.ToReferencedGroup(target); break;
                case 352: tabControl352 = TabControlCast.ToTabControl(target); break;
                case 353: grid353 = GridCaster.CastTo(target); break;
                // groupBox354 is the only element cast through GroupBoxCast. The ten labels
                // after it, 355 to 364, come before textBox365.
                case 354: groupBox354 = GroupBoxCast.CastTo(target); break;
                case 355: label355 = LabelCaster.ToLabel(target); break;
                case 356: label356 = LabelCaster.ToLabel(target); break;
                case 357: label357 = LabelCaster.ToLabel(target); break;
                case 358: label358 = LabelCaster.ToLabel(target); break;
                case 359: label359 = LabelCaster.ToLabel(target); break;
                case 360: label360 = LabelCaster.ToLabel(target); break;
                case 361: label361 = LabelCaster.ToLabel(target); break;
                case 362: label362 = LabelCaster.ToLabel(target); break;
                case 363: label363 = LabelCaster.ToLabel(target); break;
                case 364: label364 = LabelCaster.ToLabel(target); break;
                // textBox365, dataField366, dataField367 and ThirdNationCombo repeat the order
                // seen at 19 to 22, where textBox19 and two data fields precede FirstNationCombo.
                // The order appears a third time at 632 to 635, ending in FourthNationCombo.
                case 365: textBox365 = TextBoxCast.Cast(target); break;
                case 366: dataField366 = ThirdDataCaster.Cast(target); break;
                case 367: dataField367 = ThirdDataCaster.Cast(target); break;
                case 368: ThirdNationCombo = ComboBoxCast.Cast(target); break;
                // checkBox369 and checkBox370 follow ThirdNationCombo directly. This mirrors the
                // first block, where checkBox24 and checkBox25 follow FirstNationCombo after one
                // label.
                case 369: checkBox369 = CheckBoxCaster.CastToCheckBox(target); break;
                case 370: checkBox370 = CheckBoxCaster.CastToCheckBox(target); break;
                case 371: dataField371 = ThirdDataCaster.Cast(target); break;
                case 372: dataField372 = ThirdDataCaster.Cast(target); break;
                case 373: dataField373 = ThirdDataCaster.Cast(target); break;
                case 374: dataField374 = ThirdDataCaster.Cast(target); break;
                case 375: grid375 = GridCaster.CastTo(target); break;
                case 376: textBox376 = TextBoxCast.Cast(target); break;
                case 377:
                    selectStaffDivisionButton = ButtonCaster.CastToButton(target);
                    // Of the three division buttons, one sits in each block: player at 34, staff
                    // here at 377 and club at 652. Each has its own handler, so a change to one
                    // does not affect the other two.
                    selectStaffDivisionButton.Click += btnSelectStaffDivision;
                    break;
                case 378: label378 = LabelCaster.ToLabel(target); break;
                // renewCheckBox is the only check box with a descriptive name; the others keep
                // their index in the name. Like them, it gets no handler here.
                case 379: renewCheckBox = CheckBoxCaster.CastToCheckBox(target); break;
                case 380: label380 = LabelCaster.ToLabel(target); break;
                case 381: label381 = LabelCaster.ToLabel(target); break;
                case 382: label382 = LabelCaster.ToLabel(target); break;
                case 383: label383 = LabelCaster.ToLabel(target); break;
                case 384: label384 = LabelCaster.ToLabel(target); break;
                case 385: label385 = LabelCaster.ToLabel(target); break;
                case 386: dataField386 = ThirdDataCaster.Cast(target); break;
                case 387: dataField387 = ThirdDataCaster.Cast(target); break;
                case 388: dataField388 = ThirdDataCaster.Cast(target); break;
                case 389: dataField389 = ThirdDataCaster.Cast(target); break;
                case 390: dataField390 = ThirdDataCaster.Cast(target); break;
                case 391: dataField391 = ThirdDataCaster.Cast(target); break;
                case 392: label392 = LabelCaster.ToLabel(target); break;
                case 393: label393 = LabelCaster.ToLabel(target); break;
                case 394: label394 = LabelCaster.ToLabel(target); break;
                case 395: label395 = LabelCaster.ToLabel(target); break;
                case 396: label396 = LabelCaster.ToLabel(target); break;
                case 397: label397 = LabelCaster.ToLabel(target); break;
                case 398: dataField398 = ThirdDataCaster.Cast(target); break;
                case 399: dataField399 = ThirdDataCaster.Cast(target); break;
                case 400: dataField400 = ThirdDataCaster.Cast(target); break;
                case 401: dataField401 = ThirdDataCaster.Cast(target); break;
                case 402: dataField402 = ThirdDataCaster.Cast(target); break;
                case 403: dataField403 = ThirdDataCaster.Cast(target); break;
                case 404: label404 = LabelCaster.ToLabel(target); break;
                case 405: label405 = LabelCaster.ToLabel(target); break;
                case 406: label406 = LabelCaster.ToLabel(target); break;
                case 407: label407 = LabelCaster.ToLabel(target); break;
                // FourthSlotCombo is the only slot combo outside the first block. It arrives at
                // 408, after membersTab, while the other three come between 132 and 156.
                case 408: FourthSlotCombo = ComboBoxCast.Cast(target); break;
                case 409: textBox409 = TextBoxCast.Cast(target); break;
                case 410:
                    staffSelectTeamButton = ButtonCaster.CastToButton(target);
                    staffSelectTeamButton.Click += btnStaffSelectTeam_Click;
                    break;
                // JobTypeCombo comes right after the staff team button and before the second
                // block's only currency group, 412 to 417.
                case 411: JobTypeCombo = ComboBoxCast.Cast(target); break;
                // border412 starts the second block's single currency group: FlagLabel13 with
                // textBox414 and FlagLabel14 with textBox416. Both boxes use the shared currency
                // handler.
                case 412: border412 = BorderCaster.ToBorder(target); break;
                case 413: FlagLabel13 = LabelCaster.ToLabel(target); break;
                case 414:
                    textBox414 = TextBoxCast.Cast(target);
                    textBox414.TextChanged += textBoxCurrencyValue_TextChanged;
                    break;
                case 415: FlagLabel14 = LabelCaster.ToLabel(target); break;
                case 416:
                    textBox416 = TextBoxCast.Cast(target);
                    textBox416.TextChanged += textBoxCurrencyValue_TextChanged;
                    break;
                case 417: label417 = LabelCaster.ToLabel(target); break;
                case 418: label418 = LabelCaster.ToLabel(target); break;
                case 419: label419 = LabelCaster.ToLabel(target); break;
                case 420: label420 = LabelCaster.ToLabel(target); break;
                case 421: label421 = LabelCaster.ToLabel(target); break;
                case 422: label422 = LabelCaster.ToLabel(target); break;
                case 423: label423 = LabelCaster.ToLabel(target); break;
                case 424: label424 = LabelCaster.ToLabel(target); break;
                case 425: label425 = LabelCaster.ToLabel(target); break;
                case 426: label426 = LabelCaster.ToLabel(target); break;
                case 427: dataField427 = ThirdDataCaster.Cast(target); break;
                case 428: dataField428 = ThirdDataCaster.Cast(target); break;
                case 429: dataField429 = ThirdDataCaster.Cast(target); break;
                case 430: dataField430 = ThirdDataCaster.Cast(target); break;
                case 431: dataField431 = ThirdDataCaster.Cast(target); break;
                case 432: dataField432 = ThirdDataCaster.Cast(target); break;
                case 433: dataField433 = ThirdDataCaster.Cast(target); break;
                case 434: dataField434 = ThirdDataCaster.Cast(target); break;
                case 435: dataField435 = ThirdDataCaster.Cast(target); break;
                case 436: dataField436 = ThirdDataCaster.Cast(target); break;
                case 437: dataField437 = ThirdDataCaster.Cast(target); break;
                case 438: dataField438 = ThirdDataCaster.Cast(target); break;
                case 439: dataField439 = ThirdDataCaster.Cast(target); break;
                case 440: dataField440 = ThirdDataCaster.Cast(target); break;
                case 441: dataField441 = ThirdDataCaster.Cast(target); break;
                case 442: dataField442 = ThirdDataCaster.Cast(target); break;
                case 443: dataField443 = ThirdDataCaster.Cast(target); break;
                case 444: dataField444 = ThirdDataCaster.Cast(target); break;
                // grid445 is followed by ten labels, 446 to 455, and then 34 data fields, 456 to
                // 489, the longest unbroken run of ThirdDataCaster fields in the method.
                case 445: grid445 = GridCaster.CastTo(target); break;
                case 446: label446 = LabelCaster.ToLabel(target); break;
                case 447: label447 = LabelCaster.ToLabel(target); break;
                case 448: label448 = LabelCaster.ToLabel(target); break;
                case 449: label449 = LabelCaster.ToLabel(target); break;
                case 450: label450 = LabelCaster.ToLabel(target); break;
                case 451: label451 = LabelCaster.ToLabel(target); break;
                case 452: label452 = LabelCaster.ToLabel(target); break;
                case 453: label453 = LabelCaster.ToLabel(target); break;
                case 454: label454 = LabelCaster.ToLabel(target); break;
                case 455: label455 = LabelCaster.ToLabel(target); break;
                case 456: dataField456 = ThirdDataCaster.Cast(target); break;
                case 457: dataField457 = ThirdDataCaster.Cast(target); break;
                case 458: dataField458 = ThirdDataCaster.Cast(target); break;
                case 459: dataField459 = ThirdDataCaster.Cast(target); break;
                case 460: dataField460 = ThirdDataCaster.Cast(target); break;
                case 461: dataField461 = ThirdDataCaster.Cast(target); break;
                case 462: dataField462 = ThirdDataCaster.Cast(target); break;
                case 463: dataField463 = ThirdDataCaster.Cast(target); break;
                case 464: dataField464 = ThirdDataCaster.Cast(target); break;
                case 465: dataField465 = ThirdDataCaster.Cast(target); break;
                case 466: dataField466 = ThirdDataCaster.Cast(target); break;
                case 467: dataField467 = ThirdDataCaster.Cast(target); break;
                case 468: dataField468 = ThirdDataCaster.Cast(target); break;
                case 469: dataField469 = ThirdDataCaster.Cast(target); break;
                case 470: dataField470 = ThirdDataCaster.Cast(target); break;
                case 471: dataField471 = ThirdDataCaster.Cast(target); break;
                case 472: dataField472 = ThirdDataCaster.Cast(target); break;
                case 473: dataField473 = ThirdDataCaster.Cast(target); break;
                case 474: dataField474 = ThirdDataCaster.Cast(target); break;
                case 475: dataField475 = ThirdDataCaster.Cast(target); break;
                case 476: dataField476 = ThirdDataCaster.Cast(target); break;
                case 477: dataField477 = ThirdDataCaster.Cast(target); break;
                case 478: dataField478 = ThirdDataCaster.Cast(target); break;
                case 479: dataField479 = ThirdDataCaster.Cast(target); break;
                case 480: dataField480 = ThirdDataCaster.Cast(target); break;
                case 481: dataField481 = ThirdDataCaster.Cast(target); break;
                case 482: dataField482 = ThirdDataCaster.Cast(target); break;
                case 483: dataField483 = ThirdDataCaster.Cast(target); break;
                case 484: dataField484 = ThirdDataCaster.Cast(target); break;
                case 485: dataField485 = ThirdDataCaster.Cast(target); break;
                case 486: dataField486 = ThirdDataCaster.Cast(target); break;
                case 487: dataField487 = ThirdDataCaster.Cast(target); break;
                case 488: dataField488 = ThirdDataCaster.Cast(target); break;
                case 489: dataField489 = ThirdDataCaster.Cast(target); break;
                case 490: label490 = LabelCaster.ToLabel(target); break;
                case 491: label491 = LabelCaster.ToLabel(target); break;
                case 492: label492 = LabelCaster.ToLabel(target); break;
                case 493: label493 = LabelCaster.ToLabel(target); break;
                case 494: label494 = LabelCaster.ToLabel(target); break;
                case 495: label495 = LabelCaster.ToLabel(target); break;
                case 496: label496 = LabelCaster.ToLabel(target); break;
                // grid497 begins another run of 28 data fields, 498 to 525, then 14 labels, 526 to
                // 539. Shorter runs follow up to 609, where the second block ends.
                case 497: grid497 = GridCaster.CastTo(target); break;
                case 498: dataField498 = ThirdDataCaster.Cast(target); break;
                case 499: dataField499 = ThirdDataCaster.Cast(target); break;
                case 500: dataField500 = ThirdDataCaster.Cast(target); break;
                case 501: dataField501 = ThirdDataCaster.Cast(target); break;
                case 502: dataField502 = ThirdDataCaster.Cast(target); break;
                case 503: dataField503 = ThirdDataCaster.Cast(target); break;
                case 504: dataField504 = ThirdDataCaster.Cast(target); break;
                case 505: dataField505 = ThirdDataCaster.Cast(target); break;
                case 506: dataField506 = ThirdDataCaster.Cast(target); break;
                case 507: dataField507 = ThirdDataCaster.Cast(target); break;
                case 508: dataField508 = ThirdDataCaster.Cast(target); break;
                case 509: dataField509 = ThirdDataCaster.Cast(target); break;
                case 510: dataField510 = ThirdDataCaster.Cast(target); break;
                case 511: dataField511 = ThirdDataCaster.Cast(target); break;
                case 512: dataField512 = ThirdDataCaster.Cast(target); break;
                case 513: dataField513 = ThirdDataCaster.Cast(target); break;
                case 514: dataField514 = ThirdDataCaster.Cast(target); break;
                case 515: dataField515 = ThirdDataCaster.Cast(target); break;
                case 516: dataField516 = ThirdDataCaster.Cast(target); break;
                case 517: dataField517 = ThirdDataCaster.Cast(target); break;
                case 518: dataField518 = ThirdDataCaster.Cast(target); break;
                case 519: dataField519 = ThirdDataCaster.Cast(target); break;
                case 520: dataField520 = ThirdDataCaster.Cast(target); break;
                case 521: dataField521 = ThirdDataCaster.Cast(target); break;
                case 522: dataField522 = ThirdDataCaster.Cast(target); break;
                case 523: dataField523 = ThirdDataCaster.Cast(target); break;
                case 524: dataField524 = ThirdDataCaster.Cast(target); break;
                case 525: dataField525 = ThirdDataCaster.Cast(target); break;
                case 526: label526 = LabelCaster.ToLabel(target); break;
                case 527: label527 = LabelCaster.ToLabel(target); break;
                case 528: label528 = LabelCaster.ToLabel(target); break;
                case 529: label529 = LabelCaster.ToLabel(target); break;
                case 530: label530 = LabelCaster.ToLabel(target); break;
                case 531: label531 = LabelCaster.ToLabel(target); break;
                case 532: label532 = LabelCaster.ToLabel(target); break;
                case 533: label533 = LabelCaster.ToLabel(target); break;
                case 534: label534 = LabelCaster.ToLabel(target); break;
                case 535: label535 = LabelCaster.ToLabel(target); break;
                case 536: label536 = LabelCaster.ToLabel(target); break;
                case 537: label537 = LabelCaster.ToLabel(target); break;
                case 538: label538 = LabelCaster.ToLabel(target); break;
                case 539: label539 = LabelCaster.ToLabel(target); break;
                case 540: dataField540 = ThirdDataCaster.Cast(target); break;
                case 541: dataField541 = ThirdDataCaster.Cast(target); break;
                case 542: dataField542 = ThirdDataCaster.Cast(target); break;
                case 543: dataField543 = ThirdDataCaster.Cast(target); break;
                case 544: dataField544 = ThirdDataCaster.Cast(target); break;
                case 545: dataField545 = ThirdDataCaster.Cast(target); break;
                case 546: dataField546 = ThirdDataCaster.Cast(target); break;
                case 547: dataField547 = ThirdDataCaster.Cast(target); break;
                case 548: label548 = LabelCaster.ToLabel(target); break;
                case 549: label549 = LabelCaster.ToLabel(target); break;
                case 550: label550 = LabelCaster.ToLabel(target); break;
                case 551: label551 = LabelCaster.ToLabel(target); break;
                case 552: grid552 = GridCaster.CastTo(target); break;
                case 553: dataField553 = ThirdDataCaster.Cast(target); break;
                case 554: dataField554 = ThirdDataCaster.Cast(target); break;
                case 555: dataField555 = ThirdDataCaster.Cast(target); break;
                case 556: dataField556 = ThirdDataCaster.Cast(target); break;
                case 557: dataField557 = ThirdDataCaster.Cast(target); break;
                case 558: dataField558 = ThirdDataCaster.Cast(target); break;
                case 559: dataField559 = ThirdDataCaster.Cast(target); break;
                case 560: dataField560 = ThirdDataCaster.Cast(target); break;
                case 561: dataField561 = ThirdDataCaster.Cast(target); break;
                case 562: dataField562 = ThirdDataCaster.Cast(target); break;
                case 563: dataField563 = ThirdDataCaster.Cast(target); break;
                case 564: dataField564 = ThirdDataCaster.Cast(target); break;
                case 565: dataField565 = ThirdDataCaster.Cast(target); break;
                case 566: dataField566 = ThirdDataCaster.Cast(target); break;
                case 567: dataField567 = ThirdDataCaster.Cast(target); break;
                case 568: dataField568 = ThirdDataCaster.Cast(target); break;
                case 569: label569 = LabelCaster.ToLabel(target); break;
                case 570: label570 = LabelCaster.ToLabel(target); break;
                case 571: label571 = LabelCaster.ToLabel(target); break;
                case 572: label572 = LabelCaster.ToLabel(target); break;
                case 573: label573 = LabelCaster.ToLabel(target); break;
                case 574: label574 = LabelCaster.ToLabel(target); break;
                case 575: label575 = LabelCaster.ToLabel(target); break;
                case 576: label576 = LabelCaster.ToLabel(target); break;
                case 577: dataField577 = ThirdDataCaster.Cast(target); break;
                case 578: dataField578 = ThirdDataCaster.Cast(target); break;
                case 579: dataField579 = ThirdDataCaster.Cast(target); break;
                case 580: dataField580 = ThirdDataCaster.Cast(target); break;
                case 581: dataField581 = ThirdDataCaster.Cast(target); break;
                case 582: dataField582 = ThirdDataCaster.Cast(target); break;
                case 583: dataField583 = ThirdDataCaster.Cast(target); break;
                case 584: dataField584 = ThirdDataCaster.Cast(target); break;
                case 585: label585 = LabelCaster.ToLabel(target); break;
                case 586: label586 = LabelCaster.ToLabel(target); break;
                case 587: label587 = LabelCaster.ToLabel(target); break;
                case 588: label588 = LabelCaster.ToLabel(target); break;
                case 589: dataField589 = ThirdDataCaster.Cast(target); break;
                case 590: dataField590 = ThirdDataCaster.Cast(target); break;
                case 591: dataField591 = ThirdDataCaster.Cast(target); break;
                case 592: dataField592 = ThirdDataCaster.Cast(target); break;
                case 593: dataField593 = ThirdDataCaster.Cast(target); break;
                case 594: dataField594 = ThirdDataCaster.Cast(target); break;
                case 595: dataField595 = ThirdDataCaster.Cast(target); break;
                case 596: dataField596 = ThirdDataCaster.Cast(target); break;
                case 597: dataField597 = ThirdDataCaster.Cast(target); break;
                case 598: dataField598 = ThirdDataCaster.Cast(target); break;
                case 599: dataField599 = ThirdDataCaster.Cast(target); break;
                case 600: dataField600 = ThirdDataCaster.Cast(target); break;
                case 601: dataField601 = ThirdDataCaster.Cast(target); break;
                case 602: dataField602 = ThirdDataCaster.Cast(target); break;
                case 603: label603 = LabelCaster.ToLabel(target); break;
                case 604: label604 = LabelCaster.ToLabel(target); break;
                case 605: label605 = LabelCaster.ToLabel(target); break;
                case 606: label606 = LabelCaster.ToLabel(target); break;
                case 607: label607 = LabelCaster.ToLabel(target); break;
                case 608: label608 = LabelCaster.ToLabel(target); break;
                case 609: label609 = LabelCaster.ToLabel(target); break;
                // financeTab opens the third block, 610 to 701. That block holds
                // FourthNationCombo, statusCombo, the club division button, eight currency text
                // boxes, ModeCombo and finally the search and cancel buttons.
                case 610: financeTab = ReferencedGroupCast.ToReferencedGroup(target); break;
                case 611: grid611 = GridCaster.CastTo(target); break;
                // Labels 612 to 631 are the longest run of labels, twenty in a row, ahead of
                // textBox632 and the next data fields.
                case 612: label612 = LabelCaster.ToLabel(target); break;
                case 613: label613 = LabelCaster.ToLabel(target); break;
                case 614: label614 = LabelCaster.ToLabel(target); break;
                case 615: label615 = LabelCaster.ToLabel(target); break;
                case 616: label616 = LabelCaster.ToLabel(target); break;
                case 617: label617 = LabelCaster.ToLabel(target); break;
                case 618: label618 = LabelCaster.ToLabel(target); break;
                case 619: label619 = LabelCaster.ToLabel(target); break;
                case 620: label620 = LabelCaster.ToLabel(target); break;
                case 621: label621 = LabelCaster.ToLabel(target); break;
                case 622: label622 = LabelCaster.ToLabel(target); break;
                case 623: label623 = LabelCaster.ToLabel(target); break;
                case 624: label624 = LabelCaster.ToLabel(target); break;
                case 625: label625 = LabelCaster.ToLabel(target); break;
                case 626: label626 = LabelCaster.ToLabel(target); break;
                case 627: label627 = LabelCaster.ToLabel(target); break;
                case 628: label628 = LabelCaster.ToLabel(target); break;
                case 629: label629 = LabelCaster.ToLabel(target); break;
                case 630: label630 = LabelCaster.ToLabel(target); break;
                case 631: label631 = LabelCaster.ToLabel(target); break;
                case 632: textBox632 = TextBoxCast.Cast(target); break;
                case 633: dataField633 = ThirdDataCaster.Cast(target); break;
                case 634: dataField634 = ThirdDataCaster.Cast(target); break;
                case 635: FourthNationCombo = ComboBoxCast.Cast(target); break;
                // statusCombo sits right after FourthNationCombo and before 14 data fields, 637 to
                // 650. Like every combo box here, it is only stored.
                case 636: statusCombo = ComboBoxCast.Cast(target); break;
                case 637: dataField637 = ThirdDataCaster.Cast(target); break;
                case 638: dataField638 = ThirdDataCaster.Cast(target); break;
                case 639: dataField639 = ThirdDataCaster.Cast(target); break;
                case 640: dataField640 = ThirdDataCaster.Cast(target); break;
                case 641: dataField641 = ThirdDataCaster.Cast(target); break;
                case 642: dataField642 = ThirdDataCaster.Cast(target); break;
                case 643: dataField643 = ThirdDataCaster.Cast(target); break;
                case 644: dataField644 = ThirdDataCaster.Cast(target); break;
                case 645: dataField645 = ThirdDataCaster.Cast(target); break;
                case 646: dataField646 = ThirdDataCaster.Cast(target); break;
                case 647: dataField647 = ThirdDataCaster.Cast(target); break;
                case 648: dataField648 = ThirdDataCaster.Cast(target); break;
                case 649: dataField649 = ThirdDataCaster.Cast(target); break;
                case 650: dataField650 = ThirdDataCaster.Cast(target); break;
                case 651: grid651 = GridCaster.CastTo(target); break;
                case 652:
                    // selectClubDivisionButton comes before textBox653, the reverse of every other
                    // selection button, each of which follows its text box. btnSelectClubDivision
                    // is attached immediately.
                    selectClubDivisionButton = ButtonCaster.CastToButton(target);
                    selectClubDivisionButton.Click += btnSelectClubDivision;
                    break;
                case 653: textBox653 = TextBoxCast.Cast(target); break;
                case 654: label654 = LabelCaster.ToLabel(target); break;
                case 655: label655 = LabelCaster.ToLabel(target); break;
                case 656: label656 = LabelCaster.ToLabel(target); break;
                case 657: label657 = LabelCaster.ToLabel(target); break;
                case 658: label658 = LabelCaster.ToLabel(target); break;
                case 659: label659 = LabelCaster.ToLabel(target); break;
                case 660: label660 = LabelCaster.ToLabel(target); break;
                case 661: label661 = LabelCaster.ToLabel(target); break;
                case 662: dataField662 = ThirdDataCaster.Cast(target); break;
                case 663: dataField663 = ThirdDataCaster.Cast(target); break;
                case 664: dataField664 = ThirdDataCaster.Cast(target); break;
                case 665: dataField665 = ThirdDataCaster.Cast(target); break;
                case 666: dataField666 = ThirdDataCaster.Cast(target); break;
                case 667: dataField667 = ThirdDataCaster.Cast(target); break;
                case 668: dataField668 = ThirdDataCaster.Cast(target); break;
                case 669: dataField669 = ThirdDataCaster.Cast(target); break;
                case 670: label670 = LabelCaster.ToLabel(target); break;
                case 671: label671 = LabelCaster.ToLabel(target); break;
                case 672: label672 = LabelCaster.ToLabel(target); break;
                case 673: label673 = LabelCaster.ToLabel(target); break;
                case 674: label674 = LabelCaster.ToLabel(target); break;
                // border675 begins four border groups in a row, at 675, 681, 687 and 693. They
                // hold flag labels 15 to 22 in order and eight currency boxes, second only to the
                // first block's twelve.
                case 675: border675 = BorderCaster.ToBorder(target); break;
                case 676: FlagLabel15 = LabelCaster.ToLabel(target); break;
                case 677:
                    textBox677 = TextBoxCast.Cast(target);
                    textBox677.TextChanged += textBoxCurrencyValue_TextChanged;
                    break;
                case 678: FlagLabel16 = LabelCaster.ToLabel(target); break;
                case 679:
                    textBox679 = TextBoxCast.Cast(target);
                    textBox679.TextChanged += textBoxCurrencyValue_TextChanged;
                    break;
                case 680: label680 = LabelCaster.ToLabel(target); break;
                case 681: border681 = BorderCaster.ToBorder(target); break;
                case 682: FlagLabel17 = LabelCaster.ToLabel(target); break;
                case 683:
                    textBox683 = TextBoxCast.Cast(target);
                    textBox683.TextChanged += textBoxCurrencyValue_TextChanged;
                    break;
                case 684: FlagLabel18 = LabelCaster.ToLabel(target); break;
                case 685:
                    textBox685 = TextBoxCast.Cast(target);
                    textBox685.TextChanged += textBoxCurrencyValue_TextChanged;
                    break;
                case 686: label686 = LabelCaster.ToLabel(target); break;
                case 687: border687 = BorderCaster.ToBorder(target); break;
                case 688: FlagLabel19 = LabelCaster.ToLabel(target); break;
                case 689:
                    textBox689 = TextBoxCast.Cast(target);
                    textBox689.TextChanged += textBoxCurrencyValue_TextChanged;
                    break;
                case 690: FlagLabel20 = LabelCaster.ToLabel(target); break;
                case 691:
                    textBox691 = TextBoxCast.Cast(target);
                    textBox691.TextChanged += textBoxCurrencyValue_TextChanged;
                    break;
                case 692: label692 = LabelCaster.ToLabel(target); break;
                case 693: border693 = BorderCaster.ToBorder(target); break;
                case 694: FlagLabel21 = LabelCaster.ToLabel(target); break;
                case 695:
                    textBox695 = TextBoxCast.Cast(target);
                    textBox695.TextChanged += textBoxCurrencyValue_TextChanged;
                    break;
                case 696: FlagLabel22 = LabelCaster.ToLabel(target); break;
                case 697:
                    textBox697 = TextBoxCast.Cast(target);
                    textBox697.TextChanged += textBoxCurrencyValue_TextChanged;
                    break;
                case 698: label698 = LabelCaster.ToLabel(target); break;
                // ModeCombo is the last control stored before the two dialog buttons, and like
                // every combo box here it gets no handler from this method.
                case 699: ModeCombo = ComboBoxCast.Cast(target); break;
                case 700:
                    // okButton is wired to btnSearch_Click, so its field name and handler name
                    // differ; the handler decides what the button does.
                    okButton = ButtonCaster.CastToButton(target);
                    okButton.Click += btnSearch_Click;
                    break;
                case 701:
                    // cancelButton is index 701, the highest case. An id 702 above the
                    // IntConstants value would fall to the default branch.
                    cancelButton = ButtonCaster.CastToButton(target);
                    cancelButton.Click += btnCancel_Click;
                    break;
                default:
                    // Only ids that match no control reach this branch, including ids below the
                    // offset, which give a negative index. It stores in isInitialized whether the
                    // value from IntConstants.Get is nonzero. Every such id overwrites the flag,
                    // and no control field is touched.
                    isInitialized = IntConstants.Get(112367) != 0;
                    break;
            }
        }

        #endregion
    }
}
