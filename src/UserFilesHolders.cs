/*
 * Small shared members that the user's files call: the backup list, its records and settings,
 * the hot-key store and the action lists. Getters and setters reach the real members of the
 * object they are given; static slots hold a value until code assigns another.
 */
using System;
using System.Collections.Generic;
using FMRTE_Framework.BackupManager;
using Manager = FMRTE_Framework.BackupManager.BackupManager;

namespace App2
{
	/// <summary>
	/// What a BackupManager is built with; the manager keeps it and asks nothing of it.
	/// </summary>
	internal interface INameResolver
	{
	}

	// The same two classes are in cs0.cs and MultimediaTimer_cs.cs, which stay out of the build
	// for now; keep one copy when those files come in.
	internal sealed class BackupHolder
	{
		internal static FMRTE_Framework.BackupManager.BackupManager Current;
	}
	internal sealed class ObjectArrayFactory
	{
		internal static object[] CreateObjectArray(int value) => new object[value];
	}

	// The backup manager and its settings.
	internal sealed class ProgressHolder107
	{
		internal static INameResolver Value;
	}
	internal sealed class TemplateHolder
	{
		internal static Manager Invoke(INameResolver resolver) => new Manager(resolver);
	}
	internal sealed class ProgressHolder40
	{
		internal static Manager Invoke() => new Manager();
	}
	internal sealed class BackupManagerCaster
	{
		internal static Manager Cast(object value) => (Manager)value;
	}
	internal sealed class BackupManagerTypeHandleProvider
	{
		internal static RuntimeTypeHandle GetTypeHandle() => typeof(Manager).TypeHandle;
	}
	internal sealed class DefaultHolder124
	{
		internal static void Invoke(Manager manager, List<SaveGameBackup> files) => manager.Files = files;
	}
	internal sealed class StateHolderOne
	{
		internal static List<SaveGameBackup> Invoke(Manager manager) => manager.Files;
		internal static List<SaveGameBackup> Call(Manager manager) => manager.Files;
	}
	internal sealed class SableCache
	{
		internal static bool Invoke(Manager manager) => manager.Active;
	}
	internal sealed class Registry58
	{
		internal static string Invoke(Manager manager) => manager.CustomSaveGamePath;
	}
	internal sealed class Registry92
	{
		internal static byte Invoke(Manager manager) => manager.NumberOfVersionsToKeep;
	}
	internal sealed class SharedInstanceHolder0046
	{
		internal static bool Invoke(Manager manager) => manager.StoreFilesOnSamePath;
	}

	// One backup record.
	internal sealed class DefaultHolder062
	{
		internal static SaveGameBackup Invoke() => new SaveGameBackup();
	}
	internal sealed class Registry1
	{
		internal static void Call(SaveGameBackup backup, string path) => backup.FilePath = path;
	}
	internal sealed class StaticHolder70
	{
		internal static string Call(SaveGameBackup backup) => backup.FilePath;
	}
	internal sealed class DialCatalog
	{
		internal static void Call(SaveGameBackup backup, long size) => backup.FileSize = size;
	}
	internal sealed class ShapeCatalog
	{
		internal static void Call(SaveGameBackup backup, string hash) => backup.Hash = hash;
	}
	internal sealed class SingletonSixtySeven
	{
		internal static void Call(SaveGameBackup backup, string algorithm) => backup.HashAlgorithm = algorithm;
	}
	internal sealed class FoothillHolder
	{
		internal static void Call(SaveGameBackup backup, string version) => backup.FmrteVersion = version;
	}
	internal sealed class CellHolder
	{
		internal static void Call(SaveGameBackup backup, int saveGameId) => backup.SaveGameId = saveGameId;
	}
	internal sealed class EmberHolder2
	{
		internal static int Call(SaveGameBackup backup) => backup.SaveGameId;
	}
	internal sealed class SharedInstanceHolder141
	{
		internal static void Call(SaveGameBackup backup, DateTime date) => backup.Date = date;
	}
	internal sealed class DefaultSingletonHolder02
	{
		internal static void Invoke(SaveGameBackup backup, List<string> changes) => backup.ChangesList = changes;
		internal static void Call(SaveGameBackup backup, List<string> changes) => backup.ChangesList = changes;
	}
}
