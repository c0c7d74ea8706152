/*
 * Shows the current season range and binds a text box to the coefficient for a given year, so that
 * edits are written back to that object when the box loses focus. TryRefresh updates the file
 * state, and any failure there is logged and reported in a queued message box.
 */
using FMRTE_Framework.Core;
using FMRTE_Framework.GameObjects;
using System;
using System.Windows.Controls;

namespace App2 {
	/// <summary>
	/// Interaktionslogik für CoefficientEditor.xaml
	/// </summary>
	internal sealed partial class CoefficientEditor : UserControl {
		private EuroCoefficient _coefficient = null;

		public CoefficientEditor() {
			this.InitializeComponent();

		}

		public void LoadCoefficient( uint year, int startDate, int endDate) {
			_coefficient = RTEHandler.GetEuroCoefficient( year);

			// The span endDate - startDate moves the season back from the build year. For example,
			// with build year 2015, start 2012 and end 2014, the end is 2015 - 2 + 1 = 2014 and
			// the start is 2013.
			int currentSeasonEnd = GameEnvironment.BuildDate.Year - ( endDate - startDate) + 1;
			int currentSeasonStart = currentSeasonEnd - 1;

			TitleLabel.Content = StringUtils.FirstLetterLower( "Current Season") + " (" + currentSeasonStart + " - " + currentSeasonEnd + ")";
			ValueBox.DataContext = _coefficient;
			ValueBox.SetBinding( TextBox.TextProperty, new System.Windows.Data.Binding( "Coefficient1") {
				UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.LostFocus
			});
		}

		public void TryRefresh() {
			try {
				ListViewHelpers.UpdateFileState( IntConstants.Get( 80032), this);
			} catch ( Exception e) {
				System.Windows.Application.Current.Dispatcher.BeginInvoke( System.Windows.Threading.DispatcherPriority.Background, ( System.Windows.Threading.DispatcherOperationCallback)delegate( object arg) {
					System.Windows.MessageBox.Show( "An error occurred while updating the euro coefficient. If the problem persists please contact developer to fix it!", "Error!", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
					return null;
				}, null);

				MainWindow4.LogError( e);
			}
		}
	}
}
