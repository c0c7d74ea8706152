/*
 * Shows one League's four colours, start and end dates, name, first-place prize and stage, and
 * writes edits back. load must run first: it builds the League from a pointer, copies its colours
 * into fields, fills the controls and sets up the stage selector. The colour buttons change only
 * those fields and their button brushes, and nothing reaches the League until save. save copies
 * back each colour that differs and each date that parses. The column builder makes a results-grid
 * layout whose headers are looked up per column.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using FMRTE_Framework.GameObjects;
using System.Windows.Media;
using System.Globalization;

namespace App2
{
    internal sealed partial class ColorSettingsPage
    {
        /// <summary>
        /// Liga is null until load runs, so the click handlers and save must not run before it.
        /// </summary>
        private League Liga;
        /// <summary>
        /// These hold pending colour edits: load fills them from Liga, the button handlers replace
        /// them, and save compares them with Liga's current values.
        /// </summary>
        private Color WinterBallColor, BackgroundColor, ForegroundColor, TrimColor;
        private Style pageStyle = StyleHolder.Current;

        public ColorSettingsPage()
        {
            ColorSettingsPageInitializer.Initialize(this);
        }

        /// <summary>
        /// Starts as UnbuiltNameSetList.Value, which LISTA_TESTES uses as an "unbuilt" marker, and the
        /// field is static, so every page shares the one list.
        /// </summary>
        private static List<NameSet> teste = UnbuiltNameSetList.Value;
        public static List<NameSet> LISTA_TESTES
        {
            get
            {
                // On the first read the marker still matches, so five NameSets are built from
                // string-table text; every later read returns that same list.
                if (teste == UnbuiltNameSetList.Value)
                {
                    teste = new List<NameSet>
                    {
                        new NameSet(StringTable.Get(158651)), 
                        new NameSet(StringTable.Get(158660)), 
                        new NameSet(StringTable.Get(158671)), 
                        new NameSet(StringTable.Get(158682)), 
                        new NameSet(StringTable.Get(158691)), 
                    };
                }
                return teste;
            }
        }

        /// <summary>
        /// The id is a fixed value read from IntConstants and does not depend on the loaded League.
        /// </summary>
        internal override int TrackingId
        {
            get { return IntConstants.Get(101136); }
        }

        public override void load(uint ptr)
        {
            // A new League wrapper is made on every load, so a page reused for another competition
            // drops the earlier object.
            this.Liga = new League(ptr);

            WinterBallColor = Liga.WinterBallColor;

            BackgroundColor = Liga.BackgroundColor;
            ForegroundColor = Liga.ForegroundColor;

            TrimColor = Liga.TrimColor;

            WinterBallColorButton.Background = new SolidColorBrush(WinterBallColor);
            BackgroundColorButton.Background = new SolidColorBrush(BackgroundColor);
            ForegroundColorButton.Background = new SolidColorBrush(ForegroundColor);
            TrimColorButton.Background = new SolidColorBrush(TrimColor);

            // Both dates use one format string and one culture from the string table, and save
            // parses with that same culture, so the two must stay matched.
            StartDateTextBox.Text = Liga.Begin.ToString(StringTable.Get(87636), CultureInfo.CreateSpecificCulture(StringTable.Get(3432)));
            EndDateTextBox.Text = Liga.End.ToString(StringTable.Get(87636), CultureInfo.CreateSpecificCulture(StringTable.Get(3432)));

            BoundTextBox.DataContext = Liga;
            // The binding's path and update trigger come from constants, and the box writes
            // straight into Liga through the binding, not through save.
            BoundTextBox.SetBinding(TextBox.TextProperty, new Binding(StringTable.Get(3757)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(101140) });

            // Concatenating with an empty string turns the prize value into its text form for
            // display.
            NoteTextBox.Text = "" + Liga.PrizeFirstPlace;
            NameTextBox.Text = Liga.Name;


            DetailsGroupBox.Visibility = System.Windows.Visibility.Collapsed;
            SecondaryGroupBox.Visibility = System.Windows.Visibility.Visible;

            // A selector appears only above stage 5 and lists 5 up to the current stage; for
            // example, Stage 7 gives the items 5, 6 and 7, with 7 selected.
            if (Liga.Stage > 5)
            {

                // The handler is removed before the items are cleared, refilled and selected so
                // those steps do not trigger it, and it is attached again once the selection is
                // set.
                StageComboBox.SelectionChanged -= this.cmbSelectStage_SelectionChanged;
                StageSelectGroupBox.Visibility = System.Windows.Visibility.Visible;
                StageComboBox.Items.Clear();
                for (byte i = 5; i <= Liga.Stage; i++)
                {
                    StageComboBox.Items.Add(i);
                }
                StageComboBox.SelectedValue = Liga.Stage;
                StageComboBox.SelectionChanged += this.cmbSelectStage_SelectionChanged;
            }
            else
            {
                StageSelectGroupBox.Visibility = System.Windows.Visibility.Collapsed;
                // Removing a handler that is not attached does nothing in C#, so this line is
                // harmless when load has not attached it before.
                StageComboBox.SelectionChanged -= this.cmbSelectStage_SelectionChanged;
            }

            byte? stage = null;
            // The stage handler is called directly with null after the selector is set up.
            cmbSelectStage_SelectionChanged(stage);
        }

        private void btnTrimColor_Click(object sender, RoutedEventArgs e)
        {
            // A click does anything only when Liga differs from
            // NoBaseObject.Value; otherwise the button does nothing.
            if (BaseObjectEqualityComparer.AreDifferentBaseObjects(Liga, NoBaseObject.Value))
            {
                System.Windows.Forms.ColorDialog colordialog = new System.Windows.Forms.ColorDialog();

                // The dialog is given only red, green and blue, so the stored alpha is not passed
                // to it.
                colordialog.Color = System.Drawing.Color.FromArgb(this.TrimColor.R, this.TrimColor.G, this.TrimColor.B);
                var showdialog = colordialog.ShowDialog();
                // FromRgb always sets alpha to 255, so after a pick this field is opaque; save's
                // Equals compares alpha too, so if Liga's colour was not fully opaque the value is
                // written back even when the RGB stays the same.
                TrimColor = System.Windows.Media.Color.FromRgb(colordialog.Color.R, colordialog.Color.G, colordialog.Color.B);

                TrimColorButton.Background = new SolidColorBrush(TrimColor);
            }
        }

        private void btnBackgroundColor_Click(object sender, RoutedEventArgs e)
        {
            if (BaseObjectEqualityComparer.AreDifferentBaseObjects(Liga, NoBaseObject.Value))
            {
                System.Windows.Forms.ColorDialog colordialog = new System.Windows.Forms.ColorDialog();

                colordialog.Color = System.Drawing.Color.FromArgb(this.BackgroundColor.R, this.BackgroundColor.G, this.BackgroundColor.B);
                colordialog.ShowDialog();
                BackgroundColor = System.Windows.Media.Color.FromRgb(colordialog.Color.R, colordialog.Color.G, colordialog.Color.B);

                BackgroundColorButton.Background = new SolidColorBrush(BackgroundColor);
            }

        }

        private void btnForegroundColor_Click(object sender, RoutedEventArgs e)
        {
            if (BaseObjectEqualityComparer.AreDifferentBaseObjects(Liga, NoBaseObject.Value))
            {
                System.Windows.Forms.ColorDialog colordialog = new System.Windows.Forms.ColorDialog();

                colordialog.Color = System.Drawing.Color.FromArgb(this.ForegroundColor.R, this.ForegroundColor.G, this.ForegroundColor.B);
                var showdialog = colordialog.ShowDialog();
                ForegroundColor = System.Windows.Media.Color.FromRgb(colordialog.Color.R, colordialog.Color.G, colordialog.Color.B);

                ForegroundColorButton.Background = new SolidColorBrush(ForegroundColor);

            }
        }

        private void btnWinterBallColor_Click(object sender, RoutedEventArgs e)
        {
            if (BaseObjectEqualityComparer.AreDifferentBaseObjects(Liga, NoBaseObject.Value))
            {
                System.Windows.Forms.ColorDialog colordialog = new System.Windows.Forms.ColorDialog();

                colordialog.Color = System.Drawing.Color.FromArgb(this.WinterBallColor.R, this.WinterBallColor.G, this.WinterBallColor.B);
                var showdialog = colordialog.ShowDialog();
                WinterBallColor = System.Windows.Media.Color.FromRgb(colordialog.Color.R, colordialog.Color.G, colordialog.Color.B);

                WinterBallColorButton.Background = new SolidColorBrush(WinterBallColor);
            }
        }



        /// <summary>
        /// Clears the grid and adds nine text columns in a fixed order; each column's header text,
        /// width and editable flag come from its own pair of table entries.
        /// </summary>
        private void SetupColumnsDataGrid(DataGrid sender)
        {
            sender.Columns.Clear();

            sender.Columns.Add(CreateDataGridColumn(StringTable.Get(108056), IntConstants.Get(101224), "", IntConstants.Get(101228) != 0));
            // This is the only column with its own property name; the others pass an empty string,
            // so CreateDataGridColumn falls back to the header.
            sender.Columns.Add(CreateDataGridColumn(StringTable.Get(6888), IntConstants.Get(101232), StringTable.Get(158727), IntConstants.Get(101236) != 0));
            sender.Columns.Add(CreateDataGridColumn(StringTable.Get(103512), IntConstants.Get(101240), "", IntConstants.Get(101244) != 0));
            sender.Columns.Add(CreateDataGridColumn(StringTable.Get(158746), IntConstants.Get(101248), "", IntConstants.Get(101252) != 0));
            sender.Columns.Add(CreateDataGridColumn(StringTable.Get(158755), IntConstants.Get(101256), "", IntConstants.Get(101260) != 0));
            sender.Columns.Add(CreateDataGridColumn(StringTable.Get(158766), IntConstants.Get(101264), "", IntConstants.Get(101268) != 0));
            sender.Columns.Add(CreateDataGridColumn(StringTable.Get(158775), IntConstants.Get(101272), "", IntConstants.Get(101276) != 0));
            sender.Columns.Add(CreateDataGridColumn(StringTable.Get(158798), IntConstants.Get(101280), "", IntConstants.Get(101284) != 0));
            sender.Columns.Add(CreateDataGridColumn(StringTable.Get(158823), IntConstants.Get(101288), "", IntConstants.Get(101292) != 0));
        }

        /// <summary>
        /// The binding path is always the header text, not propertyName; propertyName only sets the
        /// GridProperties attached value, and a null width leaves the DataGrid's default width.
        /// </summary>
        private DataGridColumn CreateDataGridColumn(string header, int? width, string propertyName = "", bool editable = true)
        {
            if (propertyName == "") propertyName = header;
            DataGridTextColumn c = new DataGridTextColumn();
            if (width != null) c.Width = Convert.ToInt32(width);
            c.SetValue(GridProperties.PropertyNameProperty, propertyName);
            c.SetValue(GridProperties.ShowSortGlyphProperty, true);
            // A two-way binding that updates on lost focus is set only when the caller asks for an
            // editable column and the LicenseManager check returns the value given by a constant;
            // otherwise the column gets a plain binding to the header.
            if ((editable) && (LicenseManager.GetInstance().CheckLicense(IntConstants.Get(101300) != 0, IntConstants.Get(101304) != 0) == (IntConstants.Get(101308) != 0)))
            {
                c.IsReadOnly = false;
                c.Binding = new Binding(header) { Mode = BindingMode.TwoWay, UpdateSourceTrigger = UpdateSourceTrigger.LostFocus };
            }
            else c.Binding = new Binding(header);

            // Obter nome certo para a coluna 
            string rehead = TextFormatter.Normalize(StringTable.Get(158840) + header + StringTable.Get(6299), false);
            // When the lookup built from the prefix, header and suffix comes back empty, the
            // header text run through NormalizeInput is used as the column title.
            if (rehead == "") rehead = TextFormatter.NormalizeInput(header);
            c.Header = rehead;

            return c;
        }

        /// <summary>
        /// saveclick runs before any value is written; each colour is assigned only when it differs
        /// from Liga's, and a date that fails to parse leaves Liga's old date in place. The
        /// returned text is a string-table message passed through Normalize.
        /// </summary>
        public override string save()
        {
            ListViewHelpers.saveclick(IntConstants.Get(101348), this);
            // Dados gerais
            if (!WinterBallColor.Equals(Liga.WinterBallColor)) Liga.WinterBallColor = WinterBallColor;

            if (!BackgroundColor.Equals(Liga.BackgroundColor)) Liga.BackgroundColor = BackgroundColor;
            if (!ForegroundColor.Equals(Liga.ForegroundColor)) Liga.ForegroundColor = ForegroundColor;

            if (!TrimColor.Equals(Liga.TrimColor)) Liga.TrimColor = TrimColor;

            DateTime tmpDt;
            // The DateTimeStyles flags come from a constant cast to the enum, and the culture is
            // the same one load used to format the text.
            if (DateTime.TryParse(StartDateTextBox.Text, CultureInfo.CreateSpecificCulture(StringTable.Get(3432)), (DateTimeStyles)IntConstants.Get(101352), out tmpDt)) Liga.Begin = tmpDt;
            if (DateTime.TryParse(EndDateTextBox.Text, CultureInfo.CreateSpecificCulture(StringTable.Get(3432)), (DateTimeStyles)IntConstants.Get(101356), out tmpDt)) Liga.End = tmpDt;

            return TextFormatter.Normalize(StringTable.Get(108202));
        }

        public override void ResetState()
        {
            base.ResetState();
        }

        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {

        }
    }
}
