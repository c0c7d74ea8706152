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

		void OnStopped();
	}

	/// <summary>
	/// How far a data source has got, as its CurrentInfo reports it.
	/// </summary>
	internal enum ActivityState2 : int
	{
		None = 0,
		Loading = 1,
		Ready = 2
	}

	internal static class SableAnchor
	{
		internal static UIntPtr Resolve(MemoryRegion region) => region.BaseAddress;
	}

	internal static class PairHolder08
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

	internal static class BidPlayerHolder
	{
		internal static int Get(TransferBid bid) => bid.PlayerId;
	}

	internal static class Marker52
	{
		internal static int Get(TransferBid bid) => bid.ClubId;
	}

	internal static class Marker121
	{
		internal static int Get(PlayerTransferRecord record) => record.Id;
	}

	internal static class SharedHolder094
	{
		internal static DateTime Get(PlayerTransferRecord record) => record.Date;
	}

	internal static class FooterCatalog
	{
		internal static int Get(ClubMembership membership) => membership.ClubId;
	}

	internal static class RidgeHolder2
	{
		internal static int Get(ClubMembership membership) => membership.MemberValue;
	}

	internal static class InstanceHolder46
	{
		internal static void Invoke(ClubMembership membership, int value) => membership.ClubId = value;
	}

	internal static class InstanceHolder51
	{
		internal static void Invoke(ClubMembership membership, int value) => membership.MemberValue = value;
	}

	internal static class EntityBinderThree
	{
		internal static void Invoke(ClubMembership membership, int value) => membership.Kind = value;
	}

	internal static class ConstantHolder140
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
	internal static class StateHolderTwentyTwo
	{
		internal static void Register(ObjectLayout layout, int signature) => layout.ListVTableSignrature = signature;
	}

	/// <summary>
	/// The signature a layout was registered under, as the int key of a memory search.
	/// </summary>
	internal static class SharedInstanceHolder118
	{
		internal static int ToInt(ObjectLayout layout) => layout.ListVTableSignrature;
	}

	/// <summary>
	/// The table layout record a data source carries.
	/// </summary>
	internal static class SharedHolder128
	{
		internal static EntityBase Get(IDataSource source) => source.MemoryAddresses;
	}

	/// <summary>
	/// The shared keyframe list that stands for "no keyframes held".
	/// </summary>
	internal static class RecordList
	{
		internal static readonly List<DayFirstDate> Records = new List<DayFirstDate>();
	}

	/// <summary>
	/// The text form of an index entry: its index and its description.
	/// </summary>
	internal static class EntryFormatter
	{
		internal static string Format(IndexEntry entry) => entry.Index + " " + entry.Description;
	}
}
