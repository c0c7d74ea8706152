/*
 * The staff page's start and its buttons: the constructor makes the page's elements (its markup is
 * not in the project), load finds the staff member, fills the nation list,
 * binds the boxes and sets which groups show. The preset buttons put every rating box of the page
 * at the level the staff editor's same preset reads; plus and minus, like the page's two commands,
 * step the rating boxes as its buttons do. Export copies the rating boxes' values to the clipboard, one tab between them, and
 * import puts such a line back into them. The name buttons open their box for editing.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using FMRTE_Framework.GameObjects;

namespace App2
{
    internal sealed partial class ConnectedPage : PageBase, System.Windows.Markup.IComponentConnector
    {
        private Staff CurrentStaff;
        private bool useAlternateLayout;
        private ICommand _increaseAttributesCommand;
        private ICommand _decreaseAttributesCommand;

        // The kind of each element in connection-id order: R the page itself, G grid, O group box,
        // X text box, B button, L label, C combo box, P dock panel, Y toggle button.
        private const string ElementKinds =
            "RGOGXBLGBXLGBXLLCLLLXXXXXXCCOXXXXXXXXXXOXXXOXXXXXXXOXXXXXXXXXXOXXXXOXXXPOXXXXXXXXOXXXXOXXX" +
            "XXXXOXXXXXXXXXXXXXXBBBBBBBBBBBBY";

        /// <summary>
        /// The page's markup is not in the project: the elements are made here in connection-id
        /// order and each is handed to Connect as the markup loader would; a group box holds the
        /// elements after it up to the next one. The boxes the binding step fills under their own
        /// names follow at the end.
        /// </summary>
        public ConnectedPage()
        {
            WrapPanel root = ElementLayout.Build(this, ElementKinds, IntConstants.Get(104131));
            // The boxes the binding step fills under their own names are those Connect wires, where
            // the code pairs them: the save keeps the coaching, tactics (and set-piece) groups in the
            // one layout and the defending group only in the other, so the layout whose branch binds
            // attributeTextBox01's group binds the 14 coaching and 7 tactics boxes, the other its 7
            // defending boxes, in id order.
            dualTextBox01 = coachingTextBox01; dualTextBox02 = coachingTextBox02; dualTextBox03 = coachingTextBox03; dualTextBox04 = coachingTextBox04; dualTextBox05 = coachingTextBox05; dualTextBox06 = coachingTextBox06; dualTextBox07 = coachingTextBox07;
            dualTextBox08 = coachingTextBox08; dualTextBox09 = coachingTextBox09; dualTextBox10 = coachingTextBox10; dualTextBox11 = coachingTextBox11; dualTextBox12 = coachingTextBox12; dualTextBox13 = coachingTextBox13; dualTextBox14 = coachingTextBox14;
            sharedTextBox01 = tacticsTextBox01; sharedTextBox02 = tacticsTextBox02; sharedTextBox03 = tacticsTextBox03; sharedTextBox04 = tacticsTextBox04; sharedTextBox05 = tacticsTextBox05; sharedTextBox06 = tacticsTextBox06; sharedTextBox07 = tacticsTextBox07;
            instanceTextBox01 = defendingTextBox01; instanceTextBox02 = defendingTextBox02; instanceTextBox03 = defendingTextBox03; instanceTextBox04 = defendingTextBox04; instanceTextBox05 = defendingTextBox05; instanceTextBox06 = defendingTextBox06; instanceTextBox07 = defendingTextBox07;
            foreach (System.Reflection.FieldInfo field in typeof(ConnectedPage).GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic))
            {
                if (field.FieldType != typeof(TextBox) || field.GetValue(this) != null) continue;
                TextBox box = new TextBox();
                field.SetValue(this, box);
                root.Children.Add(box);
            }
            Content = new ScrollViewer { Content = root };
        }

        public override void load(uint ptr)
        {
            CurrentStaff = GameDatabase.Staff.Find(s => s.recordId == ptr);
            if (CurrentStaff == null) return;
            PopulateNations();
            BindFields();
            ConfigureGroupVisibility();
        }

        // The rating boxes: the text boxes of the page's rating groups.
        private IEnumerable<TextBox> RatingBoxes()
        {
            GroupBox[] groups = { technicalSkillsGroup, attackingSkillsGroup, physicalSkillsGroup, passingSkillsGroup, defendingSkillsGroup, mentalSkillsGroup, goalkeepingSkillsGroup, tacticsGroup, fitnessGroup, setPieceSkillsGroup, coachingGroup };
            return groups.Where(g => g != null).SelectMany(g => ListViewHelpers.TextBoxesOf(g));
        }

        private void SetRatings(int preset) => ListViewHelpers.ApplyPreset(RatingBoxes(), ListViewHelpers.PresetLevel(preset));

        private void MoveRatings(object target, bool up) => ListViewHelpers.MoveValues(target is DependencyObject element ? ListViewHelpers.TextBoxesOf(element) : RatingBoxes(), up);

        private void OnSelectionChanged(object sender) => MoveRatings(sender, true);

        private void OnStaffChanged(object sender) => MoveRatings(sender, false);

        private void btnPlayerVeryPoor_Click(object sender, RoutedEventArgs e) => SetRatings(0);
        private void btnPlayerPoor_Click(object sender, RoutedEventArgs e) => SetRatings(1);
        private void btnPlayerAverage_Click(object sender, RoutedEventArgs e) => SetRatings(2);
        private void btnPlayerPro_Click(object sender, RoutedEventArgs e) => SetRatings(3);
        private void btnPlayerInternational_Click(object sender, RoutedEventArgs e) => SetRatings(4);
        private void btnPlayerWorldClass_Click(object sender, RoutedEventArgs e) => SetRatings(5);
        private void btnPlayerLegend_Click(object sender, RoutedEventArgs e) => SetRatings(6);
        private void btnPlayerPlus_Click(object sender, RoutedEventArgs e) => MoveRatings(null, true);
        private void btnPlayerMinus_Click(object sender, RoutedEventArgs e) => MoveRatings(null, false);

        private void btnExport_Click(object sender, RoutedEventArgs e) => ListViewHelpers.CopyValues(RatingBoxes());

        private void btnImport_Click(object sender, RoutedEventArgs e) => ListViewHelpers.PasteValues(RatingBoxes());

        private void btnChangeFirstName_Click(object sender, RoutedEventArgs e) => ListViewHelpers.Edit(firstNameTextBox);
        private void btnChangeLastName_Click(object sender, RoutedEventArgs e) => ListViewHelpers.Edit(lastNameTextBox);
        private void btnChangeCommonName_Click(object sender, RoutedEventArgs e) => ListViewHelpers.Edit(commonNameTextBox);

        // The number boxes take digits only.
        private void PositiveOnly_TextInput(object sender, TextCompositionEventArgs e)
        {
            e.Handled = !e.Text.All(char.IsDigit);
        }

        private void TextBoxColoured_LostFocus(object sender, RoutedEventArgs e) => RatingColours.Colour(sender);

        private void TextBoxColoured_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e) => RatingColours.Colour(sender);
    }
}
