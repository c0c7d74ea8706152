/*
 * Fills a page's controls from the object held in the player field, then hands control to
 * CompleteInitialization. The first part copies values once into check boxes, text boxes, two
 * combo boxes and a label. Some text boxes are limited to the length of their starting text, and
 * the combo boxes are matched by the byte stored as text in each item's Rectangle tag. The rest
 * binds dozens of text boxes to properties of player or of objects read from it, so later edits
 * flow back without further code here. Every step runs inside one try block, so the first
 * exception ends the pass, is shown in a message box, and leaves the controls below it untouched.
 */
namespace App2
{
    using System;
    using System.Windows;

    internal sealed partial class ComponentConnector : PageBase, System.Windows.Markup.IComponentConnector
    {
        /// <summary>
        /// Reads player many times through static Read helpers without caching the results, so each
        /// control sees whatever those helpers return when its line runs. Steps run strictly top to
        /// bottom: the selectedCity field and the plain control values first, the bindings after
        /// them, and CompleteInitialization last from the finally block. Running the method again
        /// redoes the whole pass. Each SetBinding replaces the earlier binding on that box, while
        /// controls that are set only under a condition may keep values from the earlier pass.
        /// </summary>
        private void InitializeControls()
        {
            // One try covers everything, so a failure in any step skips all steps below it.
            // Controls already set keep their new values, which can leave the page half filled.
            try
            {
                // The value read from player through PositionsAndPlayerStaticCopy is passed to
                // PositionsSwReader, and the result is compared with a constant threshold. Only a
                // result strictly greater than it takes the first branch, so a result equal to the
                // threshold goes to the else branch.
                if (PositionsSwReader.Read(PositionsAndPlayerStaticCopy.Read(player)) > IntConstants.Get(90064))
                {
                    // Each branch turns its own constant into a bool by testing it against zero
                    // and wraps it as a non-null bool?, so the box never ends in the indeterminate
                    // state here.
                    checkBox01.IsChecked = new bool?(IntConstants.Get(90068) != 0);
                }
                else
                {
                    checkBox01.IsChecked = new bool?(IntConstants.Get(90072) != 0);
                }
                // The field is set before the text and binding steps, so it already holds the
                // current city from NoStadiumCity even when one of those later steps throws.
                selectedCity = NoStadiumCity.City;
                textBox01.Text = PersonFirstNameReader.Read(player);
                // Setting MaxLength to the length of the text just loaded stops the user from
                // making this value longer than it is now, while shorter text is still allowed. An
                // empty value gives a length of 0, which WPF treats as no limit, so in that case
                // any length can be typed.
                textBox01.MaxLength = textBox01.Text.Length;
                textBox02.Text = PersonSecondNameReader.Read(player);
                // Same length rule: a value of 12 characters allows at most 12, and an empty value
                // removes the limit.
                textBox02.MaxLength = textBox02.Text.Length;
                textBox03.Text = PersonCommonNameReader.Read(player);
                textBox03.MaxLength = textBox03.Text.Length;
                // textBox04 is written only when the comparer matches the object read from player
                // with NoBaseObject.Value. Otherwise the box is not cleared and can still show
                // text from an earlier pass. PlayerAgentAndCityReader.Read is called twice, once for the
                // test and once for the value.
                if (BaseObjectEqualityComparer.AreDifferentBaseObjects(PlayerAgentAndCityReader.Read(player), NoBaseObject.Value)) textBox04.Text = CityNameReader.Read(PlayerAgentAndCityReader.Read(player));
                // Same guard for comboBox01. SelectedValue is matched against the items through
                // the combo box's SelectedValuePath, so a value that no item carries leaves
                // nothing selected.
                if (BaseObjectEqualityComparer.AreDifferentBaseObjects(PersonNationReader.Read(player), NoBaseObject.Value)) comboBox01.SelectedValue = RecordIdAndUriEscaper.Read(PersonNationReader.Read(player));
                // Both boxes use the same format string from StringTable with one argument each,
                // taken from the same nested object; BestScoutingRatingReader.Read is called separately
                // for each line. A format string that refers to an index above {0} would throw a
                // FormatException here and stop the pass.
                textBox05.Text = string.Format(StringTable.Get(84458), PotentialRatingReader.Read(BestScoutingRatingReader.Read(player)));
                textBox06.Text = string.Format(StringTable.Get(84458), PlayerRatingValueReader.Read(BestScoutingRatingReader.Read(player)));
                // The value is formatted with a format string and with a culture built from a name
                // in StringTable, so the output does not follow the user's regional settings.
                // CreateSpecificCulture throws when that name is not a known culture, which would
                // end the pass here before any binding is set.
                textBox07.Text = PersonBirthDateReader.Read(player).ToString(StringTable.Get(87636), global::System.Globalization.CultureInfo.CreateSpecificCulture(StringTable.Get(3432)));
                // The default index is set before the search. When no item's tag matches the
                // player's value, the combo box shows this default instead of keeping a selection
                // from an earlier pass.
                comboBox02.SelectedIndex = IntConstants.Get(90076);
                // The start index and the step both come from constants; with a start of 0 and a
                // step of 1, every item is checked in order.
                for (int index = IntConstants.Get(90080); index < comboBox02.Items.Count; index = index + IntConstants.Get(90084))
                {
                    // Each item is expected to be a Rectangle whose Tag carries the item's code as
                    // text, and RectangleCast.Cast converts each item in turn.
                    global::System.Windows.Shapes.Rectangle rectangle = RectangleCast.Cast(comboBox02.Items[index]);
                    // byte.TryParse skips any item whose tag text is not a whole number from 0 to
                    // 255, such as "-1", "300" or text with letters, instead of throwing. Such
                    // items can never be selected by this loop.
                    if (byte.TryParse(StringCaster.ToString(rectangle.Tag), out byte tagValue))
                    {
                        // The player's value is cast to int and then to byte before the test. In
                        // an unchecked context the byte cast drops the high bits, so a value of
                        // 260 becomes 4 and would select the item tagged "4".
                        if (tagValue == (byte)(int)PlayerSkinColourReader.Read(player))
                        {
                            // The first matching item wins and the loop stops, so if two items
                            // carry the same tag only the earlier one can be selected.
                            comboBox02.SelectedIndex = index;
                            break;
                        }
                    }
                }
                // Unlike comboBox02, no default index is set before this loop, so when nothing
                // matches, comboBox03 keeps whatever selection it already had.
                for (int index = IntConstants.Get(90088); index < comboBox03.Items.Count; index = index + IntConstants.Get(90096))
                {
                    global::System.Windows.Shapes.Rectangle rectangle = RectangleCast.Cast(comboBox03.Items[index]);
                    if (byte.TryParse(StringCaster.ToString(rectangle.Tag), out byte tagValue))
                    {
                        // Here the player's value is not narrowed: the byte tag must equal the
                        // value plus a constant offset. The comparison is done at int width or
                        // wider, so a sum above 255 or below 0 matches no item and leaves the
                        // selection unchanged.
                        if (tagValue == HairColourReader.Read(player) + IntConstants.Get(90092))
                        {
                            comboBox03.SelectedIndex = index;
                            break;
                        }
                    }
                }
                // string.Concat with one argument turns the value read from player into its text,
                // and a null result gives an empty string rather than an exception.
                textBox08.Text = string.Concat(RecordIdAndUriEscaper.Read(player));
                // When the flag is set, the check mark and the enabled state each come from one
                // pair of constants; otherwise both come from two other constants. Both properties
                // are written in each branch, so neither state carries over from an earlier pass.
                if (PlayerRetiredReader.Read(player))
                {
                    checkBox02.IsChecked = new bool?(IntConstants.Get(90100) != 0);
                    checkBox02.IsEnabled = IntConstants.Get(90104) != 0;
                }
                else
                {
                    checkBox02.IsEnabled = IntConstants.Get(90108) != 0;
                    checkBox02.IsChecked = new bool?(IntConstants.Get(90112) != 0);
                }
                // checkBox03 follows the same pattern as checkBox02, with its own flag and its own
                // four constants.
                if (PlayerHasInjuryCheck.Read(player))
                {
                    checkBox03.IsChecked = new bool?(IntConstants.Get(90116) != 0);
                    checkBox03.IsEnabled = IntConstants.Get(90120) != 0;
                }
                else
                {
                    checkBox03.IsEnabled = IntConstants.Get(90124) != 0;
                    checkBox03.IsChecked = new bool?(IntConstants.Get(90128) != 0);
                }
                // The check mark and the enabled state of checkBox04 come from two separate reads.
                // The flag decides the check mark, while the comparison below decides whether the
                // user can change it.
                if (PlayerHasTransferCheck.Read(player)) checkBox04.IsChecked = new bool?(IntConstants.Get(90132) != 0);
                else checkBox04.IsChecked = new bool?(IntConstants.Get(90136) != 0);
                // Only an exact match with the constant takes the first branch; every other value
                // gets the else branch's enabled state.
                if (PersonalityAddressReader.Read(player) == IntConstants.Get(90140))
                {
                    checkBox04.IsEnabled = IntConstants.Get(90144) != 0;
                }
                else
                {
                    checkBox04.IsEnabled = IntConstants.Get(90148) != 0;
                }
                // Only the check mark of checkBox05 is set here; its enabled state is left as it
                // was.
                if (PlayerHasValidAgentCheck.Read(player)) checkBox05.IsChecked = new bool?(IntConstants.Get(90152) != 0);
                else checkBox05.IsChecked = new bool?(IntConstants.Get(90156) != 0);
                // textBox09 is first reset to empty with a default enabled state, so a value from
                // an earlier pass does not survive when the test below fails.
                textBox09.Text = "";
                textBox09.IsEnabled = IntConstants.Get(90160) != 0;
                short value = PlayerHealthReader.Read(player);
                // The equality test is turned into 1 or 0 and then compared with a second
                // constant, so that constant decides the direction. With 1 the box is filled only
                // when value equals the first constant, with 0 only when it differs, and with any
                // other number never.
                if ((value == IntConstants.Get(90164) ? 1 : 0) == IntConstants.Get(90168))
                {
                    // The short becomes its plain decimal text, for example -5 becomes "-5", and
                    // the box takes the enabled state from its own constant.
                    textBox09.Text = string.Concat(value);
                    textBox09.IsEnabled = IntConstants.Get(90172) != 0;
                }
                // The difference is computed before narrowing to byte, which in an unchecked
                // context wraps instead of failing. For example, 70 minus 65 shows 5, 30 minus 32
                // gives -2 and shows 254, and 300 minus 10 gives 290 and shows 34.
                byte difference = (byte)(PotentialAbilityValueReader.Read(player) - PlayerAgeReader.Read(player));
                // The label text is the difference placed between two strings from StringTable,
                // joined by ThreeObjectConcatenator.ConcatThree.
                label01.Content = ThreeObjectConcatenator.ConcatThree(StringTable.Get(20084), difference, StringTable.Get(19486));
                // Setting DataContext before SetBinding lets the binding, which has no Source of
                // its own, resolve its path against player. TextBox.Text binds two-way by default,
                // so typed text is written back into player without code on this page. When the
                // text cannot be converted to the property's type, the source is left as it was.
                detailTextBox01.DataContext = player;
                detailTextBox01.SetBinding(
                    global::System.Windows.Controls.TextBox.TextProperty,
                    new global::System.Windows.Data.Binding(StringTable.Get(10659))
                    {
                        // The update trigger is a constant cast to the WPF enum and decides when
                        // typed text reaches player: on every keystroke, when the box loses focus,
                        // or only on an explicit UpdateSource call, depending on which member the
                        // constant names.
                        UpdateSourceTrigger = (global::System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(90176),
                    });
                // Each following box repeats this pattern with its own path and trigger. A path
                // that the context object does not have does not throw: WPF only reports a binding
                // error and the box stays empty.
                detailTextBox02.DataContext = player;
                detailTextBox02.SetBinding(
                    global::System.Windows.Controls.TextBox.TextProperty,
                    new global::System.Windows.Data.Binding(StringTable.Get(10672))
                    {
                        UpdateSourceTrigger = (global::System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(90180),
                    });
                // Every box has its own trigger constant, so two boxes bound to player can write
                // back at different moments. Changing one constant changes only that box.
                detailTextBox03.DataContext = player;
                detailTextBox03.SetBinding(
                    global::System.Windows.Controls.TextBox.TextProperty,
                    new global::System.Windows.Data.Binding(StringTable.Get(3747))
                    {
                        UpdateSourceTrigger = (global::System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(90184),
                    });
                detailTextBox04.DataContext = player;
                detailTextBox04.SetBinding(
                    global::System.Windows.Controls.TextBox.TextProperty,
                    new global::System.Windows.Data.Binding(StringTable.Get(3752))
                    {
                        UpdateSourceTrigger = (global::System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(90188),
                    });
                detailTextBox05.DataContext = player;
                detailTextBox05.SetBinding(
                    global::System.Windows.Controls.TextBox.TextProperty,
                    new global::System.Windows.Data.Binding(StringTable.Get(6778))
                    {
                        UpdateSourceTrigger = (global::System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(90192),
                    });
                detailTextBox06.DataContext = player;
                detailTextBox06.SetBinding(
                    global::System.Windows.Controls.TextBox.TextProperty,
                    new global::System.Windows.Data.Binding(StringTable.Get(6813))
                    {
                        UpdateSourceTrigger = (global::System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(90196),
                    });
                detailTextBox07.DataContext = player;
                detailTextBox07.SetBinding(
                    global::System.Windows.Controls.TextBox.TextProperty,
                    new global::System.Windows.Data.Binding(StringTable.Get(6747))
                    {
                        UpdateSourceTrigger = (global::System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(90200),
                    });
                detailTextBox08.DataContext = player;
                detailTextBox08.SetBinding(
                    global::System.Windows.Controls.TextBox.TextProperty,
                    new global::System.Windows.Data.Binding(StringTable.Get(3683))
                    {
                        UpdateSourceTrigger = (global::System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(90204),
                    });
                detailTextBox09.DataContext = player;
                detailTextBox09.SetBinding(
                    global::System.Windows.Controls.TextBox.TextProperty,
                    new global::System.Windows.Data.Binding(StringTable.Get(3698))
                    {
                        UpdateSourceTrigger = (global::System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(90208),
                    });
                detailTextBox10.DataContext = player;
                detailTextBox10.SetBinding(
                    global::System.Windows.Controls.TextBox.TextProperty,
                    new global::System.Windows.Data.Binding(StringTable.Get(3715))
                    {
                        UpdateSourceTrigger = (global::System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(90212),
                    });
                detailTextBox11.DataContext = player;
                detailTextBox11.SetBinding(
                    global::System.Windows.Controls.TextBox.TextProperty,
                    new global::System.Windows.Data.Binding(StringTable.Get(3730))
                    {
                        UpdateSourceTrigger = (global::System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(90216),
                    });
                detailTextBox12.DataContext = player;
                detailTextBox12.SetBinding(
                    global::System.Windows.Controls.TextBox.TextProperty,
                    new global::System.Windows.Data.Binding(StringTable.Get(3666))
                    {
                        // StringFormat only shapes the text shown from player's value. When the
                        // user edits the box, the raw text is converted back without that format,
                        // so the stored value comes from exactly what was typed.
                        UpdateSourceTrigger = (global::System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(90220),
                        StringFormat = StringTable.Get(90405)
                    });
                detailTextBox13.DataContext = player;
                detailTextBox13.SetBinding(
                    global::System.Windows.Controls.TextBox.TextProperty,
                    new global::System.Windows.Data.Binding(StringTable.Get(10851))
                    {
                        UpdateSourceTrigger = (global::System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(90224),
                    });
                detailTextBox14.DataContext = player;
                detailTextBox14.SetBinding(
                    global::System.Windows.Controls.TextBox.TextProperty,
                    new global::System.Windows.Data.Binding(StringTable.Get(10832))
                    {
                        UpdateSourceTrigger = (global::System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(90228),
                    });
                detailTextBox15.DataContext = player;
                detailTextBox15.SetBinding(
                    global::System.Windows.Controls.TextBox.TextProperty,
                    new global::System.Windows.Data.Binding(StringTable.Get(10870))
                    {
                        UpdateSourceTrigger = (global::System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(90232),
                    });
                // Both currency labels come from the same helper, each with its own bool from a
                // constant. They sit between the bindings but do not read player.
                currencyLabel01.Content = CurrencyHelper.FormatValue(IntConstants.Get(90236) != 0);
                currencyLabel02.Content = CurrencyHelper.FormatValue(IntConstants.Get(90240) != 0);
                detailTextBox16.DataContext = player;
                detailTextBox16.SetBinding(
                    global::System.Windows.Controls.TextBox.TextProperty,
                    new global::System.Windows.Data.Binding(StringTable.Get(3655))
                    {
                        // This box uses the same format string as detailTextBox12, so both display
                        // their values alike, and changing that StringTable entry changes both.
                        UpdateSourceTrigger = (global::System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(90244),
                        StringFormat = StringTable.Get(90405)
                    });
                // detailTextBox17 is the last box bound directly to player; every box after it
                // uses an object taken from player.
                detailTextBox17.DataContext = player;
                detailTextBox17.SetBinding(
                    global::System.Windows.Controls.TextBox.TextProperty,
                    new global::System.Windows.Data.Binding(StringTable.Get(10803))
                    {
                        UpdateSourceTrigger = (global::System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(90248),
                    });
                // PersonalityGroupOfPlayer.Read is called once per box, and each box stays bound to the object
                // returned now until this pass runs again, even if player later holds another one.
                // A null result leaves the box empty without an exception.
                glowTextBox01.DataContext = PersonalityGroupOfPlayer.Read(player);
                glowTextBox01.SetBinding(
                    global::System.Windows.Controls.TextBox.TextProperty,
                    new global::System.Windows.Data.Binding(StringTable.Get(126299))
                    {
                        UpdateSourceTrigger = (global::System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(90252),
                    });
                glowTextBox02.DataContext = PersonalityGroupOfPlayer.Read(player);
                glowTextBox02.SetBinding(
                    global::System.Windows.Controls.TextBox.TextProperty,
                    new global::System.Windows.Data.Binding(StringTable.Get(126324))
                    {
                        UpdateSourceTrigger = (global::System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(90256),
                    });
                glowTextBox03.DataContext = PersonalityGroupOfPlayer.Read(player);
                glowTextBox03.SetBinding(
                    global::System.Windows.Controls.TextBox.TextProperty,
                    new global::System.Windows.Data.Binding(StringTable.Get(126341))
                    {
                        UpdateSourceTrigger = (global::System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(90260),
                    });
                // attributeTextBox01 takes the same PersonalityGroupOfPlayer object as its context, so its path is
                // resolved on that object, not on player.
                attributeTextBox01.DataContext = PersonalityGroupOfPlayer.Read(player);
                attributeTextBox01.SetBinding(
                    global::System.Windows.Controls.TextBox.TextProperty,
                    new global::System.Windows.Data.Binding(StringTable.Get(122275))
                    {
                        UpdateSourceTrigger = (global::System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(90264),
                    });
                glowTextBox04.DataContext = PersonalityGroupOfPlayer.Read(player);
                glowTextBox04.SetBinding(
                    global::System.Windows.Controls.TextBox.TextProperty,
                    new global::System.Windows.Data.Binding(StringTable.Get(126364))
                    {
                        UpdateSourceTrigger = (global::System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(90268),
                    });
                glowTextBox05.DataContext = PersonalityGroupOfPlayer.Read(player);
                glowTextBox05.SetBinding(
                    global::System.Windows.Controls.TextBox.TextProperty,
                    new global::System.Windows.Data.Binding(StringTable.Get(126381))
                    {
                        UpdateSourceTrigger = (global::System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(90272),
                    });
                glowTextBox06.DataContext = PersonalityGroupOfPlayer.Read(player);
                glowTextBox06.SetBinding(
                    global::System.Windows.Controls.TextBox.TextProperty,
                    new global::System.Windows.Data.Binding(StringTable.Get(126406))
                    {
                        UpdateSourceTrigger = (global::System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(90276),
                    });
                glowTextBox07.DataContext = PersonalityGroupOfPlayer.Read(player);
                glowTextBox07.SetBinding(
                    global::System.Windows.Controls.TextBox.TextProperty,
                    new global::System.Windows.Data.Binding(StringTable.Get(122305))
                    {
                        UpdateSourceTrigger = (global::System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(90280),
                    });
                // The PhysicalGroupOfPlayer boxes are spread through the rest of the method among other
                // groups. Each box keeps its own context, so the order of these blocks does not
                // change what is bound.
                brushTextBox01.DataContext = PhysicalGroupOfPlayer.Read(player);
                brushTextBox01.SetBinding(
                    global::System.Windows.Controls.TextBox.TextProperty,
                    new global::System.Windows.Data.Binding(StringTable.Get(126433))
                    {
                        UpdateSourceTrigger = (global::System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(90284),
                    });
                brushTextBox02.DataContext = PhysicalGroupOfPlayer.Read(player);
                brushTextBox02.SetBinding(
                    global::System.Windows.Controls.TextBox.TextProperty,
                    new global::System.Windows.Data.Binding(StringTable.Get(126450))
                    {
                        UpdateSourceTrigger = (global::System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(90288),
                    });
                // Paths here are resolved against the result of PlayerSkillList.Read(player), so a
                // property name that exists only on player is not found.
                skillTextBox01.DataContext = PlayerSkillList.Read(player);
                skillTextBox01.SetBinding(
                    global::System.Windows.Controls.TextBox.TextProperty,
                    new global::System.Windows.Data.Binding(StringTable.Get(18315))
                    {
                        UpdateSourceTrigger = (global::System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(90292),
                    });
                skillTextBox02.DataContext = PlayerSkillList.Read(player);
                skillTextBox02.SetBinding(
                    global::System.Windows.Controls.TextBox.TextProperty,
                    new global::System.Windows.Data.Binding(StringTable.Get(18332))
                    {
                        UpdateSourceTrigger = (global::System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(90296),
                    });
                skillTextBox03.DataContext = PlayerSkillList.Read(player);
                skillTextBox03.SetBinding(
                    global::System.Windows.Controls.TextBox.TextProperty,
                    new global::System.Windows.Data.Binding(StringTable.Get(18475))
                    {
                        UpdateSourceTrigger = (global::System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(90300),
                    });
                skillTextBox04.DataContext = PlayerSkillList.Read(player);
                skillTextBox04.SetBinding(
                    global::System.Windows.Controls.TextBox.TextProperty,
                    new global::System.Windows.Data.Binding(StringTable.Get(18141))
                    {
                        UpdateSourceTrigger = (global::System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(90304),
                    });
                skillTextBox05.DataContext = PlayerSkillList.Read(player);
                skillTextBox05.SetBinding(
                    global::System.Windows.Controls.TextBox.TextProperty,
                    new global::System.Windows.Data.Binding(StringTable.Get(18456))
                    {
                        UpdateSourceTrigger = (global::System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(90308),
                    });
                // attributeTextBox08, and attributeTextBox10 further down, bind to the same skill
                // object as the skill boxes.
                attributeTextBox08.DataContext = PlayerSkillList.Read(player);
                attributeTextBox08.SetBinding(
                    global::System.Windows.Controls.TextBox.TextProperty,
                    new global::System.Windows.Data.Binding(StringTable.Get(18156))
                    {
                        UpdateSourceTrigger = (global::System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(90312),
                    });
                // The stat boxes use the object from PlayerMentalAttributesReader.Read(player) as their
                // context. As in the other groups, the reference is taken once per box, at this
                // moment.
                statTextBox01.DataContext = PlayerMentalAttributesReader.Read(player);
                statTextBox01.SetBinding(
                    global::System.Windows.Controls.TextBox.TextProperty,
                    new global::System.Windows.Data.Binding(StringTable.Get(18351))
                    {
                        UpdateSourceTrigger = (global::System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(90316),
                    });
                attributeTextBox10.DataContext = PlayerSkillList.Read(player);
                attributeTextBox10.SetBinding(
                    global::System.Windows.Controls.TextBox.TextProperty,
                    new global::System.Windows.Data.Binding(StringTable.Get(18009))
                    {
                        UpdateSourceTrigger = (global::System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(90320),
                    });
                skillTextBox06.DataContext = PlayerSkillList.Read(player);
                skillTextBox06.SetBinding(
                    global::System.Windows.Controls.TextBox.TextProperty,
                    new global::System.Windows.Data.Binding(StringTable.Get(126469))
                    {
                        UpdateSourceTrigger = (global::System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(90324),
                    });
                skillTextBox07.DataContext = PlayerSkillList.Read(player);
                skillTextBox07.SetBinding(
                    global::System.Windows.Controls.TextBox.TextProperty,
                    new global::System.Windows.Data.Binding(StringTable.Get(18171))
                    {
                        UpdateSourceTrigger = (global::System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(90328),
                    });
                statTextBox02.DataContext = PlayerMentalAttributesReader.Read(player);
                statTextBox02.SetBinding(
                    global::System.Windows.Controls.TextBox.TextProperty,
                    new global::System.Windows.Data.Binding(StringTable.Get(18270))
                    {
                        UpdateSourceTrigger = (global::System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(90332),
                    });
                statTextBox03.DataContext = PlayerMentalAttributesReader.Read(player);
                statTextBox03.SetBinding(
                    global::System.Windows.Controls.TextBox.TextProperty,
                    new global::System.Windows.Data.Binding(StringTable.Get(17965))
                    {
                        UpdateSourceTrigger = (global::System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(90336),
                    });
                statTextBox04.DataContext = PlayerMentalAttributesReader.Read(player);
                statTextBox04.SetBinding(
                    global::System.Windows.Controls.TextBox.TextProperty,
                    new global::System.Windows.Data.Binding(StringTable.Get(17990))
                    {
                        UpdateSourceTrigger = (global::System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(90340),
                    });
                statTextBox05.DataContext = PlayerMentalAttributesReader.Read(player);
                statTextBox05.SetBinding(
                    global::System.Windows.Controls.TextBox.TextProperty,
                    new global::System.Windows.Data.Binding(StringTable.Get(17870))
                    {
                        UpdateSourceTrigger = (global::System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(90344),
                    });
                skillTextBox08.DataContext = PlayerSkillList.Read(player);
                skillTextBox08.SetBinding(
                    global::System.Windows.Controls.TextBox.TextProperty,
                    new global::System.Windows.Data.Binding(StringTable.Get(17908))
                    {
                        UpdateSourceTrigger = (global::System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(90348),
                    });
                skillTextBox09.DataContext = PlayerSkillList.Read(player);
                skillTextBox09.SetBinding(
                    global::System.Windows.Controls.TextBox.TextProperty,
                    new global::System.Windows.Data.Binding(StringTable.Get(18188))
                    {
                        UpdateSourceTrigger = (global::System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(90352),
                    });
                statTextBox06.DataContext = PlayerMentalAttributesReader.Read(player);
                statTextBox06.SetBinding(
                    global::System.Windows.Controls.TextBox.TextProperty,
                    new global::System.Windows.Data.Binding(StringTable.Get(18430))
                    {
                        UpdateSourceTrigger = (global::System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(90356),
                    });
                skillTextBox10.DataContext = PlayerSkillList.Read(player);
                skillTextBox10.SetBinding(
                    global::System.Windows.Controls.TextBox.TextProperty,
                    new global::System.Windows.Data.Binding(StringTable.Get(126496))
                    {
                        UpdateSourceTrigger = (global::System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(90360),
                    });
                statTextBox07.DataContext = PlayerMentalAttributesReader.Read(player);
                statTextBox07.SetBinding(
                    global::System.Windows.Controls.TextBox.TextProperty,
                    new global::System.Windows.Data.Binding(StringTable.Get(18372))
                    {
                        UpdateSourceTrigger = (global::System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(90364),
                    });
                statTextBox08.DataContext = PlayerMentalAttributesReader.Read(player);
                statTextBox08.SetBinding(
                    global::System.Windows.Controls.TextBox.TextProperty,
                    new global::System.Windows.Data.Binding(StringTable.Get(18389))
                    {
                        UpdateSourceTrigger = (global::System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(90368),
                    });
                skillTextBox11.DataContext = PlayerSkillList.Read(player);
                skillTextBox11.SetBinding(
                    global::System.Windows.Controls.TextBox.TextProperty,
                    new global::System.Windows.Data.Binding(StringTable.Get(126511))
                    {
                        UpdateSourceTrigger = (global::System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(90372),
                    });
                // brushTextBox03 uses the PhysicalGroupOfPlayer object again; that group continues down to
                // brushTextBox10.
                brushTextBox03.DataContext = PhysicalGroupOfPlayer.Read(player);
                brushTextBox03.SetBinding(
                    global::System.Windows.Controls.TextBox.TextProperty,
                    new global::System.Windows.Data.Binding(StringTable.Get(18091))
                    {
                        UpdateSourceTrigger = (global::System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(90376),
                    });
                skillTextBox12.DataContext = PlayerSkillList.Read(player);
                skillTextBox12.SetBinding(
                    global::System.Windows.Controls.TextBox.TextProperty,
                    new global::System.Windows.Data.Binding(StringTable.Get(126532))
                    {
                        UpdateSourceTrigger = (global::System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(90380),
                    });
                brushTextBox04.DataContext = PhysicalGroupOfPlayer.Read(player);
                brushTextBox04.SetBinding(
                    global::System.Windows.Controls.TextBox.TextProperty,
                    new global::System.Windows.Data.Binding(StringTable.Get(18298))
                    {
                        UpdateSourceTrigger = (global::System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(90384),
                    });
                brushTextBox05.DataContext = PhysicalGroupOfPlayer.Read(player);
                brushTextBox05.SetBinding(
                    global::System.Windows.Controls.TextBox.TextProperty,
                    new global::System.Windows.Data.Binding(StringTable.Get(18415))
                    {
                        UpdateSourceTrigger = (global::System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(90388),
                    });
                brushTextBox06.DataContext = PhysicalGroupOfPlayer.Read(player);
                brushTextBox06.SetBinding(
                    global::System.Windows.Controls.TextBox.TextProperty,
                    new global::System.Windows.Data.Binding(StringTable.Get(18406))
                    {
                        UpdateSourceTrigger = (global::System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(90392),
                    });
                brushTextBox07.DataContext = PhysicalGroupOfPlayer.Read(player);
                brushTextBox07.SetBinding(
                    global::System.Windows.Controls.TextBox.TextProperty,
                    new global::System.Windows.Data.Binding(StringTable.Get(18283))
                    {
                        UpdateSourceTrigger = (global::System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(90396),
                    });
                statTextBox09.DataContext = PlayerMentalAttributesReader.Read(player);
                statTextBox09.SetBinding(
                    global::System.Windows.Controls.TextBox.TextProperty,
                    new global::System.Windows.Data.Binding(StringTable.Get(42089))
                    {
                        UpdateSourceTrigger = (global::System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(90400),
                    });
                // The city boxes edit the object returned by PlayerCityList.Read(player). This is
                // separate from the selectedCity field set at the top, which comes from NoStadiumCity
                // and is bound to no box here.
                cityTextBox01.DataContext = PlayerCityList.Read(player);
                cityTextBox01.SetBinding(
                    global::System.Windows.Controls.TextBox.TextProperty,
                    new global::System.Windows.Data.Binding(StringTable.Get(126551))
                    {
                        UpdateSourceTrigger = (global::System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(90404),
                    });
                brushTextBox08.DataContext = PhysicalGroupOfPlayer.Read(player);
                brushTextBox08.SetBinding(
                    global::System.Windows.Controls.TextBox.TextProperty,
                    new global::System.Windows.Data.Binding(StringTable.Get(18441))
                    {
                        UpdateSourceTrigger = (global::System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(90408),
                    });
                statTextBox10.DataContext = PlayerMentalAttributesReader.Read(player);
                statTextBox10.SetBinding(
                    global::System.Windows.Controls.TextBox.TextProperty,
                    new global::System.Windows.Data.Binding(StringTable.Get(18228))
                    {
                        UpdateSourceTrigger = (global::System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(90412),
                    });
                cityTextBox02.DataContext = PlayerCityList.Read(player);
                cityTextBox02.SetBinding(
                    global::System.Windows.Controls.TextBox.TextProperty,
                    new global::System.Windows.Data.Binding(StringTable.Get(126570))
                    {
                        UpdateSourceTrigger = (global::System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(90416),
                    });
                statTextBox11.DataContext = PlayerMentalAttributesReader.Read(player);
                statTextBox11.SetBinding(
                    global::System.Windows.Controls.TextBox.TextProperty,
                    new global::System.Windows.Data.Binding(StringTable.Get(18207))
                    {
                        UpdateSourceTrigger = (global::System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(90420),
                    });
                brushTextBox09.DataContext = PhysicalGroupOfPlayer.Read(player);
                brushTextBox09.SetBinding(
                    global::System.Windows.Controls.TextBox.TextProperty,
                    new global::System.Windows.Data.Binding(StringTable.Get(17893))
                    {
                        UpdateSourceTrigger = (global::System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(90424),
                    });
                cityTextBox03.DataContext = PlayerCityList.Read(player);
                cityTextBox03.SetBinding(
                    global::System.Windows.Controls.TextBox.TextProperty,
                    new global::System.Windows.Data.Binding(StringTable.Get(126593))
                    {
                        UpdateSourceTrigger = (global::System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(90428),
                    });
                cityTextBox04.DataContext = PlayerCityList.Read(player);
                cityTextBox04.SetBinding(
                    global::System.Windows.Controls.TextBox.TextProperty,
                    new global::System.Windows.Data.Binding(StringTable.Get(126626))
                    {
                        UpdateSourceTrigger = (global::System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(90432),
                    });
                cityTextBox05.DataContext = PlayerCityList.Read(player);
                cityTextBox05.SetBinding(
                    global::System.Windows.Controls.TextBox.TextProperty,
                    new global::System.Windows.Data.Binding(StringTable.Get(126653))
                    {
                        UpdateSourceTrigger = (global::System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(90436),
                    });
                brushTextBox10.DataContext = PhysicalGroupOfPlayer.Read(player);
                brushTextBox10.SetBinding(
                    global::System.Windows.Controls.TextBox.TextProperty,
                    new global::System.Windows.Data.Binding(StringTable.Get(18494))
                    {
                        UpdateSourceTrigger = (global::System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(90440),
                    });
                statTextBox12.DataContext = PlayerMentalAttributesReader.Read(player);
                statTextBox12.SetBinding(
                    global::System.Windows.Controls.TextBox.TextProperty,
                    new global::System.Windows.Data.Binding(StringTable.Get(18243))
                    {
                        UpdateSourceTrigger = (global::System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(90444),
                    });
                statTextBox13.DataContext = PlayerMentalAttributesReader.Read(player);
                statTextBox13.SetBinding(
                    global::System.Windows.Controls.TextBox.TextProperty,
                    new global::System.Windows.Data.Binding(StringTable.Get(18024))
                    {
                        UpdateSourceTrigger = (global::System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(90448),
                    });
                statTextBox14.DataContext = PlayerMentalAttributesReader.Read(player);
                statTextBox14.SetBinding(
                    global::System.Windows.Controls.TextBox.TextProperty,
                    new global::System.Windows.Data.Binding(StringTable.Get(18043))
                    {
                        UpdateSourceTrigger = (global::System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(90452),
                    });
                // The last group binds to the object from GoalkeepingGroupOfPlayer.Read(player). Because these
                // are the final steps inside the try, any earlier failure leaves all of them
                // unbound.
                knollTextBox01.DataContext = GoalkeepingGroupOfPlayer.Read(player);
                knollTextBox01.SetBinding(
                    global::System.Windows.Controls.TextBox.TextProperty,
                    new global::System.Windows.Data.Binding(StringTable.Get(17740))
                    {
                        UpdateSourceTrigger = (global::System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(90456),
                    });
                knollTextBox02.DataContext = GoalkeepingGroupOfPlayer.Read(player);
                knollTextBox02.SetBinding(
                    global::System.Windows.Controls.TextBox.TextProperty,
                    new global::System.Windows.Data.Binding(StringTable.Get(17767))
                    {
                        UpdateSourceTrigger = (global::System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(90460),
                    });
                knollTextBox03.DataContext = GoalkeepingGroupOfPlayer.Read(player);
                knollTextBox03.SetBinding(
                    global::System.Windows.Controls.TextBox.TextProperty,
                    new global::System.Windows.Data.Binding(StringTable.Get(17794))
                    {
                        UpdateSourceTrigger = (global::System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(90464),
                    });
                knollTextBox04.DataContext = GoalkeepingGroupOfPlayer.Read(player);
                knollTextBox04.SetBinding(
                    global::System.Windows.Controls.TextBox.TextProperty,
                    new global::System.Windows.Data.Binding(StringTable.Get(18116))
                    {
                        UpdateSourceTrigger = (global::System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(90468),
                    });
                knollTextBox05.DataContext = GoalkeepingGroupOfPlayer.Read(player);
                knollTextBox05.SetBinding(
                    global::System.Windows.Controls.TextBox.TextProperty,
                    new global::System.Windows.Data.Binding(StringTable.Get(17821))
                    {
                        UpdateSourceTrigger = (global::System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(90472),
                    });
                knollTextBox06.DataContext = GoalkeepingGroupOfPlayer.Read(player);
                knollTextBox06.SetBinding(
                    global::System.Windows.Controls.TextBox.TextProperty,
                    new global::System.Windows.Data.Binding(StringTable.Get(17838))
                    {
                        UpdateSourceTrigger = (global::System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(90476),
                    });
                knollTextBox07.DataContext = GoalkeepingGroupOfPlayer.Read(player);
                knollTextBox07.SetBinding(
                    global::System.Windows.Controls.TextBox.TextProperty,
                    new global::System.Windows.Data.Binding(StringTable.Get(17929))
                    {
                        UpdateSourceTrigger = (global::System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(90480),
                    });
                knollTextBox08.DataContext = GoalkeepingGroupOfPlayer.Read(player);
                knollTextBox08.SetBinding(
                    global::System.Windows.Controls.TextBox.TextProperty,
                    new global::System.Windows.Data.Binding(StringTable.Get(17853))
                    {
                        UpdateSourceTrigger = (global::System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(90484),
                    });
                knollTextBox09.DataContext = GoalkeepingGroupOfPlayer.Read(player);
                knollTextBox09.SetBinding(
                    global::System.Windows.Controls.TextBox.TextProperty,
                    new global::System.Windows.Data.Binding(StringTable.Get(18070))
                    {
                        UpdateSourceTrigger = (global::System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(90488),
                    });
                knollTextBox10.DataContext = GoalkeepingGroupOfPlayer.Read(player);
                knollTextBox10.SetBinding(
                    global::System.Windows.Controls.TextBox.TextProperty,
                    new global::System.Windows.Data.Binding(StringTable.Get(126676))
                    {
                        UpdateSourceTrigger = (global::System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(90492),
                    });
                // After this last binding, control passes to the finally block with every control
                // filled.
                knollTextBox11.DataContext = GoalkeepingGroupOfPlayer.Read(player);
                knollTextBox11.SetBinding(
                    global::System.Windows.Controls.TextBox.TextProperty,
                    new global::System.Windows.Data.Binding(StringTable.Get(17948))
                    {
                        UpdateSourceTrigger = (global::System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(90496),
                    });
            }
            catch (global::System.Exception exception)
            {
                // Only the exception's message is shown; its type and stack trace are dropped.
                // MessageBox.Show is modal, so the method waits here until the user closes the
                // box, and every step after the failing one stays undone. For instance, an unknown
                // culture name at the culture step means no binding is set at all.
                global::System.Windows.MessageBox.Show(exception.Message);
            }
            finally
            {
                // CompleteInitialization runs both after success and after the error box is
                // closed, so it also runs on a page that is only partly filled.
                CompleteInitialization();
            }
        }
    }
}
