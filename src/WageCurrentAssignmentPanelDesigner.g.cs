#pragma warning disable 1591

namespace App2 {
    
    
    internal sealed partial class ClubWageContributionsPage : PageBase {
        
        private System.Collections.Generic.List<FMRTE_Framework.GameObjects.WageContribution> SelectedContribution;

        private FMRTE_Framework.GameObjects.Club _club = NoClub.Item;

        public ClubWageContributionsPage() {
            InitializeComponent();
            this.DataContext = this;
        }

        public override void Load(uint ptr) {
            try {
                _club = ClubAtAddress.Create(ptr);
                SelectedContribution = GameDatabase.WageContributions.FindAll(new System.Predicate<FMRTE_Framework.GameObjects.WageContribution>(IsClubContribution));
                PopulateGrid();
            } catch (System.Exception ex) {
                System.Windows.MessageBox.Show(ex.Message);
            }
        }

        public override string Save() {
            foreach (ContributionEditor editor in ItemsGrid.Children) {
                editor.SaveChanges();
            }
            PopulateGrid();
            return TextFormatter.Normalize(StringTable.Get(107856));
        }

        private bool IsClubContribution(FMRTE_Framework.GameObjects.WageContribution contribution) {
            if (BaseObjectEqualityComparer.AreDifferentBaseObjects(WageContributionClubReader.Invoke(contribution), NoBaseObject.Value)
                && BaseObjectEqualityComparer.AreDifferentBaseObjects(WageContributionFooClubReader.Invoke(contribution), NoBaseObject.Value)) {
                if (RecordIdAndUriEscaper.Invoke(WageContributionClubReader.Invoke(contribution)) != RecordIdAndUriEscaper.Invoke(_club)) {
                    return RecordIdAndUriEscaper.Invoke(WageContributionFooClubReader.Invoke(contribution)) == RecordIdAndUriEscaper.Invoke(_club);
                }
                return IntConstants.Get(83760) != 0;
            }
            return IntConstants.Get(83764) != 0;
        }
    }
}

#pragma warning restore 1591
