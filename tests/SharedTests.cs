/*
 * Tests general helpers on plain objects: comparisons built from member paths and sort strings,
 * bit operations that keep their operand's width, byte-order and hex helpers, month counting,
 * string splitting and accent removal, a property accessor, and a register state whose narrow
 * setters write into wider registers. No game image is used here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using App2;
using FMRTE_Framework.Converters;
using FMRTE_Framework.FastDynamicPropertyAccessor;
using Xunit;

namespace FMRTE.Tests
{
	public class SharedTests
	{
		/// <summary>
		/// Club has the same type as its owner so that a member path such as "Club", "Name" can be
		/// followed; ReadOnly has only a getter.
		/// </summary>
		public class Person
		{
			public string Name { get; set; }
			public int? Age { get; set; }
			public Person Club { get; set; }
			public int Id { get; set; }
			public int ReadOnly => Id;
		}

		private static List<Person> People() => new List<Person>
		{
			new Person { Name = "bob", Age = 30, Club = new Person { Name = "Zeta" } },
			new Person { Name = "Anna", Age = null, Club = new Person { Name = "alpha" } },
			new Person { Name = "anna", Age = 20, Club = new Person { Name = "Beta" } },
		};

		[Fact]
		public void SorterComparesByMemberPathsIgnoringCase()
		{
			List<Person> people = People();
			// Sorts by Club.Name; false gives ascending order, and "alpha" before "Beta" shows
			// case is ignored.
			people.Sort(DynamicSorter<Person>.CompileComparison(new List<string> { "Club", "Name" }, false));
			Assert.Equal(new[] { "alpha", "Beta", "Zeta" }, people.Select(p => p.Club.Name));
			// true sorts descending, so "bob" comes before both spellings of "anna".
			people.Sort(DynamicSorter<Person>.CompileComparison("Name", true));
			Assert.Equal("bob", people[0].Name);
			// "Anna" and "anna" compare equal because case is ignored.
			Assert.Equal(0, DynamicSorter<Person>.CompileComparison("Name", false)(people[1], people[2]));
			// Nullable members: a missing age sorts before any age.
			people.Sort(DynamicSorter<Person>.CompileComparison("Age", false));
			Assert.Equal(new int?[] { null, 20, 30 }, people.Select(p => p.Age));
		}

		[Fact]
		public void QueryOrdersByMultiKeyExpression()
		{
			Person[] people = { new Person { Name = "b", Age = 1 }, new Person { Name = "a", Age = 1 }, new Person { Name = "a", Age = 2 } };
			// Name ascending first, then Age descending among equal names, so "a" with age 2 comes
			// before "a" with age 1.
			Person[] sorted = people.AsQueryable().OrderByComparer("Name ASC, Age DESC").ToArray();
			Assert.Equal(new[] { "a2", "a1", "b1" }, sorted.Select(p => p.Name + p.Age));
			Assert.Throws<ArgumentException>(() => DynamicSorter<Person>.CompileComparison("Missing", false));
		}

		[Fact]
		public void BitOperationsKeepTheirWidth()
		{
			// 0x01 xor 0x1FF is 0x1FE, truncated to the byte 0xFE.
			Assert.Equal((byte)0xFE, ((byte)0x01).Xor(0x1FFu));
			Assert.Equal((ushort)0xFF00, ((ushort)0x00FF).Not());
			// -16 has the bit pattern 0xFFFFFFF0, which clears the lowest four bits.
			Assert.Equal(0xFFFFFFF0u, 0xFFFFFFFFu.And(-16));
		}

		[Fact]
		public void HexBytesSwapAndParse()
		{
			Assert.Equal((ushort)0x3412, HexBytes.SwapByteOrder((ushort)0x1234));
			Assert.Equal(0x44332211u, HexBytes.SwapByteOrder(0x11223344u));
			Assert.Equal(new byte[] { 0x0A, 0x00, 0x00, 0x00 }, HexBytes.IntToHexBytes(10));
			// The first two bytes hold 10, one less than the day of the year for 11 January, and
			// the last two hold 2020 (0x07E4), low byte first.
			Assert.Equal(new byte[] { 0x0A, 0x00, 0xE4, 0x07 }, HexBytes.DateToBytes(new DateTime(2020, 1, 11)));
			// Passing true reverses the parsed bytes, so 01 02 becomes 02 01; text that is not hex
			// gives null.
			Assert.Equal(new byte[] { 0x02, 0x01 }, HexBytes.HexToBytes("0102", true));
			Assert.Null(HexBytes.HexToBytes("0G"));
		}

		[Fact]
		public void MonthsBetweenCountsMonthSteps()
		{
			// 1 May minus 28 February counts as 3 month steps whatever the days are; the result is
			// negative when the argument is the later date.
			Assert.Equal(3, new DateTime(2020, 5, 1).MonthsBetween(new DateTime(2020, 2, 28)));
			Assert.Equal(-3, new DateTime(2020, 2, 1).MonthsBetween(new DateTime(2020, 5, 1)));
		}

		[Fact]
		public void StringsSplitAtCapitalsAndLoseAccents()
		{
			Assert.Equal("Player Name id", "PlayerName_id".UpperCaseSplit());
			Assert.Equal("Jose-Muller", "JoseMuller".UpperCaseSplit("-"));
			Assert.Equal("Jose Muller", "José Müller".RemoveDiacritics());
		}

		[Fact]
		public void PropertyAccessorReadsAndWrites()
		{
			Person person = new Person { Name = "x", Age = 3 };
			new PropertyAccessor(typeof(Person), "Id").Set(person, 7);
			new PropertyAccessor(typeof(Person), "Name").Set(person, "y");
			Assert.Equal(7, new PropertyAccessor(typeof(Person), "ReadOnly").Get(person));
			Assert.Equal("y", new PropertyAccessor(typeof(Person), "Name").Get(person));
			Assert.Equal(3, new PropertyAccessor(typeof(Person), "Age").Get(person));
			// Setting a property that has only a getter throws, and naming a missing property
			// fails when the accessor is built.
			Assert.Throws<ApplicationException>(() => new PropertyAccessor(typeof(Person), "ReadOnly").Set(person, 1));
			Assert.Throws<PropertyAccessorException>(() => new PropertyAccessor(typeof(Person), "Missing"));
		}

		[Fact]
		public void RegisterSettersFillNarrowParts()
		{
			RegisterState state = new RegisterState { EAX = 0x12340000, EDX = 0x56780000 };
			state.LowByte = 0x9A;
			Assert.Equal(0x1234009Au, state.EAX);
			state.HighWord = 0x0042;
			Assert.Equal((ushort)0x0042, state.HighWord);
			// HighWord writes and reads the low 16 bits of EDX, as 0x56780000 becoming 0x56780042
			// shows, while LowByte set only the low 8 bits of EAX.
			Assert.Equal(0x56780042u, state.EDX);
			Assert.Equal((byte)0x9A, state.LowByte);
		}
	}
}
