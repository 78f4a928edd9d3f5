/*
 * Reads single forms, file headers or single fields from a Delf data file by sending binary read
 * messages through the TDelfInterface singleton. The first constructor extracts the data file from
 * aFileName, which fills FFileVersion and FDelfDataFileName. The second constructor takes a file
 * and version that are already extracted. Each read packs the data file name with a storage path
 * in slot 0 and the expected version in slot 1 of a TBinMsgArgObj. The matching interface state
 * flag stays set for the length of the call. Dispose deletes the data file in both cases.
 */
using Borland.Delphi;
using Borland.Vcl;
using DelfAddressUnit;
using DelfAttributesUnit;
using DelfFormsUnit;
using DelfInterfaceUnit;
using DelfStorage;
using DelfTypesUnit;
using System;
using System.ComponentModel;
using static Borland.Delphi.Units.System;
using static Borland.Vcl.Units.SysUtils;

namespace ReadPartialDelfDataUnit
{
	[TUnitName("ReadPartialDelfDataUnit")]
	public class TReadPartialDelfData : IDisposable
	{
		/// <summary>
		/// Serves only as the type of the trailing dummy parameter of the second constructor, which
		/// is never read.
		/// </summary>
		public enum TOverloadMarker : byte
		{
			Default
		}

		/// <summary>
		/// Message codes sent through NotifyDelf: one for a whole-form read, one for a single-field
		/// read.
		/// </summary>
		internal const int CMsgBinReadForm = 329;
		internal const int CMsgBinReadField = 330;

		internal string FDelfDataFileName;
		internal string FVersion;
		internal string FFileVersion;
		internal string FPackageId;
		internal int FRootId;
		internal bool FConversion;
		internal TInitCnv FInitCnv;
		internal TExecuteCnv FExecuteCnv;
		internal TDoneCnv FDoneCnv;
		protected internal bool Disposed_;
		/// <summary>
		/// The form name gets a "B" prefix, so form "12" becomes "B12". Attr is set to "value" only
		/// when a field number is given, so FieldNo -1 addresses the form itself. The caller owns
		/// the result and must Free it.
		/// </summary>
		internal TStoragePathObj InitStoragePath(string FormId, int Instance, int PageIndex, int FieldNo, int EndlessRow = -1)
		{
			TStoragePathObj resultField;
			resultField = new TStoragePathObj();
			resultField.Package = FPackageId;
			resultField.Root = FRootId;
			resultField.FormName = "B" + FormId;
			resultField.Instance = Instance;
			resultField.PageIndex = PageIndex;
			resultField.FieldNum = FieldNo;
			resultField.EndlessRow = EndlessRow;
			if (FieldNo != -1)
				resultField.Attr = "value";
			return resultField;
		}

		internal bool DoInitCnv()
		{
			bool resultField;
			resultField = true;
			// The comparison is ordinal: file "0009" against "0010" needs conversion, but "9"
			// against "10" does not, because '9' sorts after '1'. A null version counts as empty.
			// The result is false only when FInitCnv runs and returns false.
			FConversion = string.CompareOrdinal(FFileVersion ?? "", FVersion ?? "") < 0;
			if (FConversion && (FInitCnv != null))
				resultField = FInitCnv(FFileVersion);
			return resultField;
		}

		public TReadPartialDelfData(string aFileName, string aVersion, string aPackageId, int aRootId,
			TInitCnv aInitCnv = null, TExecuteCnv aExecuteCnv = null, TDoneCnv aDoneCnv = null)
		{
			TDelfStorageUtil.ExtractDelfDataFile(TDelfStorageUtil.TExtractDelfDataCompressModes.ecInternalAndLargePages, aFileName, ref FFileVersion, ref FDelfDataFileName);
			FVersion = aVersion;
			FPackageId = aPackageId;
			FRootId = aRootId;
			FInitCnv = aInitCnv;
			FExecuteCnv = aExecuteCnv;
			FDoneCnv = aDoneCnv;
		}

		[TIdentifier("CreateWithDelfDataFile")]
		public TReadPartialDelfData(string aDelfDataFileName, string aFileVersion, string aVersion, string aPackageId,
			int aRootId, TInitCnv aInitCnv = null, TExecuteCnv aExecuteCnv = null, TDoneCnv aDoneCnv = null,
			TOverloadMarker dummy = TOverloadMarker.Default)
		{
			FDelfDataFileName = aDelfDataFileName;
			FFileVersion = aFileVersion;
			FVersion = aVersion;
			FPackageId = aPackageId;
			FRootId = aRootId;
			FInitCnv = aInitCnv;
			FExecuteCnv = aExecuteCnv;
			FDoneCnv = aDoneCnv;
		}

		public TReadPartialDelfData()
		{
		}

		public virtual void Dispose()
		{
			// Disposed_ keeps a second Dispose from deleting the file again.
			if (!Disposed_)
			{
				if (!string.IsNullOrEmpty(FDelfDataFileName))
					DeleteFile(FDelfDataFileName);
				Disposed_ = true;
			}
		}

		public bool ReadOneForm(string FormId, ref int Instance)
		{
			bool resultField;
			TBinMsgArgObj Arg;
			TDelfInterface Intf;
			string excludedFormVersion = null;
			TStoragePathObj sp;
			IDelfAddress ad;
			resultField = false;
			// An excluded form is skipped and the result stays false. Otherwise
			// excludedFormVersion is filled here for the later CreateRequiredForms call.
			if (!TDelfForms.FormExcluded(FPackageId, FRootId, FormId, ref excludedFormVersion))
			{
				Intf = TDelfInterface.GetInstance();
				sp = InitStoragePath(FormId, Instance, -1, -1);
				// The flag is set for the whole read and cleared in the outer finally, even if an
				// exception is thrown.
				Intf.DelfStates |= TDelfInterfaceStateSet.disReadOneFormState;
				try
				{
					Arg = new TBinMsgArgObj();
					try
					{
						Arg.BinPath.Root = FRootId;
						Arg.BinDataList.Clear();
						Arg.BinDataList.AddNew();
						Arg.BinDataList[0].AsString = FDelfDataFileName;
						Arg.BinDataList[0].StoragePath = sp;
						Arg.BinDataList.AddNew();
						Arg.BinDataList[1].AsString = FVersion;
						// If conversion setup fails, no message is sent and the method returns
						// false.
						if (DoInitCnv())
						{
							try
							{
								resultField = Intf.NotifyDelf(CMsgBinReadForm, Arg);
								if (resultField)
								{
									// On success, the instance number actually read replaces the
									// caller's value through ref and is stored in the form's
									// MultNo attribute.
									Instance = Intf.ReadOneFormInstance;
									Intf.ResetUndo(FRootId);
									ad = TDelfForms.GetFormAddress(FPackageId, FRootId, FormId, Instance);
									TDelfAttributes.SetIntAttribute(ad.NewExtendWithAttribute("MultNo", true), Instance);
									// The flag is dropped while required forms are created and
									// then restored, so that step runs outside read-one-form mode.
									// The outer finally still clears it at the end.
									Intf.DelfStates &= ~TDelfInterfaceStateSet.disReadOneFormState;
									try
									{
										TDelfForms.CreateRequiredForms(FPackageId, FRootId, FormId, Instance, excludedFormVersion);
									}
									finally
									{
										Intf.DelfStates |= TDelfInterfaceStateSet.disReadOneFormState;
									}
								}
								// FExecuteCnv runs only after a successful read, while FDoneCnv
								// runs whenever conversion was chosen, even after a failed or
								// throwing read.
								if (resultField && FConversion && (FExecuteCnv != null))
									FExecuteCnv();
							}
							finally
							{
								if (FConversion && (FDoneCnv != null))
									FDoneCnv();
							}
						}
					}
					finally
					{
						Arg.Free();
					}
				}
				finally
				{
					Intf.DelfStates &= ~TDelfInterfaceStateSet.disReadOneFormState;
					sp.Free();
				}
			}
			return resultField;
		}

		public bool ReadFileHeader(TFormInstanceObjectList FormInstanceList)
		{
			// Passes this object's package, root, data file and expected version straight to the
			// interface; no conversion callbacks run on this path.
			return TDelfInterface.GetInstance().ReadFileHeader(FPackageId, FRootId, FDelfDataFileName, FVersion, FormInstanceList);
		}

		public bool ReadOneField(TStoragePathObj StoragePath, out TBinParamObj Value)
		{
			bool resultField;
			TBinMsgArgObj Arg;
			TDelfInterface Intf;
			Intf = TDelfInterface.GetInstance();
			Intf.DelfStates |= TDelfInterfaceStateSet.disReadOneFieldState;
			try
			{
				Arg = new TBinMsgArgObj();
				try
				{
					Arg.BinPath.Root = StoragePath.Root;
					Arg.BinDataList.AddNew();
					Arg.BinDataList[0].AsString = FDelfDataFileName;
					Arg.BinDataList[0].StoragePath = StoragePath;
					Arg.BinDataList.AddNew();
					Arg.BinDataList[1].AsString = FVersion;
					resultField = Intf.NotifyDelf(CMsgBinReadField, Arg);
					// Slot 0 is duplicated before Arg is freed, so the returned Value outlives Arg
					// and belongs to the caller. An empty list counts as failure and gives a null
					// Value.
					if (resultField && (Arg.BinDataList.Count > 0))
						Value = Arg.BinDataList[0].Duplicate();
					else
					{
						resultField = false;
						Value = null;
					}
				}
				finally
				{
					Arg.Free();
				}
			}
			finally
			{
				Intf.DelfStates &= ~TDelfInterfaceStateSet.disReadOneFieldState;
			}
			return resultField;
		}

		public bool ReadOneField(string FormId, int Instance, int PageIndex, int FieldNo, out string Value, int EndlessRow = -1)
		{
			bool resultField;
			TStoragePathObj StoragePath;
			TBinParamObj BinParam;
			Value = null;
			StoragePath = InitStoragePath(FormId, Instance, PageIndex, FieldNo, EndlessRow);
			try
			{
				resultField = ReadOneField(StoragePath, out BinParam);
				if (resultField)
				{
					// The text is taken before BinParam is freed; on failure Value stays null.
					Value = BinParam.ValueToString();
					BinParam.Free();
				}
			}
			finally
			{
				StoragePath.Free();
			}
			return resultField;
		}

		public bool ReadOneField(string FormId, int Instance, int PageIndex, int FieldNo, out bool Value)
		{
			bool resultField;
			string V;
			Value = false;
			resultField = ReadOneField(FormId, Instance, PageIndex, FieldNo, out V);
			if (resultField)
				if (V == "True")
					Value = true;
				else if (V == "False")
					Value = false;
				else
					resultField = false;
			return resultField;
		}

		public bool ReadOneField(string FormId, int Instance, int PageIndex, int FieldNo, out int Value)
		{
			bool resultField;
			double V;
			Value = 0;
			resultField = ReadOneField(FormId, Instance, PageIndex, FieldNo, out V);
			if (resultField)
				Value = (int)checked((long)Math.Round(V));
			return resultField;
		}

		public bool ReadOneField(string FormId, int Instance, int PageIndex, int FieldNo, out double Value)
		{
			bool resultField;
			string V;
			Value = 0;
			resultField = ReadOneField(FormId, Instance, PageIndex, FieldNo, out V);
			// If the read fails, TryStrToFloat is skipped and Value stays 0. Text that
			// TryStrToFloat rejects also makes the result false.
			if (!resultField || !TryStrToFloat(V, out Value))
				resultField = false;
			return resultField;
		}

		[Browsable(false)]
		public string FileVersion => FFileVersion;
	}
}
