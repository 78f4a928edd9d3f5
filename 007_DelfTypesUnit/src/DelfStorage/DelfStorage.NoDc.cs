/*
 * Turns one package root's Delf data into a single storage stream, and defines an exception that
 * carries an extraction error value. WriteFirst builds the stream as XML when SaveDelfAsXml is
 * non-empty and as binary otherwise. WriteNext returns null, so the entry yields one stream only.
 * WriteToIndex records the same XML-or-binary choice as a UseXml node. WriteChildren adds the
 * package CRC to the metadata when SaveDelfRootCrc is set.
 */
using Borland.Delphi;
using Borland.Vcl;
using DelfInterfaceUnit;
using DelfPackageUnit;
using DelfResourceStringsUnit;
using DelfStorage;
using DelfXmlStorageUnit;
using CyveviaSystemUtils;
using ReadPartialDelfDataUnit;
using StorageFileStreamUnit;
using StorageTypes;
using StorageXmlIndexUnit;
using System;
using System.ComponentModel;
using static Borland.Delphi.Units.System;
using static Borland.Vcl.Units.Classes;
using static Borland.Vcl.Units.SysUtils;

namespace DelfStorage
{
	[TUnitName("DelfStorage")]
	public class EExtractDelfDataFileError : Exception
	{
		internal TExtractDelfDataFileError FError;
		public EExtractDelfDataFileError(TExtractDelfDataFileError aError) : base("")
		{
			FError = aError;
		}

		[Browsable(false)]
		public TExtractDelfDataFileError Error => this.FError;
	}

	[TUnitName("DelfStorage")]
	public class TDelfStorageWriteEntry : IStorageWriteEntry
	{
		internal string FPackageId;
		internal int FRoot;
		internal string FVersion;
		internal TStream SaveAsXml()
		{
			TStream resultField;
			// The root is written as XML straight into a stream opened with fmCreate on a new temp
			// file.
			var str = TFileUtils.GetTempFileName(true, "");
			resultField = new TStorageFileStream(str, Borland.Vcl.Units.Classes.fmCreate, true);
			TDelfXmlStorage.WriteRoot(FRoot, resultField);
			return resultField;
		}

		internal TStream SaveAsBinary()
		{
			var s = TFileUtils.GetTempFileName(true, "");
			// Writedata fills the temp file s, and on success that file is reopened with
			// fmOpenRead as the result. On failure the ErrorSavingDelfData message is thrown
			// instead.
			if (TDelfInterface.GetInstance().Writedata(FPackageId, FRoot, s, FVersion))
				return new TStorageFileStream(s, fmOpenRead, true);
			else
				throw new Exception(DelfResourceStringsUnit.Units.DelfResourceStringsUnit.ErrorSavingDelfData);
		}

		public TDelfStorageWriteEntry(string aPackageId, int aRoot, string aVersion) : base()
		{
			FPackageId = aPackageId;
			FRoot = aRoot;
			FVersion = aVersion;
		}

		public string GetEntryType()
		{
			string resultField;
			resultField = "DC_Data";
			return resultField;
		}

		public string GetDescription()
		{
			return "Delf data";
		}

		public bool OkToWrite()
		{
			return true;
		}

		public TStream WriteFirst(TWriteSettings aSettings)
		{
			TStream resultField;
			// Any non-empty value, even "False", selects XML; only an empty value selects binary.
			if (!string.IsNullOrEmpty(aSettings["SaveDelfAsXml"]))
				resultField = SaveAsXml();
			else
				resultField = SaveAsBinary();
			return resultField;
		}

		public TStream WriteNext(TWriteSettings aSettings)
		{
			TStream resultField;
			resultField = null;
			return resultField;
		}

		public void WriteToIndex(IXMLNode aNode, TWriteSettings aSettings)
		{
			// This test must match the one in WriteFirst so that UseXml describes the stream that
			// was actually written.
			if (!string.IsNullOrEmpty(aSettings["SaveDelfAsXml"]))
			{
				aNode.AddChild("UseXml").SetNodeValue("True");
			}
			else
			{
				aNode.AddChild("UseXml").SetNodeValue("False");
			}
		}

		public void WriteChildren(IWriteManager aWriteManager, IXMLEntryType aParentEntry, TWriteSettings aSettings)
		{
			if (!string.IsNullOrEmpty(aSettings["SaveDelfRootCrc"]))
				aWriteManager.GetMetaData()["RootCrc"] = TDelfPackage.GetCrc(FPackageId);
		}
	}
}
