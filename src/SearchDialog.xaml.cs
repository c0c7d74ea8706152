/*
 * Runs one text search across many data categories by giving each category its own
 * BackgroundWorker and starting them all with the search box text, or by asking them all to stop.
 * It also keeps the option checkboxes in step with the configuration at AppPaths.Configuration.
 * StartOrCancelSearch first calls CreateWorkers to build and wire the worker fields, then either
 * starts every worker or sends each one a cancel request. Each worker's DoWork handler receives
 * the search text as e.Argument. Ticking any option box writes all ten option values back at once.
 */
using FMRTE_Core;
using FMRTE_Core.Managers;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Text.RegularExpressions;

namespace App2
{
	internal sealed partial class MainWindow4 : Window, IEntityDetailView, IFavoriteItemUpdated
	{
		/// <summary>
		/// Assigns a new BackgroundWorker to each worker field and attaches its DoWork and
		/// RunWorkerCompleted handlers. Handlers must be attached before RunWorkerAsync, or the
		/// work would start with nothing to run.
		/// </summary>
		private void CreateWorkers()
		{
			try
			{
				//Create a background worker thread that SupportsCancellation
				clubsWorker = new BackgroundWorker();
				// CancelAsync in StartOrCancelSearch throws InvalidOperationException on any
				// worker where this is still false, so every worker below sets it too.
				clubsWorker.WorkerSupportsCancellation = true;

				//Add an event handler which will be fired on completition or
				//cancellation of our async task
				clubsWorker.RunWorkerCompleted +=
					new RunWorkerCompletedEventHandler(workerSearchClubs_RunWorkerCompleted);

				//Add an event handler which will do the async works for us
				clubsWorker.DoWork += new DoWorkEventHandler(workerSearchClubs_DoWork);

				// PLAYERS
				//Create a background worker thread that SupportsCancellation
				playersWorker = new BackgroundWorker();
				playersWorker.WorkerSupportsCancellation = true;

				//Add an event handler which will be fired on completition or
				//cancellation of our async task
				playersWorker.RunWorkerCompleted +=
					new RunWorkerCompletedEventHandler(workerSearchPlayers_RunWorkerCompleted);

				//Add an event handler which will do the async works for us
				playersWorker.DoWork += new DoWorkEventHandler(workerSearchPlayers_DoWork);

				// STAFF
				//Create a background worker thread that SupportsCancellation
				staffWorker = new BackgroundWorker();
				staffWorker.WorkerSupportsCancellation = true;

				//Add an event handler which will be fired on completition or
				//cancellation of our async task
				staffWorker.RunWorkerCompleted +=
					new RunWorkerCompletedEventHandler(workerSearchStaff_RunWorkerCompleted);

				//Add an event handler which will do the async works for us
				staffWorker.DoWork += new DoWorkEventHandler(workerSearchStaff_DoWork);

				//CITIES
				//Create a background worker thread that SupportsCancellation
				citiesWorker = new BackgroundWorker();
				// From here on every worker uses workerSearchStaff_RunWorkerCompleted as its
				// completion handler; only clubs and players have their own.
				citiesWorker.WorkerSupportsCancellation = true;

				//Add an event handler which will be fired on completition or
				//cancellation of our async task
				citiesWorker.RunWorkerCompleted +=
					new RunWorkerCompletedEventHandler(workerSearchStaff_RunWorkerCompleted);

				//Add an event handler which will do the async works for us
				citiesWorker.DoWork += new DoWorkEventHandler(workerSearchCities_DoWork);

				//NATIONS
				//Create a background worker thread that SupportsCancellation
				nationsWorker = new BackgroundWorker();
				nationsWorker.WorkerSupportsCancellation = true;

				//Add an event handler which will be fired on completition or
				//cancellation of our async task
				nationsWorker.RunWorkerCompleted +=
					new RunWorkerCompletedEventHandler(workerSearchStaff_RunWorkerCompleted);

				//Add an event handler which will do the async works for us
				nationsWorker.DoWork += new DoWorkEventHandler(workerSearchNations_DoWork);

				//COMPETITIONS
				//Create a background worker thread that SupportsCancellation
				competitionsWorker = new BackgroundWorker();
				competitionsWorker.WorkerSupportsCancellation = true;

				//Add an event handler which will be fired on completition or
				//cancellation of our async task
				competitionsWorker.RunWorkerCompleted +=
					new RunWorkerCompletedEventHandler(workerSearchStaff_RunWorkerCompleted);

				//Add an event handler which will do the async works for us
				competitionsWorker.DoWork += new DoWorkEventHandler(workerSearchCompetitions_DoWork);

				//WEATHER
				//Create a background worker thread that SupportsCancellation
				leagueWorker = new BackgroundWorker();
				leagueWorker.WorkerSupportsCancellation = true;

				//Add an event handler which will be fired on completition or
				//cancellation of our async task
				leagueWorker.RunWorkerCompleted +=
					new RunWorkerCompletedEventHandler(workerSearchStaff_RunWorkerCompleted);

				//Add an event handler which will do the async works for us
				leagueWorker.DoWork += new DoWorkEventHandler(workerSearchWeather_DoWork);

				//INJURIES
				//Create a background worker thread that SupportsCancellation
				injuriesWorker = new BackgroundWorker();
				injuriesWorker.WorkerSupportsCancellation = true;

				//Add an event handler which will be fired on completition or
				//cancellation of our async task
				injuriesWorker.RunWorkerCompleted +=
					new RunWorkerCompletedEventHandler(workerSearchStaff_RunWorkerCompleted);

				//Add an event handler which will do the async works for us
				injuriesWorker.DoWork += new DoWorkEventHandler(workerSearchInjuries_DoWork);

				//OFFICIAL
				//Create a background worker thread that SupportsCancellation
				officialsWorker = new BackgroundWorker();
				officialsWorker.WorkerSupportsCancellation = true;

				//Add an event handler which will be fired on completition or
				//cancellation of our async task
				officialsWorker.RunWorkerCompleted +=
					new RunWorkerCompletedEventHandler(workerSearchStaff_RunWorkerCompleted);

				//Add an event handler which will do the async works for us
				officialsWorker.DoWork += new DoWorkEventHandler(workerSearchOfficial_DoWork);

				//STADIUMS
				//Create a background worker thread that SupportsCancellation
				fixtureWorker = new BackgroundWorker();
				fixtureWorker.WorkerSupportsCancellation = true;

				//Add an event handler which will be fired on completition or
				//cancellation of our async task
				fixtureWorker.RunWorkerCompleted +=
					new RunWorkerCompletedEventHandler(workerSearchStaff_RunWorkerCompleted);

				//Add an event handler which will do the async works for us
				fixtureWorker.DoWork += new DoWorkEventHandler(workerSearchStadiums_DoWork);

				//AGENTS
				//Create a background worker thread that SupportsCancellation
				agentsWorker = new BackgroundWorker();
				agentsWorker.WorkerSupportsCancellation = true;

				//Add an event handler which will be fired on completition or
				//cancellation of our async task
				agentsWorker.RunWorkerCompleted +=
					new RunWorkerCompletedEventHandler(workerSearchStaff_RunWorkerCompleted);

				//Add an event handler which will do the async works for us
				agentsWorker.DoWork += new DoWorkEventHandler(workerSearchAgent_DoWork);

				//AWARDS
				//Create a background worker thread that SupportsCancellation
				awardsWorker = new BackgroundWorker();
				awardsWorker.WorkerSupportsCancellation = true;

				//Add an event handler which will be fired on completition or
				//cancellation of our async task
				awardsWorker.RunWorkerCompleted +=
					new RunWorkerCompletedEventHandler(workerSearchStaff_RunWorkerCompleted);

				//Add an event handler which will do the async works for us
				awardsWorker.DoWork += new DoWorkEventHandler(workerSearchAwards_DoWork);

				//MEDIASOURCES
				//Create a background worker thread that SupportsCancellation
				exportWorker = new BackgroundWorker();
				exportWorker.WorkerSupportsCancellation = true;

				//Add an event handler which will be fired on completition or
				//cancellation of our async task
				exportWorker.RunWorkerCompleted +=
					new RunWorkerCompletedEventHandler(workerSearchStaff_RunWorkerCompleted);

				//Add an event handler which will do the async works for us
				exportWorker.DoWork += new DoWorkEventHandler(workerSearchMediaSources_DoWork);
			}
			catch (Exception ex)
			{
				// BeginInvoke queues the call on the UI dispatcher and returns at once, so the
				// message appears later on the UI thread and LogError below runs without waiting
				// for it.
				Application.Current.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal,
					new System.Windows.Threading.DispatcherOperationCallback(DelegateCache.Instance.ShowStopMessage), ObjectHolder.Value);

				LogError(ex);
			}
		}

		/// <summary>
		/// Starts every search worker when none of the checked workers is busy, and otherwise
		/// requests cancellation from all of them. This lets one action work as both search and
		/// stop.
		/// </summary>
		private void StartOrCancelSearch()
		{
			try
			{
				// The worker fields are built and wired here on first use, before anything below
				// reads them.
				// CreateWorkers catches its own exceptions, so after a failure this method still
				// goes on with the fields that were assigned.
				if (clubsWorker == null)
					CreateWorkers();

				// RunWorkerAsync throws InvalidOperationException on a worker that is already
				// running, so the workers are started only when none of the listed ones reports
				// IsBusy.
				if (!(clubsWorker.IsBusy)
					&& !(playersWorker.IsBusy)
					&& !(staffWorker.IsBusy)
					&& !(citiesWorker.IsBusy)
					&& !(nationsWorker.IsBusy)
					&& !(competitionsWorker.IsBusy)
					&& !(injuriesWorker.IsBusy)
					&& !(leagueWorker.IsBusy)
					&& !(officialsWorker.IsBusy)
					&& !(fixtureWorker.IsBusy)
					&& !(agentsWorker.IsBusy)
					&& !(awardsWorker.IsBusy)
					&& !(exportWorker.IsBusy))
				{
					// Each worker gets the trimmed text as its e.Argument; for example, "  Smith "
					// becomes "Smith". The workers then run at the same time on thread-pool
					// threads, so this order sets only the order in which they start.
					playersWorker.RunWorkerAsync(SearchTextBox.Text.Trim());
					clubsWorker.RunWorkerAsync(SearchTextBox.Text.Trim());
					staffWorker.RunWorkerAsync(SearchTextBox.Text.Trim());
					citiesWorker.RunWorkerAsync(SearchTextBox.Text.Trim());
					nationsWorker.RunWorkerAsync(SearchTextBox.Text.Trim());
					competitionsWorker.RunWorkerAsync(SearchTextBox.Text.Trim());
					injuriesWorker.RunWorkerAsync(SearchTextBox.Text.Trim());
					leagueWorker.RunWorkerAsync(SearchTextBox.Text.Trim());
					officialsWorker.RunWorkerAsync(SearchTextBox.Text.Trim());
					fixtureWorker.RunWorkerAsync(SearchTextBox.Text.Trim());
					agentsWorker.RunWorkerAsync(SearchTextBox.Text.Trim());
					// The awards and media-source workers get the text as typed, without Trim, so
					// any surrounding spaces stay part of their search string.
					awardsWorker.RunWorkerAsync(SearchTextBox.Text);
					exportWorker.RunWorkerAsync(SearchTextBox.Text);
				}
				else
				{
					//Or you can cancel it if it's still running.
					clubsWorker.CancelAsync();
					// CancelAsync only sets CancellationPending on the worker and returns. Each
					// DoWork handler has to check that flag and end by itself; the completion
					// event follows once it has returned.
					playersWorker.CancelAsync();
					staffWorker.CancelAsync();
					citiesWorker.CancelAsync();
					nationsWorker.CancelAsync();
					competitionsWorker.CancelAsync();
					leagueWorker.CancelAsync();
					injuriesWorker.CancelAsync();
					officialsWorker.CancelAsync();
					fixtureWorker.CancelAsync();
					agentsWorker.CancelAsync();
					awardsWorker.CancelAsync();
					exportWorker.CancelAsync();
				}
			}
			catch (Exception ex)
			{
				// This shows any exception from starting or cancelling the workers, for example
				// RunWorkerAsync on a busy worker, as "Error" followed by its message. The
				// returned result is not read.
				MessageBoxResult result = MessageBox.Show("Error" + ex.Message);
			}
		}

		#region Background Worker Event Handlers

		/// <summary>
		/// This completion handler is shared by eleven workers. Its body is empty, so e.Cancelled,
		/// e.Error and e.Result are never read. An exception thrown inside those workers' DoWork
		/// therefore goes unreported here.
		/// </summary>
		private static void workerSearchStaff_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
		}

		/// <summary>
		/// The players worker's completion handler is empty, so it takes no action on success,
		/// cancellation or a DoWork error.
		/// </summary>
		private static void workerSearchPlayers_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
		}

		private static void workerSearchClubs_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
		}

		#endregion Background Worker Event Handlers

		/// <summary>
		/// Returns whether searchPattern matches anywhere in inputString, ignoring case.
		/// </summary>
		private static bool IsRegexMatch(string inputString, string searchPattern)
		{
			// searchPattern is read as a regular expression, not as plain text, so "." or "*" act
			// as operators; for example, "J.n" matches both "Jon" and "Jan". A malformed pattern
			// throws ArgumentException, and a null argument throws ArgumentNullException.
			if (Regex.IsMatch(inputString, searchPattern, RegexOptions.IgnoreCase))
				return true;
			else
				return false;
		}

		/// <summary>
		/// Keeps SearchButton enabled only while the search box text passes the
		/// StringInequalityComparer.IsNotSameString test against an empty string.
		/// </summary>
		private void txtSearch_TextChanged(object sender, TextChangedEventArgs e)
		{
			// A text made only of spaces still turns the button on here, while the workers that
			// trim their argument then receive an empty string.
			if (StringInequalityComparer.IsNotSameString(SearchTextBox.Text, ""))
				SearchButton.IsEnabled = true;
			else
				SearchButton.IsEnabled = false;
		}

		private void listSearchItems_MouseDown(object sender, MouseButtonEventArgs e)
		{
		}

		/// <summary>
		/// Connects the drop-down panel to mouse and focus handlers, and makes the popup hold the
		/// mouse while it is open.
		/// </summary>
		private void AttachDropDownHandlers()
		{
			DropDownPanel.MouseDown +=
				new MouseButtonEventHandler(PopupMouseUp);

			DropDownPanel.MouseLeave +=
				new MouseEventHandler(PopupMouseLeave);

			DropDownPanel.LostKeyboardFocus +=
				new KeyboardFocusChangedEventHandler(DelegateCache.Instance.OnFocusChanged);

			// Capturing the mouse on the panel routes every mouse event, including clicks outside
			// the popup, to DropDownPanel, so its MouseDown handler also sees outside clicks.
			DropDownPopup.Opened += (a, b) => Mouse.Capture(DropDownPanel);
			// CaptureMode.None releases the capture. The check first makes sure the panel still
			// holds it, so a capture that another element took in the meantime is left alone.
			DropDownPopup.Closed += (a, b) => { if (Mouse.Captured == DropDownPanel) Mouse.Capture(DropDownPanel, CaptureMode.None); };
		}

		/// <summary>
		/// Writes each option box's ticked state to AppPaths.Configuration, one call per box. The
		/// box-to-call pairing must match the one in chk_SearchOptions_Click.
		/// </summary>
		private void SaveSearchOptions()
		{
			// IsChecked is a nullable bool. Value throws InvalidOperationException if a box is in
			// the indeterminate state, and that exception stops all the writes after it.
			SearchOption10Setter.Invoke(AppPaths.Configuration, OptionCheckBox10.IsChecked.Value);
			SearchOption5Setter.Invoke(AppPaths.Configuration, OptionCheckBox5.IsChecked.Value);
			SearchOption8Setter.Invoke(AppPaths.Configuration, OptionCheckBox8.IsChecked.Value);
			SearchOption3Setter.Invoke(AppPaths.Configuration, OptionCheckBox3.IsChecked.Value);
			SearchOption6Setter.Invoke(AppPaths.Configuration, OptionCheckBox6.IsChecked.Value);
			SearchOption1Setter.Invoke(AppPaths.Configuration, OptionCheckBox1.IsChecked.Value);
			SearchOption7Setter.Invoke(AppPaths.Configuration, OptionCheckBox7.IsChecked.Value);
			SearchOption2Setter.Invoke(AppPaths.Configuration, OptionCheckBox2.IsChecked.Value);
			SearchOption4Setter.Invoke(AppPaths.Configuration, OptionCheckBox4.IsChecked.Value);
			SearchOption9Setter.Invoke(AppPaths.Configuration, OptionCheckBox9.IsChecked.Value);
		}

		/// <summary>
		/// Sets each option box from a value read from AppPaths.Configuration. It is the read-side
		/// counterpart of SaveSearchOptions.
		/// </summary>
		private void LoadSearchOptions()
		{
			// Each box is read through a different call from the one that writes it. When an
			// option is added or moved, the same checkbox has to be paired in this method, in
			// SaveSearchOptions and in chk_SearchOptions_Click.
			OptionCheckBox10.IsChecked =
				SearchOption10Reader.Invoke(AppPaths.Configuration);
			OptionCheckBox5.IsChecked =
				SearchOption5Reader.Invoke(AppPaths.Configuration);
			OptionCheckBox8.IsChecked =
				SearchOption8Reader.Invoke(AppPaths.Configuration);
			OptionCheckBox3.IsChecked =
				SearchOption3Reader.Invoke(AppPaths.Configuration);
			OptionCheckBox6.IsChecked =
				SearchOption6Reader.Invoke(AppPaths.Configuration);
			OptionCheckBox1.IsChecked =
				SearchOption1Reader.Invoke(AppPaths.Configuration);
			OptionCheckBox7.IsChecked =
				SearchOption7Reader.Invoke(AppPaths.Configuration);
			OptionCheckBox2.IsChecked =
				SearchOption2Reader.Invoke(AppPaths.Configuration);
			OptionCheckBox4.IsChecked =
				SearchOption4Reader.Invoke(AppPaths.Configuration);
			OptionCheckBox9.IsChecked =
				SearchOption9Reader.Invoke(AppPaths.Configuration);
		}

		/// <summary>
		/// Click handler shared by the option boxes. Whichever box was clicked, it rewrites all ten
		/// values, so every change is stored at once and not only when SaveSearchOptions runs.
		/// </summary>
		private void chk_SearchOptions_Click(object sender, RoutedEventArgs e)
		{
			// This is the same sequence as in SaveSearchOptions, with the same nullable Value
			// access, so an indeterminate box would throw here as well.
			SearchOption10Setter.Invoke(AppPaths.Configuration, OptionCheckBox10.IsChecked.Value);
			SearchOption5Setter.Invoke(AppPaths.Configuration, OptionCheckBox5.IsChecked.Value);
			SearchOption8Setter.Invoke(AppPaths.Configuration, OptionCheckBox8.IsChecked.Value);
			SearchOption3Setter.Invoke(AppPaths.Configuration, OptionCheckBox3.IsChecked.Value);
			SearchOption6Setter.Invoke(AppPaths.Configuration, OptionCheckBox6.IsChecked.Value);
			SearchOption1Setter.Invoke(AppPaths.Configuration, OptionCheckBox1.IsChecked.Value);
			SearchOption7Setter.Invoke(AppPaths.Configuration, OptionCheckBox7.IsChecked.Value);
			SearchOption2Setter.Invoke(AppPaths.Configuration, OptionCheckBox2.IsChecked.Value);
			SearchOption4Setter.Invoke(AppPaths.Configuration, OptionCheckBox4.IsChecked.Value);
			SearchOption9Setter.Invoke(AppPaths.Configuration, OptionCheckBox9.IsChecked.Value);
		}

		/// <summary>
		/// Enter in the search box starts the search, or stops the one running.
		/// </summary>
		private void txtSearch_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.Key == Key.Enter)
				StartOrCancelSearch();
		}
	}
}
