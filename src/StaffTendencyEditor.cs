/*
 * Shows one staff member's four tactical ratings as selections in four drop-down lists, and their
 * tendencies as a stack of editor blocks. The load method first refills all four lists with the
 * same numbered labels. It then looks the staff member up by pointer and selects each rating by
 * its byte key. Tendency blocks are rebuilt only when the member has more tendencies than a
 * threshold; otherwise the group is hidden. Any failure is logged, and a warning box is queued to
 * appear once the application is idle.
 */
using FMRTE_Framework.GameObjects;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace App2
{
    /// <summary>
    /// StaffTendencyEditor.xaml の相互作用ロジック
    /// </summary>
    internal sealed partial class StaffTendencyEditor : PageBase
    {
        /// <summary>
        /// Set by load; it is null when no staff member's pointer matches.
        /// </summary>
        private Staff staff;

        #region Econstructor

        public StaffTendencyEditor()
        {
            InitializeComponent();
        }

        #endregion Construstor

        #region override

        internal override int TrackId {
            get { return IntConstants.Get(95292); }
        }
        public override void load(uint ptr)
        {
            try
            {
                // The lists must hold their items before SelectedValue is assigned, because a
                // selection can only resolve against items already present.
                InitializeComboBoxes();

                staff = GameDatabase.Staff.Find(staff => staff.pointer == ptr);

                // When no member matches, the refilled lists keep no selection and the tendency
                // panel is not touched.
                if (!(staff == null))
                {
                    // SelectedValue is matched against each item's byte Key, and a rating with no
                    // matching key leaves that list unselected. Note the pairing: defence goes to
                    // the second list and positioning to the third.
                    PrimaryComboBox.SelectedValue = staff.aggressive;


                    TertiaryComboBox.SelectedValue = staff.positioning;

                    SecondaryComboBox.SelectedValue = staff.defence;

                    QuaternaryComboBox.SelectedValue = staff.sharp;
                    TendencyPanel.Children.Clear();

                    // A null list, or a count at or below the constant threshold, hides the whole
                    // group.
                    if (staff.tendencies != null && staff.tendencies.Count > IntConstants.Get(95296))
                    {
                        //特殊スタッフ能力値の表示
                        TendencyGroup.Visibility = System.Windows.Visibility.Visible;
                        foreach (Tendency tendency in staff.tendencies)
                        {
                            // Null entries are skipped, so the panel can hold fewer blocks than
                            // the list has entries.
                            if (tendency != null)
                            {
                                TendencyEditor tendencyblock = new TendencyEditor();
                                tendencyblock.CurrentTendency = tendency;
                                TendencyPanel.Children.Add(tendencyblock);
                                tendencyblock.Visibility = System.Windows.Visibility.Visible;
                                tendencyblock.Refresh();
                            }
                        }
                    }
                    else
                    {
                        TendencyGroup.Visibility = System.Windows.Visibility.Collapsed;
                    }
                }
            }
            catch (Exception e)
            {
                // The warning is posted at ApplicationIdle so it shows after the current work
                // finishes, while the error is logged right away.
                var op = Application.Current.Dispatcher.BeginInvoke(
                    DispatcherPriority.ApplicationIdle,
                     new DispatcherOperationCallback(o =>
                     {
                         MessageBox.Show("画面情報取得に失敗しました。", "失敗", MessageBoxButton.OK, MessageBoxImage.Warning);
                         return null;
                     }), null);

                MainWindow4.LogError(e);
            }
        }

        /// <summary>
        /// Writes the four chosen ratings and each block's chosen tendency back to the staff member.
        /// </summary>
        public override string save()
        {
            if (staff == null) return string.Empty;
            if (PrimaryComboBox.SelectedValue is byte aggressive) staff.aggressive = aggressive;
            if (SecondaryComboBox.SelectedValue is byte defence) staff.defence = defence;
            if (TertiaryComboBox.SelectedValue is byte positioning) staff.positioning = positioning;
            if (QuaternaryComboBox.SelectedValue is byte sharp) staff.sharp = sharp;
            List<Tendency> tendencies = new List<Tendency>();
            foreach (TendencyEditor block in TendencyPanel.Children)
                tendencies.Add(block.TendencyBox.SelectedValue is byte chosen ? (Tendency)chosen : block.CurrentTendency);
            staff.tendencies = tendencies;
            return string.Empty;
        }
        #endregion

        #region private method
        private void InitializeComboBoxes()
        {
            // Clearing first keeps repeated loads from adding duplicate items.
            PrimaryComboBox.Items.Clear();
            QuaternaryComboBox.Items.Clear();
            TertiaryComboBox.Items.Clear();
            SecondaryComboBox.Items.Clear();

            // 追加項目を作るんだ
            for (byte i = (byte)IntConstants.Get(95324); i <= IntConstants.Get(95332); i++)
            {
                // Each label is the loop number followed by the 力 suffix, passed through
                // TextFormatter.Normalize; for example, i = 3 gives "3力" before normalizing.
                string labelName = TextFormatter.Normalize(string.Concat("", i, "力"));

                // All four lists get identical key and label pairs, in ascending key order.
                int personalindex = PrimaryComboBox.Items.Add(new KeyValuePair<byte, string>(i, labelName));
                int manindex = QuaternaryComboBox.Items.Add(new KeyValuePair<byte, string>(i, labelName));
                int defencecindex = TertiaryComboBox.Items.Add(new KeyValuePair<byte, string>(i, labelName));
                int mindindex = SecondaryComboBox.Items.Add(new KeyValuePair<byte, string>(i, labelName));
            }

            // シリアライズ側の名前でないと動かないので、KeyValuepair<,>でデータを保存する。
            PrimaryComboBox.DisplayMemberPath = "Value";
            QuaternaryComboBox.DisplayMemberPath = "Value";
            TertiaryComboBox.DisplayMemberPath = "Value";
            SecondaryComboBox.DisplayMemberPath = "Value";

            // The Key drives SelectedValue and the Value drives the shown text, so load can select
            // an item by its byte rating.
            PrimaryComboBox.SelectedValuePath = "Key";
            QuaternaryComboBox.SelectedValuePath = "Key";
            TertiaryComboBox.SelectedValuePath = "Key";
            SecondaryComboBox.SelectedValuePath = "Key";
        }
        #endregion
    }
}
