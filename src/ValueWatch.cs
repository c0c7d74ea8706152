/*
 * Watches one numeric attribute of a game object and tests it against a condition. The object,
 * property and type are marked XmlIgnore, so only the ID, property path, modes, desired value,
 * fired flag and starting value are stored. TryBind must then look the object up by ObjectID in
 * GameDatabase and resolve the property path again. Matches compares integer values with the
 * baseline captured in initialValue.
 */
using FMRTE_Framework.GameObjects;
using FMRTE_GUI.Pages;
using System;
using System.Reflection;
using System.Xml.Serialization;

namespace App2
{
	public sealed class ValueWatch
	{
		/// <summary>
		/// Holds the owner returned by FindProperty. When the property path is nested, this can
		/// differ from the player, staff member or club found by ID.
		/// </summary>
		[XmlIgnore]
		private object targetObject = ObjectHolder.Value;

		[XmlIgnore]
		private PropertyInfo property = PropertyInfoHolder.Info;

		/// <summary>
		/// Baseline used by the Increment, HasChanged, HasIncreased and HasDecreased checks. The
		/// constructor and ResetInitialValue capture it through WatchCurrentValueReader.
		/// </summary>
		private object initialValue = ObjectHolder.Value;

		public int ObjectID { get; set; }

		[XmlIgnore]
		public Type ObjectType { get; set; }

		public string PropertyFullPath { get; set; }

		/// <summary>
		/// The names the subscription's counts read the watched record's ID and path by.
		/// </summary>
		public int MatchID => ObjectID;

		public string Variable => PropertyFullPath;

		/// <summary>
		/// The record TryBind bound the watch to, found by ObjectID.
		/// </summary>
		[XmlIgnore]
		internal BaseObject Record { get; private set; }

		public NotificationManager.ValueChangeType ChangeType { get; set; }

		public NotificationManager.AttributeTriggerKind TriggerKind { get; set; }

		public object DesiredValue { get; set; }

		public bool FiredOnce { get; set; }

		[XmlIgnore]
		public string ObjectName { get; set; }

		[XmlIgnore]
		public string PropertyIntName { get; set; }

		public object InitialValue
		{
			get
			{
				return initialValue;
			}
			set
			{
				initialValue = value;
			}
		}

		public ValueWatch()
		{
		}

		/// <summary>
		/// Takes an already resolved object and property, so no TryBind call is needed before the
		/// baseline is captured here.
		/// </summary>
		public ValueWatch(string propertyFullPath, object targetObject, PropertyInfo property, int objectId, Type objectType, NotificationManager.ValueChangeType changeType, NotificationManager.AttributeTriggerKind triggerKind)
		{
			this.targetObject = targetObject;
			this.property = property;
			ObjectID = objectId;
			ObjectType = objectType;
			PropertyFullPath = propertyFullPath;
			ChangeType = changeType;
			FiredOnce = IntConstants.Get(108535) != 0;
			initialValue = WatchCurrentValueReader.Invoke(this);
			TriggerKind = triggerKind;
			PropertyIntName = ListViewHelpers.GetPropertyName(propertyFullPath, "");
		}

		/// <summary>
		/// Increment tests the difference from the baseline, not the raw value. For example,
		/// initial 10, current 14 and desired 3 give a difference of 4, and the test 4 &lt; 3
		/// yields 0, which is then compared with the constant. HasIncreased with initial 10 and
		/// current 14 returns true.
		/// </summary>
		private bool Matches(int initial, int current, int desired)
		{
			switch (ChangeType)
			{
			case NotificationManager.ValueChangeType.Equal:
				return desired == current;
			case NotificationManager.ValueChangeType.GreaterThan:
				return (current < desired ? 1 : 0) == IntConstants.Get(108463);
			case NotificationManager.ValueChangeType.LesserThan:
				return (current > desired ? 1 : 0) == IntConstants.Get(108467);
			case NotificationManager.ValueChangeType.Increment:
				return (current - initial < desired ? 1 : 0) == IntConstants.Get(108471);
			case NotificationManager.ValueChangeType.HasChanged:
				return (current == initial ? 1 : 0) == IntConstants.Get(108475);
			case NotificationManager.ValueChangeType.HasIncreased:
				return current > initial;
			case NotificationManager.ValueChangeType.HasDecreased:
				return current < initial;
			default:
				return IntConstants.Get(108479) != 0;
			}
		}

		/// <summary>
		/// The watched value now; an unbound watch (before TryBind) has none.
		/// </summary>
		internal object CurrentValue => property == PropertyInfoHolder.Info ? ObjectHolder.Value : property.GetValue(targetObject, null);

		/// <summary>
		/// Whether the watched value meets the condition, measured from the baseline; a value
		/// that is missing or not a whole number never does.
		/// </summary>
		internal bool HasFired()
		{
			object current = ConvertToInt(WatchCurrentValueReader.Invoke(this));
			object initial = ConvertToInt(initialValue);
			object desired = ConvertToInt(DesiredValue);
			if (current == ObjectHolder.Value || initial == ObjectHolder.Value || desired == ObjectHolder.Value)
				return false;
			FiredOnce = Matches((int)initial, (int)current, (int)desired);
			return FiredOnce;
		}

		/// <summary>
		/// Convert.ToInt32 rounds, so comparing the value as a double with the rounded number
		/// detects a fractional part. For example, 12.5 becomes 12, and 12.5 != 12.0.
		/// </summary>
		private object ConvertToInt(object value)
		{
			IConvertible convertible = ConvertibleCaster.ToConvertible(value);
			int number = Convert.ToInt32(convertible);
			if ((Convert.ToDouble(convertible) == Convert.ToDouble(number) ? 1 : 0) == IntConstants.Get(108483))
			{
				return ObjectHolder.Value;
			}
			return number;
		}

		public override string ToString()
		{
			object[] parts = ObjectArrayFactory.CreateObjectArray(IntConstants.Get(108487));
			parts[IntConstants.Get(108491)] = StringTable.GetString(170887);
			parts[IntConstants.Get(108495)] = ObjectID;
			parts[IntConstants.Get(108499)] = StringTable.GetString(19561);
			parts[IntConstants.Get(108503)] = WatchChangeTypeReader.Invoke(this).ToString();
			parts[IntConstants.Get(108507)] = StringTable.GetString(170896);
			parts[IntConstants.Get(108511)] = WatchCurrentValueReader.Invoke(this);
			return string.Concat(parts);
		}

		/// <summary>
		/// Takes a new baseline, so later relative checks measure from the current value.
		/// </summary>
		internal void ResetInitialValue()
		{
			FiredOnce = IntConstants.Get(108515) != 0;
			initialValue = WatchCurrentValueReader.Invoke(this);
		}

		/// <summary>
		/// Picks the collection by event type; any other type leaves target unset. The fields are
		/// overwritten only after both the object and the property are found, so a failed bind
		/// keeps the earlier binding.
		/// </summary>
		internal bool TryBind(NotificationManager.SubscrivedEventType eventType)
		{
			object target = ObjectHolder.Value;
			PropertyInfo foundProperty = PropertyInfoHolder.Info;
			object owner = ObjectHolder.Value;
			switch (eventType)
			{
			case NotificationManager.SubscrivedEventType.Player:
				target = GameDatabase.Players.Find(IsMatchingPlayer);
				break;
			case NotificationManager.SubscrivedEventType.Staff:
				target = GameDatabase.Staff.Find(IsMatchingStaff);
				break;
			case NotificationManager.SubscrivedEventType.Club:
				target = GameDatabase.Clubs.Find(IsMatchingClub);
				break;
			}
			if (target == ObjectHolder.Value)
			{
				return IntConstants.Get(108523) != 0;
			}
			foundProperty = BaseObjectCaster.CastToBaseObject(target).FindProperty(PropertyFullPath, out owner);
			if (PropertyInfoComparer.IsSamePropertyInfo(foundProperty, PropertyInfoHolder.Info))
			{
				return IntConstants.Get(108527) != 0;
			}
			Record = BaseObjectCaster.CastToBaseObject(target);
			targetObject = owner;
			property = foundProperty;
			ObjectType = target.GetType();
			PropertyIntName = ListViewHelpers.GetPropertyName(PropertyFullPath, "");
			return IntConstants.Get(108531) != 0;
		}

		/// <summary>
		/// Each predicate compares the ID that RecordIdAndUriEscaper.GetId returns with the stored
		/// ObjectID.
		/// </summary>
		private bool IsMatchingPlayer(Player player)
		{
			return RecordIdAndUriEscaper.GetId(player) == ObjectID;
		}

		private bool IsMatchingStaff(Staff staff)
		{
			return RecordIdAndUriEscaper.GetId(staff) == ObjectID;
		}

		private bool IsMatchingClub(Club club)
		{
			return RecordIdAndUriEscaper.GetId(club) == ObjectID;
		}
	}
}
