/*
 * Keeps the user's printer choice and per-printer print options in the TMEPSettings store, and
 * pushes them into the shared TReportGeneratorManager singleton. The constructor resets everything
 * to defaults and then reads the stored settings. When no printer is installed, or the stored
 * printer is not found, it sets the Windows-default flag and writes that choice back. Read loads
 * the global "PrinterPrefs" keys, selects the printer, builds a section name from device and port,
 * and reads that section's paper, tray, duplex, orientation and offset values into the manager's
 * Options and OffsetList. Write and WriteOffsets store the same keys in reverse. FSection links
 * them: when it is empty, ReadOffsets, Write and WriteOffsets skip their section-level keys.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using ReportTypesUnit;
using ReportGeneratorManagerUnit;
using PrinterDeviceUnit;

namespace PrinterSettingsUnit
{
    /// <summary>
    /// The printer and render options live in the manager singleton. This object mostly holds the
    /// extra per-printer flags and the section name, and copies values between that singleton and
    /// TMEPSettings.
    /// </summary>
    [Borland.Delphi.TUnitName("PrinterSettingsUnit")]
    public class TPrinterSettings : IPrinterSettings, IDisposable
    {
        /// <summary>
        /// Copy of the selected printer's device, driver and port. It is cleared whenever the
        /// section is cleared and released in Dispose.
        /// </summary>
        internal TPrinterDeviceData FPrinterDeviceData;
        /// <summary>
        /// When true, Read skips all stored printer values and resets to defaults, and Write stores
        /// only this flag.
        /// </summary>
        internal bool FUseWinDefaultPrinter;
        /// <summary>
        /// Section name built as device, a space and port: device "P1" on port "LPT1:" gives "P1
        /// LPT1:". It is empty when no printer is selected.
        /// </summary>
        internal string FSection;
        internal string FDeviceModeData;
        internal bool FSwitchDuplexA3;
        internal bool FNoDuplexForOnePage;
        /// <summary>
        /// True when the stored duplex code was 0 or could not be mapped. Write then stores 0
        /// instead of the current mode's code.
        /// </summary>
        internal bool FIsDuplexModeDefault;
        /// <summary>
        /// Same rule as FIsDuplexModeDefault, applied to the "Orientation" key.
        /// </summary>
        internal bool FIsPaperOrientationDefault;
        internal bool FPrintFrames;
        /// <summary>
        /// Read keeps this at 2000, 2101 or 2121; 2121 is the reset value and the fallback.
        /// </summary>
        internal UInt16 FFieldLayerFont;
        /// <summary>
        /// One-based tray position. 0 means the default tray; otherwise it is
        /// Options.PaperTrayIndex plus one, which is why Write indexes PaperTrays at
        /// FPaperTrayIndex - 1.
        /// </summary>
        internal Int32 FPaperTrayIndex;
        protected internal bool Disposed_ = false;

        #region Initialize / Finalize

        /// <summary>
        /// Reset runs first so every option has a value even when Read returns early. With printers
        /// installed, Read loads the stored choices. If the selected printer is then not found, the
        /// flag is set and, if SetPrinter(-1) succeeds, Write(true) stores it; that Write in turn
        /// calls Reset. With no printers installed, the same fallback runs without reading.
        /// </summary>
        public TPrinterSettings()
        {
            FPrinterDeviceData = new TPrinterDeviceData();
            FUseWinDefaultPrinter = false;
            this.Reset();
            if (TReportGeneratorManager.GetInstance().PrinterDevice.Printers.Count > 0)
            {
                this.Read(true, true);
                if (!this.SelectedPrinterExists())
                {
                    FUseWinDefaultPrinter = true;
                    if (TReportGeneratorManager.GetInstance().PrinterDevice.SetPrinter(-1))
                    {
                        Write(true);
                    }
                }
            }
            else
            {
                FUseWinDefaultPrinter = true;
                if (TReportGeneratorManager.GetInstance().PrinterDevice.SetPrinter(-1))
                {
                    Write(true);
                }
            }
        } // constructor

        /// <summary>
        /// FreeAndNil needs a ref of type object, so the field goes through a local and the nulled
        /// result is cast back. Disposed_ makes repeated calls do nothing.
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                object __o1 = FPrinterDeviceData;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref __o1);
                FPrinterDeviceData = __o1 as TPrinterDeviceData;
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Lets a caller holding only the IPrinterSettings interface reach this concrete instance.
        /// </summary>
        public object GetAsObject()
        {
            return this;
        }

        #endregion

        #region Read/Write


        /// <summary>
        /// Reloads the installed printer list and sets the printer and every render option to the
        /// default constants. It then clears the selection, so FSection becomes "", and resets the
        /// local flags to their defaults.
        /// </summary>
        public void Reset()
        {
            TReportGeneratorManager __with1 = TReportGeneratorManager.GetInstance();
            __with1.PrinterDevice.LoadPrinters();
            __with1.PrinterDevice.SetPrinter(-1);
            __with1.Options.SetPaperTray(-1);
            __with1.Options.SetDuplexMode(ReportTypesUnit.Units.ReportTypesUnit.cDefaultDuplexMode);
            __with1.Options.SetPaperSize(ReportTypesUnit.Units.ReportTypesUnit.cDefaultPaperSize);
            __with1.Options.SetPaperOrientation(ReportTypesUnit.Units.ReportTypesUnit.cDefaultPageOrientation);
            __with1.Options.SetFolderPages(false);
            __with1.Options.SetScalingMode(ReportTypesUnit.Units.ReportTypesUnit.cDefaultScalingMode);
            // Must come after the option setters above so the device receives the default values.
            __with1.PrinterDevice.SetPrinterOptions();
            this.UnselectPrinter();
            FDeviceModeData = "";
            FSwitchDuplexA3 = false;
            FNoDuplexForOnePage = false;
            FIsDuplexModeDefault = true;
            FIsPaperOrientationDefault = true;
            FPrintFrames = true;
            FFieldLayerFont = 2121;
            FPaperTrayIndex = 0;
            // 100 is the same DraftPrintout default that ReadOffsets and WriteOffsets use for the
            // "DraftLeft" key.
            TReportGeneratorManager.GetInstance().OffsetList.SetLeft("GeneralOffset", "DraftPrintout", 100);
        }

        /// <summary>
        /// ReadPrinter forces the stored device, driver and port to be reloaded; when it is false,
        /// they are reloaded only if FPrinterDeviceData is not defined. ReadWinDefaultPrinter
        /// decides whether the UseWinDefault flag is reloaded or the current value is kept.
        /// </summary>
        public void Read([In] Boolean ReadPrinter,
         [DefaultParameterValue(true)] Boolean ReadWinDefaultPrinter)
        {
            Boolean Ok;
            Int32 PaperTrayIndex = default(Int32);
            TDuplexMode DuplexMode = default(TDuplexMode);
            Borland.Vcl.TPrinterOrientation PageOrientation = default(Borland.Vcl.TPrinterOrientation);

            CYVEVIASettingsUnit.TMEPSettings CyveviaSettings = CYVEVIASettingsUnit.TMEPSettings.GetInstance();
            if (ReadWinDefaultPrinter)
            {
                FUseWinDefaultPrinter = CyveviaSettings.ReadBool("PrinterPrefs", "UseWinDefault", true, false);
            }

            // With no printers installed an error is shown and no option is changed.
            if (TReportGeneratorManager.GetInstance().PrinterDevice.Printers.Count == 0)
            {
                CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.mkErrMessage, 1111,
                    ReportGeneratorStrings.Units.ReportGeneratorStrings.NoPrinterInstalledErrMsg, "INFO_10029", "");
                return;
            }

            // InitializeFromDefaults ends in Reset, so no per-printer value from the store is
            // applied on this path.
            if (FUseWinDefaultPrinter)
            {
                InitializeFromDefaults();
                return;
            }

            if (ReadPrinter || !FPrinterDeviceData.IsDefined())
            {
                String Device = CyveviaSettings.ReadString("PrinterPrefs", "Device", "", false);
                String Driver = CyveviaSettings.ReadString("PrinterPrefs", "Driver", "", false);
                String Port = CyveviaSettings.ReadString("PrinterPrefs", "Port", "", false);
                FPrinterDeviceData.Device = Device;
                FPrinterDeviceData.Driver = Driver;
                FPrinterDeviceData.Port = Port;
            }

            // If any of the three strings is empty, this clears the selection; otherwise it
            // selects that printer on the device and rebuilds FSection.
            this.SetSection(FPrinterDeviceData.Device, FPrinterDeviceData.Driver, FPrinterDeviceData.Port);

            // When the stored strings gave no section, the device's current printer is used
            // instead.
            if (Borland.Vcl.Units.SysUtils.Trim(FSection) == Borland.Vcl.Units.SysUtils.EmptyStr)
            {
                this.SetSection();
            }

            // Stops before any section value is read, leaving the options as they were after the
            // steps above.
            if (!SelectedPrinterExists())
            {
                CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.mkErrMessage, 1110,
                    ReportGeneratorStrings.Units.ReportGeneratorStrings.PrinterNotFoundErrMsg, "", "");
                return;
            }

            TReportGeneratorManager __with2 = TReportGeneratorManager.GetInstance();
            __with2.Options.ValidationOff = CyveviaSettings.ReadBool(Section, "ValidationOff", false, true);
            __with2.Options.SetCollateReports(CyveviaSettings.ReadBool(Section, "CollateReports", true, true));

            // Only an A3 flag is stored, so any size other than A3 comes back as A4.
            Boolean A3 = CyveviaSettings.ReadBool(Section, "A3", false, true);
            TPaperSize PaperSize;
            if (A3) PaperSize = TPaperSize.psA3; else PaperSize = TPaperSize.psA4;
            __with2.Options.SetPaperSize(PaperSize);

            // Stored code 0, a code that Code2PaperTrayIndex cannot map, or a printer with no
            // trays selects tray -1 with FPaperTrayIndex 0. Otherwise the mapped index is applied
            // and FPaperTrayIndex is read back plus one; if Options then reports 2,
            // FPaperTrayIndex becomes 3.
            Int32 PaperTrayIndex_ = CyveviaSettings.ReadInteger(Section, "Tray", 0, true);
            Ok = __with2.PrinterDevice.Code2PaperTrayIndex((UInt32)PaperTrayIndex_, ref PaperTrayIndex);
            if (Ok && PaperTrayIndex_ != 0 && __with2.Options.PaperTrays.Count > 0)
            {
                __with2.Options.SetPaperTray(PaperTrayIndex);
                FPaperTrayIndex = __with2.Options.PaperTrayIndex + 1;
            }
            else
            {
                __with2.Options.SetPaperTray(-1);
                FPaperTrayIndex = 0;
            }

            // An unmappable code is treated as code 0, so the duplex mode is reported as default
            // whether the key was 0 or invalid.
            Int32 DuplexModeCode = CyveviaSettings.ReadInteger(Section, "Duplex", 0, true);
            Ok = __with2.PrinterDevice.Code2DuplexMode(unchecked((UInt32)DuplexModeCode), ref DuplexMode);
            if (!(Ok))
            {
                DuplexMode = ReportTypesUnit.Units.ReportTypesUnit.cDefaultDuplexMode;
                DuplexModeCode = 0;
            }
            __with2.Options.SetDuplexMode(DuplexMode);
            FIsDuplexModeDefault = (DuplexModeCode == 0);

            // Same mapping and fallback as for duplex, using the orientation code tables.
            Int32 PageOrientationCode = CyveviaSettings.ReadInteger(Section, "Orientation", 0, true);
            Ok = __with2.PrinterDevice.Code2PageOrientation(unchecked((UInt32)PageOrientationCode), ref PageOrientation);
            if (!(Ok))
            {
                PageOrientation = ReportTypesUnit.Units.ReportTypesUnit.cDefaultPageOrientation;
                PageOrientationCode = 0;
            }

            __with2.Options.SetPaperOrientation(PageOrientation);
            FIsPaperOrientationDefault = (PageOrientationCode == 0);

            __with2.Options.SetFolderPages(CyveviaSettings.ReadBool(this.Section, "FolderPrint", false, true));
            // Applies everything read so far to the device. On failure InitializeFromDefaults
            // discards all of it, and the local flags below keep their previous values.
            Ok = __with2.PrinterDevice.SetPrinterOptions();
            if (!(Ok))
            {
                this.InitializeFromDefaults();
                return;
            }

            // These values stay in this object; they are not part of the options pushed by
            // SetPrinterOptions.
            FSwitchDuplexA3 = CyveviaSettings.ReadBool(FSection, "DuplexFix", false, true);
            FPrintFrames = CyveviaSettings.ReadBool(FSection, "PrintFrames", true, true);
            FFieldLayerFont = unchecked((UInt16)CyveviaSettings.ReadInteger(FSection, "RSVFont", 2121, true));
            FNoDuplexForOnePage = CyveviaSettings.ReadBool(FSection, "NoDuplexForOnePage", false, true);
            FDeviceModeData = CyveviaSettings.ReadString(FSection, "DeviceModeData", "", true);

            // Any stored value other than the three listed cases is replaced with 2121.
            switch (FFieldLayerFont)
            {
                case 2000:
                    break;
                case 2101:
                    break;
                case 2121:
                    break;
                default:
                    FFieldLayerFont = 2121;
                    break;
            }

            // Runs last, once FSection is final.
            ReadOffsets();

        } // Read

        /// <summary>
        /// Same as Read(true, true): reloads both the flag and the printer strings.
        /// </summary>
        public void Read()
        {
            this.Read(true, true);
        }

        /// <summary>
        /// Copies seven section keys into the "GeneralOffset" entries of OffsetList and lets
        /// OffsetList load the "PageOffset" entries itself. Each layer pair has one Y key, which
        /// sets only the odd entry's top. When FSection is empty nothing changes, so Reset's
        /// DraftPrintout value of 100 stays.
        /// </summary>
        public void ReadOffsets()
        {
            if (FSection != "")
            {
                CYVEVIASettingsUnit.TMEPSettings CyveviaSettings = CYVEVIASettingsUnit.TMEPSettings.GetInstance();

                {
                    TReportGeneratorManager __with1 = TReportGeneratorManager.GetInstance();
                    OffsetListUnit.TOffsetList __with2 = __with1.OffsetList;

                    __with2.SetTop("GeneralOffset", "LayerOdd", CyveviaSettings.ReadInteger(FSection, "YLaser", 0, true));
                    __with2.SetLeft("GeneralOffset", "LayerOdd", CyveviaSettings.ReadInteger(FSection, "OddXLaser", 0, true));
                    __with2.SetLeft("GeneralOffset", "LayerEven", CyveviaSettings.ReadInteger(FSection, "EvenXLaser", 0, true));
                    __with2.SetTop("GeneralOffset", "FieldLayerOdd", CyveviaSettings.ReadInteger(FSection, "YRSV", 0, true));
                    __with2.SetLeft("GeneralOffset", "FieldLayerOdd", CyveviaSettings.ReadInteger(FSection, "OddXRSV", 0, true));
                    __with2.SetLeft("GeneralOffset", "FieldLayerEven", CyveviaSettings.ReadInteger(FSection, "EvenXRSV", 0, true));
                    __with2.SetLeft("GeneralOffset", "DraftPrintout", CyveviaSettings.ReadInteger(FSection, "DraftLeft", 100, true));

                    __with2.ReadSettings(FSection, "PageOffset");
                }
            }
        } // ReadOffsets

        /// <summary>
        /// UseWinDefault is written first, even when nothing else is. The printer keys come from
        /// the device's current printer, not from FPrinterDeviceData, and are then copied into it.
        /// With WriteAll false, the method stops after the three "PrinterPrefs" keys.
        /// </summary>
        public void Write([In] Boolean WriteAll)
        {
            CYVEVIASettingsUnit.TMEPSettings CyveviaSettings = CYVEVIASettingsUnit.TMEPSettings.GetInstance();

            CyveviaSettings.WriteBool("PrinterPrefs", "UseWinDefault", FUseWinDefaultPrinter, false);

            if (Borland.Vcl.Units.SysUtils.Trim(FSection) == Borland.Vcl.Units.SysUtils.EmptyStr)
            {
                this.SetSection();
            }

            if (Borland.Vcl.Units.SysUtils.Trim(FSection) != Borland.Vcl.Units.SysUtils.EmptyStr)
            {
                if (FUseWinDefaultPrinter)
                {
                    // On the default-printer path, Reset clears the options and the section
                    // instead of storing them.
                    this.Reset();
                }
                else
                {
                    TPrinterDeviceData _PrinterDeviceData = null;
                    if (TReportGeneratorManager.GetInstance().PrinterDevice.GetPrinter(ref _PrinterDeviceData))
                    {
                        CyveviaSettings.WriteString("PrinterPrefs", "Device", _PrinterDeviceData.Device, false);
                        CyveviaSettings.WriteString("PrinterPrefs", "Driver", _PrinterDeviceData.Driver, false);
                        CyveviaSettings.WriteString("PrinterPrefs", "Port", _PrinterDeviceData.Port, false);
                        _PrinterDeviceData.CopyTo(ref FPrinterDeviceData);

                        if (WriteAll)
                        {
                            TReportGeneratorManager __with1 = TReportGeneratorManager.GetInstance();
                            RenderOptionsUnit.TRenderOptions __with2 = __with1.Options;
                            CyveviaSettings.WriteBool(FSection, "ValidationOff", __with2.ValidationOff, true);
                            CyveviaSettings.WriteBool(FSection, "CollateReports", __with2.CollateReports, true);

                            // Writing 0 makes the next Read report the default mode. Otherwise the
                            // code is looked up in cDuplexModeCodes by the enum's ordinal, which
                            // is the reverse of Code2DuplexMode.
                            if (FIsDuplexModeDefault)
                            {
                                CyveviaSettings.WriteInteger(FSection, "Duplex", 0, true);
                            }
                            else
                            {
                                CyveviaSettings.WriteInteger(FSection, "Duplex",
                                    unchecked((Int32)ReportTypesUnit.Units.ReportTypesUnit.cDuplexModeCodes[(Int32)__with2.DuplexMode]), true);
                            }

                            if (FIsPaperOrientationDefault)
                            {
                                CyveviaSettings.WriteInteger(FSection, "Orientation", 0, true);
                            }
                            else
                            {
                                CyveviaSettings.WriteInteger(FSection, "Orientation",
                                    unchecked((Int32)ReportTypesUnit.Units.ReportTypesUnit.cPaperOrientationCodes[(Int32)__with2.PaperOrientation]), true);
                            }

                            // An FPaperTrayIndex of 3 stores PaperTrays[2], a tray code that Read
                            // maps back through Code2PaperTrayIndex.
                            if (IsPaperTrayDefault)
                            {
                                CyveviaSettings.WriteInteger(FSection, "Tray", 0, true);
                            }
                            else
                            {
                                CyveviaSettings.WriteInteger(FSection, "Tray", 
                                    unchecked(__with2.PaperTrays[FPaperTrayIndex - 1]), true);
                            }

                            // Only A3 versus not-A3 is stored; Read turns false into A4.
                            Boolean A3 = (__with2.PaperSize == TPaperSize.psA3);
                            CyveviaSettings.WriteBool(FSection, "A3", A3, true);

                            CyveviaSettings.WriteBool(FSection, "FolderPrint", __with2.FolderPages, true);

                            CyveviaSettings.WriteString(FSection, "DeviceModeData", FDeviceModeData, true);
                            CyveviaSettings.WriteBool(FSection, "DuplexFix", FSwitchDuplexA3, true);

                            CyveviaSettings.WriteInteger(FSection, "RSVFont", unchecked(FFieldLayerFont), true);

                            CyveviaSettings.WriteBool(FSection, "PrintFrames", FPrintFrames, true);

                            CyveviaSettings.WriteBool(FSection, "NoDuplexForOnePage", FNoDuplexForOnePage, true);
                        }
                    }

                }
            }

        } // Write

        public void Write()
        {
            this.Write(true);
        }

        /// <summary>
        /// Stores only these two values, using FSection as it is without deriving it, and only when
        /// the default-printer flag is off.
        /// </summary>
        public void WriteSpecial()
        {
            CYVEVIASettingsUnit.TMEPSettings CyveviaSettings = CYVEVIASettingsUnit.TMEPSettings.GetInstance();

            if (!FUseWinDefaultPrinter)
            {
                CyveviaSettings.WriteBool(FSection, "ValidationOff", TReportGeneratorManager.GetInstance().Options.ValidationOff, true);
                CyveviaSettings.WriteBool(FSection, "NoDuplexForOnePage", FNoDuplexForOnePage, true);
            }
        } // WriteSpecial

        /// <summary>
        /// Reverse of ReadOffsets, with the same key-to-entry mapping and the same defaults (0, and
        /// 100 for DraftLeft), so a round trip keeps every value.
        /// </summary>
        public void WriteOffsets()
        {
            if (!FUseWinDefaultPrinter)
            {
                if (Borland.Vcl.Units.SysUtils.Trim(FSection) == Borland.Vcl.Units.SysUtils.EmptyStr)
                {
                    this.SetSection();
                }

                if (Borland.Vcl.Units.SysUtils.Trim(FSection) != Borland.Vcl.Units.SysUtils.EmptyStr)
                {
                    TReportGeneratorManager __with1 = TReportGeneratorManager.GetInstance();
                    OffsetListUnit.TOffsetList __with2 = __with1.OffsetList;

                    CYVEVIASettingsUnit.TMEPSettings CyveviaSettings = CYVEVIASettingsUnit.TMEPSettings.GetInstance();
                    CyveviaSettings.WriteInteger(FSection, "YLaser", __with2.GetTop("GeneralOffset", "LayerOdd", 0), true);
                    CyveviaSettings.WriteInteger(FSection, "OddXLaser", __with2.GetLeft("GeneralOffset", "LayerOdd", 0), true);
                    CyveviaSettings.WriteInteger(FSection, "EvenXLaser", __with2.GetLeft("GeneralOffset", "LayerEven", 0), true);
                    CyveviaSettings.WriteInteger(FSection, "YRSV", __with2.GetTop("GeneralOffset", "FieldLayerOdd", 0), true);
                    CyveviaSettings.WriteInteger(FSection, "OddXRSV", __with2.GetLeft("GeneralOffset", "FieldLayerOdd", 0), true);
                    CyveviaSettings.WriteInteger(FSection, "EvenXRSV", __with2.GetLeft("GeneralOffset", "FieldLayerEven", 0), true);
                    CyveviaSettings.WriteInteger(FSection, "DraftLeft", __with2.GetLeft("GeneralOffset", "DraftPrintout", 100), true);

                    __with2.WriteSettings(FSection, "PageOffset");
                }
            }

        } // WriteOffsets

        #endregion

        #region Misc.

        /// <summary>
        /// Any empty argument clears the selection. Otherwise the printer is selected on the
        /// device, and the section comes from whatever GetPrinter then reports, not from the
        /// arguments.
        /// </summary>
        public void SetSection([In] String ADevice, [In] String ADriver, [In] String APort)
        {
            if (ADevice == "" || ADriver == "" || APort == "")
            {
                FPrinterDeviceData.Clear();
                FSection = "";
                return;
            }

            TReportGeneratorManager.GetInstance().PrinterDevice.SetPrinter(ADevice, ADriver, APort);
            this.SetSection();
        }

        /// <summary>
        /// Builds the section from the device's current printer; the driver is not part of the
        /// name. If GetPrinter fails, the selection is cleared.
        /// </summary>
        public void SetSection()
        {
            TPrinterDeviceData _AdPrinterDeviceData = null;

            if (!TReportGeneratorManager.GetInstance().PrinterDevice.GetPrinter(ref _AdPrinterDeviceData))
            {
                FPrinterDeviceData.Clear();
                FSection = "";
                return;
            }
            _AdPrinterDeviceData.CopyTo(ref FPrinterDeviceData);

            FSection = FPrinterDeviceData.Device + " " + FPrinterDeviceData.Port;
        }

        /// <summary>
        /// Empty strings take the clearing branch of SetSection.
        /// </summary>
        public void UnselectPrinter()
        {
            this.SetSection("", "", "");
        }

        public Boolean PrinterSelected()
        {
            return FPrinterDeviceData.IsDefined();
        } // PrinterSelected

        /// <summary>
        /// Only a result of -3 from IndexOfPrinter counts as not found; any other value makes this
        /// true.
        /// </summary>
        public Boolean SelectedPrinterExists()
        {
            return TReportGeneratorManager.GetInstance().PrinterDevice.IndexOfPrinter(FPrinterDeviceData) != -3;
        } // SelectedPrinterExists

        /// <summary>
        /// Shows an error if SetPrinter(-1) fails but resets anyway. FUseWinDefaultPrinter is left
        /// unchanged.
        /// </summary>
        private void InitializeFromDefaults()
        {
            Boolean Ok = TReportGeneratorManager.GetInstance().PrinterDevice.SetPrinter(-1);
            if (!(Ok))
            {
                CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.mkErrMessage, 1110,
                    ReportGeneratorStrings.Units.ReportGeneratorStrings.PrinterNotFoundErrMsg, "", "");
            }

            this.Reset();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Setting true also restores the default duplex mode in Options; setting false changes
        /// only the flag.
        /// </summary>
        public Boolean IsDuplexModeDefault
        {
            get { return FIsDuplexModeDefault; }
            set
            {
                FIsDuplexModeDefault = value;
                if (value)
                {
                    TReportGeneratorManager.GetInstance().Options.SetDuplexMode(ReportTypesUnit.Units.ReportTypesUnit.cDefaultDuplexMode);
                }
            }
        }

        /// <summary>
        /// Setting true also restores the default orientation in Options; setting false changes
        /// only the flag.
        /// </summary>
        public Boolean IsPaperOrientationDefault
        {
            get { return FIsPaperOrientationDefault; }
            set
            {
                FIsPaperOrientationDefault = value;
                if (value)
                {
                    TReportGeneratorManager.GetInstance().Options.SetPaperOrientation(ReportTypesUnit.Units.ReportTypesUnit.cDefaultPageOrientation);
                }
            }
        }

        /// <summary>
        /// A tray counts as default when the index is 0 or the printer reports no trays. Only
        /// setting true has any effect.
        /// </summary>
        public Boolean IsPaperTrayDefault
        {
            get { return (FPaperTrayIndex == 0 || TReportGeneratorManager.GetInstance().Options.PaperTrays.Count == 0); }
            set
            {
                if (value)
                {
                    TReportGeneratorManager.GetInstance().Options.SetPaperTray(-1);
                    FPaperTrayIndex = 0;
                }
            }
        }

        public Boolean IsPaperSizeDefault
        {
            get { return false; }
            // Setting true applies the default paper size; setting false does nothing.
            set
            {
                if (value)
                {
                    TReportGeneratorManager.GetInstance().Options.SetPaperSize(ReportTypesUnit.Units.ReportTypesUnit.cDefaultPaperSize);
                }
            }
        }

        /// <summary>
        /// Changing this applies nothing until the next Read or Write.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public Boolean UseWinDefaultPrinter { get { return FUseWinDefaultPrinter; } set { FUseWinDefaultPrinter = value; } }

        /// <summary>
        /// Read-only; it changes only through SetSection, Reset and Read.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public String Section { get { return FSection; } }

        [System.ComponentModel.Browsable(false)]
        public String DeviceModeData { get { return FDeviceModeData; } set { FDeviceModeData = value; } }

        [System.ComponentModel.Browsable(false)]
        public Boolean SwitchDuplexA3 { get { return FSwitchDuplexA3; } set { FSwitchDuplexA3 = value; } }

        [System.ComponentModel.Browsable(false)]
        public Boolean NoDuplexForOnePage { get { return FNoDuplexForOnePage; } set { FNoDuplexForOnePage = value; } }

        [System.ComponentModel.Browsable(false)]
        public Boolean PrintFrames { get { return FPrintFrames; } set { FPrintFrames = value; } }

        [System.ComponentModel.Browsable(false)]
        public UInt16 FieldLayerFont { get { return FFieldLayerFont; } set { FFieldLayerFont = value; } }

        /// <summary>
        /// One-based, as described for FPaperTrayIndex. Setting it does not change
        /// Options.PaperTrayIndex.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public Int32 PaperTrayIndex { get { return FPaperTrayIndex; } set { FPaperTrayIndex = value; } }

        #endregion

    } // class TPrinterSettings

} // unit PrinterSettingsUnit
