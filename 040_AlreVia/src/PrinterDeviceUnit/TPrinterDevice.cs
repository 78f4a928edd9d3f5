/*
 * Wraps the Windows printer for the report generator. It keeps a list of installed printers with
 * their driver and port, tracks which one is selected, holds the printer's DEVMODE settings in
 * unmanaged buffers, and drives the spooler through StartDoc, EndDoc and AbortDoc. The constructor
 * runs LoadPrinters to build FPrinters; GetPrinter, SetPrinter and IndexOfPrinter read that list
 * and reload it when it is empty. A print run goes StartPrintJob, then StartPrintingDoc and
 * EndPrintingDoc for each document, then EndPrintJob, guarded by the FInPrintJob, FPrinting and
 * FAbortingPrintJob flags. Driver paper, tray and duplex codes are mapped to option enums, and the
 * geometry helpers turn millimetres from the shared render options into device pixels.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using ReportTypesUnit;
using RenderOptionsUnit;
using CYVEVIAMessagesUnit;
using static ReportTypesUnit.Units.ReportTypesUnit;
using static Borland.Vcl.Units.Printers;

namespace PrinterDeviceUnit
{
	[Borland.Delphi.TUnitNameAttribute("PrinterDeviceUnit")]
	public partial class TPrinterDevice : System.IDisposable
	{
		/// <summary>
		/// Returned by IndexOfPrinter when no entry matches, and the value FPrinterIndex holds
		/// while LoadPrinters rebuilds the list.
		/// </summary>
		private const int INDEX_UNKNOWN = -3;
		/// <summary>
		/// Passed to SetPrinter to keep the current selection and only check that it is still
		/// inside the list.
		/// </summary>
		private const int INDEX_CURRENT = -2;
		/// <summary>
		/// Passed to SetPrinter, and assigned to the VCL printer's PrinterIndex, to select the
		/// system default printer.
		/// </summary>
		private const int NO_DEFAULT_PRINTER = -1;
		/// <summary>
		/// Tray index stored for the manual-feed tray code; PT_UNKNOWN marks a code of zero or one
		/// not found in the option's tray list.
		/// </summary>
		private const int PT_MANUAL = -2;
		private const int PT_UNKNOWN = -1;

		/// <summary>
		/// Error codes handled by ShowError; the two negative ones get their own messages, and any
		/// other negative code falls into the closing-printout message.
		/// </summary>
		private const int GENERAL_PRINT_ERROR = 0;
		private const int NO_MEMORY_ERROR = -5;
		private const int INSUFFICIENT_DISK_SPACE_ERROR = -4;
		private const int NO_PRINTER_ERROR = 10029;
		private const int OPEN_PRINTOUT_ERROR = 10030;
		private const int CLOSE_PRINTOUT_ERROR = 10031;
		private const int NO_PRINTER_INSTALLED_ERROR = 10032;
		private const int OPEN_PRINTER_ERROR = 12030;
		private const int CLOSE_PRINTER_ERROR = 12031;

		/// <summary>
		/// Win32 values: DC_PAPERS for DeviceCapabilities, and the DM_ mode flags that
		/// DocumentProperties adds together to copy out, take in, or prompt with a DEVMODE.
		/// </summary>
		private const int DC_PAPERS = 2;
		private const uint DM_OUT_BUFFER = 2;
		private const uint DM_IN_PROMPT = 4;
		private const uint DM_IN_BUFFER = 8;

		internal TPageMarginsMM FPrinterMarginsMM;
		internal TRect FPrinterMarginsPixels;
		internal TPointMM FPrinterPaperSizeMM;
		internal TPoint FPrinterPaperSizePixels;
		internal TPoint FPrinterWritableAreaPixels;
		internal TPoint FResolution;
		/// <summary>
		/// Printer names, each with a TPrinterDeviceData object that the list owns and that is
		/// freed through FreeObjects before the list is freed.
		/// </summary>
		internal TStringList FPrinters;
		/// <summary>
		/// Index into FPrinters of the selected printer, or one of the negative marker constants.
		/// </summary>
		internal int FPrinterIndex;
		internal int FDefaultPrinterIndex;
		/// <summary>
		/// Returned by GetPrinter when no printer exists, so callers still receive a non-null
		/// record.
		/// </summary>
		internal TPrinterDeviceData FEmptyPrinterDeviceData;
		internal IntPtr FDC;
		internal IntPtr FPrinterHandle;
		internal TPrinterDeviceData FLastLoadedOptionsDevice;
		internal bool FInFormatJob;
		internal bool FInPrintJob;
		internal bool FPrinting;
		internal bool FAbortingPrintJob;
		internal bool FAutoReadSetttings;
		internal bool FDefaultPrinterIsChosen;
		internal TRenderOptions FOptions;
		internal IDialogFactory FPrintJobDialogFactory;
		internal TForm FPrintJobDialog;
		internal double FGoldenFactor;
		/// <summary>
		/// Unmanaged DEVMODE buffer for the active settings; NDeviceMode is its marshalled record,
		/// so edits to the record must be written back with MoveRecordChangesIntoDeviceModeHandle.
		/// </summary>
		internal IntPtr FDeviceModeHandle;
		internal _devicemode NDeviceMode;
		internal string NDeviceMode_dmDeviceName;
		/// <summary>
		/// DEVMODE buffer kept from the last confirmed printer dialog, valid only for the device
		/// named in FNSettingDeviceMode_dmDeviceName.
		/// </summary>
		internal IntPtr FNSettingDeviceModeHandle;
		internal int FNSettingDeviceModeSize;
		internal string FNSettingDeviceMode_dmDeviceName;
		/// <summary>
		/// Saved default DEVMODE buffer and its size, restored by ActivateDefaultDeviceMode and
		/// freed in Dispose.
		/// </summary>
		internal IntPtr FDefault_NDeviceModeHandle;
		internal int FDefault_NDeviceModeSize;
		public bool UsePrinterDriverSetting;
		protected internal bool Disposed_;

		/// <summary>
		/// Looks up a localized text from the report generator string resources by its identifier.
		/// </summary>
		private static string _(string Ident)
		{
			return Borland.Delphi.Units.System.LoadResString(typeof(ReportGeneratorStrings.Units.ReportGeneratorStrings), Ident);
		}

		/// <summary>
		/// Rebuilds the options' list of valid paper sizes from what the selected printer's driver
		/// reports. With no printer installed, the list holds only the default size and that size
		/// is selected.
		/// </summary>
		internal void LoadValidPaperSizes()
		{
			TPaperSizeList PageSizeList = new TPaperSizeList();
			TPrinterDeviceData PrinterDriver = null;
			TPaperSize PaperSize = default(TPaperSize);
			IntPtr CodeList = IntPtr.Zero;
			int CodeCount;
			if (FPrinters.Count == 0 && LoadPrinters().Count == 0)
			{
				PageSizeList.AddPaperSize(cDefaultPaperSize);
				FOptions.SetValidPaperSizes(PageSizeList);
				FOptions.SetPaperSize(cDefaultPaperSize);
			}
			else
			{
				GetPrinter(ref PrinterDriver);
				// Called with a null buffer, DeviceCapabilities only returns how many paper codes
				// the driver supports; zero or a negative failure value leaves the list empty.
				CodeCount = WinSpool.DeviceCapabilities(PrinterDriver.Device, PrinterDriver.Port, DC_PAPERS, IntPtr.Zero, IntPtr.Zero);
				if (CodeCount > 0)
				{
					try
					{
						// The driver returns one WORD per supported paper size.
						CodeList = Marshal.AllocHGlobal(CodeCount << 1);
						WinSpool.DeviceCapabilities(PrinterDriver.Device, PrinterDriver.Port, DC_PAPERS, CodeList, IntPtr.Zero);
						for (int CodeN = 0; CodeN < CodeCount; ++CodeN)
						{
							// Each code is read as an unsigned 16-bit value at offset CodeN*2,
							// e.g. the fourth code at byte 6; codes that Code2PaperSize cannot map
							// are skipped.
							if (Code2PaperSize((ushort)Marshal.ReadInt16(CodeList, CodeN << 1), ref PaperSize))
							{
								PageSizeList.AddPaperSize(PaperSize);
							}
						}
					}
					finally
					{
						Marshal.FreeHGlobal(CodeList);
					}
				}
				FOptions.SetValidPaperSizes(PageSizeList);
				// If the previously chosen paper size is not supported by this printer, fall back
				// to the default so the options never point at an invalid size.
				if (!FOptions.ValidPaperSizes.Find(FOptions.PaperSize))
				{
					FOptions.SetPaperSize(cDefaultPaperSize);
				}
			}
		}

		/// <summary>
		/// Frees the active DEVMODE buffer and zeroes the handle, so calling it twice does no harm.
		/// </summary>
		internal void CloseDeviceMode()
		{
			if (FDeviceModeHandle != IntPtr.Zero)
			{
				Marshal.FreeHGlobal(FDeviceModeHandle);
				FDeviceModeHandle = IntPtr.Zero;
			}
		}

		/// <summary>
		/// Replaces the destination buffer with a fresh copy of SourceSize bytes from the source,
		/// passing the bytes through a managed array. DestSize ends up equal to SourceSize when a
		/// source exists.
		/// </summary>
		internal void CopyHandle(IntPtr SourceDeviceModeHandle, int SourceSize, ref IntPtr DestDeviceModeHandle, ref int DestSize)
		{
			byte[] data;
			if (DestDeviceModeHandle != IntPtr.Zero)
			{
				// Destination handle already exists. Free it.
				Marshal.FreeHGlobal(DestDeviceModeHandle);
				DestSize = 0;
			}

			if (SourceDeviceModeHandle != IntPtr.Zero)
			{
				// Copy handle data.
				DestDeviceModeHandle = Marshal.AllocHGlobal(SourceSize);
				data = new byte[global::System.Math.Max(SourceSize, 0)];
				Marshal.Copy(SourceDeviceModeHandle, data, 0, SourceSize);
				Marshal.Copy(data, 0, DestDeviceModeHandle, SourceSize);
				DestSize = SourceSize;
			}
		}

		/// <summary>
		/// Writes the NDeviceMode record back into FDeviceModeHandle without freeing anything there
		/// first; the handle must already hold a buffer of at least the record's marshalled size.
		/// </summary>
		internal void MoveRecordChangesIntoDeviceModeHandle()
		{
			Marshal.StructureToPtr(NDeviceMode, FDeviceModeHandle, false);
		}

		/// <summary>
		/// Makes a saved DEVMODE the active one: the buffer is copied into FDeviceModeHandle,
		/// freeing the old active buffer, and NDeviceMode is re-read from the copy. A zero handle
		/// leaves the active settings unchanged.
		/// </summary>
		internal void ActivateSaveDeviceMode(IntPtr SavedDeviceModeHandle, int SavedDeviceModeSize)
		{
			int CopiedSize = 0;
			if (SavedDeviceModeHandle != IntPtr.Zero)
			{
				CopyHandle(SavedDeviceModeHandle, SavedDeviceModeSize, ref FDeviceModeHandle, ref CopiedSize);
				NDeviceMode = (_devicemode)Marshal.PtrToStructure(FDeviceModeHandle, typeof(_devicemode));
			}
		}

		internal void ActivateSettingsDeviceMode()
		{
			if (FNSettingDeviceModeHandle != IntPtr.Zero)
			{
				ActivateSaveDeviceMode(FNSettingDeviceModeHandle, FNSettingDeviceModeSize);
			}
		}

		/// <summary>
		/// Flags and handles are reset before LoadPrinters runs, because LoadPrinters may call
		/// SetPrinter and ShowError, which read this state and FOptions.
		/// </summary>
		public TPrinterDevice(TRenderOptions Options) : base()
		{
			FPrinting = false;
			FInFormatJob = false;
			FInPrintJob = false;
			FAbortingPrintJob = false;
			FAutoReadSetttings = true;
			FOptions = Options;
			FDefaultPrinterIsChosen = false;
			FDC = IntPtr.Zero;
			FPrinterHandle = IntPtr.Zero;
			FDeviceModeHandle = IntPtr.Zero;
			NDeviceMode_dmDeviceName = "";
			FNSettingDeviceModeHandle = IntPtr.Zero;
			FNSettingDeviceModeSize = 0;
			FNSettingDeviceMode_dmDeviceName = "";
			FDefault_NDeviceModeHandle = IntPtr.Zero;
			FDefault_NDeviceModeSize = 0;
			FEmptyPrinterDeviceData = new TPrinterDeviceData();
			FLastLoadedOptionsDevice = new TPrinterDeviceData();
			FEmptyPrinterDeviceData.Clear();
			FLastLoadedOptionsDevice.Clear();
			// 1/(1+√2) ≈ 0.4142, the proportion used by GetRelativePrinterGoldenFactorY to place a
			// point down the page.
			FGoldenFactor = 1/(1 + Borland.Delphi.Units.System.Sqrt(2));
			LoadPrinters();
			FPrintJobDialogFactory = new PrintJobDialogUnit.TPrintJobDialogFactory();
		}

		/// <summary>
		/// Dispose
		/// </summary>
		public virtual void Dispose()
		{
			// Disposed_ makes a second call a no-op, so the owned device records and the default
			// DEVMODE buffer are freed once.
			if (!Disposed_)
			{
				if (null != FPrinters)
				{
					TStringListHelper.FreeObjects(FPrinters);
					FPrinters.Free();
				}
				object tmpFreeAndNil;
				tmpFreeAndNil = FEmptyPrinterDeviceData;
				SysUtils.FreeAndNil(ref tmpFreeAndNil);
				FEmptyPrinterDeviceData = (tmpFreeAndNil as TPrinterDeviceData);
				object tmpFreeAndNil_local;
				tmpFreeAndNil_local = FLastLoadedOptionsDevice;
				SysUtils.FreeAndNil(ref tmpFreeAndNil_local);
				FLastLoadedOptionsDevice = (tmpFreeAndNil_local as TPrinterDeviceData);
				ClosePrinter();
				if (FDefault_NDeviceModeHandle != IntPtr.Zero)
				{
					Marshal.FreeHGlobal(FDefault_NDeviceModeHandle);
					FDefault_NDeviceModeSize = 0;
				}

				Disposed_ = true;
			}
		}

		/// <summary>
		/// Reports a print error as an info message and then aborts the print job of the device
		/// held by the report generator manager. Messages for opening or closing the printer or
		/// printout include the Win32 last-error value.
		/// </summary>
		public void ShowError(int Err)
		{
			string msg = null;
			switch (Err)
			{
				case NO_MEMORY_ERROR:
					msg = _(@"ReportGeneratorStrings:OutOfMemoryErrMsg");
					break;
				case INSUFFICIENT_DISK_SPACE_ERROR:
					msg = _(@"ReportGeneratorStrings:OutOfDiscErrMsg");
					break;
				case GENERAL_PRINT_ERROR:
					msg = _(@"ReportGeneratorStrings:GeneralPrintErrMsg");
					break;
				case OPEN_PRINTER_ERROR:
					msg = SysUtils.Format(_(@"ReportGeneratorStrings:OpeningPrinterErrMsg"), new object[] {
						Windows.GetLastError()
					});
					break;
				case CLOSE_PRINTER_ERROR:
					msg = SysUtils.Format(_(@"ReportGeneratorStrings:ClosingPrinterErrMsg"), new object[] {
						Windows.GetLastError()
					});
					break;
				case OPEN_PRINTOUT_ERROR:
					msg = SysUtils.Format(_(@"ReportGeneratorStrings:OpeningPrintOutErrMsg"), new object[] {
						Windows.GetLastError()
					});
					break;
				case NO_PRINTER_ERROR:
				case NO_PRINTER_INSTALLED_ERROR:
					msg = _(@"ReportGeneratorStrings:NoPrinterInstalledErrMsg");
					break;
				default:
					// Any negative code not matched above, e.g. -1, also gets the closing-printout
					// message.
					if ((Err == CLOSE_PRINTOUT_ERROR) || (Err < 0))
					{
						msg = SysUtils.Format(_(@"ReportGeneratorStrings:ClosingPrintOutErrMsg"), new object[] {
							Windows.GetLastError()
						});
					}
					break;
			}
			TMEPMessages.ErrMsg(TErrMsgKind.erInfo, 1109, msg, "", "");
			ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().PrinterDevice.AbortPrintJob();
		}

		/// <summary>
		/// Rebuilds FPrinters from the VCL printer list and tries to keep the same printer
		/// selected, matched by device, driver and port. If that printer is gone, or the default
		/// was chosen and the default has changed, the default printer is selected instead.
		/// </summary>
		public TStringList LoadPrinters()
		{
			TPrinterDeviceData printerDriver = new TPrinterDeviceData();
			StringBuilder Data;
			if (null != FPrinters)
			{
				// Copies the selected printer's data before the old list and its objects are
				// freed, so it can be found again in the new list.
				if (FPrinters.Count > 0 && FPrinterIndex >= 0)
				{
					(FPrinters.get_Objects(FPrinterIndex) as TPrinterDeviceData).CopyTo(ref printerDriver);
				}
				TStringListHelper.FreeObjects(FPrinters);
				FPrinters.Free();
			}

			FPrinters = new TStringList();
			FPrinterIndex = INDEX_UNKNOWN;
			Data = new StringBuilder(256);
			TStringList Insa = new TStringList();
			try
			{
				try
				{
					for (int i = 0; i <= Printer().Printers.Count - 1; ++i)
					{
						try
						{
							// The "devices" profile entry for a printer holds its driver and port
							// as comma-separated text; the "," fallback yields two empty fields
							// when the entry is missing.
							Windows.GetProfileString("devices", Printer().Printers.get_Strings(i), ",", Data, 255);
							string s = Data.ToString();
							Insa.CommaText = s;
							TPrinterDeviceData PrinterDriver = new TPrinterDeviceData();
							PrinterDriver.Device = Printer().Printers.get_Strings(i);
							PrinterDriver.Driver = Insa.get_Strings(0);
							PrinterDriver.Port = Insa.get_Strings(1);
							FPrinters.AddObject(Printer().Printers.get_Strings(i), PrinterDriver);
							if (PrinterDriver.Equals(printerDriver))
							{
								FPrinterIndex = i;
							}
						}
						catch (Exception)
						{
						}
					}
				}
				finally
				{
					Insa.Free();
					object tmpFreeAndNil;
					tmpFreeAndNil = printerDriver;
					SysUtils.FreeAndNil(ref tmpFreeAndNil);
					printerDriver = (tmpFreeAndNil as TPrinterDeviceData);
				}

				// Setting the VCL PrinterIndex to -1 selects the system default, so reading it
				// back gives the default printer's index.
				Printer().PrinterIndex = NO_DEFAULT_PRINTER;
				FDefaultPrinterIndex = Printer().PrinterIndex;

				if ((FPrinterIndex == INDEX_UNKNOWN) ||
					(FDefaultPrinterIsChosen && (FPrinterIndex != FDefaultPrinterIndex)))
				{
					if (FPrinters.Count == 0)
					{
						ShowError(NO_PRINTER_INSTALLED_ERROR);
					}
					// The empty-list error is shown first, then the default printer is selected
					// with SetPrinter(-1).
					SetPrinter(NO_DEFAULT_PRINTER);
				}

				// Keeps the VCL printer in step with the selection held here.
				Printer().PrinterIndex = FPrinterIndex;
			}
			catch (Exception)
			{
			}
			TObjectHelper.Free(Data);
			TObjectHelper.Free(printerDriver);
			return FPrinters;
		}

		/// <summary>
		/// Splits the selected printer record into its three strings; with no printer, the strings
		/// come from the empty record and the result is false.
		/// </summary>
		public bool GetPrinter(ref string Device, ref string Driver, ref string Port)
		{
			bool Result;
			TPrinterDeviceData Data = null;
			Result = GetPrinter(ref Data);
			Device = Data.Device;
			Driver = Data.Driver;
			Port = Data.Port;
			return Result;
		}

		/// <summary>
		/// Returns the record stored in FPrinters for the current index, reloading the list once if
		/// it is empty.
		/// </summary>
		public bool GetPrinter(ref TPrinterDeviceData Data)
		{
			bool Result;
			if ((FPrinters.Count == 0) && (LoadPrinters().Count == 0))
			{
				Result = false;
				Data = FEmptyPrinterDeviceData;
			}
			else
			{
				Result = true;
				Data = FPrinters.get_Objects(FPrinterIndex) as TPrinterDeviceData;
			}
			return Result;
		}

		/// <summary>
		/// Selects a printer by device, driver and port. Returns true at once if it is already the
		/// current one, false if it is not in the list, and otherwise switches the VCL printer and
		/// then the index.
		/// </summary>
		public bool SetPrinter(string ADevice, string ADriver, string APort)
		{
			bool Result;
			if (FPrinters.Count == 0 && LoadPrinters().Count == 0)
			{
				Result = false;
			}
			else
			{
				TPrinterDeviceData PrinterDriver;
				int i;
				PrinterDriver = new TPrinterDeviceData(ADevice, ADriver, APort);
				try
				{
					i = IndexOfPrinter(PrinterDriver);
					if (i > -1 && i == FPrinterIndex)
					{
						Result = true;
					}
					else
					{
						// IndexOfPrinter yields either a list index or INDEX_UNKNOWN, so this is
						// true exactly when the printer was found.
						Result = i != INDEX_UNKNOWN;
						if (Result)
						{
							try
							{
								Printer().SetPrinter(ADevice, ADriver, APort, IntPtr.Zero);
								Result = SetPrinter(i);
							}
							catch (Exception)
							{
							}
						}
					}
				}
				finally
				{
					// The temporary record is used only for the lookup and is freed even if the
					// switch throws.
					PrinterDriver.Free();
				}

			}
			return Result;
		}

		/// <summary>
		/// Accepts INDEX_CURRENT, NO_DEFAULT_PRINTER or a list index. Example: with FPrinterIndex
		/// 2, the default at 0 and a call with -1, the VCL printer is set to -1, FPrinterIndex
		/// becomes 0 and OpenPrinter runs because 2 differs from 0. Calling with the current index
		/// returns true without further checks.
		/// </summary>
		public bool SetPrinter([System.Runtime.InteropServices.DefaultParameterValue(INDEX_CURRENT)] int APrinterIndex)
		{
			bool Result;
			Result = APrinterIndex >= INDEX_CURRENT && APrinterIndex < FPrinters.Count;
			if (Result)
			{
				// Only a request for -1 marks the default as chosen; both INDEX_CURRENT and an
				// explicit index clear the mark.
				FDefaultPrinterIsChosen = (APrinterIndex == NO_DEFAULT_PRINTER);
				if ((APrinterIndex != FPrinterIndex) &&
					(!((APrinterIndex == NO_DEFAULT_PRINTER) && (FPrinterIndex == FDefaultPrinterIndex))))
				{
					if (APrinterIndex != INDEX_CURRENT)
					{
						int InitialPrinterIndex = FPrinterIndex;
						Printer().PrinterIndex = APrinterIndex;
						if (FDefaultPrinterIsChosen == true)
							FPrinterIndex = FDefaultPrinterIndex;
						else
							FPrinterIndex = APrinterIndex;
						// The printer is opened only when the selection actually moved away from
						// the printer that was active on entry.
						if (((APrinterIndex == NO_DEFAULT_PRINTER)
							&& (InitialPrinterIndex != FDefaultPrinterIndex))
							|| ((APrinterIndex > NO_DEFAULT_PRINTER)
								&& (InitialPrinterIndex != APrinterIndex)))
						{
							Result = OpenPrinter();
						}
					}
					if (Result == true)
					{
						// The printer is valid only if its index is within the list
						Result = FPrinterIndex < FPrinters.Count;
					}
				}
			}
			return Result;
		}

		public void ResetPrinterInfo()
		{
			if (!FPrinting)
			{
				FPrinterPaperSizeMM.X = 0.0;
				FPrinterPaperSizeMM.Y = 0.0;
				FPrinterPaperSizePixels.X = 0;
				FPrinterPaperSizePixels.Y = 0;
				FPrinterWritableAreaPixels.X = 0;
				FPrinterWritableAreaPixels.Y = 0;
				FResolution.X = 0;
				FResolution.Y = 0;
				FPrinterMarginsPixels.Left = 0;
				FPrinterMarginsPixels.Top = 0;
				FPrinterMarginsPixels.Right = 0;
				FPrinterMarginsPixels.Bottom = 0;
				FPrinterMarginsMM = cUndefinedMarginsMM;
			}
		}

		/// <summary>
		/// Linear search by record equality; the first match wins, and INDEX_UNKNOWN is returned
		/// when nothing matches.
		/// </summary>
		public int IndexOfPrinter([System.Runtime.InteropServices.In] TPrinterDeviceData Data)
		{
			int Result;
			for (Result = 0; Result <= FPrinters.Count - 1; ++Result)
			{
				if ((FPrinters.get_Objects(Result) as TPrinterDeviceData).Equals(Data))
				{
					return Result;
				}
			}

			Result = INDEX_UNKNOWN;
			return Result;
		}

		/// <summary>
		/// Wraps the three strings in a temporary record for the search and frees it afterwards.
		/// </summary>
		public int IndexOfPrinter(string ADevice, string ADriver, string APort)
		{
			int Result;
			TPrinterDeviceData PrinterDriver;
			PrinterDriver = new TPrinterDeviceData(ADevice, ADriver, APort);
			try
			{
				Result = IndexOfPrinter(PrinterDriver);
			}
			finally
			{
				PrinterDriver.Free();
			}
			return Result;
		}

		/// <summary>
		/// Shows the driver's document-properties dialog for the selected printer. Returns true
		/// only when DocumentProperties returns 1 (OK); the confirmed settings are then kept and
		/// made active.
		/// </summary>
		public bool OpenPrinterDialog([System.Runtime.InteropServices.In] [THandle] IntPtr ParentHandle, ref string ADeviceModeData)
		{
			bool Result;
			TPrinterDeviceData Printer = null;
			IntPtr PrinterHandle;
			IntPtr DeviceModeHandle;
			int DeviceModeSize;
			Result = false;
			if (GetPrinter(ref Printer))
			{
				if (!WinSpool.OpenPrinter(Printer.Device, out PrinterHandle, IntPtr.Zero))
				{
					TMEPMessages.ErrMsg(TErrMsgKind.erInfo, 1116, _(@"ReportGeneratorStrings:FailedInitializePrinterErrMsg"), "", "");
				}
				else
				{
					try
					{
						// With a zero mode and no buffers, DocumentProperties returns the number
						// of bytes the driver's DEVMODE needs, which sizes every buffer below.
						DeviceModeSize = WinSpool.DocumentProperties(ParentHandle, PrinterHandle, Printer.Device, IntPtr.Zero, IntPtr.Zero, 0);
						if (DeviceModeSize <= 0)
						{
							TMEPMessages.ErrMsg(TErrMsgKind.erInfo, 1115, _(@"ReportGeneratorStrings:PrinterDriverMissingErrMsg"), "", "");
							return Result;
						}
						DeviceModeHandle = Marshal.AllocHGlobal(DeviceModeSize);
						try
						{
							// Kept settings belong to one device name; when the names differ, the
							// kept buffer is freed so that another device's settings are never fed
							// to this driver.
							if ((NDeviceMode_dmDeviceName ?? "") != (FNSettingDeviceMode_dmDeviceName ?? ""))
							{
								// If not the same device name then do a complete reset of saved settings.
								if (FNSettingDeviceModeHandle != IntPtr.Zero)
								{
									Marshal.FreeHGlobal(FNSettingDeviceModeHandle);
								}
								FNSettingDeviceModeHandle = IntPtr.Zero;
								FNSettingDeviceModeSize = 0;
								FNSettingDeviceMode_dmDeviceName = "";
							}
							if (FNSettingDeviceModeHandle == IntPtr.Zero)
							{
								// If not created yet then initialize this.
								FNSettingDeviceModeHandle = Marshal.AllocHGlobal(DeviceModeSize);
								// The first time, the buffer is filled with the driver's current
								// settings, and dmFields is cleared so that the input buffer marks
								// no members for the driver to merge.
								WinSpool.DocumentProperties(ParentHandle, PrinterHandle, Printer.Device,
									FNSettingDeviceModeHandle, FNSettingDeviceModeHandle, DM_OUT_BUFFER);
								FNSettingDeviceModeSize = DeviceModeSize;
								_devicemode tmpNSettingDeviceMode = (_devicemode)Marshal.PtrToStructure(FNSettingDeviceModeHandle, typeof(_devicemode));
								tmpNSettingDeviceMode.dmFields = 0;
								FNSettingDeviceMode_dmDeviceName = tmpNSettingDeviceMode.dmDeviceName;
								Marshal.StructureToPtr(tmpNSettingDeviceMode, FNSettingDeviceModeHandle, false);
							}
							// Prompts the user, starting from the kept settings and writing the
							// result to the new buffer.
							Result = (WinSpool.DocumentProperties(ParentHandle, PrinterHandle, Printer.Device,
								DeviceModeHandle, FNSettingDeviceModeHandle,
								DM_IN_BUFFER + DM_IN_PROMPT + DM_OUT_BUFFER)) == 1;
							if (Result == true)
							{
								if (FNSettingDeviceModeHandle != IntPtr.Zero)
								{
									Marshal.FreeHGlobal(FNSettingDeviceModeHandle);
								}
								FNSettingDeviceModeHandle = DeviceModeHandle;
								FNSettingDeviceModeSize = DeviceModeSize;
								FNSettingDeviceMode_dmDeviceName = NDeviceMode_dmDeviceName;
								// The new buffer now belongs to FNSettingDeviceModeHandle; zeroing
								// the local handle stops the finally block from freeing it.
								DeviceModeHandle = IntPtr.Zero; // To avoid freeing the setting handle
								ActivateSettingsDeviceMode();
							}
						}
						finally
						{
							if (DeviceModeHandle != IntPtr.Zero)
							{
								Marshal.FreeHGlobal(DeviceModeHandle);
							}
						}
					}
					finally
					{
						WinSpool.ClosePrinter(PrinterHandle);
					}
				}
			}
			return Result;
		}

		[System.ComponentModel.Browsable(false)]
		public string DeviceModeData
		{
			get
			{
				return "";
			}
		}

		/// <summary>
		/// Passes the printer margins to the options. If the options reject them, the overlap
		/// values they return are applied instead: the minimum as page margins and the maximum as
		/// special margins.
		/// </summary>
		public bool LoadPrinterMarginsMM()
		{
			bool Result;
			TPageMarginsMM MinPageOverlapMM = default(TPageMarginsMM);
			TPageMarginsMM MaxPageOverlapMM = default(TPageMarginsMM);
			Result = FOptions
			.SetDeviceMarginsMM(FPrinterMarginsMM, ref MinPageOverlapMM, ref MaxPageOverlapMM);
			if (!Result)
			{
				FOptions.SetMarginsMM(MinPageOverlapMM, ref MinPageOverlapMM);
				FOptions.SetSpecialMarginsMM(MaxPageOverlapMM, ref MaxPageOverlapMM);
			}
			return Result;
		}

		/// <summary>
		/// Compares the print out options settings
		/// </summary>
		public bool AnyPrintoutOptionDiffer(TPrintoutOptions PrintoutOptions)
		{
			TRenderOptions Options;
			Options = ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().Options;
			return PrintoutOptions.PaperOrientation != Options.PaperOrientation ||
				PrintoutOptions.PaperSize != Options.PaperSize ||
				PrintoutOptions.DuplexMode != Options.DuplexMode ||
				PrintoutOptions.PaperTrayIndex != Options.PaperTrayIndex;
		}

		/// <summary>
		/// Starts print job
		/// </summary>
		public bool StartPrintJob()
		{
			bool Result = !FInPrintJob && !FPrinting;
			if (Result)
			{
				LoadPrinters();
				if (FAutoReadSetttings)
				{
					Result = OpenPrinter();
					if (Result == true)
					{
						ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().PrinterSettings.Read();
					}
				}
				else
				{
					Result = SetPrinter(INDEX_CURRENT);
				}
				if (Result == true)
				{
					FPrintJobDialog = FPrintJobDialogFactory.CreateAndShowDialog(true);
					(FPrintJobDialog as PrintJobDialogUnit.TPrintJobDialog).PrinterDevice = this;
					FAbortingPrintJob = false;
					FInPrintJob = true;
				}
			}
			return Result;
		}

		/// <summary>
		/// Ends print job
		/// </summary>
		public bool EndPrintJob()
		{
			bool Result;
			Result = FInPrintJob;
			if (Result)
			{
				EndPrintingDoc();
				FInPrintJob = false;
				FAbortingPrintJob = false;
				FPrintJobDialogFactory.CloseDialog(ref FPrintJobDialog);
			}
			return Result;
		}

		/// <summary>
		/// Initiates print spooling
		/// </summary>
		public bool StartPrintingDoc(TCanvas Canvas, string DocumentName)
		{
			bool Result = false;
			if (FPrinting)
			{
				EndPrintingDoc();
			}
			_DOCINFO printdata = default(_DOCINFO);
			if (!(FAbortingPrintJob))
			{
				PrintJobDialogUnit.TPrintJobDialog dialog = FPrintJobDialog as PrintJobDialogUnit.TPrintJobDialog;
				dialog.DialogText = SysUtils.Format(_(@"ReportGeneratorStrings:PrintInProgressMsg"), new object[] {
					DocumentName
				});
				try
				{
					// Use the printer's device context for the canvas, so that characters
					// are not cut off by a default character spacing of the canvas.
					Canvas.Handle = FDC;
					// The DOCINFO size field must hold the marshalled size of the structure.
					printdata.cbSize = Marshal.SizeOf(printdata.GetType());
					printdata.lpszDocName = DocumentName;
					printdata.lpszOutput = "";
					printdata.lpszDatatype = "emf";
					printdata.fwType = 0;

					// StartDoc returns a negative value on failure, which leads to the
					// open-printout error.
					Result = (Windows.StartDoc(FDC, ref printdata) >= 0);
					if (false == Result)
					{
						ShowError(OPEN_PRINTOUT_ERROR);
					}
					else
					{
						FPrinting = true;
					}
				}
				catch (Exception)
				{
					// If an exception escapes, the document is not counted as started, so
					// EndPrintingDoc will not call EndDoc or AbortDoc for it.
					FPrinting = false;
				}
			}
			return Result;
		}

		/// <summary>
		/// Ends print spooling
		/// </summary>
		public void EndPrintingDoc()
		{
			if (FPrinting)
			{
				int PrintStatus;
				if (FAbortingPrintJob)
				{
					PrintStatus = Windows.AbortDoc(FDC);
				}
				else
				{
					PrintStatus = Windows.EndDoc(FDC);
				}
				if (PrintStatus < 0)
				{
					ShowError(CLOSE_PRINTOUT_ERROR);
				}
			}
			FPrinting = false;
		}

		/// <summary>
		/// Aborts printjob with a minimum spooled document
		/// </summary>
		public void AbortPrintJob()
		{
			FAbortingPrintJob = true;
			ReportGeneratorManagerUnit.TReportGeneratorManager RepGenMgr = ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance();
			if (RepGenMgr.IsPrintingRenderer(PrintoutGeneratorUnit.TPrintoutGenerator.TPrintoutMode.pmPrintout)
				&& (RepGenMgr.AbortingPrintJob == false))
			{
				RepGenMgr.AbortPrintJob();
			}
		}

		/// <summary>
		/// Returns the printable area in device pixels, relative to the generated page's top-left
		/// corner. Example: generated left margin 5 mm, printer left margin 4 mm, 300 dpi: Left =
		/// -5 + 0 + 4 = -1 mm, -1*300/25.4 = -11.81, which rounds to -12.
		/// </summary>
		public TRect GetRelativePrinterMarginsPixels(TPrinterOrientation PageOrientation,
			TPaperSize PageSize, int PageDpi)
		{
			TRect Result = default(TRect);
			TPointMM PaperSizeMM;
			double Offset;
			double Left;
			double Right;
			double Top;
			double Bottom;

			// Landscape swaps the table's width and height columns.
			if (PageOrientation == TPrinterOrientation.poPortrait)
			{
				PaperSizeMM.X = cPageSizeMetricsArray[(byte)(PageSize), 0];
				PaperSizeMM.Y = cPageSizeMetricsArray[(byte)(PageSize), 1];
			}
			else
			{
				PaperSizeMM.X = cPageSizeMetricsArray[(byte)(PageSize), 1];
				PaperSizeMM.Y = cPageSizeMetricsArray[(byte)(PageSize), 0];
			}
			TRenderOptions options = ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().Options;
			// A generated page that starts in the right half of a landscape A3 sheet is shifted by one page width
			if ((options.PaperOrientation == TPrinterOrientation.poLandscape)
				&& (options.PaperSize == TPaperSize.psA3) && ((options.GeneratedMarginsMM.Left) > (PaperSizeMM.X / 2)))
			{
				Offset = PaperSizeMM.X;
			}
			else
			{
				Offset = 0.0;
			}

			Left = -options.GeneratedMarginsMM.Left + Offset + PrinterMarginsMM.Left;
			Right = -options.GeneratedMarginsMM.Left + Offset + PaperSizeMM.X - PrinterMarginsMM.Right;
			Top = -options.GeneratedMarginsMM.Top + PrinterMarginsMM.Top;
			Bottom = -options.GeneratedMarginsMM.Top + PaperSizeMM.Y - PrinterMarginsMM.Bottom;
			// Math.Round rounds exact halves to the even neighbour, so 2.5 pixels becomes 2; the
			// checked cast throws OverflowException if the value does not fit in a long.
			Result.Left = (int)checked((long)global::System.Math.Round(Left * PageDpi / 25.4));
			Result.Right = (int)checked((long)global::System.Math.Round(Right * PageDpi / 25.4));
			Result.Top = (int)checked((long)global::System.Math.Round(Top * PageDpi / 25.4));
			Result.Bottom = (int)checked((long)global::System.Math.Round(Bottom * PageDpi / 25.4));
			return Result;
		}

		/// <summary>
		/// Returns the paper centre in device pixels relative to the generated page, using the same
		/// A3 landscape offset rule. Example: width 210 mm, generated left margin 10 mm, 300 dpi:
		/// (-10 + 105)*300/25.4 = 1122.05, which rounds to 1122.
		/// </summary>
		public TPoint GetRelativePrinterCenterPixels(TPrinterOrientation PageOrientation,
			TPaperSize PageSize, int PageDpi)
		{
			TPoint Result = default(TPoint);
			TPointMM PaperSizeMM;
			double Offset;
			if (PageOrientation == TPrinterOrientation.poPortrait)
			{
				PaperSizeMM.X = cPageSizeMetricsArray[(byte)(PageSize), 0];
				PaperSizeMM.Y = cPageSizeMetricsArray[(byte)(PageSize), 1];
			}
			else
			{
				PaperSizeMM.X = cPageSizeMetricsArray[(byte)(PageSize), 1];
				PaperSizeMM.Y = cPageSizeMetricsArray[(byte)(PageSize), 0];
			}
			TRenderOptions options = ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().Options;
			if ((options.PaperOrientation == TPrinterOrientation.poLandscape)
				&& (options.PaperSize == TPaperSize.psA3)
					&& (options.GeneratedMarginsMM.Left > (PaperSizeMM.X / 2)))
			{
				Offset = PaperSizeMM.X;
			}
			else
			{
				Offset = 0.0;
			}
			Result.X = (int)checked((long)global::System.Math.Round((-options.GeneratedMarginsMM.Left + Offset
				+ (PaperSizeMM.X / 2)) * PageDpi / 25.4));
			Result.Y = (int)checked((long)global::System.Math.Round((-options.GeneratedMarginsMM.Top
				+ (PaperSizeMM.Y / 2)) * PageDpi / 25.4));
			return Result;
		}

		/// <summary>
		/// Returns a Y position at FGoldenFactor of the paper height, in pixels relative to the
		/// generated top margin. Example: height 297 mm, top margin 10 mm, 300 dpi: 0.4142*297 =
		/// 123.02, minus 10 = 113.02 mm, times 300/25.4 = 1334.9, which rounds to 1335.
		/// </summary>
		public int GetRelativePrinterGoldenFactorY(TPrinterOrientation PageOrientation,
			TPaperSize PageSize, int PageDpi)
		{
			TPointMM PaperSizeMM = default(TPointMM);
			int Result;
			if (PageOrientation == TPrinterOrientation.poPortrait)
			{
				PaperSizeMM.Y = cPageSizeMetricsArray[(byte)(PageSize), 1];
			}
			else
			{
				PaperSizeMM.Y = cPageSizeMetricsArray[(byte)(PageSize), 0];
			}
			TRenderOptions options = ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().Options;
			Result = (int)checked((long)global::System.Math.Round((-options.GeneratedMarginsMM.Top
				+ (FGoldenFactor * PaperSizeMM.Y)) * PageDpi / 25.4));
			return Result;
		}

		/// <summary>
		/// Applies the printer options through the overload that takes overlap values, discards
		/// those values, and on success refreshes the margins in the options.
		/// </summary>
		public bool SetPrinterOptions()
		{
			bool Result;
			TPageMarginsMM MinPageOverlapMM = default(TPageMarginsMM);
			TPageMarginsMM MaxPageOverlapMM = default(TPageMarginsMM);
			Result = SetPrinterOptions(ref MinPageOverlapMM, ref MaxPageOverlapMM);
			if (Result == true)
				LoadPrinterMarginsMM();
			return Result;
		}

		/// <summary>
		/// Starts format job
		/// </summary>
		public bool StartFormatJob()
		{
			bool Result;
			Result = !(FInFormatJob);
			if (Result)
			{
				FInFormatJob = true;
			}

			return Result;
		}

		/// <summary>
		/// Closes format job and resets the printer driver
		/// </summary>
		public bool EndFormatJob()
		{
			bool Result;
			TPageMarginsMM MinOverlapMM = default(TPageMarginsMM);
			TPageMarginsMM MaxOverlapMM = default(TPageMarginsMM);
			Result = FInFormatJob;
			if (Result)
			{
				Result = CallResetDC();
				FInFormatJob = false;
				LoadPrinterInfo((false));
				Result = (Result == true) && FOptions.SetDeviceMarginsMM(FPrinterMarginsMM, ref MinOverlapMM, ref MaxOverlapMM);
			}
			return Result;
		}

		/// <summary>
		/// Sets printpage size
		/// </summary>
		public bool SetPaperSize(TPaperSize PaperSize)
		{
			bool Result;
			TPageMarginsMM MinPageOverlapMM = default(TPageMarginsMM);
			TPageMarginsMM MaxPageOverlapMM = default(TPageMarginsMM);
			Result = SetPaperSize(PaperSize, ref MinPageOverlapMM, ref MaxPageOverlapMM);
			return Result;
		}

		/// <summary>
		/// Sets printpage orientation
		/// </summary>
		public bool SetPaperOrientation(TPrinterOrientation PaperOrientation)
		{
			bool Result;
			TPageMarginsMM MinPageOverlapMM = default(TPageMarginsMM);
			TPageMarginsMM MaxPageOverlapMM = default(TPageMarginsMM);
			Result = SetPaperOrientation(PaperOrientation, ref MinPageOverlapMM, ref MaxPageOverlapMM);
			return Result;
		}

		/// <summary>
		/// Converts paper tray related Win32 code into object equivalent
		/// </summary>
		public bool Code2PaperTrayIndex([System.Runtime.InteropServices.In] uint Code, ref int PaperTrayIndex)
		{
			bool Result = true;
			if (Code == cManualPaperTrayCode)
			{
				PaperTrayIndex = PT_MANUAL;
			}
			else
			{
				PaperTrayIndex = PT_UNKNOWN;
				if (Code != 0)
				{
					for (int i = 0; i <= FOptions.PaperTrays.Count - 1; ++i)
					{
						if (Code == FOptions.PaperTrays[i])
						{
							PaperTrayIndex = i;
							return Result;
						}
					}

					Result = false;
				}
			}
			return Result;
		}

		/// <summary>
		/// Converts PaperSize related Win32 code into object equivalent
		/// </summary>
		public bool Code2PaperSize([System.Runtime.InteropServices.In] uint Code, ref TPaperSize PaperSize)
		{
			bool Result = true;
			PaperSize = cDefaultPaperSize;
			if (Code != 0)
			{
				for (TPaperSize i = TPaperSize.psA3; (int)i <= (int)TPaperSize.psLetter; ++i)
				{
					if (Code == cPaperSizeCodes[(byte)(i)])
					{
						PaperSize = i;
						return Result;
					}
				}

				Result = false;
			}
			return Result;
		}

		/// <summary>
		/// Converts DuplexMode related Win32 code into object equivalent
		/// </summary>
		public bool Code2DuplexMode([System.Runtime.InteropServices.In] uint Code, ref TDuplexMode DuplexMode)
		{
			bool Result = true;
			DuplexMode = cDefaultDuplexMode;
			if (Code != 0)
			{
				for (TDuplexMode i = TDuplexMode.dmNoDuplex; (int)i <= (int)TDuplexMode.dmHorizontal; ++i)
				{
					if (Code == cDuplexModeCodes[(byte)(i)])
					{
						Result = true;
						DuplexMode = i;
						return Result;
					}
				}
				Result = false;
			}
			return Result;
		}

		/// <summary>
		/// Makes the saved default DEVMODE active again if one has been stored; otherwise the
		/// active settings stay as they are.
		/// </summary>
		public void ActivateDefaultDeviceMode()
		{
			if (FDefault_NDeviceModeHandle != IntPtr.Zero)
			{
				ActivateSaveDeviceMode(FDefault_NDeviceModeHandle, FDefault_NDeviceModeSize);
			}
		}

		/// <summary>
		/// List of available Printers. Load by calling LoadPrinters
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public TStringList Printers
		{
			get
			{
				return FPrinters;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public int PrinterIndex
		{
			get
			{
				return FPrinterIndex;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public int DefaultPrinterIndex
		{
			get
			{
				return FDefaultPrinterIndex;
			}
		}

		/// <summary>
		/// Printer device context used by StartDoc, EndDoc and AbortDoc and given to the canvas
		/// when a document starts.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[THandle]
		public IntPtr DC
		{
			[return: THandle]
			get
			{
				return FDC;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public bool InPrintJob
		{
			get
			{
				return FInPrintJob;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public bool Printing
		{
			get
			{
				return FPrinting;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public bool AbortingPrintJob
		{
			get
			{
				return FAbortingPrintJob;
			}
		}

		/// <summary>
		/// Chooses how StartPrintJob prepares the printer: when true it opens the printer and reads
		/// stored settings, when false it only checks the current selection.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public bool AutoReadSetttings
		{
			get
			{
				return FAutoReadSetttings;
			}
			set
			{
				FAutoReadSetttings = value;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public bool DefaultPrinterIsChosen
		{
			get
			{
				return FDefaultPrinterIsChosen;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public IDialogFactory PrintJobDialogFactory
		{
			get
			{
				return FPrintJobDialogFactory;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public TForm PrintJobDialog
		{
			get
			{
				return FPrintJobDialog;
			}
		}

		/* Used with form display Properties */

		[System.ComponentModel.Browsable(false)]
		public TPageMarginsMM PrinterMarginsMM
		{
			get
			{
				return FPrinterMarginsMM;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public TRect PrinterMarginsPixels
		{
			get
			{
				return FPrinterMarginsPixels;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public TPointMM PrinterPaperSizeMM
		{
			get
			{
				return FPrinterPaperSizeMM;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public TPoint PrinterPaperSizePixels
		{
			get
			{
				return FPrinterPaperSizePixels;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public TPoint PrinterWritableAreaPixels
		{
			get
			{
				return FPrinterWritableAreaPixels;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public TPoint Resolution
		{
			get
			{
				return FResolution;
			}
		}

		/// <summary>
		/// Frees the instance through the Delphi object helper.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this);
		}

		[return: Borland.Delphi.TAliasTypeAttribute(typeof(TClass))]
		public TClass ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		/// <summary>
		/// Returns the class name of a class.
		/// </summary>
		/// <param name="Self">Class type</param>
		[Borland.Delphi.TMethodAttribute(4u)]
		public static string ClassName(TPrinterDeviceMeta Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		/// <summary>
		/// Checks whether the class has the given name.
		/// </summary>
		/// <param name="Self">Class type</param>
		/// <param name="Name">Class name</param>
		[Borland.Delphi.TMethodAttribute(4u)]
		public static bool ClassNameIs(TPrinterDeviceMeta Self, [System.Runtime.InteropServices.In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		/// <summary>
		/// Returns the class type of the parent class.
		/// </summary>
		/// <param name="Self">Class type</param>
		[Borland.Delphi.TMethodAttribute(4u)]
		[return: Borland.Delphi.TAliasTypeAttribute(typeof(TClass))]
		public static TClass ClassParent(TPrinterDeviceMeta Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		/// <summary>
		/// Returns the type information of the class.
		/// </summary>
		/// <param name="Self">Class type</param>
		[Borland.Delphi.TMethodAttribute(4u)]
		public static System.Type ClassInfo(TPrinterDeviceMeta Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		/// <summary>
		/// Determines whether the class or one of its base classes matches a given class type.
		/// </summary>
		/// <param name="Self">Class type</param>
		/// <param name="AClass">Class type</param>
		[Borland.Delphi.TMethodAttribute(4u)]
		public static bool InheritsFrom(TPrinterDeviceMeta Self, TClass AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		/// <summary>
		/// Returns the method with the specified name.
		/// </summary>
		/// <param name="Self">Class type</param>
		/// <param name="AName">Method name</param>
		[Borland.Delphi.TMethodAttribute(4u)]
		public static System.Reflection.MemberInfo MethodAddress(TPrinterDeviceMeta Self, [System.Runtime.InteropServices.In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		/// <summary>
		/// Returns the name of the given method.
		/// </summary>
		/// <param name="Self">Class type</param>
		/// <param name="ACode">Method reference</param>
		[Borland.Delphi.TMethodAttribute(4u)]
		public static string MethodName(TPrinterDeviceMeta Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		/// <summary>
		/// Returns a reference to the field with the given name.
		/// </summary>
		/// <param name="AName">Field name</param>
		public object FieldAddress([System.Runtime.InteropServices.In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		/// <summary>
		/// Invokes a message-handling method for the object.
		/// </summary>
		/// <param name="Message">Message</param>
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

		/// <summary>
		/// True when both names are non-empty and one contains the other, e.g. "Printer A" and
		/// "Printer A (copy)"; Pos is 1-based, so any match gives a value above 0.
		/// </summary>
		private static bool DeviceNamesMatch(string Name1, string Name2)
		{
			return !string.IsNullOrEmpty(Name1) && !string.IsNullOrEmpty(Name2)
				&& (Borland.Delphi.Units.System.Pos(Name1, Name2) > 0 || Borland.Delphi.Units.System.Pos(Name2, Name1) > 0);
		}
	} // class TPrinterDevice
} // namespace PrinterDeviceUnit
