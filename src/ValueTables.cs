/*
 * The value tables that the versioned data source's defaults builder loads before it lays out its
 * paths, and the small members it calls by name on the data source and its entity. Like the other
 * value tables their values come from the hidden tables; no caller names the keys these loaders
 * reread, so each loader rereads nothing and its fields keep their starting value (0). The
 * getters and setters pass straight through to the member their name implies; so do the writers
 * through which the version exceptions (FMStackTrace.cs) store their details.
 */
using System.Collections.Generic;

namespace App2
{
	internal static class SettingsTable
	{
		internal static int Option27;
		internal static int Option28;
		internal static CategoryKind Option35;
		internal static void LoadFirstBlock() { }
	}
	internal static class PrimaryValues
	{
		internal static CategoryKind Resolver;
		internal static void LoadPrimaryBatchOne() { }
	}
	internal static class MixedValues { internal static void LoadSecondSet() { } }
	internal static class ByteValues { internal static void LoadValues() { } }
	internal static class ByteTableOne { internal static void LoadBytes() { } }
	internal static class ByteTableThree { internal static void LoadBytes() { } }
	internal static class ByteTableFour { internal static void LoadBytes() { } }
	internal static class ByteTableFive { internal static void LoadBytes() { } }
	internal static class FlagTable2 { internal static void LoadFlagTable() { } }
	internal static class ByteTable { internal static void LoadEntries() { } }
	internal static class ExtraSettings { internal static void LoadModes() { } }
	internal static class ReservedValues { internal static void LoadReservedValues() { } }
	internal static class MidOpcodeTable { internal static void LoadMidCodes() { } }
	internal static class ConstantTableA { internal static void InitializePrimary() { } }
	internal static class SignedOpcodeTable { internal static void LoadSignedCodes() { } }
	internal static class SecondaryOpcodeTable { internal static void LoadLowCodes() { } }
	internal static class ValueTable { internal static void ApplySecondaryOffsets() { } }
	internal static class SlotTable { internal static void LoadFirstSlots() { } }
	internal static class CodeTable { internal static void LoadQuaternary() { } }
	internal static class ExtendedConstants { internal static void InitializeExtended() { } }
	internal static class ModeTable { internal static void ApplyModeSecond() { } }
	internal static class FlagByteValues { internal static void LoadFlagValues() { } }

	/// <summary>
	/// The data source's entity of memory addresses.
	/// </summary>
	internal static class DataSourceAddressesSetter
	{
		internal static void Call(VersionedDataSource source, EntityBase entity) => source.MemoryAddresses = entity;
	}

	/// <summary>
	/// The game versions a data source supports.
	/// </summary>
	internal static class SupportedVersionsSetter
	{
		internal static void Call(IDataSource source, List<string> versions) => source.SupportedVersions = versions;
	}

	internal static class SupportedVersionsReader
	{
		internal static List<string> Call(IDataSource source) => source.SupportedVersions;
	}

	/// <summary>
	/// A data source's description.
	/// </summary>
	internal static class DataSourceDescriptionSetter
	{
		internal static void Call(VersionedDataSource source, string description) => source.Description = description;
	}

	internal static class EntityFlags
	{
		internal static void Set(EntityBase entity, byte flags) => entity.FlagByte = flags;
	}

	/// <summary>
	/// A layout's object signature, the address of its type's table in the game module.
	/// </summary>
	internal static class VTableSignatureSetter
	{
		internal static void Invoke(ObjectLayout layout, int signature) => layout.ObjectVTableSignrature = signature;
	}

	internal static class ExceptionGameVersionSetter
	{
		internal static void Write(VersionDetailException exception, string version) => exception.FMVersion = version;
	}

	internal static class BaseGenericVersionSetter
	{
		internal static void Write(VersionDetailException exception, IStatusSource version) => exception.BaseGenericVersion = version;
	}

	internal static class FormatExceptionVersionSetter
	{
		internal static void Write(FileFormatVersionException exception, IDataSource version) => exception.FMVersion = version;
	}
}
