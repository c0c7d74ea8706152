/*
 * Checks the list-view helpers: which properties of a record type become column choices, the
 * parsing of number text, moving list items and resolving dotted property paths. Owner and Child
 * are small BaseObject types whose properties each exercise one rule of the column choices.
 */
using System.Collections.Generic;
using App2;
using FMRTE_Framework.GameObjects;
using Xunit;

namespace FMRTE.Tests
{
	public class MainWindowTests
	{
		internal sealed class Child : BaseObject
		{
			public Child(uint address) : base(address) { }
			/// <summary>
			/// The display name "Wage" stands in for Pay among the choices, which gives
			/// "Contract.Wage".
			/// </summary>
			[InternationalizedName("Wage")] public int Pay { get; set; }
			public Child Other { get; set; }
		}

		internal sealed class Owner : BaseObject
		{
			public Owner(uint address) : base(address) { }
			[InternationalizedName("Full name")] public string Name { get; set; }
			public int Age { get; set; }
			public int Shown { get { return 0; } }
			public int GetterValue { get; set; }
			[ShowInGUI(false)] public int Hidden { get; set; }
			/// <summary>
			/// A record-typed property becomes one nested group of "Contract." choices. The
			/// grouping goes only one level deep, so Child's own record property Other is not
			/// followed.
			/// </summary>
			public Child Contract { get; set; }
			[ShowInGUI(false)] public Child Secret { get; set; }
		}

		[Fact]
		public void ColumnChoicesKeepReadWritePropertiesByDisplayNameAndGroupRecordsOneLevelDeep()
		{
			List<object> values = ListViewHelpers.CollectPropertyValues(typeof(Owner));

			Assert.Contains("Full name", values);
			Assert.Contains("Age", values);
			// Owner does not declare Address, yet it is expected among the choices, as it is
			// inside the group.
			Assert.Contains("Address", values);
			Assert.DoesNotContain("Shown", values);
			Assert.DoesNotContain("GetterValue", values);
			Assert.DoesNotContain("Hidden", values);
			List<object> group = Assert.Single(values.FindAll(v => v is List<object>)) as List<object>;
			Assert.Contains("Contract.Wage", group);
			Assert.Contains("Contract.Address", group);
			Assert.DoesNotContain("Contract.Other", group);
		}

		[Fact]
		public void ColumnChoicesDropRemovedTypesAndKeepOnlyClassesForParents()
		{
			// With int and uint removed, Name is the only choice left and the Contract group is
			// dropped.
			List<object> values = ListViewHelpers.CollectPropertyValues(typeof(Owner), new[] { typeof(int), typeof(uint) });
			Assert.Equal(new object[] { "Full name" }, values.FindAll(v => v is string));
			Assert.Empty(values.FindAll(v => v is List<object>));

			values = ListViewHelpers.CollectPropertyValues(typeof(Owner), null, true);
			Assert.Equal(new object[] { "Full name" }, values.FindAll(v => v is string));
		}

		[Fact]
		public void NumberTextChecks()
		{
			Assert.True(ListViewHelpers.IsLocalizedNumeric("123"));
			Assert.False(ListViewHelpers.IsLocalizedNumeric("1.5"));
			Assert.False(ListViewHelpers.IsLocalizedNumeric(""));
			// IsSignedNumeric accepts the minus sign only when its second argument is 16, not 0.
			Assert.True(ListViewHelpers.IsSignedNumeric("42", 0));
			Assert.False(ListViewHelpers.IsSignedNumeric("-42", 0));
			Assert.True(ListViewHelpers.IsSignedNumeric("-42", 16));
			Assert.False(ListViewHelpers.IsDigitsOnly("4a"));
			// "12,500" parses to 12500, and "-1,234" to -1234.
			Assert.Equal(12500, ListViewHelpers.ParseNullableInt("12,500"));
			Assert.Null(ListViewHelpers.ParseNullableInt("abc"));
			Assert.Equal(-1234, ListViewHelpers.ParseDigitsToInt("-1,234"));
		}

		[Fact]
		public void ListItemsMoveBothWays()
		{
			var list = new List<string> { "A", "B", "C", "D" };
			// Moving index 1 to 3 takes B out and inserts it at 3, so A,B,C,D becomes A,C,D,B.
			// Moving 3 to 0 then puts B first.
			ListViewHelpers.MoveListItem(list, 1, 3);
			Assert.Equal(new[] { "A", "C", "D", "B" }, list);
			ListViewHelpers.MoveListItem(list, 3, 0);
			Assert.Equal(new[] { "B", "A", "C", "D" }, list);
		}

		[Fact]
		public void PropertyPathsResolveThroughRecordTypes()
		{
			// The path uses the property name Pay, not the display name Wage, and resolves through
			// Child to an int.
			Assert.Equal(typeof(int), ListViewHelpers.FindPropertyPath("Contract.Pay", typeof(Owner)).PropertyType);
		}
	}
}
