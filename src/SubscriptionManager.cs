/*
 * Keeps one shared in-memory list of event subscriptions, persists it as XML in a file whose path
 * includes the game level, and polls it on a background worker to raise notifications. Every read
 * or write of the list locks on the list object itself. Each add or remove rewrites the whole file
 * afterwards, outside that lock, because SaveToFile takes its own. OnDoWork loads the file once,
 * then loops until _running is cleared or the level changes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Xml.Serialization;

namespace App2
{
	[XmlRoot("SubscribedEvents")]
	public sealed partial class SubscriptionManager
	{
		private List<EventSubscription> _events;

		private bool _running;

		private NotificationCenter _notificationCenter;

		private BackgroundWorker _worker;

		public ReadOnlyCollection<EventSubscription> SubscrivedEvents => _events.AsReadOnly();

		/// <summary>
		/// The list as the subscription page binds it.
		/// </summary>
		public ReadOnlyCollection<EventSubscription> Subscriptions => SubscrivedEvents;

		public SubscriptionManager()
		{
			_events = NoSubscriptionList.Value;
			_running = IntConstants.Get(108971) != 0;
			_notificationCenter = ViewModelDefaults.Value;
			_worker = WorkerHolder.WorkerThread;
			// These two assignments replace the placeholder values set just above, while _worker
			// keeps its placeholder, which IsWorkerBusy and StopWorker test for.
			_events = new List<EventSubscription>();
			_notificationCenter = NotificationCenter.GetInstance();
		}

		private static SubscriptionManager _instance = NoSubscriptionManager.Value;
		public static SubscriptionManager GetInstance()
		{
			// Creates the instance on the first call, while _instance still holds its initial
			// placeholder.
			if (_instance == NoSubscriptionManager.Value)
				_instance = new SubscriptionManager();
			return _instance;
		}

		public bool IsWorkerBusy()
		{
			if (_worker == WorkerHolder.WorkerThread)
				return IntConstants.Get(108743) != 0;
			return _worker.IsBusy;
		}

		/// <summary>
		/// Starts the polling on a worker of its own, in place of the placeholder that
		/// IsWorkerBusy and StopWorker test for; StopWorker ends it.
		/// </summary>
		public void StartWorker()
		{
			_running = true;
			_worker = new BackgroundWorker();
			_worker.WorkerSupportsCancellation = true;
			_worker.DoWork += OnDoWork;
			_worker.RunWorkerAsync();
		}

		public void StopWorker()
		{
			if (_worker == WorkerHolder.WorkerThread)
				return;
			_worker.DoWork -= OnDoWork;
			// The polling loop tests only _running and never CancellationPending, so resetting
			// _running is what lets it end after its current sleep.
			_worker.CancelAsync();
			_running = IntConstants.Get(108759) != 0;
			_worker.Dispose();
		}

		private string GetEventsFilePath()
		{
			object[] array = ObjectArrayFactory.CreateObjectArray(IntConstants.Get(108763));
			array[IntConstants.Get(108767)] = AppDomain.CurrentDomain.BaseDirectory;
			array[IntConstants.Get(108771)] = StringTable.GetString(173466);
			array[IntConstants.Get(108775)] = GameEnvironment.Level;
			array[IntConstants.Get(108779)] = StringTable.GetString(17225);
			// Concatenates the base directory, a table string, the game level and another table
			// string, so changing the level changes which file is read and written.
			return string.Concat(array);
		}

		public void OnDoWork(object sender, DoWorkEventArgs e)
		{
			try
			{
				int level = GameEnvironment.Level;
				DateTime buildDate = GameEnvironment.BuildDate;
				LoadEvents();
				NotificationCenter.GetInstance().ScheduleSave();
				do
				{
					try
					{
						// Ends the worker when the level differs from the one captured at start,
						// or on a load-state condition.
						if ((byte)((GameEnvironment.Level != level) ? IntConstants.Get(108791) : ((((int)GameDatabase.LoadState == IntConstants.Get(108783)) ? 1 : 0) == IntConstants.Get(108787) ? 1 : 0)) != 0)
						{
							return;
						}
						DateTime currentBuildDate = GameEnvironment.BuildDate;
						// Subscriptions are only checked when the build date's year matches a
						// constant, or when fewer than a set number of days have passed since the
						// captured build date.
						if ((byte)((currentBuildDate.Year == IntConstants.Get(108795)) ? IntConstants.Get(108803) : ((currentBuildDate.Subtract(buildDate).Days < IntConstants.Get(108799)) ? 1 : 0)) != 0)
						{
							foreach (EventSubscription current in _events)
							{
								ClubRecord value = NoNotificationRecord.Value;
								int num2;
								// A target is added only when the load state matches, the
								// subscription passes the check and GetTarget returns non-null;
								// the assignment inside the test keeps that target for
								// AddNotification.
								if ((int)GameDatabase.LoadState == IntConstants.Get(108807) && SubscriptionStillDueCheck.Evaluate(current))
									num2 = ((value = current.GetTarget()) != null) ? 1 : 0;
								else
									num2 = IntConstants.Get(108811);
								if ((byte)num2 != 0)
								{
									_notificationCenter.AddNotification(value);
								}
							}
						}
					}
					catch (Exception ex)
					{
						// An error in one pass is logged and the loop continues, while the outer
						// catch silently ends the worker on anything else, such as a failed load.
						MainWindow4.LogError(ex);
					}
					try
					{
						Thread.Sleep(IntConstants.Get(108815));
					}
					catch
					{
					}
				}
				while (_running);
			}
			catch
			{
			}
		}

		public void Subscribe(EventSubscription subscription)
		{
			// Rejects a subscription whose evaluated value equals a constant, before the lock is
			// taken.
			if ((int)SubscriptionEventTypeReader.Evaluate(subscription) == IntConstants.Get(108819))
				throw new Exception(StringTable.GetString(173509));
			List<EventSubscription> obj = _events;
			bool lockTaken = IntConstants.Get(108823) != 0;
			try
			{
				Monitor.Enter(obj, ref lockTaken);
				// Contains uses Equals, which EventSubscription does not override, so duplicates
				// are matched by reference unless a derived type overrides it.
				if ((_events.Contains(subscription) ? 1 : 0) == IntConstants.Get(108827))
					_events.Add(subscription);
			}
			finally
			{
				if (lockTaken)
					Monitor.Exit(obj);
			}
			SaveEvents();
		}

		public void Unsubscribe(EventSubscription subscription)
		{
			List<EventSubscription> obj = _events;
			bool lockTaken = IntConstants.Get(108831) != 0;
			try
			{
				Monitor.Enter(obj, ref lockTaken);
				bool removed = _events.Remove(subscription);
			}
			finally
			{
				if (lockTaken)
					Monitor.Exit(obj);
			}
			// The file is rewritten even when the subscription was not in the list.
			SaveEvents();
		}

		public void UnsubscribeRange(IEnumerable<EventSubscription> subscriptions)
		{
			List<EventSubscription> obj = _events;
			bool lockTaken = IntConstants.Get(108835) != 0;
			try
			{
				// The whole batch is removed under one lock and saved once.
				Monitor.Enter(obj, ref lockTaken);
				using (IEnumerator<EventSubscription> enumerator = subscriptions.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						EventSubscription current = enumerator.Current;
						bool removed = _events.Remove(current);
					}
				}
			}
			finally
			{
				if (lockTaken)
					Monitor.Exit(obj);
			}
			SaveEvents();
		}

		internal bool IsSubscribed(EventSubscription subscription)
		{
			List<EventSubscription> obj = _events;
			bool lockTaken = IntConstants.Get(108839) != 0;
			try
			{
				Monitor.Enter(obj, ref lockTaken);
				return _events.Contains(subscription);
			}
			finally
			{
				if (lockTaken)
					Monitor.Exit(obj);
			}
		}

		private bool SaveToFile(string path)
		{
			try
			{
				var xmlSerializer = new XmlSerializer(Type.GetTypeFromHandle(ListTypeHandleProvider.GetTypeHandle()), new XmlRootAttribute(StringTable.GetString(173548)));
				// Creates the target folder if it is missing, so that StreamWriter can open the
				// file.
				if ((new FileInfo(path).Directory.Exists ? 1 : 0) == IntConstants.Get(108843))
					new FileInfo(path).Directory.Create();
				// The writer truncates the file before the lock is taken; the list is locked only
				// while it is serialized.
				using (TextWriter textWriter = new StreamWriter(path))
				{
					List<EventSubscription> obj = _events;
					bool lockTaken = IntConstants.Get(108847) != 0;
					try
					{
						Monitor.Enter(obj, ref lockTaken);
						xmlSerializer.Serialize(textWriter, _events);
						textWriter.Close();
					}
					finally
					{
						if (lockTaken)
							Monitor.Exit(obj);
					}
				}
				return IntConstants.Get(108851) != 0;
			}
			catch (Exception e)
			{
				string[] parts = StringArrayFactory.CreateStringArray(IntConstants.Get(108855));
				parts[IntConstants.Get(108859)] = StringTable.GetString(173569);
				parts[IntConstants.Get(108863)] = Environment.NewLine;
				parts[IntConstants.Get(108867)] = StringTable.GetString(47509);
				parts[IntConstants.Get(108871)] = e.Message;
				parts[IntConstants.Get(108875)] = Environment.NewLine;
				parts[IntConstants.Get(108879)] = Environment.NewLine;
				parts[IntConstants.Get(108883)] = StringTable.GetString(170474);
				// On any failure, a message built from table strings and the exception text is
				// shown, the error is logged, and a flag is returned that SaveEvents ignores.
				System.Windows.MessageBox.Show(StringConcatenator.ConcatenateStrings(parts), StringTable.GetString(4003), (System.Windows.MessageBoxButton)IntConstants.Get(108887), (System.Windows.MessageBoxImage)IntConstants.Get(108891));
				MainWindow4.LogError(e);
				return IntConstants.Get(108895) != 0;
			}
		}

		/// <summary>
		/// Replaces the list with the one saved at path and binds each template's conditions to
		/// the loaded game again; a missing file leaves the list as it is.
		/// </summary>
		private bool LoadFromFile(string path)
		{
			try
			{
				if (!File.Exists(path))
					return false;
				var xmlSerializer = new XmlSerializer(Type.GetTypeFromHandle(ListTypeHandleProvider.GetTypeHandle()), new XmlRootAttribute(StringTable.GetString(173548)));
				List<EventSubscription> loaded;
				using (TextReader textReader = new StreamReader(path))
					loaded = (List<EventSubscription>)xmlSerializer.Deserialize(textReader);
				foreach (EventSubscription subscription in loaded)
					(subscription as NotificationTemplate)?.FilterConditions();
				lock (_events)
				{
					_events.Clear();
					_events.AddRange(loaded);
				}
				return true;
			}
			catch (Exception e)
			{
				MainWindow4.LogError(e);
				return false;
			}
		}

		public void SaveEvents()
		{
			SaveToFile(GetEventsFilePath());
		}

		public void LoadEvents()
		{
			LoadFromFile(GetEventsFilePath());
		}

		internal EventSubscription FindById(long eventId)
		{
			EventIdFilter filter = new EventIdFilter();
			filter.eventId = eventId;
			EventSubscription value = NoEventSubscription.Value;
			List<EventSubscription> obj = _events;
			bool lockTaken = IntConstants.Get(108967) != 0;
			try
			{
				Monitor.Enter(obj, ref lockTaken);
				// Find returns the first subscription that passes MatchesId, or null when none
				// does.
				value = _events.Find(new Predicate<EventSubscription>(filter.MatchesId));
			}
			finally
			{
				if (lockTaken)
					Monitor.Exit(obj);
			}
			return value;
		}

		private sealed class EventIdFilter
		{
			public long eventId;

			public EventIdFilter()
			{
			}

			internal bool MatchesId(EventSubscription subscription)
			{
				return SubscriptionEventIdReader.Evaluate(subscription) == eventId;
			}
		}
	}
}
