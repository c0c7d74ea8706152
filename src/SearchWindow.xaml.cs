using FMRTE_GUI;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;

namespace App2
{
    internal sealed partial class ActionWindow : PopupWindow, System.Windows.Markup.IComponentConnector
    {
        [System.Diagnostics.DebuggerNonUserCode]
        [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target)
        {
            int num = connectionId;
            switch (num - IntConstants.Get(114375))
            {
                case 0:
                    popupWindowControl = (PopupWindowControl)target;
                    break;
                case 1:
                    btnSaveFilter = (Button)target;
                    btnSaveFilter.Click += new RoutedEventHandler(btnSaveFilter_Click);
                    break;
                case 2:
                    mainTabControl = (TabControl)target;
                    mainTabControl.SelectionChanged += new SelectionChangedEventHandler(mainTabControl_SelectionChanged);
                    break;
                case 3:
                    tabItem1 = (TabItem)target;
                    break;
                case 4:
                    tabControl1 = (TabControl)target;
                    break;
                case 5:
                    image1 = (Image)target;
                    break;
                case 6:
                    label1 = (Label)target;
                    break;
                case 7:
                    label2 = (Label)target;
                    break;
                case 8:
                    label3 = (Label)target;
                    break;
                case 9:
                    label4 = (Label)target;
                    break;
                case 10:
                    label5 = (Label)target;
                    break;
                case 11:
                    textBlock1 = (TextBlock)target;
                    break;
                case 12:
                    border1 = (Border)target;
                    break;
                case 13:
                    stackPanel1 = (StackPanel)target;
                    break;
                case 14:
                    textBlock2 = (TextBlock)target;
                    break;
                case 15:
                    textBlock3 = (TextBlock)target;
                    break;
                case 16:
                    label6 = (Label)target;
                    break;
                case 17:
                    label7 = (Label)target;
                    break;
                case 18:
                    label8 = (Label)target;
                    break;
                case 19:
                    textBlock4 = (TextBlock)target;
                    break;
                case 20:
                    textBlock5 = (TextBlock)target;
                    break;
                case 21:
                    textBlock6 = (TextBlock)target;
                    break;
                case 22:
                    label9 = (Label)target;
                    break;
                case 23:
                    label10 = (Label)target;
                    break;
                case 24:
                    label11 = (Label)target;
                    break;
                case 25:
                    textBlock7 = (TextBlock)target;
                    break;
                case 26:
                    textBlock8 = (TextBlock)target;
                    break;
                case 27:
                    stackPanel2 = (StackPanel)target;
                    break;
                case 28:
                    ActionCodes = (FormationPanel)target;
                    break;
                case 29:
                    textBlock9 = (TextBlock)target;
                    break;
                case 30:
                    label12 = (Label)target;
                    break;
                case 31:
                    label13 = (Label)target;
                    break;
                case 32:
                    label14 = (Label)target;
                    break;
                case 33:
                    label15 = (Label)target;
                    break;
                case 34:
                    label16 = (Label)target;
                    break;
                case 35:
                    itemsControl1 = (ItemsControl)target;
                    break;
                case 36:
                    itemsControl2 = (ItemsControl)target;
                    break;
                case 37:
                    itemsControl3 = (ItemsControl)target;
                    break;
                case 38:
                    dockPanel1 = (DockPanel)target;
                    break;
                case 39:
                    label17 = (Label)target;
                    break;
                case 40:
                    textBox1 = (TextBox)target;
                    textBox1.TextChanged += new TextChangedEventHandler(textBoxCurrencyValue_TextChanged);
                    break;
                case 41:
                    dockPanel2 = (DockPanel)target;
                    break;
                case 42:
                    label18 = (Label)target;
                    break;
                case 43:
                    textBox2 = (TextBox)target;
                    textBox2.TextChanged += new TextChangedEventHandler(textBoxCurrencyValue_TextChanged);
                    break;
                case 44:
                    textBlock10 = (TextBlock)target;
                    break;
                case 45:
                    checkBox1 = (CheckBox)target;
                    break;
                case 46:
                    checkBox2 = (CheckBox)target;
                    break;
                case 47:
                    checkBox3 = (CheckBox)target;
                    break;
                case 48:
                    checkBox4 = (CheckBox)target;
                    break;
                case 49:
                    checkBox5 = (CheckBox)target;
                    break;
                case 50:
                    checkBox6 = (CheckBox)target;
                    break;
                case 51:
                    checkBox7 = (CheckBox)target;
                    break;
                case 52:
                    checkBox8 = (CheckBox)target;
                    break;
                case 53:
                    checkBox9 = (CheckBox)target;
                    break;
                case 54:
                    checkBox10 = (CheckBox)target;
                    break;
                case 55:
                    checkBox11 = (CheckBox)target;
                    break;
                case 56:
                    checkBox12 = (CheckBox)target;
                    break;
                case 57:
                    checkBox13 = (CheckBox)target;
                    break;
                case 58:
                    checkBox14 = (CheckBox)target;
                    break;
                case 59:
                    checkBox15 = (CheckBox)target;
                    break;
                case 60:
                    checkBox16 = (CheckBox)target;
                    break;
                case 61:
                    checkBox17 = (CheckBox)target;
                    break;
                case 62:
                    checkBox18 = (CheckBox)target;
                    break;
                case 63:
                    checkBox19 = (CheckBox)target;
                    break;
                case 64:
                    checkBox20 = (CheckBox)target;
                    break;
                case 65:
                    checkBox21 = (CheckBox)target;
                    break;
                case 66:
                    checkBox22 = (CheckBox)target;
                    break;
                case 67:
                    checkBox23 = (CheckBox)target;
                    break;
                case 68:
                    checkBox24 = (CheckBox)target;
                    break;
                case 69:
                    checkBox25 = (CheckBox)target;
                    break;
                case 70:
                    textBlock11 = (TextBlock)target;
                    break;
                case 71:
                    checkBox26 = (CheckBox)target;
                    break;
                case 72:
                    checkBox27 = (CheckBox)target;
                    break;
                case 73:
                    checkBox28 = (CheckBox)target;
                    break;
                case 74:
                    checkBox29 = (CheckBox)target;
                    break;
                case 75:
                    checkBox30 = (CheckBox)target;
                    break;
                case 76:
                    checkBox31 = (CheckBox)target;
                    break;
                case 77:
                    checkBox32 = (CheckBox)target;
                    break;
                case 78:
                    checkBox33 = (CheckBox)target;
                    break;
                case 79:
                    checkBox34 = (CheckBox)target;
                    break;
                case 80:
                    checkBox35 = (CheckBox)target;
                    break;
                case 81:
                    checkBox36 = (CheckBox)target;
                    break;
                case 82:
                    checkBox37 = (CheckBox)target;
                    break;
                case 83:
                    checkBox38 = (CheckBox)target;
                    break;
                case 84:
                    checkBox39 = (CheckBox)target;
                    break;
                case 85:
                    checkBox40 = (CheckBox)target;
                    break;
                case 86:
                    checkBox41 = (CheckBox)target;
                    break;
                case 87:
                    checkBox42 = (CheckBox)target;
                    break;
                case 88:
                    checkBox43 = (CheckBox)target;
                    break;
                case 89:
                    checkBox44 = (CheckBox)target;
                    break;
                case 90:
                    checkBox45 = (CheckBox)target;
                    break;
                case 91:
                    checkBox46 = (CheckBox)target;
                    break;
                case 92:
                    checkBox47 = (CheckBox)target;
                    break;
                case 93:
                    textBlock12 = (TextBlock)target;
                    break;
                case 94:
                    checkBox48 = (CheckBox)target;
                    break;
                case 95:
                    checkBox49 = (CheckBox)target;
                    break;
                case 96:
                    checkBox50 = (CheckBox)target;
                    break;
                case 97:
                    checkBox51 = (CheckBox)target;
                    break;
                case 98:
                    checkBox52 = (CheckBox)target;
                    break;
                case 99:
                    checkBox53 = (CheckBox)target;
                    break;
                case 100:
                    checkBox54 = (CheckBox)target;
                    break;
                case 101:
                    checkBox55 = (CheckBox)target;
                    break;
                case 102:
                    checkBox56 = (CheckBox)target;
                    break;
                case 103:
                    checkBox57 = (CheckBox)target;
                    break;
                case 104:
                    checkBox58 = (CheckBox)target;
                    break;
                case 105:
                    checkBox59 = (CheckBox)target;
                    break;
                case 106:
                    checkBox60 = (CheckBox)target;
                    break;
                case 107:
                    checkBox61 = (CheckBox)target;
                    break;
                case 108:
                    checkBox62 = (CheckBox)target;
                    break;
                case 109:
                    textBlock13 = (TextBlock)target;
                    break;
                case 110:
                    grid1 = (Grid)target;
                    break;
                case 111:
                    btnPlayerPPMClear = (Button)target;
                    btnPlayerPPMClear.Click += new RoutedEventHandler(btnPlayerPPMClear_Click);
                    break;
                case 112:
                    btnPlayerPPMSelectAll = (Button)target;
                    btnPlayerPPMSelectAll.Click += new RoutedEventHandler(btnPlayerPPMSelectAll_Click);
                    break;
                case 113:
                    stackPanel3 = (StackPanel)target;
                    break;
                case 114:
                    tabControl2 = (TabControl)target;
                    break;
                case 115:
                    textBlock14 = (TextBlock)target;
                    break;
                case 116:
                    label19 = (Label)target;
                    break;
                case 117:
                    label20 = (Label)target;
                    break;
                case 118:
                    label21 = (Label)target;
                    break;
                case 119:
                    label22 = (Label)target;
                    break;
                case 120:
                    label23 = (Label)target;
                    break;
                case 121:
                    textBlock15 = (TextBlock)target;
                    break;
                case 122:
                    border2 = (Border)target;
                    break;
                case 123:
                    stackPanel4 = (StackPanel)target;
                    break;
                case 124:
                    textBlock16 = (TextBlock)target;
                    break;
                case 125:
                    textBlock17 = (TextBlock)target;
                    break;
                case 126:
                    label24 = (Label)target;
                    break;
                case 127:
                    stackPanel5 = (StackPanel)target;
                    break;
                case 128:
                    label25 = (Label)target;
                    break;
                case 129:
                    label26 = (Label)target;
                    break;
                case 130:
                    label27 = (Label)target;
                    break;
                case 131:
                    textBlock18 = (TextBlock)target;
                    break;
                case 132:
                    textBlock19 = (TextBlock)target;
                    break;
                case 133:
                    textBlock20 = (TextBlock)target;
                    break;
                case 134:
                    label28 = (Label)target;
                    break;
                case 135:
                    label29 = (Label)target;
                    break;
                case 136:
                    label30 = (Label)target;
                    break;
                case 137:
                    textBlock21 = (TextBlock)target;
                    break;
                case 138:
                    textBlock22 = (TextBlock)target;
                    break;
                case 139:
                    stackPanel6 = (StackPanel)target;
                    break;
                case 140:
                    textBlock23 = (TextBlock)target;
                    break;
                case 141:
                    textBlock24 = (TextBlock)target;
                    break;
                case 142:
                    textBlock25 = (TextBlock)target;
                    break;
                case 143:
                    textBlock26 = (TextBlock)target;
                    break;
                case 144:
                    textBlock27 = (TextBlock)target;
                    break;
                case 145:
                    textBlock28 = (TextBlock)target;
                    break;
                case 146:
                    textBlock29 = (TextBlock)target;
                    break;
                case 147:
                    textBlock30 = (TextBlock)target;
                    break;
                case 148:
                    textBlock31 = (TextBlock)target;
                    break;
                case 149:
                    textBlock32 = (TextBlock)target;
                    break;
                case 150:
                    textBlock33 = (TextBlock)target;
                    break;
                case 151:
                    textBlock34 = (TextBlock)target;
                    break;
                case 152:
                    textBlock35 = (TextBlock)target;
                    break;
                case 153:
                    textBlock36 = (TextBlock)target;
                    break;
                case 154:
                    textBlock37 = (TextBlock)target;
                    break;
                case 155:
                    textBlock38 = (TextBlock)target;
                    break;
                case 156:
                    textBlock39 = (TextBlock)target;
                    break;
                case 157:
                    textBlock40 = (TextBlock)target;
                    break;
                case 158:
                    textBlock41 = (TextBlock)target;
                    break;
                case 159:
                    textBlock42 = (TextBlock)target;
                    break;
                case 160:
                    textBlock43 = (TextBlock)target;
                    break;
                case 161:
                    textBlock44 = (TextBlock)target;
                    break;
                case 162:
                    textBlock45 = (TextBlock)target;
                    break;
                case 163:
                    textBlock46 = (TextBlock)target;
                    break;
                case 164:
                    textBlock47 = (TextBlock)target;
                    break;
                case 165:
                    textBlock48 = (TextBlock)target;
                    break;
                case 166:
                    textBlock49 = (TextBlock)target;
                    break;
                case 167:
                    textBlock50 = (TextBlock)target;
                    break;
                case 168:
                    textBlock51 = (TextBlock)target;
                    break;
                case 169:
                    textBlock52 = (TextBlock)target;
                    break;
                case 170:
                    textBlock53 = (TextBlock)target;
                    break;
                case 171:
                    textBlock54 = (TextBlock)target;
                    break;
                case 172:
                    textBlock55 = (TextBlock)target;
                    break;
                case 173:
                    textBlock56 = (TextBlock)target;
                    break;
                case 174:
                    textBlock57 = (TextBlock)target;
                    break;
                case 175:
                    textBlock58 = (TextBlock)target;
                    break;
                case 176:
                    textBlock59 = (TextBlock)target;
                    break;
                case 177:
                    textBlock60 = (TextBlock)target;
                    break;
                case 178:
                    textBlock61 = (TextBlock)target;
                    break;
                case 179:
                    textBlock62 = (TextBlock)target;
                    break;
                case 180:
                    textBlock63 = (TextBlock)target;
                    break;
                case 181:
                    textBlock64 = (TextBlock)target;
                    break;
                case 182:
                    textBlock65 = (TextBlock)target;
                    break;
                case 183:
                    textBlock66 = (TextBlock)target;
                    break;
                case 184:
                    textBlock67 = (TextBlock)target;
                    break;
                case 185:
                    textBlock68 = (TextBlock)target;
                    break;
                case 186:
                    textBlock69 = (TextBlock)target;
                    break;
                case 187:
                    textBlock70 = (TextBlock)target;
                    break;
                case 188:
                    textBlock71 = (TextBlock)target;
                    break;
                case 189:
                    textBlock72 = (TextBlock)target;
                    break;
                case 190:
                    textBlock73 = (TextBlock)target;
                    break;
                case 191:
                    textBlock74 = (TextBlock)target;
                    break;
                case 192:
                    textBlock75 = (TextBlock)target;
                    break;
                case 193:
                    textBlock76 = (TextBlock)target;
                    break;
                case 194:
                    textBlock77 = (TextBlock)target;
                    break;
                case 195:
                    textBlock78 = (TextBlock)target;
                    break;
                case 196:
                    textBlock79 = (TextBlock)target;
                    break;
                case 197:
                    textBlock80 = (TextBlock)target;
                    break;
                case 198:
                    textBlock81 = (TextBlock)target;
                    break;
                case 199:
                    textBlock82 = (TextBlock)target;
                    break;
                case 200:
                    textBlock83 = (TextBlock)target;
                    break;
                case 201:
                    textBlock84 = (TextBlock)target;
                    break;
                case 202:
                    textBlock85 = (TextBlock)target;
                    break;
                case 203:
                    textBlock86 = (TextBlock)target;
                    break;
                case 204:
                    textBlock87 = (TextBlock)target;
                    break;
                case 205:
                    textBlock88 = (TextBlock)target;
                    break;
                case 206:
                    grid2 = (Grid)target;
                    break;
                case 207:
                    textBlock89 = (TextBlock)target;
                    break;
                case 208:
                    label31 = (Label)target;
                    break;
                case 209:
                    label32 = (Label)target;
                    break;
                case 210:
                    label33 = (Label)target;
                    break;
                case 211:
                    label34 = (Label)target;
                    break;
                case 212:
                    label35 = (Label)target;
                    break;
                case 213:
                    label36 = (Label)target;
                    break;
                case 214:
                    label37 = (Label)target;
                    break;
                case 215:
                    label38 = (Label)target;
                    break;
                case 216:
                    label39 = (Label)target;
                    break;
                case 217:
                    itemsControl4 = (ItemsControl)target;
                    break;
                case 218:
                    itemsControl5 = (ItemsControl)target;
                    break;
                case 219:
                    textBlock90 = (TextBlock)target;
                    break;
                case 220:
                    FirstClubSlot = (TextBlock)target;
                    break;
                case 221:
                    SecondClubSlot = (TextBlock)target;
                    break;
                case 222:
                    ThirdClubSlot = (TextBlock)target;
                    break;
                case 223:
                    FourthClubSlot = (TextBlock)target;
                    break;
                case 224:
                    FifthClubSlot = (TextBlock)target;
                    break;
                case 225:
                    SixthClubSlot = (TextBlock)target;
                    break;
                case 226:
                    label40 = (Label)target;
                    break;
                case 227:
                    label41 = (Label)target;
                    break;
                case 228:
                    label42 = (Label)target;
                    break;
                case 229:
                    label43 = (Label)target;
                    break;
                case 230:
                    SeventhClubSlot = (TextBlock)target;
                    break;
                case 231:
                    EighthClubSlot = (TextBlock)target;
                    break;
                case 232:
                    NinthClubSlot = (TextBlock)target;
                    break;
                case 233:
                    textBlock91 = (TextBlock)target;
                    break;
                case 234:
                    label44 = (Label)target;
                    break;
                case 235:
                    label45 = (Label)target;
                    break;
                case 236:
                    label46 = (Label)target;
                    break;
                case 237:
                    label47 = (Label)target;
                    break;
                case 238:
                    label48 = (Label)target;
                    break;
                case 239:
                    dockPanel3 = (DockPanel)target;
                    break;
                case 240:
                    label49 = (Label)target;
                    break;
                case 241:
                    textBox3 = (TextBox)target;
                    textBox3.TextChanged += new TextChangedEventHandler(textBoxCurrencyValue_TextChanged);
                    break;
                case 242:
                    dockPanel4 = (DockPanel)target;
                    break;
                case 243:
                    label50 = (Label)target;
                    break;
                case 244:
                    textBox4 = (TextBox)target;
                    textBox4.TextChanged += new TextChangedEventHandler(textBoxCurrencyValue_TextChanged);
                    break;
                case 245:
                    dockPanel5 = (DockPanel)target;
                    break;
                case 246:
                    label51 = (Label)target;
                    break;
                case 247:
                    textBox5 = (TextBox)target;
                    textBox5.TextChanged += new TextChangedEventHandler(textBoxCurrencyValue_TextChanged);
                    break;
                case 248:
                    dockPanel6 = (DockPanel)target;
                    break;
                case 249:
                    label52 = (Label)target;
                    break;
                case 250:
                    textBox6 = (TextBox)target;
                    textBox6.TextChanged += new TextChangedEventHandler(textBoxCurrencyValue_TextChanged);
                    break;
                case 251:
                    textBlock92 = (TextBlock)target;
                    break;
                case 252:
                    btnSearch = (Button)target;
                    btnSearch.Click += new RoutedEventHandler(btnSearch_Click);
                    break;
                case 253:
                    btnCancel = (Button)target;
                    btnCancel.Click += new RoutedEventHandler(btnCancel_Click);
                    break;
                case 254:
                    btnApplyTo = (Button)target;
                    btnApplyTo.Click += new RoutedEventHandler(btnApplyTo_Click);
                    break;
                default:
                    isInitialized = IntConstants.Get(114379) != 0;
                    break;
            }
        }
    }
}
