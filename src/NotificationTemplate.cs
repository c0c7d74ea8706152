/*
 * Stores the watch conditions of one notification subscription and builds the localized text that
 * describes it. Condition counts and the watched player, staff member or club name are computed
 * lazily by initSubscription whenever the outdated flag is set. Any change to the conditions or to
 * the event type should set that flag so Description and FormatText rebuild the cached strings.
 * Conditions are serialized as an array and can later be pruned to those that bind to the current
 * event type.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Xml.Serialization;
using FMRTE_Framework;
using FMRTE_Framework.GameObjects;
using FMRTE_GUI.Pages.NotificationManager;
using FMRTE_Utils;

namespace App2
{
	public sealed class NotificationTemplate : EventSubscription
	{
		#region Fields

		[XmlIgnore]
		private List<ValueWatch> _properties;

		private string _description;
		/// <summary>
		/// When true, the next Description or FormatText call recomputes _itemName, _itemNumber,
		/// _subscribedWhat and _subscribedWhatStaff before using them.
		/// </summary>
		private bool _isDescriptionOutdated;
		private string _itemName;
		private string _itemNumber;
		private string _subscribedWhat;
		private string _subscribedWhatStaff;

		#endregion Fields

		#region Constructors

		public NotificationTemplate() 
		{
			this._properties = new List<ValueWatch>();
			this._description = TextFormatter.Normalize("NOTMAN_DEF_SUBSCRIP");
			this._isDescriptionOutdated = true;
			this._itemName = "";
			this._itemNumber = "";
			this._subscribedWhat = "";
			this._subscribedWhatStaff = "";

			this.EventType = SubscrivedEventType.None;
		}

		public NotificationTemplate(SubscrivedEventType type)
		{
			this._properties = new List<ValueWatch>();
			this._description = TextFormatter.Normalize("NOTMAN_DEF_SUBSCRIP");
			this._isDescriptionOutdated = true;
			this._itemName = "";
			this._itemNumber = "";
			this._subscribedWhat = "";
			this._subscribedWhatStaff = "";

			this.EventType = type;
		}

		#endregion Constructors

		#region Properties

		[XmlIgnore]
		public ReadOnlyCollection<ValueWatch> Properties
		{
			get
			{
				// Returns null instead of throwing when no list has been set, so callers that
				// count items must expect null.
				if (_properties == null) return null;
				return _properties.AsReadOnly();
			}
		}

		[XmlArray("Conditions")]
		[XmlArrayItem("Condition")]
		public ValueWatch[] SerializedProps
		{
			get { return _properties.ToArray(); }
			// Replaces the whole list with a new one built from the array, so the description is
			// recomputed only if the outdated flag is already set.
			set { _properties = value.ToList(); }
		}

		#endregion Properties

		#region Methods

		public void ClearConditions()
		{
			lock (this._properties)
			{
				this._properties.Clear();
				// Passing false only marks the description outdated and does not reset the initial
				// values of the conditions.
				this.OnSubscribedChanged(false);
				this.emitPropertyRemoved(false);
				this._isDescriptionOutdated = true;
			}
		}

		/// <summary>
		/// Told when the conditions are cleared; nothing in the program listens for that.
		/// </summary>
		private void emitPropertyRemoved(bool subscribed)
		{
		}

		/// <summary>
		/// The poll's check: the first condition whose watched value now meets it makes the
		/// notification; none gives null.
		/// </summary>
		public override ClubRecord GetTarget()
		{
			lock (this._properties)
			{
				foreach (ValueWatch c in _properties)
				{
					if (c.HasFired())
					{
						this.FiredOnce = true;
						return new ClubRecord { Message = this.Description };
					}
				}
			}
			return null;
		}

		public override void OnSubscribedChanged(bool newC)
		{
			lock (this._properties)
			{
				this._isDescriptionOutdated = true;
				foreach (ValueWatch c in _properties)
				{
					// Initial values are reset only when newC is true. Otherwise this loop just
					// holds the lock while the flag is set.
					if (newC) c.ResetInitialValue();
				}
			}
		}

		/// <summary>
		/// Counts distinct MatchIDs, that is, how many targets the conditions watch. For example,
		/// MatchIDs 7, 7 and 9 give 2.
		/// </summary>
		public int CountGroupsByType()
		{
			ReadOnlyCollection<ValueWatch> usedMatches = this.Properties;

			return usedMatches
				.GroupBy(p => p.MatchID)
				.Select(g => new { MatchID = g.Key, Count = g.Count() })
				.Count();
		}

		private int getMatchNumberForType()
		{
			ReadOnlyCollection<ValueWatch> usedMatches = this.Properties;
			if (usedMatches.Count > 0)
			{
				return usedMatches[0].MatchID;
			}
			// An empty condition list gives -1.
			return -1;
		}

		public int GetConditionCount()
		{
			return this.Properties.Count;
		}

		/// <summary>
		/// Counts distinct watched variables. For example, two conditions on the same Variable
		/// count as 1.
		/// </summary>
		public int CountDistinctLabels()
		{
			ReadOnlyCollection<ValueWatch> usedMatches = this.Properties;

			return usedMatches
				.GroupBy(p => p.Variable)
				.Select(g => new { VarName = g.Key, Count = g.Count() })
				.Count();
		}

		private void initSubscription()
		{
			int val = getMatchNumberForType();
			int numLabels = CountDistinctLabels();
			int numGroups = CountGroupsByType();

			_itemNumber = "" + numLabels;
			_subscribedWhat = "";
			_itemName = "";

			// The singular or plural variable noun depends only on the number of distinct
			// variables, not on how many targets there are.
			if (numLabels == 1) _subscribedWhatStaff = TextFormatter.Normalize("NOTMAN_SUBSCPRIP_VAR").ToLower();
			else _subscribedWhatStaff = TextFormatter.Normalize("NOTMAN_SUBSCPRIP_VARS").ToLower();

			// Staff changes always try a name lookup. Player changes try one only when a single
			// target is watched. The target ID is taken from the first condition.
			if (((numGroups == 1) && (this.EventType == SubscrivedEventType.PlayerChanges)) ||
				(this.EventType == SubscrivedEventType.StaffChanges))
			{
				Person p = GameDatabase.Players.Find(pp => pp.ID == val);
				// The ID is looked up in the player list first and then in the staff list.
				if (p == null) p = GameDatabase.Staff.Find(pp => pp.ID == val);
				if (p != null)
				{
					_itemName = p.ToString();
				}
			}
			else if ((numGroups == 1) && (this.EventType == SubscrivedEventType.ClubChanges))
			{
				Club c = GameDatabase.Clubs.Find(cc => cc.ID == val);
				if (c != null)
				{
					_itemName = c.ToString();
				}
			}
			else
			{
				_itemName = "";
			}

			// If no name was found, the target count is shown instead. For example, three watched
			// players give "3" followed by the player noun.
			if (_itemName.Equals(""))
			{
				_itemName = "" + numGroups;
				if (this.EventType == SubscrivedEventType.PlayerChanges)
				{
					_subscribedWhat = TextFormatter.Normalize("NOTMAN_SUBSCPRIP_PLAYER2").ToLower();
				}
				else if (this.EventType == SubscrivedEventType.StaffChanges)
				{
					_subscribedWhat = TextFormatter.Normalize("NOTMAN_SUBSCPRIP_STAFF2").ToLower();
				}
				else if (this.EventType == SubscrivedEventType.ClubChanges)
				{
					_subscribedWhat = TextFormatter.Normalize("NOTMAN_SUBSCPRIP_CLUB2").ToLower();
				}
			}

			_isDescriptionOutdated = false;
		}

		public override string Description
		{
			get
			{
				string subscribedText = "";
				if (this.Subscribed) subscribedText = TextFormatter.Normalize("NOTMAN_SUBSCPRIP_SUBSC");
				else subscribedText = TextFormatter.Normalize("NOTMAN_SUBSCPRIP_UNSUBSC");

				// Refreshes the cached strings before the placeholders in _description are
				// replaced.
				if ((_isDescriptionOutdated == true))
				{
					initSubscription();
				}

				string txt = this._description;
				txt = txt.Replace(Constants.SUBSCRIBEDWHATEVENTCLUB, this._itemNumber ?? "");
				txt = txt.Replace(Constants.SUBSCRIBEDWHATCLUBNAMEPERCENT, this._itemName ?? "");
				txt = txt.Replace(Constants.SUBSCRIBEDWHATNAMEPERCENT, this._subscribedWhat ?? "");
				txt = txt.Replace(Constants.ITEMTYPEPERCENT, subscribedText ?? "");
				return txt;
			}
		}

		public string FormatText(int subscriptionIndex, int limitForShowingTotals)
		{
			if ((_isDescriptionOutdated == true))
			{
				initSubscription();
			}

			string txt = TextFormatter.Normalize("NOTMAN_SUBSCPRIP");

			// Only the subscription whose index equals the limit gets the "total" wording. Every
			// other index gets the "part of" wording.
			if (subscriptionIndex == limitForShowingTotals) txt = txt.Replace(Constants.NOTMAN_ACTTOT, TextFormatter.Normalize("NOTMAN_ACTION_TOTAL").ToLower());
			else txt = txt.Replace(Constants.NOTMAN_ACTTOT, TextFormatter.Normalize("NOTMAN_ACTION_PART_OF").ToLower());

			txt = txt.Replace(Constants.SUBSCRIBEDWHATCLUBNAMEPERCENT, this._itemName ?? "");
			txt = txt.Replace(Constants.SUBSCRIBEDWHATNAMEPERCENT, this._subscribedWhat ?? "");
			txt = txt.Replace(Constants.SUBSCRIBEDWHATSTAFFNAMEPERCENT, this._subscribedWhatStaff ?? "");

			txt = txt + Environment.NewLine + Environment.NewLine;
			txt += TextFormatter.Normalize("NOTMAN_SUBSCPRIP_RECV");

			// The generic explanation and its header are added only when subscribed and at the
			// limit index.
			if (this.Subscribed && (subscriptionIndex == limitForShowingTotals))
			{
				txt = txt + Environment.NewLine + Environment.NewLine;
				txt += TextFormatter.Normalize("NOTMAN_SUBSCPRIP_GENERIC1");
				txt += Environment.NewLine;
				txt += TextFormatter.Normalize("NOTMAN_SUBSCPRIP_GENERIC2");

				txt = txt.Replace(Constants.NOTIFICATION_DESCRIPTION_HEADER_NAME, TextFormatter.Normalize("NOTMAN_SUBSCPRIP_DESCRHDR").ToLower());
			}

			return txt;
		}

		#endregion Methods

		/// <summary>
		/// A player subscription as the search list's menu adds it: switched on and subscribed,
		/// one watch per player on the member at path, resolved on that player, waiting for the
		/// change given, measured against the value desired gives for that player.
		/// </summary>
		internal static NotificationTemplate ForPlayers(IEnumerable<Player> players, string path, ValueChangeType changeType, Func<Player, object> desired)
		{
			NotificationTemplate template = new NotificationTemplate(SubscrivedEventType.Player);
			foreach (Player player in players)
			{
				object owner;
				System.Reflection.PropertyInfo property = player.FindProperty(path, out owner);
				ValueWatch watch = new ValueWatch(path, owner, property, player.ID, typeof(Player), changeType, AttributeTriggerKind.None);
				watch.DesiredValue = desired(player);
				template._properties.Add(watch);
			}
			template.Enabled = true;
			template.Subscribed = true;
			return template;
		}

		internal void FilterConditions()
		{
			this._isDescriptionOutdated = true;
			if (this._properties == null) return;
			// Keeps only conditions whose TryBind accepts the current EventType and stores them in
			// a new list. The flag set above forces the counts and name to be recomputed.
			this._properties = _properties.FindAll(condition => condition.TryBind(this.EventType));
		}
	}
}
