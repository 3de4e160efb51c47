/*
 * Two plain option holders: BackupSettings carries a backup file path, the directory to back up,
 * four content flags and an optional date range, while RestoreSettings names only the backup file.
 * Both carry a progress callback.
 */
using System;
using System.Windows.Forms;

using GarsaRex.Progress;

namespace GarsaRex
{
	class BackupSettings
	{
		public string										m_strBackupFilePath;
		public string										m_strDirectoryToBackup;
		public IZipProgressCallback							callback;

		public bool											m_bBackupConfig;
		public bool											m_bBackupDataLog;
		public bool											m_bBackupPrograms;
		public bool											m_bBackupActivity;

		public bool											m_bCustomDates;
		public DateTime										m_StartDate;
		public DateTime										m_EndDate;
	}

	class RestoreSettings
	{
		public string										m_strBackupFilePath;
		public IZipProgressCallback							callback;
	}
}
