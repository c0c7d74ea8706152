/*
 * Builds the detail view for a selected person and opens it as a new tab in the window's MainTabs.
 * Each of the three builders casts the incoming item to a player-staff or staff object and creates
 * an inner TabControl that uses the window's shared tabStyle. It then adds sections in a fixed
 * order, adding some only when a check on the person holds. Each section's content is a Type
 * resolved from a runtime type handle, and its Tag carries either the person's Id or the person's
 * BaseObject. The inner control is finally wrapped in an IconTabItem whose Tag is the person
 * object itself.
 */
using App2;
using FMRTE.Common;
using FMRTE.Extensions;
using FMRTE_Core.Managers;
using FMRTE_Framework;
using FMRTE_Framework.GameObjects;
using System;
using System.Windows;
using System.Windows.Controls;

namespace App2 {
    internal sealed partial class MainWindow4 : System.Windows.Window, IEntityDetailView, FMRTE_Core.Managers.IFavoriteItemUpdated, System.Windows.Markup.IComponentConnector {

        /// <summary>
        /// Builds the player-staff view. Sections appear in the tab strip in the order they are
        /// added, so conditional sections keep their slot between the fixed ones.
        /// </summary>
        private void BuildPlayerStaffTabs(object item) {
            var playerStaff = PlayerStaffCaster.ToPlayerStaff(item);
            // The Id is read once and reused as the Tag of most sections, so each section is
            // pointed at the same person.
            var personId = playerStaff.Id;
            // Placement is cast from a stored integer to Dock. The nested control below reads a
            // different constant key, so the two strips are placed independently.
            var tabControl = new System.Windows.Controls.TabControl {
                Style = this.tabStyle,
                TabStripPlacement = (System.Windows.Controls.Dock) IntConstants.Get(74828)
            };
            // Content is a System.Type object, not a control instance, so whatever presents the
            // tab must turn that type into a view.
            tabControl.Items.Add(new System.Windows.Controls.TabItem {
                Header = TextFormatter.Normalize(StringTable.GetString(62925)),
                Content = Type.GetTypeFromHandle(TypeHandleProviderFive.GetTypeHandle()),
                Tag = personId
            });
            tabControl.Items.Add(new System.Windows.Controls.TabItem {
                Header = TextFormatter.Normalize(StringTable.GetString(65224)),
                Content = Type.GetTypeFromHandle(CommandHandles.GetCommandHandle()),
                Tag = personId
            });
            tabControl.Items.Add(new System.Windows.Controls.TabItem {
                Header = TextFormatter.Normalize(StringTable.GetString(65321)),
                Content = Type.GetTypeFromHandle(PrimaryTypeHandleProvider.GetTypeHandle()),
                Tag = personId
            });
            // Both sections depend on this single check. Because the result is compared with true,
            // any other result skips both.
            if (PlayerValidCheck.Invoke(playerStaff) == true)
            {
                tabControl.Items.Add(new System.Windows.Controls.TabItem {
                    Header = TextFormatter.Normalize(StringTable.GetString(63016)),
                    Content = Type.GetTypeFromHandle(TypeHandleProviderFour.GetTypeHandle()),
                    Tag = personId
                });
                tabControl.Items.Add(new System.Windows.Controls.TabItem {
                    Header = TextFormatter.Normalize(StringTable.GetString(63101)),
                    Content = Type.GetTypeFromHandle(CE3B316TypeHandle.GetTypeHandle()),
                    Tag = personId
                });
            }
            // Added only when the object from PersonRetirementFinder differs from the shared
            // NoBaseObject.Value under AreDifferentBaseObjects. Unlike most sections, this one is
            // tagged with the BaseObject rather than the Id.
            if (BaseObjectEqualityComparer.AreDifferentBaseObjects(PersonRetirementFinder.Invoke(playerStaff), NoBaseObject.Value) == true) {
                tabControl.Items.Add(new System.Windows.Controls.TabItem {
                    Header = TextFormatter.Normalize(StringTable.GetString(63517)),
                    Content = Type.GetTypeFromHandle(ReferencedListTypeHandle.GetReferencedListTypeHandle()),
                    Tag = playerStaff.BaseObject
                });
            }
            tabControl.Items.Add(new System.Windows.Controls.TabItem {
                Header = TextFormatter.Normalize(StringTable.GetString(63657)),
                Content = Type.GetTypeFromHandle(QuaternaryTypeHandleProvider.GetTypeHandle()),
                Tag = personId
            });
            tabControl.Items.Add(new System.Windows.Controls.TabItem {
                Header = TextFormatter.Normalize(StringTable.GetString(63744)),
                Content = Type.GetTypeFromHandle(ResourceTypeAccess.GetTypeHandle()),
                Tag = personId
            });
            // The comparison is strict, so a PersonalityAddressReader value equal to the constant leaves this
            // section out.
            if (PersonalityAddressReader.Invoke(playerStaff) > IntConstants.Get(74832))
            {
                tabControl.Items.Add(new System.Windows.Controls.TabItem {
                    Header = TextFormatter.Normalize(StringTable.GetString(63843)),
                    Content = Type.GetTypeFromHandle(SecondaryTypeHandleProvider.GetTypeHandle()),
                    Tag = personId
                });
            }
            // This last fixed section is tagged with the BaseObject, as the matching section is in
            // both staff builders.
            tabControl.Items.Add(new System.Windows.Controls.TabItem {
                Header = TextFormatter.Normalize(StringTable.GetString(63920)),
                Content = Type.GetTypeFromHandle(LanguageSelectorWindowTypeHandle.GetTypeHandle()),
                Tag = playerStaff.BaseObject
            });
            // A nested TabControl groups two more sections under one outer tab. It shares tabStyle
            // but reads its own placement constant.
            var subTabControl = new System.Windows.Controls.TabControl {
                Style = this.tabStyle,
                TabStripPlacement = (System.Windows.Controls.Dock) IntConstants.Get(74836)
            };
            subTabControl.Items.Add(new System.Windows.Controls.TabItem {
                Header = TextFormatter.Normalize(StringTable.GetString(63997)),
                Content = Type.GetTypeFromHandle(ScheduleSlotTypeHandleProvider.GetScheduleSlotTypeHandle()),
                Tag = personId
            });
            subTabControl.Items.Add(new System.Windows.Controls.TabItem {
                Header = TextFormatter.Normalize(StringTable.GetString(64092)),
                Content = Type.GetTypeFromHandle(QuinaryTypeHandleProvider.GetTypeHandle()),
                Tag = personId
            });
            // The wrapper tab gets no Tag, because its content is the nested control rather than a
            // Type.
            tabControl.Items.Add(new System.Windows.Controls.TabItem {
                Header = TextFormatter.Normalize(StringTable.GetString(64193)),
                Content = subTabControl
            });
            // The header text comes from FullNameReader for this person, and TabIconSink
            // then assigns the player icon before the tab is added.
            var newTab = new IconTabItem {
                Header = FullNameReader.Invoke(playerStaff),
                Content = tabControl
            };
            TabIconSink.Invoke(newTab, IconTabItem.IconPlayer);
            var playerTab = newTab;
            // The outer tab holds the whole person object, while the inner sections hold only the
            // Id or the BaseObject.
            playerTab.Tag = playerStaff;
            // Adding the tab to MainTabs opens the view. This method does not change the selected
            // tab itself.
            int tabIndex = this.MainTabs.Items.Add(playerTab);
        }

        /// <summary>
        /// Builds the full staff view with the same pattern as the player-staff builder, using its
        /// own first section and extra gates on job type, PersonalityAddressReader and experience.
        /// </summary>
        private void BuildStaffTabs(object item) {
            var staff = StaffCaster.ToStaff(item);
            var personId = staff.Id;
            var tabControl = new System.Windows.Controls.TabControl {
                Style = this.tabStyle,
                TabStripPlacement = (System.Windows.Controls.Dock) IntConstants.Get(74840)
            };
            tabControl.Items.Add(new System.Windows.Controls.TabItem {
                Header = TextFormatter.Normalize(StringTable.GetString(65402)),
                Content = Type.GetTypeFromHandle(CedTypeAccess.GetTypeHandle()),
                Tag = personId
            });
            // When StaffContractCheck is true, the job type is compared with one constant, and the
            // resulting 1 or 0 must equal a second constant. When StaffContractCheck is false, the
            // outcome depends only on whether a third constant is non-zero. For example, if
            // StaffContractCheck is true and the job type equals the first constant, the block runs only
            // if 1 equals the second constant.
            if ((StaffContractCheck.Invoke(staff) ? ((int)ContractJobReader.Invoke(ContractOfStaffOrPlayer.Invoke(staff)) == IntConstants.Get(74844) ? 1 : 0) == IntConstants.Get(74848) : IntConstants.Get(74852) != 0) == true) {
                // The job type is read again through the same calls as the check above, because
                // that condition does not keep the value.
                var jobType = ContractJobReader.Invoke(ContractOfStaffOrPlayer.Invoke(staff));
                // If the job type equals either of two constants, a further constant decides on
                // its own by being non-zero. Otherwise, equality with a third constant yields 1 or
                // 0, which must match a fourth constant.
                if ((((int)jobType == IntConstants.Get(74856) || (int)jobType == IntConstants.Get(74860)) ? IntConstants.Get(74872) != 0 : ((int)jobType == IntConstants.Get(74864) ? 1 : 0) == IntConstants.Get(74868)) == true) {
                    tabControl.Items.Add(new System.Windows.Controls.TabItem {
                        Header = TextFormatter.Normalize(
                            StringTable.GetString(65491)),
                        Content = Type.GetTypeFromHandle(ViewModelHandles.GetViewModelHandle()),
                        Tag = personId
                    });
                }
            }
            // This header is used as read from StringTable, without TextFormatter.Normalize, and
            // the compact builder does the same.
            tabControl.Items.Add(new System.Windows.Controls.TabItem {
                Header = StringTable.GetString(65574),
                Content = Type.GetTypeFromHandle(FormationTypeAccess.GetTypeHandle()),
                Tag = personId
            });
            // This section reuses the header and content type of the player-staff view's third
            // section.
            tabControl.Items.Add(new System.Windows.Controls.TabItem {
                Header = TextFormatter.Normalize(StringTable.GetString(65321)),
                Content = Type.GetTypeFromHandle(PrimaryTypeHandleProvider.GetTypeHandle()),
                Tag = personId
            });
            tabControl.Items.Add(new System.Windows.Controls.TabItem {
                Header = TextFormatter.Normalize(StringTable.GetString(65595)),
                Content = Type.GetTypeFromHandle(CfD2TypeHandleProvider.GetTypeHandle()),
                Tag = personId
            });

            // The test is strict, so a PersonalityAddressReader value equal to the constant skips the section.
            if (PersonalityAddressReader.Invoke(staff) > IntConstants.Get(74876)) {
                tabControl.Items.Add(new System.Windows.Controls.TabItem {
                    Header = TextFormatter.Normalize(StringTable.GetString(63843)),
                    Content = Type.GetTypeFromHandle(SecondaryTypeHandleProvider.GetTypeHandle()),
                    Tag = personId
                });
            }
            // ExperienceReader must strictly exceed its constant. The compact view applies the
            // same test with a different constant key.
            if (ExperienceReader.Invoke(staff) > IntConstants.Get(74880))
            {
                tabControl.Items.Add(new System.Windows.Controls.TabItem {
                    Header = TextFormatter.Normalize(StringTable.GetString(65714)),
                    Content = Type.GetTypeFromHandle(SourceProfileTypeProvider.GetHandle()),
                    Tag = personId
                });
            }

            // This uses the same PersonRetirementFinder match as the player-staff view, and likewise tags
            // the section with the BaseObject.
            if (BaseObjectEqualityComparer.AreDifferentBaseObjects(PersonRetirementFinder.Invoke(staff), NoBaseObject.Value) == true) {
                tabControl.Items.Add(new System.Windows.Controls.TabItem {
                    Header = TextFormatter.Normalize(StringTable.GetString(63517)),
                    Content = Type.GetTypeFromHandle(ReferencedListTypeHandle.GetReferencedListTypeHandle()),
                    Tag = staff.BaseObject
                });
            }
            tabControl.Items.Add(new System.Windows.Controls.TabItem {
                Header = TextFormatter.Normalize(StringTable.GetString(63920)),
                Content = Type.GetTypeFromHandle(LanguageSelectorWindowTypeHandle.GetTypeHandle()),
                Tag = staff.BaseObject
            });
            // The outer tab is built as in the player-staff view, but with the staff icon.
            var newTab = new IconTabItem {
                Header = FullNameReader.Invoke(staff),
                Content = tabControl
            };
            TabIconSink.Invoke(newTab, IconTabItem.IconStaff);
            var staffTab = newTab;
            staffTab.Tag = staff;
            int tabIndex = this.MainTabs.Items.Add(staffTab);
        }

        /// <summary>
        /// Builds a shorter staff view. It drops the job-type test, the PersonRetirementFinder comparison
        /// and the PrimaryTypeHandleProvider and CfD2TypeHandleProvider sections, and its first
        /// section uses a different content type.
        /// </summary>
        private void BuildCompactStaffTabs(object item) {
            var staff = StaffCaster.ToStaff(
                item);
            var personId = staff.Id;
            var tabControl = new System.Windows.Controls.TabControl {
                Style = this.tabStyle,
                TabStripPlacement = (System.Windows.Controls.Dock) IntConstants.Get(74884)
            };
            tabControl.Items.Add(new System.Windows.Controls.TabItem {
                Header = TextFormatter.Normalize(StringTable.GetString(65402)),
                Content = Type.GetTypeFromHandle(TypeHandleProviderSix.GetTypeHandle()),
                Tag = personId
            });
            // Only StaffContractCheck gates this section here, whereas the full staff view also tests the
            // job type.
            if (StaffContractCheck.Invoke(staff)) {
                tabControl.Items.Add(new System.Windows.Controls.TabItem {
                    Header = TextFormatter.Normalize(StringTable.GetString(65491)),
                    Content = Type.GetTypeFromHandle(ViewModelHandles.GetViewModelHandle()),
                    Tag = personId
                });
            }
            tabControl.Items.Add(new System.Windows.Controls.TabItem {
                Header = StringTable.GetString(65574),
                Content = Type.GetTypeFromHandle(FormationTypeAccess.GetTypeHandle()),
                Tag = personId
            });

            // This gate matches the full staff view but reads its own constant key.
            if (PersonalityAddressReader.Invoke(staff) > IntConstants.Get(74888)) {
                tabControl.Items.Add(new System.Windows.Controls.TabItem {
                    Header = TextFormatter.Normalize(StringTable.GetString(63843)),
                    Content = Type.GetTypeFromHandle(SecondaryTypeHandleProvider.GetTypeHandle()),
                    Tag = personId
                });
            }
            // The experience gate is also strict and keyed to its own constant.
            if (ExperienceReader.Invoke(staff) > IntConstants.Get(74892))
            {
                tabControl.Items.Add(new System.Windows.Controls.TabItem {
                    Header = TextFormatter.Normalize(StringTable.GetString(65714)),
                    Content = Type.GetTypeFromHandle(SourceProfileTypeProvider.GetHandle()),
                    Tag = personId
                });
            }

            // This fixed section comes last and carries the BaseObject, as in the other two
            // builders.
            tabControl.Items.Add(new System.Windows.Controls.TabItem {
                Header = TextFormatter.Normalize(StringTable.GetString(63920)),
                Content = Type.GetTypeFromHandle(LanguageSelectorWindowTypeHandle.GetTypeHandle()),
                Tag = staff.BaseObject
            });
            var newTab = new IconTabItem {
                Header = FullNameReader.Invoke(staff),
                Content = tabControl
            };
            TabIconSink.Invoke(newTab, IconTabItem.IconStaff);
            var staffTab = newTab;
            staffTab.Tag = staff;
            // The compact view opens in MainTabs the same way, with the staff object as the outer
            // tab's Tag.
            int tabIndex = this.MainTabs.Items.Add(staffTab);
        }
    }
}
