/*
 * Small members that the notification code calls by name: the fields of a subscription that its
 * constructor and the manager set and read, the watched value of a condition, the "no property"
 * value a failed lookup is compared with, the wonderkids subscription the saved list may hold, and
 * the placeholders that the subscription texts are filled at. Getters and setters reach the real
 * members of the object they are given; static slots hold a value until code assigns another.
 */
using System;
using System.Reflection;
using FMRTE_GUI.Pages;

namespace App2
{
	internal sealed class PropertyInfoHolder
	{
		// The "no property" value that a failed property lookup is compared with; never set.
		internal static PropertyInfo Info;
	}
	internal sealed class PropertyInfoComparer
	{
		internal static bool IsSamePropertyInfo(PropertyInfo value, PropertyInfo other) => value == other;
	}
	internal sealed partial class ListViewHelpers
	{
		/// <summary>
		/// The name of the property a dotted path ends at, after the given prefix: "Name.Value"
		/// gives "Value".
		/// </summary>
		internal static string GetPropertyName(string propertyFullPath, string parentName) => parentName + propertyFullPath.Substring(propertyFullPath.LastIndexOf('.') + 1);
	}
	internal sealed class ConvertibleCaster
	{
		internal static IConvertible ToConvertible(object value) => (IConvertible)value;
	}
	internal sealed class WatchCurrentValueReader
	{
		/// <summary>
		/// The watched value as the game holds it now.
		/// </summary>
		internal static object Invoke(ValueWatch watch) => watch.CurrentValue;
	}
	internal sealed class WatchChangeTypeReader
	{
		internal static NotificationManager.ValueChangeType Invoke(ValueWatch watch) => watch.ChangeType;
	}
	internal sealed class SubscriptionEventTypeReader
	{
		internal static NotificationManager.SubscrivedEventType Invoke(EventSubscription subscription) => subscription.EventType;
		internal static NotificationManager.SubscrivedEventType Evaluate(EventSubscription subscription) => subscription.EventType;
	}
	internal sealed class SubscriptionEventIdReader
	{
		internal static long Evaluate(EventSubscription subscription) => subscription.EventID;
	}
	internal sealed class SubscriptionEventIdSetter
	{
		internal static void Invoke(EventSubscription subscription, long eventId) => subscription.EventID = eventId;
	}
	internal sealed class SubscriptionDateSetter
	{
		internal static void Invoke(EventSubscription subscription, DateTime date) => subscription.Date = date;
	}
	internal sealed class EventSubscriptionRecurrentSetter
	{
		internal static void Invoke(EventSubscription subscription, bool isRecurrent) => subscription.IsRecurrent = isRecurrent;
	}
	internal sealed class EventSubscriptionFiredOnceSetter
	{
		internal static void Invoke(EventSubscription subscription, bool firedOnce) => subscription.FiredOnce = firedOnce;
	}
	internal sealed class SubscriptionStillDueCheck
	{
		/// <summary>
		/// The poll's check before it asks a subscription for its target: subscribed, and either
		/// recurrent or not fired yet.
		/// </summary>
		internal static bool Evaluate(EventSubscription subscription) => subscription.Subscribed && (subscription.IsRecurrent || !subscription.FiredOnce);
	}

	internal sealed class NoSubscriptionList
	{
		// The list a subscription manager starts from before it makes its own; never set.
		internal static System.Collections.Generic.List<EventSubscription> Value;
	}
	internal sealed class NoEventSubscription
	{
		// The "no subscription" value a search starts from; never set.
		internal static EventSubscription Value;
	}
	internal sealed class NoNotificationRecord
	{
		// The "no notification" value each poll of a subscription starts from; never set.
		internal static ClubRecord Value;
	}
	internal sealed class ObservableCollectionTypeHandleProvider
	{
		internal static RuntimeTypeHandle GetTypeHandle() => typeof(System.Collections.ObjectModel.ObservableCollection<ClubRecord>).TypeHandle;
	}
	internal sealed class NotificationSeenReader
	{
		internal static bool GetFlag(ClubRecord notification) => notification.Seen;
	}
	internal sealed class NotificationMessageReader
	{
		internal static string GetMessage(ClubRecord notification) => notification.Message;
	}

	/// <summary>
	/// The layout the notification centre makes with its tray icon; it keeps nothing yet.
	/// </summary>
	internal sealed class PanelLayout
	{
	}

	/// <summary>
	/// The wonderkids subscription that the subscription page offers beside the value watches;
	/// the list file names it so that it is read back as itself.
	/// </summary>
	public sealed class WonderKidsReport : EventSubscription
	{
		public WonderKidsReport()
		{
			EventType = NotificationManager.SubscrivedEventType.Wonderkids;
		}

		/// <summary>
		/// No line of the program says what makes a player a wonderkid (the player page's
		/// wonderkid button and the wonderkid generator leave it open), so the poll gets no
		/// notification from it.
		/// </summary>
		public override ClubRecord GetTarget() => null;

		public override void OnSubscribedChanged(bool subscribed)
		{
		}
	}
}

namespace FMRTE_Utils
{
	/// <summary>
	/// The placeholders in the subscription texts that NotificationTemplate fills in.
	/// </summary>
	internal static class Constants
	{
		internal const string SUBSCRIBEDWHATEVENTCLUB = "%SUBSCRIBEDWHATEVENTCLUB%";
		internal const string SUBSCRIBEDWHATCLUBNAMEPERCENT = "%SUBSCRIBEDWHATCLUBNAME%";
		internal const string SUBSCRIBEDWHATNAMEPERCENT = "%SUBSCRIBEDWHATNAME%";
		internal const string SUBSCRIBEDWHATSTAFFNAMEPERCENT = "%SUBSCRIBEDWHATSTAFFNAME%";
		internal const string ITEMTYPEPERCENT = "%ITEMTYPE%";
		internal const string NOTMAN_ACTTOT = "%NOTMAN_ACTTOT%";
		internal const string NOTIFICATION_DESCRIPTION_HEADER_NAME = "%NOTIFICATION_DESCRIPTION_HEADER_NAME%";
	}
}
