/*
 * Defines the abstract base for a followed event, whose date, recurrence, fired flag, type and ID
 * are written as XML attributes so that a list of them can be saved and reloaded. Derived types
 * supply the target club and react when the subscribed flag changes.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;
using FMRTE_GUI.Pages;

namespace App2
{
	/// <summary>
	/// Lets XmlSerializer write and read these two derived types when the list is typed as the
	/// abstract base.
	/// </summary>
	[XmlInclude(typeof(WonderKidsReport))]
	[XmlInclude(typeof(NotificationTemplate))]
	public abstract class EventSubscription
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime _date;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool _isRecurrent;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool _firedOnce;

		[XmlAttribute]
		private bool _subscribed;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private FMRTE_GUI.Pages.NotificationManager.SubscrivedEventType _eventType;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private long _eventId;

		[XmlAttribute]
		public DateTime Date
		{
			get
			{
				return _date;
			}
			set
			{
				_date = value;
			}
		}

		[XmlAttribute]
		public bool IsRecurrent
		{
			get
			{
				return _isRecurrent;
			}
			set
			{
				_isRecurrent = value;
			}
		}

		[XmlAttribute]
		public bool FiredOnce
		{
			get
			{
				return _firedOnce;
			}
			set
			{
				_firedOnce = value;
			}
		}

		[XmlAttribute]
		public FMRTE_GUI.Pages.NotificationManager.SubscrivedEventType EventType
		{
			get
			{
				return _eventType;
			}
			set
			{
				_eventType = value;
			}
		}

		[XmlAttribute]
		public long EventID
		{
			get
			{
				return _eventId;
			}
			set
			{
				_eventId = value;
			}
		}

		public virtual string Description
		{
			get
			{
				return StringTable.GetString(173430);
			}
		}

		public string EventTypeTranslated
		{
			get
			{
				// Joins two table strings around the text of a value taken from this instance,
				// then passes the result and the upper-cased value to TextFormatter.Normalize.
				return TextFormatter.Normalize(StringJoiner.JoinThreeStrings(StringTable.GetString(55808), SubscriptionEventTypeReader.Invoke(this).ToString(), StringTable.GetString(173441)), SubscriptionEventTypeReader.Invoke(this).ToString().ToUpper());
			}
		}

		/// <summary>
		/// The name the subscription page groups its list by: the translated event type.
		/// </summary>
		public string TYPE => EventTypeTranslated;

		public bool Subscribed
		{
			get
			{
				return _subscribed;
			}
			set
			{
				_subscribed = value;
				// Runs on every set, even when the value is unchanged, including when a
				// deserializer assigns the property.
				OnSubscribedChanged(value);
			}
		}

		/// <summary>
		/// Whether the subscription is switched on, as the subscription page's check box shows it.
		/// </summary>
		[XmlAttribute]
		public bool Enabled { get; set; }

		/// <summary>
		/// Whether the subscription watches every object of its kind rather than the ones listed;
		/// the wonderkids report always does.
		/// </summary>
		[XmlAttribute]
		public bool AllObjects { get; set; }

		public abstract ClubRecord GetTarget();

		public abstract void OnSubscribedChanged(bool subscribed);

		public EventSubscription()
		{
			// Sets the field directly rather than through Subscribed, so OnSubscribedChanged is
			// never called from the constructor.
			_subscribed = IntConstants.Get(108731) != 0;
			SubscriptionDateSetter.Invoke(this, GameEnvironment.BuildDate);
			EventSubscriptionRecurrentSetter.Invoke(this, IntConstants.Get(108735) != 0);
			EventSubscriptionFiredOnceSetter.Invoke(this, IntConstants.Get(108739) != 0);
			SubscriptionEventIdSetter.Invoke(this, DateTime.Now.Ticks);
		}
	}
}
