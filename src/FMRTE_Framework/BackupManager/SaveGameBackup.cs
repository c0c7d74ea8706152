/*
 * Holds one backup record: where the copy is, its size, version, save id, time and change notes.
 * Its public setters and parameterless constructor let XmlSerializer rebuild it.
 */
using System;
using System.Collections.Generic;
using App2;

namespace FMRTE_Framework.BackupManager
{
	[Serializable]
	public class SaveGameBackup
	{
		public SaveGameBackup()
		{
			BackupChangesListSetter.Invoke(this, new List<string>());
		}

		public string FilePath { get; set; }

		public long FileSize { get; set; }

		public string Hash { get; set; }

		public string HashAlgorithm { get; set; }

		public string FmrteVersion { get; set; }

		public int SaveGameId { get; set; }

		public DateTime Date { get; set; }

		public List<string> ChangesList { get; set; }
	}
}
