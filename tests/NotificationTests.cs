using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using App2;
using FMRTE.Stubs;
using FMRTE_Framework.GameObjects;
using FMRTE_GUI.Pages;
using NotificationManager = FMRTE_GUI.Pages.NotificationManager;
using Xunit;

namespace FMRTE.Tests
{
	[Collection("GameImage")]
	public class NotificationTests
	{
		// A player subscription watching the stand-in player's current ability, made as the
		// subscription page makes it from the picked player and property.
		private static NotificationTemplate Watch(Player player, NotificationManager.ValueChangeType change)
		{
			NotificationTemplate template = new NotificationTemplate(NotificationManager.SubscrivedEventType.Player);
			ValueWatch watch = new ValueWatch("CurrentAbility", player, typeof(Player).GetProperty("CurrentAbility"), 102, typeof(Player), change, NotificationManager.AttributeTriggerKind.None);
			watch.DesiredValue = 3;
			template.SerializedProps = new[] { watch };
			return template;
		}

		[Fact]
		public void SubscriptionListIsSavedAndReloadedAndBindsAgain()
		{
			GameImage.Load();
			Player player = new Player(0x00410200);
			GameDatabase.Players = new List<Player> { player };
			NotificationTemplate template = Watch(player, NotificationManager.ValueChangeType.Increment);
			template.Subscribed = true;
			List<EventSubscription> list = new List<EventSubscription> { template, new WonderKidsReport() };

			// The list file as SubscriptionManager writes and reads it (its save and load, and the
			// manager itself, name WPF types and cannot run under Mono); then its FilterConditions.
			XmlSerializer serializer = new XmlSerializer(System.Type.GetTypeFromHandle(ListTypeHandleProvider.GetTypeHandle()), new XmlRootAttribute(StringTable.GetString(173548)));
			StringWriter writer = new StringWriter();
			serializer.Serialize(writer, list);
			List<EventSubscription> loaded = (List<EventSubscription>)serializer.Deserialize(new StringReader(writer.ToString()));
			Assert.IsType<WonderKidsReport>(loaded[1]);
			NotificationTemplate reloaded = Assert.IsType<NotificationTemplate>(loaded[0]);
			Assert.True(reloaded.Subscribed);
			Assert.Equal(NotificationManager.SubscrivedEventType.Player, reloaded.EventType);
			ValueWatch watch = Assert.Single(reloaded.Properties);
			Assert.Equal(102, watch.ObjectID);
			Assert.Equal((short)140, watch.InitialValue);

			// FilterConditions binds each watch to its record by ID again and keeps those whose
			// TryBind says so, a hidden value (0 under the stand-in), so the bound watch is dropped.
			reloaded.FilterConditions();
			Assert.Same(player, watch.Record);
			Assert.Equal((short)140, watch.CurrentValue);
			Assert.Empty(reloaded.Properties);
			GameDatabase.Players = null;
		}

		[Fact]
		public void WatchedValueFiresWhenItChangesInTheGame()
		{
			GameImage.Load();
			Player player = new Player(0x00410200);
			GameDatabase.Players = new List<Player> { player };
			NotificationTemplate template = Watch(player, NotificationManager.ValueChangeType.HasIncreased);
			template.Subscribed = true;

			Assert.True(SubscriptionStillDueCheck.Evaluate(template));
			Assert.Null(template.GetTarget());

			player.CurrentAbility = 150;
			Assert.NotNull(template.GetTarget());
			// Fired once and not recurrent: the poll passes it by until it is subscribed again.
			Assert.False(SubscriptionStillDueCheck.Evaluate(template));
			template.Subscribed = true;
			Assert.Null(template.GetTarget());
			player.CurrentAbility = 140;
			GameDatabase.Players = null;
		}

		// The players list's "unhappy" entry: a subscribed player subscription whose watch, on the
		// player's contract, fires once an unhappiness is on the contract's list in the game.
		[Fact]
		public void AListMenuSubscriptionFiresOnItsPlayersChange()
		{
			GameImage.Load();
			NotificationTemplate template = NotificationTemplate.ForPlayers(new[] { new Player(0x00410200) }, "Contract.UnhappinessCount", NotificationManager.ValueChangeType.GreaterThan, player => 1);
			Assert.True(SubscriptionStillDueCheck.Evaluate(template));
			Assert.Equal(102, Assert.Single(template.Properties).ObjectID);
			Assert.Null(template.GetTarget());

			MemoryAccess.WriteInt32(1, FlagSetFactory.CreateFlagSetFromUInt(0x0041A000 + Contract_SF.UnhappinessCount));
			Assert.NotNull(template.GetTarget());
		}
	}
}
