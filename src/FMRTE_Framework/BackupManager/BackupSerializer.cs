/*
 * Reads and writes the backup list as XML in a file under AppPaths.LogFilePath. LoadBackups
 * installs the loaded manager as the shared instance and filters its entries by whether their
 * backup file exists. It removes the entries that filter picks and saves again. SaveBackups writes
 * whatever GetInstance returns.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using App2;
using FMRTE_Framework.BackupManager;

namespace FMRTE_Framework.BackupManager
{
	public static class BackupSerializer
	{
		internal static BackupManager LoadBackups()
		{
			BackupSerializer.LoadContext context = new BackupSerializer.LoadContext();
			string path = global::System.IO.Path.Combine(AppPaths.LogFilePath, App2.StringTable.GetString(44176));
			context.backupManager = BackupHolder.Current;
			XmlSerializer xmlSerializer = new XmlSerializer(Type.GetTypeFromHandle(BackupManagerTypeHandleProvider.GetTypeHandle()));
			// When no list file exists yet, the shared instance is left untouched and
			// BackupHolder.Current is returned.
			if (global::System.IO.File.Exists(path))
			{
				try
				{
					using (FileStream fileStream = global::System.IO.File.OpenRead(path))
					using (XmlReader xmlReader = XmlReader.Create(fileStream, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
					{
						context.backupManager = BackupManagerCaster.Cast(xmlSerializer.Deserialize(xmlReader));
					}
				}
				catch
				{
					// Any read or parse error gives a fresh manager from BackupManagerFactory instead
					// of throwing.
					context.backupManager = BackupManagerFactory.Invoke();
				}
				BackupManager.SetInstance(context.backupManager);
				if ((BackupFilesReader.Call(context.backupManager) == null ? IntConstants.Get(62448) : (BackupFilesReader.Call(context.backupManager).Count > IntConstants.Get(62444) ? 1 : 0)) != 0)
				{
					List<SaveGameBackup> list = Enumerable.ToList<SaveGameBackup>(from backup in BackupFilesReader.Call(context.backupManager)
					where (File.Exists(SaveBackupFilePathReader.Call(backup)) ? 1 : 0) == IntConstants.Get(117767)
					select backup);
					if ((list == null ? IntConstants.Get(62456) : (list.Count > IntConstants.Get(62452) ? 1 : 0)) != 0)
					{
						// Each selected entry is removed from the loaded manager's list, and the
						// shorter list is then written back so the file matches.
						list.ForEach(new Action<SaveGameBackup>(context.RemoveBackup));
						BackupSerializer.SaveBackups();
					}
				}
			}
			return context.backupManager;
		}

		internal static void SaveBackups()
		{
			BackupManager backupManager = BackupManager.GetInstance();
			string path = global::System.IO.Path.Combine(AppPaths.LogFilePath, App2.StringTable.GetString(44176));
			// Creates the log folder before opening the file, because File.Open does not create
			// directories.
			if ((global::System.IO.Directory.Exists(AppPaths.LogFilePath) ? 1 : 0) == IntConstants.Get(62460))
			{
				DirectoryInfo directoryInfo = global::System.IO.Directory.CreateDirectory(AppPaths.LogFilePath);
			}
			XmlSerializer xmlSerializer = new XmlSerializer(Type.GetTypeFromHandle(BackupManagerTypeHandleProvider.GetTypeHandle()));
			using (FileStream fileStream = global::System.IO.File.Open(path, (FileMode)IntConstants.Get(62464)))
			{
				// Serializes the manager's public read/write properties in the same format that
				// LoadBackups reads.
				xmlSerializer.Serialize(fileStream, backupManager);
			}
		}

		private sealed class LoadContext
		{
			internal void RemoveBackup(SaveGameBackup backup)
			{
				bool removed = BackupFilesReader.Call(this.backupManager).Remove(backup);
			}

			public BackupManager backupManager;
		}
	}
}
