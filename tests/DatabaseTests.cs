using System;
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
			Assert.Equal(0, scanner.CountSpecifiedObject_MappingOptimized(6));
		}

		[Fact]
		public void ScannerByteHelpersSwapAndParseHex()
		{
			Assert.Equal(0x44332211u, MemoryScanner.SwapBytes(0x11223344u));
			Assert.Equal(0x0807060504030201ul, MemoryScanner.SwapBytes(0x0102030405060708ul));
			Assert.Equal(new byte[] { 0x1A, 0x2B }, MemoryScanner.HexToBytes("1A2B"));
			Assert.Equal(new byte[] { 0x2B, 0x1A }, MemoryScanner.HexToBytes("1A2B", true));
			Assert.Null(MemoryScanner.HexToBytes("1A2"));
		}

		internal sealed class Source : VersionedDataSource, IStatusSource
		{
			public List<string> Keys = new List<string> { "a" };
			public bool? Applied;
			public override bool TryApply(ModuleInfo module, SwitchState state) => false;
			public bool IsReady2() => true;
			public bool IsActive() => true;
			public bool Apply(bool value = false) { Applied = value; return true; }
			public bool HasKey(string key) => Keys.Contains(key);
			public bool IsValid() => true;
			public bool Remove(string key) => Keys.Remove(key);
			public string Title { get; set; }
			public bool IsExpired(DateTime date) => false;
			public bool CanUseSlot(int slot) => false;
			public bool Release(int slot) => false;
			public string Describe() => "";
		}

		[Fact]
		public void ScriptRemovesAnEntryAppliesOnlyAfterARemovalAndReportsByTitle()
		{
			Source source = new Source();
			ClubSeasonHolder.Value = source;
			ScriptHost host = new ScriptHost();

			Assert.Equal("39978", host.RunAndReport("a"));
			Assert.Empty(source.Keys);
			Assert.False(source.Applied.Value);

			source.Title = "T";
			source.Applied = null;
			Assert.Equal("", host.RunAndReport("b"));
			Assert.Equal("40053", host.RunAndReport("b", "U"));
			Assert.Null(source.Applied);

			ClubSeasonHolder.Value = null;
			Assert.NotEqual("", host.RunAndReport("a"));
		}
	}
}
