/*
 * Checks MemoryScanner's address index: the long key 0x100000005 is narrowed to its low 32 bits
 * and finds the two addresses stored under 5, in stored order, and key 6, which has no entry,
 * gives an empty list.
 */
using System.Collections.Generic;
using App2;
using Xunit;

namespace FMRTE.Tests
{
	public class DatabaseTests
	{
		[Fact]
		public void PointerIndexAnswersByKeyAndNarrowsLongKeys()
		{
			MemoryScanner scanner = MemoryScanner.GetInstance();
			scanner.AddressesByKey = new Dictionary<int, LinkedList<uint>>
			{
				{ 5, new LinkedList<uint>(new uint[] { 0x401030, 0x401010 }) }
			};

			Assert.Equal(new List<uint> { 0x401030, 0x401010 }, scanner.GetAddresses(0x100000005L));
			Assert.Equal(2, scanner.CountSpecifiedObject_MappingOptimized(5));
			Assert.Empty(scanner.GetAddresses(6));
		}
	}
}
