/*
 * The main window's search workers, which CreateWorkers wires and StartOrCancelSearch starts with
 * the search text: each looks through one kind of record in the loaded game (GameDatabase) and
 * puts its hits in the search tab, one list per kind. A text that reads as a whole number finds
 * the record with that Id; any other text is a pattern matched against the record's name
 * (IsRegexMatch). A worker asked to stop ends without touching the tab. The search tab is opened
 * on the first hits and kept in SearchPanel, which later searches reuse until ResetState empties
 * the window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using FMRTE_Framework.GameObjects;

namespace App2
{
	internal sealed partial class MainWindow4
	{
		private void workerSearchPlayers_DoWork(object sender, DoWorkEventArgs e) => SearchRecords(sender, e, GameDatabase.Players, record => record.Fullname);

		private void workerSearchClubs_DoWork(object sender, DoWorkEventArgs e) => SearchRecords(sender, e, GameDatabase.Clubs, record => record.Name);

		private void workerSearchStaff_DoWork(object sender, DoWorkEventArgs e) => SearchRecords(sender, e, GameDatabase.Staff, record => record.Fullname);

		private void workerSearchCities_DoWork(object sender, DoWorkEventArgs e) => SearchRecords(sender, e, GameDatabase.Cities, record => record.Name);

		private void workerSearchNations_DoWork(object sender, DoWorkEventArgs e) => SearchRecords(sender, e, GameDatabase.Nations, record => record.Name);

		private void workerSearchCompetitions_DoWork(object sender, DoWorkEventArgs e) => SearchRecords(sender, e, GameDatabase.Leagues, record => record.Name);

		private void workerSearchWeather_DoWork(object sender, DoWorkEventArgs e) => SearchRecords(sender, e, GameDatabase.WeatherConditions, record => record.Name);

		private void workerSearchInjuries_DoWork(object sender, DoWorkEventArgs e) => SearchRecords(sender, e, GameDatabase.Injuries, record => record.Name);

		private void workerSearchOfficial_DoWork(object sender, DoWorkEventArgs e) => SearchRecords(sender, e, GameDatabase.Officials, record => record.Fullname);

		private void workerSearchStadiums_DoWork(object sender, DoWorkEventArgs e) => SearchRecords(sender, e, GameDatabase.Stadiums, record => record.getName());

		private void workerSearchAgent_DoWork(object sender, DoWorkEventArgs e) => SearchRecords(sender, e, GameDatabase.Agents, record => record.Fullname);

		private void workerSearchAwards_DoWork(object sender, DoWorkEventArgs e) => SearchRecords(sender, e, GameDatabase.Awards, record => record.Name);

		private void workerSearchMediaSources_DoWork(object sender, DoWorkEventArgs e) => SearchRecords(sender, e, GameDatabase.MediaSources, record => record.Name);

		private void SearchRecords<T>(object sender, DoWorkEventArgs e, List<T> records, Func<T, string> name) where T : BaseObject
		{
			BackgroundWorker worker = (BackgroundWorker)sender;
			List<T> found = ListViewHelpers.FindRecords(records, Convert.ToString(e.Argument), name, () => worker.CancellationPending);
			if (found == null)
			{
				e.Cancel = true;
				return;
			}
			Dispatcher.Invoke(new Action(() => ((ScoutingView)(SearchPanel ?? (SearchPanel = AddSearchTab()))).PopulateTabs(found)));
		}
	}

	internal sealed partial class ListViewHelpers
	{
		/// <summary>
		/// One search worker's pass over its records: a whole number finds the record with that Id,
		/// other text is a pattern matched against the record's name; null once stop asks it to end.
		/// </summary>
		internal static List<T> FindRecords<T>(List<T> records, string text, Func<T, string> name, Func<bool> stop) where T : BaseObject
		{
			int id;
			bool byId = int.TryParse(text, out id);
			List<T> found = new List<T>();
			foreach (T record in records)
			{
				if (stop())
					return null;
				if (byId ? record.ID == id : IsRegexMatch(name(record) ?? "", text))
					found.Add(record);
			}
			return found;
		}
	}
}
