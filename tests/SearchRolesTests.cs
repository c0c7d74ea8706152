using System;
using App2;
using Xunit;

namespace FMRTE.Tests
{
	public class SearchRolesTests
	{
		// The role table is built once, by RoleSetup's static constructor: each builder sets its
		// position's role and adds its duties to the map DutyLookup gives for that position. The
		// duty numbers come from the hidden tables (0 here), so the second duty added to one
		// position repeats the first and Dictionary.Add refuses it; the table is then unavailable,
		// the same way on every later use.
		[Fact]
		public void TheRoleTableIsBuiltOnceWithItsDutiesAndFailsAsAWholeOnARepeatedDuty()
		{
			var first = Assert.Throws<TypeInitializationException>(() => RoleSetup.Positions);
			Assert.IsType<ArgumentException>(first.InnerException);
			Assert.Contains("RegisterSecondLayout", first.InnerException.StackTrace);
			var again = Assert.Throws<TypeInitializationException>(() => new RoleSetup());
			Assert.IsType<ArgumentException>(again.InnerException);
		}
	}
}
