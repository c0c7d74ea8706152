/*
 * Small members that the memory scanner, the dump archive and the database load call by name: the
 * memory region a scan walks, the load steps' contract and state, and the slots and getters around
 * them. Each getter passes straight through to the member its name implies; a slot holds a value.
 */
using System;
using System.Collections.Generic;

namespace App2
{
	/// <summary>
	/// One span of the target's memory: its start, its length and the one-line description the
	/// scanner builds for it.
	/// </summary>
	internal sealed class MemoryRegion
	{
		internal readonly UIntPtr BaseAddress;
		internal readonly IntPtr RegionSize;
		internal readonly string Description;

		internal MemoryRegion(UIntPtr baseAddress, IntPtr regionSize, string description)
		{
			BaseAddress = baseAddress;
			RegionSize = regionSize;
			Description = description;
		}

		public override string ToString() => Description;
	}

	/// <summary>
	/// A step of the database load (table lookup, roster load) that the data source runs.
	/// </summary>
	internal interface IStatusSink
	{
		void OnStarted();
	}

	/// <summary>
	/// How far a data source has got, as its CurrentInfo reports it.
	/// </summary>
	internal enum DataSourceActivityState : int
	{
	}

	internal static class RegionBaseAddressReader
	{
		internal static UIntPtr Resolve(MemoryRegion region) => region.BaseAddress;
	}

	internal static class RegionSizeReader
	{
		internal static IntPtr Resolve(MemoryRegion region) => region.RegionSize;
	}

	/// <summary>
	/// A known bid the memory tools trace: the bidding player's and club's ids and the amount.
	/// </summary>
	internal sealed class TransferBid
	{
		internal int PlayerId;
		internal int ClubId;
		internal int Amount;
	}

	/// <summary>
	/// A known transfer the memory tools trace by its id and date.
	/// </summary>
	internal sealed class PlayerTransferRecord
	{
		internal int Id;
		internal DateTime Date;
	}

	/// <summary>
	/// A known club membership the memory tools trace: the club's id and the member's value.
	/// </summary>
	internal sealed class ClubMembership
	{
		internal int ClubId;
		internal int MemberValue;
		internal int Kind;
	}

	/// <summary>
	/// A save game's code and current date, which the date-offset tool searches for.
	/// </summary>
	internal sealed class SaveMetadata
	{
		internal int Code;
		internal DateTime CurrentDate;
	}

	internal static class TransferBidPlayerIdReader
	{
		internal static int Get(TransferBid bid) => bid.PlayerId;
	}

	internal static class BidClubIdReader
	{
		internal static int Get(TransferBid bid) => bid.ClubId;
	}

	internal static class TransferRecordIdReader
	{
		internal static int Get(PlayerTransferRecord record) => record.Id;
	}

	internal static class TransferRecordDateReader
	{
		internal static DateTime Get(PlayerTransferRecord record) => record.Date;
	}

	internal static class MembershipClubIdReader
	{
		internal static int Get(ClubMembership membership) => membership.ClubId;
	}

	internal static class MembershipValueReader
	{
		internal static int Get(ClubMembership membership) => membership.MemberValue;
	}

	internal static class MembershipClubIdSetter
	{
		internal static void Invoke(ClubMembership membership, int value) => membership.ClubId = value;
	}

	internal static class MembershipValueSetter
	{
		internal static void Invoke(ClubMembership membership, int value) => membership.MemberValue = value;
	}

	internal static class EntityBinderThree
	{
		internal static void Invoke(ClubMembership membership, int value) => membership.Kind = value;
	}

	internal static class SaveMetadataCodeReader
	{
		internal static int Get(SaveMetadata metadata) => metadata.Code;
	}

	internal static class SaveDateHolder
	{
		internal static DateTime Get(SaveMetadata metadata) => metadata.CurrentDate;
	}

	/// <summary>
	/// Registers a layout under the signature the scanner searches memory for.
	/// </summary>
	internal static class LayoutListVTableSignatureSetter
	{
		internal static void Register(ObjectLayout layout, int signature) => layout.ListVTableSignrature = signature;
		internal static void Invoke(ObjectLayout layout, int key) => layout.ListVTableSignrature = key;
		internal static void Set(ObjectLayout layout, uint key) => layout.ListVTableSignrature = (int)key;
	}

	/// <summary>
	/// The signature a layout was registered under, as the int key of a memory search.
	/// </summary>
	internal static class ListVTableSignatureReader
	{
		internal static int ToInt(ObjectLayout layout) => layout.ListVTableSignrature;
	}

	/// <summary>
	/// The table layout record a data source carries.
	/// </summary>
	internal static class DataSourceAddresses
	{
		internal static EntityBase Get(IDataSource source) => source.MemoryAddresses;
	}

	/// <summary>
	/// The keyframe list that stands for "no keyframes held": null, as every slot starts.
	/// </summary>
	internal static class RecordList
	{
		internal static List<DayFirstDate> Records;
	}

	/// <summary>
	/// The text form of an index entry: its index and its description.
	/// </summary>
	internal static class EntryFormatter
	{
		internal static string Format(IndexEntry entry) => entry.Index + " " + entry.Description;
	}

	internal partial class MemoryScanner
	{
		/// <summary>
		/// The regions a scan walks: those of the target's image from lowerBound on, limited to
		/// UPPER_LIMIT when asked.
		/// </summary>
		internal List<MemoryRegion> CollectRegions(bool limitRegions, long lowerBound)
		{
			return limitRegions ? QueryRegions((int)lowerBound, (int)UPPER_LIMIT) : QueryRegions((int)lowerBound);
		}

		internal List<MemoryRegion> ScanRegions(bool limitRegions, long lowerBound) => CollectRegions(limitRegions, lowerBound);

		/// <summary>
		/// The squad walk's position after a group key: how many addresses the pointer index holds
		/// for it.
		/// </summary>
		internal int Advance(int key, byte bitSizeMaximumBitsToSearch) => CountSpecifiedObject_MappingOptimized(key, bitSizeMaximumBitsToSearch);

		/// <summary>
		/// The addresses the pointer index holds for a key, as CountSpecifiedObject_MappingOptimized
		/// counts them.
		/// </summary>
		internal List<uint> GetAddresses(int memoryLocationOfInterest, byte bitSizeMaximumBitsToSearch = 2)
		{
			LinkedList<uint> addresses;
			if (AddressesByKey.TryGetValue(memoryLocationOfInterest, out addresses))
				return new List<uint>(addresses);

			return new List<uint>();
		}

		/// <summary>
		/// Reads the buffer one value at a time and records the address of each value that is one
		/// of those searched for.
		/// </summary>
		private void ParseChains<T>(uint startDiv_index, int bytesRead, byte[] buffer, IDictionary<T, List<uint>> ansDictionary, WorkQueue<T> byteMapAlgo, List<T> values, ref int maxBytesRead)
		{
			maxBytesRead = Math.Max(maxBytesRead, bytesRead);
			for (int i = 0; i + DEFAULT_PAGE_SIZE <= bytesRead; i += DEFAULT_PAGE_SIZE)
			{
				object raw = typeof(T) == typeof(uint) ? (object)BitConverter.ToUInt32(buffer, i) : BitConverter.ToInt32(buffer, i);
				ValueMatcher<T> matcher = new ValueMatcher<T> { Value = (T)Convert.ChangeType(raw, typeof(T)) };
				if (values.Exists(matcher.Matches))
					AddAddress(matcher.Value, (uint)(startDiv_index + i), byteMapAlgo, ansDictionary);
			}
		}

		private sealed partial class ChunkWorker<T>
		{
			/// <summary>
			/// Scans this worker's regions and merges each region's finds into the shared results.
			/// </summary>
			internal void Run()
			{
				ScanContext<T> context = State.Context;
				List<T> values = context.Algorithm.Items == null ? new List<T>() : new List<T>(context.Algorithm.Items);
				foreach (MemoryRegion region in Regions)
				{
					IDictionary<T, List<uint>> found = context.Scanner.ScanRegion(region, context.Algorithm, values);
					if (found == null)
						continue;
					foreach (KeyValuePair<T, List<uint>> pair in found)
					{
						AddressMerger<T> merger = new AddressMerger<T> { Pair = pair, Worker = this };
						State.Results.AddOrUpdate(pair.Key, pair.Value, merger.Merge);
					}
				}
			}
		}
	}

	internal static class NoIndexLinks
	{
		internal static IDictionary<int, LinkedList<uint>> IndexLinks;
	}

	internal static class PendingByPlayerStore
	{
		internal static IDictionary<int, LinkedList<ValuePair>> PendingByPlayer;
	}

	internal static class NullRegionList
	{
		internal static List<MemoryRegion> Value;
	}

	internal static class NullUIntSequence
	{
		internal static IEnumerable<uint> Value;
	}

	internal static class AgateBox
	{
		internal static string Value;
	}

	internal static class SpinLockResetter
	{
		internal static void ResetSpinLock(ref System.Threading.SpinLock spinlock) => spinlock = new System.Threading.SpinLock();
	}

	/// <summary>
	/// Whether the configuration asks for trace and timing lines.
	/// </summary>
	internal static class SingletonHolder183
	{
		internal static bool Resolve(FMRTE_Framework.Settings.Config config) => config.DebugMode;
		internal static bool Get(FMRTE_Framework.Settings.Config config) => config.DebugMode;
		internal static bool Invoke(FMRTE_Framework.Settings.Config config) => config.DebugMode;
		internal static bool IsEnabled(FMRTE_Framework.Settings.Config config) => config.DebugMode;
		internal static bool Call(FMRTE_Framework.Settings.Config config) => config.DebugMode;
	}

	/// <summary>
	/// Puts the configuration's debug switch on a scanner.
	/// </summary>
	internal static class Hooks
	{
		internal static void Apply(MemoryScanner scanner, bool value) => scanner.DebugMode = value;
		internal static void Resolve(MemoryScanner scanner, bool value) => scanner.DebugMode = value;
		internal static void Get(MemoryScanner scanner, bool value) => scanner.DebugMode = value;
	}

	internal static class ScannerDebugModeReader
	{
		internal static bool Resolve(MemoryScanner scanner) => scanner.DebugMode;
		internal static bool Get(MemoryScanner scanner) => scanner.DebugMode;
	}

	internal static class ScannerLogErrorsSetter
	{
		internal static void Apply(MemoryScanner scanner, bool value) => scanner.LogErrors = value;
	}

	internal static class ScannerLogErrorsReader
	{
		internal static bool Apply(MemoryScanner scanner) => scanner.LogErrors;
		internal static bool Invoke(MemoryScanner scanner) => scanner.LogErrors;
	}

	internal static class StatusSourceListHolder
	{
		internal static List<IStatusSource> Value;
	}

	/// <summary>
	/// The status source a script acts on.
	/// </summary>
	internal static class NoStatusSource
	{
		internal static IStatusSource Value;
	}

	internal static class AssignabilityCacheFactory
	{
		internal static ScriptHost.AssignabilityCache Create() => new ScriptHost.AssignabilityCache();
	}

	/// <summary>
	/// The base type a script host's cache tests types against: the versioned data source.
	/// </summary>
	internal static class VersionedDataSourceTypeHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() => typeof(VersionedDataSource).TypeHandle;
	}

	/// <summary>
	/// The table layout record of a data source, which the dump tools read the base offset from.
	/// </summary>
	internal static class DataSourceAddressesReader
	{
		internal static EntityBase GetMemoryInfo(IDataSource source) => source.MemoryAddresses;
		internal static EntityBase Call(IDataSource source) => source.MemoryAddresses;
		internal static EntityBase Invoke(IDataSource source) => source.MemoryAddresses;
		internal static EntityBase Get(IDataSource source) => source.MemoryAddresses;
	}

	/// <summary>
	/// A pointer path's base, the offset from the module that it starts at.
	/// </summary>
	internal static class UIntConverter
	{
		internal static uint ToUInt(PointerPath path) => path.BaseAddress;
	}
}
