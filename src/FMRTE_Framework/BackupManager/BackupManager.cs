/*
 * Copies a save file to a timestamped backup and records it as a SaveGameBackup together with the
 * notes gathered by RegisterChange. It then prunes older copies with the same save id and has
 * BackupSerializer write out the list. GetInstance creates one shared instance lazily, and
 * SetInstance replaces it after loading. Backups go either to a folder beside the save or to a
 * custom path.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using App2;

namespace FMRTE_Framework.BackupManager
{
	public class BackupManager
	{
		public BackupManager()
		{
			BackupFilesSetter.Invoke(this, new List<SaveGameBackup>());
			this.numberOfVersionsToKeep = (byte)IntConstants.Get(62436);
			this.active = IntConstants.Get(62440) != 0;
			this.pendingChanges = new List<string>();
		}

		internal BackupManager(INameResolver obj) : this()
		{
			this.nameResolver = obj;
		}

		public List<SaveGameBackup> Files
		{
			get
			{
				return this.files;
			}
			set
			{
				this.files = value;
			}
		}

		public bool StoreFilesOnSamePath
		{
			get
			{
				return string.IsNullOrEmpty(CustomSavePathReader.Invoke(this));
			}
		}

		public string CustomSaveGamePath
		{
			get
			{
				return this.customSaveGamePath;
			}
			set
			{
				this.customSaveGamePath = value;
			}
		}

		public byte NumberOfVersionsToKeep
		{
			get
			{
				return this.numberOfVersionsToKeep;
			}
			set
			{
				this.numberOfVersionsToKeep = value;
			}
		}

		public bool Active
		{
			get
			{
				return this.active;
			}
			set
			{
				this.active = value;
			}
		}

		internal static BackupManager GetInstance()
		{
			// instance starts as BackupHolder.Current, so the first call builds a fresh manager;
			// later calls return that same object until SetInstance replaces it.
			if (BackupManager.instance == BackupHolder.Current)
			{
				BackupManager.instance = BackupManagerWithResolverFactory.Invoke(NullNameResolver.Value);
			}
			return BackupManager.instance;
		}

		internal static void SetInstance(BackupManager value)
		{
			BackupManager.instance = value;
		}

		internal void CreateBackup(string saveGamePath, int saveGameId)
		{
			BackupManager.VersionFilter versionFilter = new BackupManager.VersionFilter();
			versionFilter.version = saveGameId;
			// Leaves without copying when BackupActiveReader's result matches the constant; a missing save
			// file is logged rather than thrown.
			if ((BackupActiveReader.Invoke(this) ? 1 : 0) == IntConstants.Get(62384))
			{
				return;
			}
			if ((global::System.IO.File.Exists(saveGamePath) ? 1 : 0) == IntConstants.Get(62388))
			{
				LoggingConfigurator.ReportLogger.Error(string.Format(App2.StringTable.GetString(43998), saveGamePath));
				return;
			}
			DateTime now = DateTime.Now;
			string directoryName = global::System.IO.Path.GetDirectoryName(saveGamePath);
			string fileNameWithoutExtension = global::System.IO.Path.GetFileNameWithoutExtension(saveGamePath);
			string extension = global::System.IO.Path.GetExtension(saveGamePath);
			string dateFormat = App2.StringTable.GetString(44059);
			// Day through millisecond are passed to the date format string, and the backup name is
			// then built from the original name, that stamp and the original extension.
			object[] array = ObjectArrayFactory.CreateObjectArray(IntConstants.Get(62392));
			array[IntConstants.Get(62396)] = now.Day;
			array[IntConstants.Get(62400)] = now.Month;
			array[IntConstants.Get(62404)] = now.Year;
			array[IntConstants.Get(62408)] = now.Hour;
			array[IntConstants.Get(62412)] = now.Minute;
			array[IntConstants.Get(62416)] = now.Second;
			array[IntConstants.Get(62420)] = now.Millisecond;
			string arg = string.Format(dateFormat, array);
			string text = string.Format(App2.StringTable.GetString(44114), fileNameWithoutExtension, arg, extension);
			string path = this.GetBackupFilePath(directoryName, text);
			// File.Copy without an overwrite flag throws if the target exists, so a name clash
			// fails here before anything is recorded.
			global::System.IO.File.Copy(saveGamePath, path);
			string firstText = "";
			string secondText = "";
			List<SaveGameBackup> backups = BackupFilesReader.Invoke(this);
			SaveGameBackup backup = SaveGameBackupFactory.Invoke();
			BackupFilePathSetter.Call(backup, path);
			BackupFileSizeSetter.Call(backup, new FileInfo(path).Length);
			BackupFmrteVersionSetter.Call(backup, AppPaths.AssemblyVersion);
			BackupHashSetter.Call(backup, firstText);
			SingletonSixtySeven.Call(backup, secondText);
			SaveBackupDateSetter.Call(backup, now);
			BackupSaveGameIdSetter.Call(backup, versionFilter.version);
			// The pending notes go with this backup; the field is then pointed at a new list so
			// that later RegisterChange calls start a new batch.
			BackupChangesListSetter.Call(backup, this.pendingChanges);
			backups.Add(backup);
			// Only backups with the same save id count toward the limit. For example, with a limit
			// of 3, a fourth copy of save 7 removes the oldest copy of save 7 and leaves other
			// saves alone.
			List<SaveGameBackup> sameVersion = BackupFilesReader.Invoke(this).FindAll(new Predicate<SaveGameBackup>(versionFilter.MatchesVersion));
			this.RemoveOldVersions(sameVersion);
			this.pendingChanges = new global::System.Collections.Generic.List<string>();
			BackupSerializer.SaveBackups();
		}

		internal void RegisterChange(string change)
		{
			if (BackupActiveReader.Invoke(this))
			{
				this.pendingChanges.Add(change);
			}
		}

		private void RemoveOldVersions(List<SaveGameBackup> backups)
		{
			// When the limit from BackupsToKeepReader is at or below the stored bound, another constant
			// decides; otherwise pruning runs only if the list is longer than the limit.
			if ((BackupsToKeepReader.Invoke(this) <= IntConstants.Get(62424) ? IntConstants.Get(62428) : (backups.Count > BackupsToKeepReader.Invoke(this) ? 1 : 0)) == 0)
			{
				return;
			}
			// Entries whose file is gone are left out of this local list only, and the rest are
			// sorted oldest first by creation time.
			backups = (from candidate in backups
			where File.Exists(SaveBackupFilePathReader.Call(candidate))
			orderby new FileInfo(SaveBackupFilePathReader.Call(candidate)).CreationTimeUtc
			select candidate).ToList<SaveGameBackup>();
			// Takes the surplus from the oldest end: 5 existing files with a limit of 3 deletes 2.
			// If fewer files exist than the limit, Take gets a negative count and deletes nothing.
			IEnumerable<SaveGameBackup> enumerable = backups.Take(backups.Count - BackupsToKeepReader.Invoke(this));
			foreach (SaveGameBackup backup in enumerable)
			{
				File.Delete(SaveBackupFilePathReader.Call(backup));
				bool removed = BackupFilesReader.Invoke(this).Remove(backup);
			}
		}

		private string GetBackupFilePath(string directory, string fileName)
		{
			// Uses a subfolder of the save's own directory when StoreOnSamePathReader is true,
			// otherwise the custom path from CustomSavePathReader, and creates the folder when the check
			// says it is missing.
			string text = StoreOnSamePathReader.Invoke(this) ? global::System.IO.Path.Combine(directory, App2.StringTable.GetString(44149)) : CustomSavePathReader.Invoke(this);
			if ((global::System.IO.Directory.Exists(text) ? 1 : 0) == IntConstants.Get(62432))
			{
				DirectoryInfo directoryInfo = global::System.IO.Directory.CreateDirectory(text);
			}
			return global::System.IO.Path.Combine(text, fileName);
		}

		private const string BackupFolderName = "FMRTE-Backups";

		private readonly INameResolver nameResolver;

		private global::System.Collections.Generic.List<string> pendingChanges;

		private byte numberOfVersionsToKeep;

		private bool active;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private List<SaveGameBackup> files;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string customSaveGamePath;

		private static BackupManager instance = BackupHolder.Current;

		private sealed class VersionFilter
		{
			internal bool MatchesVersion(SaveGameBackup backup)
			{
				return BackupSaveGameIdReader.Call(backup) == this.version;
			}

			public int version;
		}
	}
}
