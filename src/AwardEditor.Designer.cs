namespace App2 {
    internal sealed partial class AwardEditor : PageBase {
        
        #pragma warning disable 1591
    
        internal System.Windows.Controls.GroupBox awardGroup;
        
        internal System.Windows.Controls.TextBox titleTextBox;
        
        internal System.Windows.Controls.TextBox descriptionTextBox;
        
        internal System.Windows.Controls.ComboBox nationComboBox;
        
        internal System.Windows.Controls.ComboBox continentComboBox;
        
        internal System.Windows.Controls.TextBox scoreTextBox;
        
        internal System.Windows.Controls.TextBox yearTextBox;
        
        internal System.Windows.Controls.TextBox dateTextBox;
        
        internal System.Windows.Controls.TextBox notesTextBox;
        
        internal System.Windows.Controls.TextBox idTextBox;
        
        internal System.Windows.Controls.Button competitionButton;
        
        internal System.Windows.Controls.Button changeCompetitionButton;
        
        #pragma warning restore 1591

        public void InitializeComponent() {
            awardGroup = new System.Windows.Controls.GroupBox();
            titleTextBox = new System.Windows.Controls.TextBox();
            descriptionTextBox = new System.Windows.Controls.TextBox();
            nationComboBox = new System.Windows.Controls.ComboBox();
            continentComboBox = new System.Windows.Controls.ComboBox();
            scoreTextBox = new System.Windows.Controls.TextBox();
            yearTextBox = new System.Windows.Controls.TextBox();
            dateTextBox = new System.Windows.Controls.TextBox();
            notesTextBox = new System.Windows.Controls.TextBox();
            idTextBox = new System.Windows.Controls.TextBox();
            competitionButton = new System.Windows.Controls.Button();
            competitionButton.Click += new System.Windows.RoutedEventHandler(clkLbl_Competition_Click);
            changeCompetitionButton = new System.Windows.Controls.Button();
            changeCompetitionButton.Click += new System.Windows.RoutedEventHandler(btnChangeCompetition_Click);

            System.Windows.Controls.StackPanel panel = new System.Windows.Controls.StackPanel();
            panel.Children.Add(titleTextBox);
            panel.Children.Add(descriptionTextBox);
            panel.Children.Add(nationComboBox);
            panel.Children.Add(continentComboBox);
            panel.Children.Add(scoreTextBox);
            panel.Children.Add(yearTextBox);
            panel.Children.Add(dateTextBox);
            panel.Children.Add(notesTextBox);
            panel.Children.Add(idTextBox);
            panel.Children.Add(competitionButton);
            panel.Children.Add(changeCompetitionButton);
            awardGroup.Content = panel;
            Content = awardGroup;
        }
    }
}
