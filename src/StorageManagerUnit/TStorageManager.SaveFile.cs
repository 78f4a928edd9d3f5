// StorageManagerUnit: TStorageManager.SaveFile, which the file storage calls and no file declares, and the class
// reference of TLockedFile. SaveFile writes the archive to a temporary file beside the target, which then
// replaces it (the old one kept as .bak in BackupPath, or beside it, when CreateBackup is set).
using System.IO;
using Borland.Delphi;
using Borland.Vcl;
using StorageTypes;

namespace StorageManagerUnit
{
	public partial class TStorageManager
	{
		public static void SaveFile(IInterfaceList aWriters, TStorageMetaData aMetaData, string aFileName, IMetaDataUtils aMetaDataUtils, TWriteSettings aSettings)
		{
			InitSave(aFileName, aMetaData, aMetaDataUtils);
			bool ownSettings = aSettings == null;
			if (ownSettings) aSettings = new TWriteSettings();
			string temp = aFileName + ".tmp";
			try
			{
				if (File.Exists(temp)) File.Delete(temp);
				aSettings[TWriteSettings.FileNameAttr] = aFileName;
				var writeManager = new ZipStorageUnit.TZipWriteManager(temp, aMetaData, aSettings);
				try
				{
					Write(aWriters, writeManager);
					writeManager.DoneWrite();
				}
				finally { writeManager.Dispose(); }
				if (File.Exists(aFileName))
				{
					if (CreateBackup)
					{
						string dir = string.IsNullOrEmpty(BackupPath) ? Path.GetDirectoryName(Path.GetFullPath(aFileName)) : BackupPath;
						Directory.CreateDirectory(dir);
						File.Copy(aFileName, Path.Combine(dir, Path.GetFileName(aFileName) + ".bak"), true);
					}
					File.Delete(aFileName);
				}
				File.Move(temp, aFileName);
			}
			finally
			{
				if (File.Exists(temp)) File.Delete(temp);
				if (ownSettings) aSettings.Free();
			}
		}
	}

	internal partial class TLockedFile
	{
		public class x : __na21253d601aa31a4612b438b { public x() { FInstanceTypeHandle = typeof(TLockedFile).TypeHandle; } }
	}
}
