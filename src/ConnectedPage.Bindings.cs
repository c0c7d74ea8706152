/*
 * Fills a staff editing page from the current staff object and connects its attribute boxes to
 * that person's live data. BindFields first copies names, sex, qualifications, nation and birth
 * date into controls as one-off values, then computes an age from two stored values. It then gives
 * each attribute TextBox a DataContext and a Binding whose path and update trigger come from
 * StringTable and IntConstants. The useAlternateLayout flag decides which of two groups of boxes
 * gets bound, and a final group is bound either way. Every step reads CurrentStaff, so that
 * property must hold the person before BindFields is called.
 */
namespace App2 {
    using System;
    using System.Windows;
    using System.Windows.Controls;

    internal sealed partial class ConnectedPage : PageBase, System.Windows.Markup.IComponentConnector {
        /// <summary>
        /// Rebinding a box replaces any binding its Text property already had, so calling this
        /// again after CurrentStaff changes points every bound box at the new person. Values set by
        /// plain assignment are snapshots and do not follow later changes to the staff data.
        /// </summary>
        private void BindFields() {
            // An exception from an accessor, a string lookup, a culture lookup or a cast ends the
            // method at that step. Controls already filled keep their new values, later controls
            // keep whatever they held before, and the caller is not told.
            try {
                // The three name boxes get copies of the stored strings, not bindings, so typing
                // in them changes no staff data through anything set up in this method.
                firstNameTextBox.Text = PersonFirstNameReader.GetValue(CurrentStaff);
                lastNameTextBox.Text = PersonSecondNameReader.GetValue(CurrentStaff);
                commonNameTextBox.Text = PersonCommonNameReader.GetValue(CurrentStaff);
                // SelectedValue selects the combo item whose value matches, as set by that combo
                // box's SelectedValuePath. If no item matches, the box shows no selection rather
                // than throwing.
                sexComboBox.SelectedValue = StaffSexReader.GetValue(CurrentStaff);
                qualificationsComboBox.SelectedValue = StaffCoachingQualificationsReader.GetValue(CurrentStaff);
                // Each name box is capped at the length of the text it was just given, so user
                // input can shorten or replace characters but cannot make the name longer. This
                // has to follow the three assignments above, or the cap would come from stale
                // text. A nine-character first name gives MaxLength 9. An empty name gives
                // MaxLength 0, which a WPF TextBox treats as no limit at all.
                firstNameTextBox.MaxLength = firstNameTextBox.Text.Length;
                lastNameTextBox.MaxLength = lastNameTextBox.Text.Length;
                commonNameTextBox.MaxLength = commonNameTextBox.Text.Length;
                // string.Concat turns the value into text and yields an empty string for null, so
                // a missing nation shows as a blank box instead of throwing.
                nationTextBox.Text = string.Concat(RecordIdAndUriEscaper.GetValue(CurrentStaff));
                // The same accessor used for the nation text is applied here to the object
                // PersonNationReader returns for the staff member, so the combo selection is
                // read from that related object and not from the staff member directly.
                NationComboBox.SelectedValue = RecordIdAndUriEscaper.GetValue(PersonNationReader.GetValue(CurrentStaff));
                // Both the format string and the culture name come from StringTable.
                // CreateSpecificCulture fixes the culture, so the date text does not vary with the
                // user's regional settings. An unknown culture name throws
                // CultureNotFoundException, which the catch absorbs, leaving the birth date and
                // every later field unset.
                birthDateTextBox.Text = PersonBirthDateReader.GetValue(CurrentStaff).ToString(StringTable.GetString(87636), System.Globalization.CultureInfo.CreateSpecificCulture(StringTable.GetString(3432)));
                // From here on each box gets an object as DataContext, and then a Binding whose
                // path, taken from StringTable, is resolved against that object. Mode is not set,
                // so the Text property's default two-way mode applies. The UpdateSourceTrigger,
                // cast from an IntConstants entry, picks when typed text is written back: on each
                // change, on losing focus, or only when code calls UpdateSource.
                staffTextBox01.DataContext = CurrentStaff;
                staffTextBox01.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(StringTable.GetString(6778)) {
                    UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(103275),
                });
                staffTextBox02.DataContext = CurrentStaff;
                staffTextBox02.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(StringTable.GetString(6813)) {
                    UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(103279),
                });
                staffTextBox03.DataContext = CurrentStaff;
                staffTextBox03.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(StringTable.GetString(6747)) {
                    UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(103283),
                });
                // staffTextBox04 and staffTextBox05 are bound only here, while staffTextBox01 to
                // 03 are bound a second time below.
                staffTextBox04.DataContext = CurrentStaff;
                staffTextBox04.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(StringTable.GetString(3747)) {
                    UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(103287),
                });
                staffTextBox05.DataContext = CurrentStaff;
                staffTextBox05.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(StringTable.GetString(3752)) {
                    UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(103291),
                });
                // The age is the difference of two stored values, narrowed to a byte. In the
                // default unchecked context the cast keeps only the low eight bits. Values 40 and
                // 6 give 34, while a difference of -1 gives 255 and a difference of 300 gives 44.
                // The result is written as plain text, not bound, so editing ageTextBox stores
                // nothing through this method.
                byte ageValue = (byte)(SharedHolder81.GetValue(CurrentStaff) - BirthYearAndThirdByteReader.GetValue(CurrentStaff));
                ageTextBox.Text = ageValue.ToString();
                // These three boxes were bound above with the same paths. SetBinding on the same
                // property replaces the earlier binding, so the update triggers read from
                // IntConstants here are the ones in effect.
                staffTextBox01.DataContext = CurrentStaff;
                staffTextBox01.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(StringTable.GetString(6778)) {
                    UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(103295),
                });
                staffTextBox02.DataContext = CurrentStaff;
                staffTextBox02.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(StringTable.GetString(6813)) {
                    UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(103299),
                });
                staffTextBox03.DataContext = CurrentStaff;
                staffTextBox03.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(StringTable.GetString(6747)) {
                    UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(103303),
                });
                // staffTextBox06 to 09 join the same group, each bound straight to the staff
                // object with its own path.
                staffTextBox06.DataContext = CurrentStaff;
                staffTextBox06.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(StringTable.GetString(3683)) {
                    UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(103307),
                });
                staffTextBox07.DataContext = CurrentStaff;
                staffTextBox07.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(StringTable.GetString(3698)) {
                    UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(103311),
                });
                staffTextBox08.DataContext = CurrentStaff;
                staffTextBox08.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(StringTable.GetString(3715)) {
                    UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(103315),
                });
                staffTextBox09.DataContext = CurrentStaff;
                staffTextBox09.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(StringTable.GetString(3730)) {
                    UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(103319),
                });
                // The flag is turned into 0 or 1 and compared with an IntConstants entry, so which
                // layout a true flag selects depends on that entry, and exactly one branch runs.
                // The first branch binds the item, attribute, pair, draft, ash, shared and dual
                // boxes. The other binds only the draft and instance boxes. Boxes that belong only
                // to the branch not taken are left alone and keep any DataContext and binding they
                // had before.
                if ((useAlternateLayout ? 1 : 0) == IntConstants.Get(103323)) {
                    // Each box in this branch calls its holder's GetValue again rather than
                    // reusing one lookup, so the accessor runs once per box. The Binding path is
                    // resolved against the object the holder returns, not against the staff member
                    // itself.
                    this.itemTextBox01.DataContext = ItemSource.GetValue(CurrentStaff);
                    this.itemTextBox01.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(StringTable.GetString(126299)) {
                        UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(103327),
                    });
                    this.itemTextBox02.DataContext = ItemSource.GetValue(CurrentStaff);
                    this.itemTextBox02.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(StringTable.GetString(126324)) {
                        UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(103331),
                    });
                    this.itemTextBox03.DataContext = ItemSource.GetValue(CurrentStaff);
                    this.itemTextBox03.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(StringTable.GetString(126341)) {
                        UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(103335),
                    });
                    // attributeTextBox01 takes its DataContext from the same ItemSource accessor
                    // as the item boxes around it, with its own path.
                    this.attributeTextBox01.DataContext = ItemSource.GetValue(CurrentStaff);
                    this.attributeTextBox01.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(StringTable.GetString(122275)) {
                        UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(103339),
                    });
                    this.itemTextBox04.DataContext = ItemSource.GetValue(CurrentStaff);
                    this.itemTextBox04.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(StringTable.GetString(126364)) {
                        UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(103343),
                    });
                    this.itemTextBox05.DataContext = ItemSource.GetValue(CurrentStaff);
                    this.itemTextBox05.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(StringTable.GetString(126381)) {
                        UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(103347),
                    });
                    this.itemTextBox06.DataContext = ItemSource.GetValue(CurrentStaff);
                    this.itemTextBox06.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(StringTable.GetString(126406)) {
                        UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(103351),
                    });
                    this.itemTextBox07.DataContext = ItemSource.GetValue(CurrentStaff);
                    this.itemTextBox07.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(StringTable.GetString(122305)) {
                        UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(103355),
                    });
                    // The four pair boxes draw their DataContext from ChairmanGroupOfStaff in the same
                    // per-box way.
                    this.pairTextBox01.DataContext = ChairmanGroupOfStaff.GetValue(CurrentStaff);
                    this.pairTextBox01.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(StringTable.GetString(148982)) {
                        UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(103359),
                    });
                    this.pairTextBox02.DataContext = ChairmanGroupOfStaff.GetValue(CurrentStaff);
                    this.pairTextBox02.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(StringTable.GetString(148999)) {
                        UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(103363),
                    });
                    this.pairTextBox03.DataContext = ChairmanGroupOfStaff.GetValue(CurrentStaff);
                    this.pairTextBox03.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(StringTable.GetString(119763)) {
                        UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(103367),
                    });
                    this.pairTextBox04.DataContext = ChairmanGroupOfStaff.GetValue(CurrentStaff);
                    this.pairTextBox04.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(StringTable.GetString(149024)) {
                        UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(103371),
                    });
                    // The draft boxes are bound in both branches with the same ten paths against
                    // the CoachingGroupOfStaff object. Only the IntConstants entries for their update
                    // triggers differ between the two layouts.
                    this.draftTextBox01.DataContext = CoachingGroupOfStaff.GetValue(CurrentStaff);
                    this.draftTextBox01.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(StringTable.GetString(112364)) {
                        UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(103375),
                    });
                    this.draftTextBox02.DataContext = CoachingGroupOfStaff.GetValue(CurrentStaff);
                    this.draftTextBox02.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(StringTable.GetString(112383)) {
                        UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(103379),
                    });
                    this.draftTextBox03.DataContext = CoachingGroupOfStaff.GetValue(CurrentStaff);
                    this.draftTextBox03.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(StringTable.GetString(112402)) {
                        UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(103383),
                    });
                    this.draftTextBox04.DataContext = CoachingGroupOfStaff.GetValue(CurrentStaff);
                    this.draftTextBox04.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(StringTable.GetString(112417)) {
                        UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(103387),
                    });
                    this.draftTextBox05.DataContext = CoachingGroupOfStaff.GetValue(CurrentStaff);
                    this.draftTextBox05.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(StringTable.GetString(112440)) {
                        UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(103391),
                    });
                    this.draftTextBox06.DataContext = CoachingGroupOfStaff.GetValue(CurrentStaff);
                    this.draftTextBox06.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(StringTable.GetString(112467)) {
                        UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(103395),
                    });
                    this.draftTextBox07.DataContext = CoachingGroupOfStaff.GetValue(CurrentStaff);
                    this.draftTextBox07.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(StringTable.GetString(4881)) {
                        UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(103399),
                    });
                    this.draftTextBox08.DataContext = CoachingGroupOfStaff.GetValue(CurrentStaff);
                    this.draftTextBox08.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(StringTable.GetString(112480)) {
                        UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(103403),
                    });
                    this.draftTextBox09.DataContext = CoachingGroupOfStaff.GetValue(CurrentStaff);
                    this.draftTextBox09.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(StringTable.GetString(112497)) {
                        UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(103407),
                    });
                    this.draftTextBox10.DataContext = CoachingGroupOfStaff.GetValue(CurrentStaff);
                    this.draftTextBox10.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(StringTable.GetString(112516)) {
                        UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(103411),
                    });
                    // NonTacticalGroupOfStaff supplies the object for these four boxes.
                    this.ashTextBox01.DataContext = NonTacticalGroupOfStaff.GetValue(CurrentStaff);
                    this.ashTextBox01.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(StringTable.GetString(149043)) {
                        UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(103415),
                    });
                    this.ashTextBox02.DataContext = NonTacticalGroupOfStaff.GetValue(CurrentStaff);
                    this.ashTextBox02.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(StringTable.GetString(149070)) {
                        UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(103419),
                    });
                    this.ashTextBox03.DataContext = NonTacticalGroupOfStaff.GetValue(CurrentStaff);
                    this.ashTextBox03.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(StringTable.GetString(149107)) {
                        UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(103423),
                    });
                    this.ashTextBox04.DataContext = NonTacticalGroupOfStaff.GetValue(CurrentStaff);
                    this.ashTextBox04.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(StringTable.GetString(149126)) {
                        UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(103427),
                    });
                    // StaffMentalAttributesReader supplies the object for the seven shared boxes.
                    this.sharedTextBox01.DataContext = StaffMentalAttributesReader.GetValue(CurrentStaff);
                    this.sharedTextBox01.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(StringTable.GetString(18243)) {
                        UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(103431),
                    });
                    this.sharedTextBox02.DataContext = StaffMentalAttributesReader.GetValue(CurrentStaff);
                    this.sharedTextBox02.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(StringTable.GetString(113000)) {
                        UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(103435),
                    });
                    this.sharedTextBox03.DataContext = StaffMentalAttributesReader.GetValue(CurrentStaff);
                    this.sharedTextBox03.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(StringTable.GetString(113041)) {
                        UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(103439),
                    });
                    this.sharedTextBox04.DataContext = StaffMentalAttributesReader.GetValue(CurrentStaff);
                    this.sharedTextBox04.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(StringTable.GetString(113086)) {
                        UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(103443),
                    });
                    this.sharedTextBox05.DataContext = StaffMentalAttributesReader.GetValue(CurrentStaff);
                    this.sharedTextBox05.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(StringTable.GetString(113121)) {
                        UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(103447),
                    });
                    this.sharedTextBox06.DataContext = StaffMentalAttributesReader.GetValue(CurrentStaff);
                    this.sharedTextBox06.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(StringTable.GetString(149153)) {
                        UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(103451),
                    });
                    this.sharedTextBox07.DataContext = StaffMentalAttributesReader.GetValue(CurrentStaff);
                    this.sharedTextBox07.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(StringTable.GetString(149180)) {
                        UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(103455),
                    });
                    // dualTextBox01 uses the same StringTable entry for its path as
                    // draftTextBox01, but resolves it against the object from CoachTacticalGroupOfStaff, so it
                    // reads that path on a different object.
                    this.dualTextBox01.DataContext = CoachTacticalGroupOfStaff.GetValue(CurrentStaff);
                    this.dualTextBox01.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(StringTable.GetString(112364)) {
                        UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(103459),
                    });
                    this.dualTextBox02.DataContext = CoachTacticalGroupOfStaff.GetValue(CurrentStaff);
                    this.dualTextBox02.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(StringTable.GetString(121787)) {
                        UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(103463),
                    });
                    this.dualTextBox03.DataContext = CoachTacticalGroupOfStaff.GetValue(CurrentStaff);
                    this.dualTextBox03.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(StringTable.GetString(121798)) {
                        UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(103467),
                    });
                    this.dualTextBox04.DataContext = CoachTacticalGroupOfStaff.GetValue(CurrentStaff);
                    this.dualTextBox04.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(StringTable.GetString(121819)) {
                        UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(103471),
                    });
                    this.dualTextBox05.DataContext = CoachTacticalGroupOfStaff.GetValue(CurrentStaff);
                    this.dualTextBox05.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(StringTable.GetString(121842)) {
                        UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(103475),
                    });
                    this.dualTextBox06.DataContext = CoachTacticalGroupOfStaff.GetValue(CurrentStaff);
                    this.dualTextBox06.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(StringTable.GetString(121865)) {
                        UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(103479),
                    });
                    this.dualTextBox07.DataContext = CoachTacticalGroupOfStaff.GetValue(CurrentStaff);
                    this.dualTextBox07.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(StringTable.GetString(18156)) {
                        UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(103483),
                    });
                    this.dualTextBox08.DataContext = CoachTacticalGroupOfStaff.GetValue(CurrentStaff);
                    this.dualTextBox08.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(StringTable.GetString(149215)) {
                        UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(103487),
                    });
                    this.dualTextBox09.DataContext = CoachTacticalGroupOfStaff.GetValue(CurrentStaff);
                    this.dualTextBox09.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(StringTable.GetString(149230)) {
                        UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(103491),
                    });
                    this.dualTextBox10.DataContext = CoachTacticalGroupOfStaff.GetValue(CurrentStaff);
                    this.dualTextBox10.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(StringTable.GetString(121899)) {
                        UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(103495),
                    });
                    this.dualTextBox11.DataContext = CoachTacticalGroupOfStaff.GetValue(CurrentStaff);
                    this.dualTextBox11.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(StringTable.GetString(120121)) {
                        UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(103499),
                    });
                    this.dualTextBox12.DataContext = CoachTacticalGroupOfStaff.GetValue(CurrentStaff);
                    this.dualTextBox12.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(StringTable.GetString(121922)) {
                        UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(103503),
                    });
                    this.dualTextBox13.DataContext = CoachTacticalGroupOfStaff.GetValue(CurrentStaff);
                    this.dualTextBox13.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(StringTable.GetString(149247)) {
                        UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(103507),
                    });
                    // dualTextBox14 is the last box of this layout. Nothing after the if statement
                    // depends on which branch ran.
                    this.dualTextBox14.DataContext = CoachTacticalGroupOfStaff.GetValue(CurrentStaff);
                    this.dualTextBox14.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(StringTable.GetString(120132)) {
                        UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(103511),
                    });
                } else {
                    // Whichever branch runs, draftTextBox01 to 10 end up bound to the object
                    // CoachingGroupOfStaff returns for the staff member.
                    this.draftTextBox01.DataContext = CoachingGroupOfStaff.GetValue(CurrentStaff);
                    this.draftTextBox01.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(StringTable.GetString(112364)) {
                        UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(103515),
                    });
                    this.draftTextBox02.DataContext = CoachingGroupOfStaff.GetValue(CurrentStaff);
                    this.draftTextBox02.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(StringTable.GetString(112383)) {
                        UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(103519),
                    });
                    this.draftTextBox03.DataContext = CoachingGroupOfStaff.GetValue(CurrentStaff);
                    this.draftTextBox03.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(StringTable.GetString(112402)) {
                        UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(103523),
                    });
                    this.draftTextBox04.DataContext = CoachingGroupOfStaff.GetValue(CurrentStaff);
                    this.draftTextBox04.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(StringTable.GetString(112417)) {
                        UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(103527),
                    });
                    this.draftTextBox05.DataContext = CoachingGroupOfStaff.GetValue(CurrentStaff);
                    this.draftTextBox05.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(StringTable.GetString(112440)) {
                        UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(103531),
                    });
                    this.draftTextBox06.DataContext = CoachingGroupOfStaff.GetValue(CurrentStaff);
                    this.draftTextBox06.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(StringTable.GetString(112467)) {
                        UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(103535),
                    });
                    this.draftTextBox07.DataContext = CoachingGroupOfStaff.GetValue(CurrentStaff);
                    this.draftTextBox07.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(StringTable.GetString(4881)) {
                        UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(103539),
                    });
                    this.draftTextBox08.DataContext = CoachingGroupOfStaff.GetValue(CurrentStaff);
                    this.draftTextBox08.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(StringTable.GetString(112480)) {
                        UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(103543),
                    });
                    this.draftTextBox09.DataContext = CoachingGroupOfStaff.GetValue(CurrentStaff);
                    this.draftTextBox09.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(StringTable.GetString(112497)) {
                        UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(103547),
                    });
                    this.draftTextBox10.DataContext = CoachingGroupOfStaff.GetValue(CurrentStaff);
                    this.draftTextBox10.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(StringTable.GetString(112516)) {
                        UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(103551),
                    });
                    // The instance boxes pass the staff object through GamerCast.Cast before
                    // MentalGroupOfGamer reads it. If that conversion throws, the catch ends the
                    // method, and the remaining instance boxes and all the singleton boxes stay as
                    // they were.
                    this.instanceTextBox01.DataContext = MentalGroupOfGamer.GetValue(GamerCast.Cast(CurrentStaff));
                    this.instanceTextBox01.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(StringTable.GetString(112559)) {
                        UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(103555),
                    });
                    this.instanceTextBox02.DataContext = MentalGroupOfGamer.GetValue(GamerCast.Cast(CurrentStaff));
                    this.instanceTextBox02.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(StringTable.GetString(112590)) {
                        UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(103559),
                    });
                    this.instanceTextBox03.DataContext = MentalGroupOfGamer.GetValue(GamerCast.Cast(CurrentStaff));
                    this.instanceTextBox03.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(StringTable.GetString(112627)) {
                        UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(103563),
                    });
                    this.instanceTextBox04.DataContext = MentalGroupOfGamer.GetValue(GamerCast.Cast(CurrentStaff));
                    this.instanceTextBox04.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(StringTable.GetString(112666)) {
                        UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(103567),
                    });
                    this.instanceTextBox05.DataContext = MentalGroupOfGamer.GetValue(GamerCast.Cast(CurrentStaff));
                    this.instanceTextBox05.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(StringTable.GetString(112701)) {
                        UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(103571),
                    });
                    this.instanceTextBox06.DataContext = MentalGroupOfGamer.GetValue(GamerCast.Cast(CurrentStaff));
                    this.instanceTextBox06.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(StringTable.GetString(112732)) {
                        UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(103575),
                    });
                    this.instanceTextBox07.DataContext = MentalGroupOfGamer.GetValue(GamerCast.Cast(CurrentStaff));
                    this.instanceTextBox07.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(StringTable.GetString(112765)) {
                        UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(103579),
                    });
                }
                // The singleton boxes are bound after the if statement, so both layouts get them.
                // They are reached only if every earlier step succeeded.
                this.singletonTextBox01.DataContext = SingletonSeventyFour.GetValue(CurrentStaff);
                this.singletonTextBox01.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(StringTable.GetString(112792)) {
                    UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(103583),
                });
                this.singletonTextBox02.DataContext = SingletonSeventyFour.GetValue(CurrentStaff);
                this.singletonTextBox02.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(StringTable.GetString(112825)) {
                    UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(103587),
                });
                this.singletonTextBox03.DataContext = SingletonSeventyFour.GetValue(CurrentStaff);
                this.singletonTextBox03.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(StringTable.GetString(112836)) {
                    UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(103591),
                });
                this.singletonTextBox04.DataContext = SingletonSeventyFour.GetValue(CurrentStaff);
                this.singletonTextBox04.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(StringTable.GetString(112861)) {
                    UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(103595),
                });
                this.singletonTextBox05.DataContext = SingletonSeventyFour.GetValue(CurrentStaff);
                this.singletonTextBox05.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(StringTable.GetString(84300)) {
                    UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(103599),
                });
                this.singletonTextBox06.DataContext = SingletonSeventyFour.GetValue(CurrentStaff);
                this.singletonTextBox06.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(StringTable.GetString(112894)) {
                    UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(103603),
                });
                this.singletonTextBox07.DataContext = SingletonSeventyFour.GetValue(CurrentStaff);
                this.singletonTextBox07.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(StringTable.GetString(112907)) {
                    UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(103607),
                });
                this.singletonTextBox08.DataContext = SingletonSeventyFour.GetValue(CurrentStaff);
                this.singletonTextBox08.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(StringTable.GetString(84257)) {
                    UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(103611),
                });
                this.singletonTextBox09.DataContext = SingletonSeventyFour.GetValue(CurrentStaff);
                this.singletonTextBox09.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(StringTable.GetString(112918)) {
                    UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(103615),
                });
                // This is the last step. After it the method returns, and the caller has no way to
                // tell a complete pass from one the catch cut short.
                this.singletonTextBox10.DataContext = SingletonSeventyFour.GetValue(CurrentStaff);
                this.singletonTextBox10.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(StringTable.GetString(112963)) {
                    UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(103619),
                });
            } catch (System.Exception) {
            }
        }
    }
}
