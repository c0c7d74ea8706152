#pragma warning disable 1591

namespace App2 {
    
    
    internal sealed partial class StadiumUpgradePage : PageBase {
        
        private FMRTE_Framework.GameObjects.StadiumUpgradeSchedule _EditingObject;

        public StadiumUpgradePage() {
            InitializeComponent();
        }

        public override void Load(uint ptr) {
            try {
                _EditingObject = StadiumUpgradeScheduleFactory.Create(ptr);
                TitleBox.Text = StadiumNameReader.Invoke(UpgradeScheduleStadiumReader.Invoke(_EditingObject));
                DetailsBox.Text = string.Concat(RecordIdAndUriEscaper.Invoke(UpgradeScheduleStadiumReader.Invoke(_EditingObject)));
                if (BaseObjectEqualityComparer.AreDifferentBaseObjects(UpgradeScheduleOwnerReader.Invoke(_EditingObject), NoBaseObject.Value)) {
                    CostBox.Text = NationAndClubNameReader.Invoke(UpgradeScheduleOwnerReader.Invoke(_EditingObject));
                }
                LevelBox.Text = StadiumUpgradeReducedSeatsReader.Invoke(_EditingObject).ToString();
                CapacityBox.Text = UpgradeScheduleCapacityReader.Invoke(_EditingObject).ToString();
                System.DateTime startDate = StadiumUpgradeStartDateReader.Invoke(_EditingObject);
                StartDateBox.Text = startDate.ToString(StringTable.Get(87636), System.Globalization.CultureInfo.CreateSpecificCulture(StringTable.Get(3432)));
                System.DateTime endDate = UpgradeEndDateReader.Invoke(_EditingObject);
                EndDateBox.Text = endDate.ToString(StringTable.Get(87636), System.Globalization.CultureInfo.CreateSpecificCulture(StringTable.Get(3432)));
            } catch (System.Exception ex) {
                System.Windows.MessageBox.Show(StringTable.Get(107467), StringTable.Get(4003), (System.Windows.MessageBoxButton)IntConstants.Get(83708), (System.Windows.MessageBoxImage)IntConstants.Get(83712));
                MainWindow4.LogError(ex);
            }
        }

        public override string Save() {
            try {
                ListViewHelpers.Apply(IntConstants.Get(83716), this);
                System.DateTime date;
                if (System.DateTime.TryParse(StartDateBox.Text, System.Globalization.CultureInfo.CreateSpecificCulture(StringTable.Get(3432)), (System.Globalization.DateTimeStyles)IntConstants.Get(83720), out date)) {
                    UpgradeScheduleStartDateSetter.Invoke(_EditingObject, date);
                }
                if (System.DateTime.TryParse(EndDateBox.Text, System.Globalization.CultureInfo.CreateSpecificCulture(StringTable.Get(3432)), (System.Globalization.DateTimeStyles)IntConstants.Get(83724), out date)) {
                    UpgradeEndDateSetter.Invoke(_EditingObject, date);
                }
            } catch {
            }
            return TextFormatter.Normalize(StringTable.Get(106946));
        }

        public override void Reset() {
            _EditingObject = StadiumUpgradeCache.Schedule;
            base.Reset();
        }
    }
}

#pragma warning restore 1591
