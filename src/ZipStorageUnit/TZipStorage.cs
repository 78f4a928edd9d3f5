// ZipStorageUnit: the zip archive behind project files, named by the first commit (TZipReadManager derives from
// TZipStorage; the unit lists TZipWriteManager) and declared nowhere. Written here from the callers: an archive
// holds index.xml (StorageXmlIndexUnit: one entry per writer, its stream names, info and child entries), one
// zip entry per stream, and the metadata (TStorageMetaData.GetMetaDataInfo) as the zip comment. With
// TStorageManager.UsePasswordInArchive the entries are encrypted with a password made from the metadata.
using System;
using System.IO;
using Borland.Vcl;
using CYVEVIAZipFileUnit;
using StorageTypes;
using StorageXmlIndexUnit;

namespace ZipStorageUnit
{
	public class TZipStorage : IDisposable
	{
		internal IZipFile FZip;
		internal TStorageMetaData MetaData = new TStorageMetaData();
		internal IXMLFileType FIndexDocument;
		internal TArchiveStatus FStatus;
		protected internal bool Disposed_;

		internal static string ArchivePassword(TStorageMetaData aMetaData)
		{
			return CYVEVIACryptUnit.TCrypt.SimpleEncrypt("ZipStorage" + aMetaData.Password);
		}

		/// <summary>Opens an existing archive for reading and finds its status; its metadata is read from the comment.</summary>
		internal void InitFile(string aFileName)
		{
			FZip = TZipFileFactory.GetZipFile();
			if (!File.Exists(aFileName)) { FStatus = TArchiveStatus.asDontExist; return; }
			FStatus = TArchiveStatus.asOk;
			if ((File.GetAttributes(aFileName) & FileAttributes.ReadOnly) != 0) FStatus = TArchiveStatus.asReadOnly;
			else
				try { new FileStream(aFileName, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite).Dispose(); }
				catch (UnauthorizedAccessException) { FStatus = TArchiveStatus.asWriteDenied; }
				catch (IOException) { FStatus = TArchiveStatus.asLocked; }
			try
			{
				FZip.Open(aFileName, true);
				if (!FZip.EntryExists("index.xml")) { FStatus = TArchiveStatus.asWrongFormat; return; }
				MetaData.SetMetaDataInfo(FZip.Comment);
				if (FZip.IsEncrypted) FZip.Password = ArchivePassword(MetaData);
			}
			catch (ICSharpCode.SharpZipLib.Zip.ZipException) { FStatus = TArchiveStatus.asWrongFormat; }
			catch (Exception) { if (FStatus == TArchiveStatus.asOk) FStatus = TArchiveStatus.asUnknownError; }
		}

		internal TArchiveStatus GetArchiveStatus() { return FStatus; }
		internal TStorageMetaData GetMetaData() { return MetaData; }

		public virtual void Dispose()
		{
			if (FZip != null) FZip.Close();
			// Metadata changed through a read manager (a check-out mark) is written back as the archive comment.
			if (FZip != null && MetaData.DataModified && FStatus == TArchiveStatus.asOk)
			{
				var zip = TZipFileFactory.GetZipFile(FZip.Name);
				zip.Comment = MetaData.GetMetaDataInfo();
				zip.Close();
			}
			MetaData.Free();
		}
	}

	public partial class TZipReadManager
	{
		/// <summary>Reads an entry's streams (one ReadData call without a stream when it names none), then its children unless it reads them itself.</summary>
		internal void ReadEntry(TStorageReadEntry aEntry, object aInfo)
		{
			TReadEntryFrame frame;
			frame.aEntry = aEntry;
			frame.aInfo = aInfo;
			int count = aEntry.IndexNode.Names.GetCount();
			if (count == 0) ReadEntryData(this, ref frame, "", 0);
			for (int i = 0; i < count; i++) ReadEntryData(this, ref frame, aEntry.IndexNode.Names[i], i);
			if (!aEntry.ReadChildren(this, aInfo))
				for (int i = 0; i < aEntry.ChildCount; i++) ReadEntry(aEntry[i], aInfo);
		}

		void IReadManager.ReadEntry(TStorageReadEntry aEntry, object aInfo) { ReadEntry(aEntry, aInfo); }

		/// <summary>The status of an archive, with its metadata copied into MetaData when it could be read.</summary>
		public static TArchiveStatus GetFileMetaData(string FileName, TStorageMetaData MetaData, IMetaDataUtils MetaDataUtils)
		{
			var reader = new TZipReadManager(FileName);
			try
			{
				TArchiveStatus status = reader.GetArchiveStatus();
				if (MetaData != null && (status == TArchiveStatus.asOk || status == TArchiveStatus.asWriteDenied || status == TArchiveStatus.asReadOnly || status == TArchiveStatus.asLocked))
					MetaData.Assign(reader.GetMetaData());
				return status;
			}
			finally { reader.Dispose(); }
		}
	}

	/// <summary>Writes a new archive: each added entry gets an index node and its streams; DoneWrite stores index.xml and the metadata.</summary>
	public class TZipWriteManager : TZipStorage, IWriteManager, IZipWriteManager
	{
		internal TWriteSettings FSettings;
		int FStreamCount;

		public TZipWriteManager(string aFileName, TStorageMetaData aMetaData, TWriteSettings aSettings)
		{
			MetaData.Assign(aMetaData);
			FSettings = aSettings;
			FZip = TZipFileFactory.GetZipFile();
			FZip.Open(aFileName, false);
			FZip.UseCache = true;
			if (StorageManagerUnit.TStorageManager.UsePasswordInArchive) FZip.Password = ArchivePassword(MetaData);
			FIndexDocument = StorageXmlIndexUnit.Units.StorageXmlIndexUnit.Newfile();
		}

		public void Zip(TStream Stream, string EntryName) { FZip.Zip(Stream, EntryName); }

		public void AddEntry(IStorageWriteEntry aEntry, IXMLEntryType aParentEntry = null)
		{
			if (!aEntry.OkToWrite()) return;
			IXMLEntryType node = aParentEntry == null ? FIndexDocument.Add() : aParentEntry.ChildEntries.Add();
			node.Type_ = aEntry.GetEntryType();
			node.Descr = aEntry.GetDescription();
			aEntry.WriteToIndex(node.Info, FSettings);
			for (TStream s = aEntry.WriteFirst(FSettings); s != null; s = aEntry.WriteNext(FSettings))
				try
				{
					string name = (++FStreamCount).ToString() + ".dat";
					node.Names.Add(name);
					Zip(s, name);
				}
				finally { s.Free(); }
			aEntry.WriteChildren(this, node, FSettings);
		}

		public void DoneWrite()
		{
			MetaData.LastModified = Borland.Vcl.Units.SysUtils.Now();
			var index = new TMemoryStream();
			try
			{
				FIndexDocument.GetOwnerDocument().SaveToStream(index);
				FZip.Zip(index, "index.xml");
			}
			finally { index.Free(); }
			FZip.Comment = MetaData.GetMetaDataInfo();
			FZip.Close();
		}

		public TStorageMetaData GetMetaData() { return MetaData; }
		public TWriteSettings GetSettings() { return FSettings; }
	}
}
