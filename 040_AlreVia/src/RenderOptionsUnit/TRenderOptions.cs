/*
 * Holds the settings used to print a report and turns them into a placement of each report page on
 * the device page. Most Set methods check a requested value against limits, such as the maximum
 * copies, the allowed paper sizes, trays and scaling modes, or the device margins, unless
 * ValidationOff is set. They store the value only when it is accepted and return whether it was.
 * The margin setters also return corrected margins, raised to the device margins on each side that
 * was too small. FitReportPage combines paper size, orientation, pages per sheet, margin usage and
 * scaling mode to compute the report page's scale and the final device margins. Margins use a
 * sentinel value of -9999 for undefined sides, and the comparison helpers treat it as matching
 * anything.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Vcl;
using PageSequenceListUnit;
using ReportTypesUnit;
using static ReportTypesUnit.Units.ReportTypesUnit;
using SysUtils = Borland.Vcl.Units.SysUtils;
using VclMath = Borland.Vcl.Units.Math;

namespace RenderOptionsUnit
{
	//===========================================================================
	// Main Class TRenderOptions
	//===========================================================================
	// Class containing all information about render options:
	// - device margins: all unspecified values are undefined
	// - device's zero point offset
	// - report margins: all unspecified values are undefined
	// - resulting report layout margins: all unspecified values are undefined
    // - page sequence
	// - folder pages
	// - page number usage
	// - number of copies
	// - collate reports on/off
	// - turn 180 degrees on/off
	// - pages per sheet
	// - paper orientation
	// - paper size
	// - duplex mode
    // - paper tray 
	// - valid scaling modes
	// - orientation usage
	// - margin usage
	// - required margins
	// - optional special margins for even pages
	// - scaling mode

    [TUnitName("RenderOptionsUnit")]
    public partial class TRenderOptions : IDisposable
    {
        /// <summary>
        /// Dispose sets this, so the owned lists and the page sequence item are freed only once.
        /// </summary>
        protected internal bool Disposed_ = false;

        // marker for an undefined margin
        private const double cUndefinedMargin = -9999.0;

		//-----------------------------------------------------------------------
		// Internal variables:
		internal TPageMarginsMM FDeviceMarginsMM; // all undefined initially
		/// <summary>
		/// Reset sets this to a default, and only SetDeviceOffsetMM and CopyFrom replace it.
		/// </summary>
		internal TPointMM       FDeviceOffsetMM;
		internal TPageMarginsMM FReportMarginsMM; // all undefined initially
        internal TPageMarginsMM FGeneratedMarginsMM; // all undefined initially
        /// <summary>
        /// Owned page sequence item: Reset and CopyFrom replace it and Dispose frees it.
        /// </summary>
        internal TPageSequenceItem FPageSequenceItem = null;
		internal bool            FFolderPages; // False initially
		/// <summary>
		/// Selects which page number FitReportPage uses to decide whether a page is even for margin
		/// handling.
		/// </summary>
		internal TPageNumberUsage FPageNumberUsage;
		internal byte            FCopies; // 1 initially
		internal bool            FCollateReports; // True initially
		internal bool            FTurn180Degrees; // False initially
		internal int             FPagesPerSheet; // 1 initially
		internal TPrinterOrientation   FPaperOrientation;
		internal TPaperSize      FPaperSize;
		internal TDuplexMode     FDuplexMode;
        /// <summary>
        /// Owned lists, freed in Dispose; the setters that replace them take ownership of the list
        /// they are given and free the old one.
        /// </summary>
        internal TPaperTrayList  FPaperTrays; // set in constructor
        internal TPaperSizeList  FValidPaperSizes; // set in constructor
        internal TScalingModeList FValidScalingModes; // set in constructor
		internal TPageOrientationUsage FOrientationUsage;
		/// <summary>
		/// Decides whether even pages use the normal margins, the normal margins swapped left and
		/// right, or the special margins.
		/// </summary>
		internal TMarginUsage    FMarginUsage;
		/// <summary>
		/// Margins applied by FitReportPage; any undefined side falls back to the device margin
		/// there.
		/// </summary>
		internal TPageMarginsMM  FMarginsMM; // all undefined initially
		internal TPageMarginsMM  FSpecialMarginsMM; // all undefined initially
		/// <summary>
		/// Chooses in FitReportPage between leaving the report as it is, moving it only, and moving
		/// it plus scaling.
		/// </summary>
		internal TScalingMode    FScalingMode;

        // internal variables for limiting properties
		internal int             FMaxPageNo; // 99999 initially
		internal bool            FIsFolderPagesValid; // True initially
		internal int             FMaxCopies; // 99999 initially
		internal int             FMaxPagesPerSheet; // 2 initially
		internal bool            FIsDuplexValid; // True initially
		internal bool            FIsLandscapeValid; // True initially
		/// <summary>
		/// While true, most setters skip their checks and accept the value as given.
		/// </summary>
		internal bool            FValidationOff; // False initially
        //-----------------------------------------------------------------------

		//===========================================================================
		// Protected methods

		internal void PrepareWithDeviceMargins(ref TPageMarginsMM MarginsMM, bool ZeroIfUndef) 
		{
			// Fills each undefined side from the device margins. When the device side is undefined
			// too, ZeroIfUndef puts 0 there; otherwise the side stays undefined, because the
			// undefined device value is copied. Example: margins (undefined, 15, undefined, 20)
			// with device margins (5, 5, undefined, 5) become (5, 15, 0, 20) with ZeroIfUndef
			// true, or (5, 15, undefined, 20) with it false. Defined sides are left as they are,
			// even when they are smaller than the device margin.
			if (MarginsMM.Left == cUndefinedMargin) 
			{
				if (FDeviceMarginsMM.Left == cUndefinedMargin && ZeroIfUndef) 
				{
					MarginsMM.Left = 0.0;
				}
				else 
				{
					MarginsMM.Left = FDeviceMarginsMM.Left;
				}
			}
			if (MarginsMM.Top == cUndefinedMargin) 
			{
				if (FDeviceMarginsMM.Top == cUndefinedMargin && ZeroIfUndef) 
				{
					MarginsMM.Top = 0.0;
				}
				else 
				{
					MarginsMM.Top = FDeviceMarginsMM.Top;
				}
			}
			if (MarginsMM.Right == cUndefinedMargin) 
			{
				if (FDeviceMarginsMM.Right == cUndefinedMargin && ZeroIfUndef) 
				{
					MarginsMM.Right = 0.0;
				}
				else 
				{
					MarginsMM.Right = FDeviceMarginsMM.Right;
				}
			}
			if (MarginsMM.Bottom == cUndefinedMargin) 
			{
				if (FDeviceMarginsMM.Bottom == cUndefinedMargin && ZeroIfUndef) 
				{
					MarginsMM.Bottom = 0.0;
				}
				else 
				{
					MarginsMM.Bottom = FDeviceMarginsMM.Bottom;
				}
			}
		}
		//-----------------------------------------------------------------------

        //===========================================================================
        // Constructor/destructor

        public TRenderOptions()
		{
			// Limits set here are not touched by Reset, so they keep any values set later across
			// resets; FMaxPageNo is the exception, since Reset sets it.
			FPageSequenceItem = null;
			FIsFolderPagesValid = true;
			FMaxCopies = 99999;
			FMaxPagesPerSheet = 2;
			FIsDuplexValid = true;
			FIsLandscapeValid = true;

            // The lists must exist before Reset runs, because Reset writes the paper tray index
            // into FPaperTrays.
            FPaperTrays = new TPaperTrayList();
            FValidPaperSizes = new TPaperSizeList();
            // All paper sizes and scaling modes start out valid, so SetPaperSize and
            // SetScalingMode accept any value until these lists are replaced.
            FValidPaperSizes.FillWithAllValues();
            FValidScalingModes = new TScalingModeList();
            FValidScalingModes.FillWithAllValues();
            FValidationOff = false;

            // Passing true also clears the device margins to undefined; a plain Reset keeps them.
            Reset(true);
		}

        /// <summary>
        /// Each owned object goes to FreeAndNil through an object temporary and is assigned back
        /// from it, so the field ends up null after its object is freed. Later calls do nothing
        /// because of Disposed_.
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                if (FPaperTrays != null) { object tempObject = FPaperTrays; SysUtils.FreeAndNil(ref tempObject); FPaperTrays = tempObject as TPaperTrayList; }
                if (FPageSequenceItem != null) { object tempObject = FPageSequenceItem; SysUtils.FreeAndNil(ref tempObject); FPageSequenceItem = tempObject as TPageSequenceItem; }
                if (FValidPaperSizes != null) { object tempObject = FValidPaperSizes; SysUtils.FreeAndNil(ref tempObject); FValidPaperSizes = tempObject as TPaperSizeList; }
                if (FValidScalingModes != null) { object tempObject = FValidScalingModes; SysUtils.FreeAndNil(ref tempObject); FValidScalingModes = tempObject as TScalingModeList; }
                Disposed_ = true;
            }
        }

        //===========================================================================
        // Get methods for TRenderOptions options

        public string GetPageSequence()
        {
            // Reads the text form held by the page sequence item; Reset creates a fresh item, so
            // one is present from construction until Dispose.
            return FPageSequenceItem.PageSequence;
        }

        [Browsable(false)]
        public int PaperTrayIndex
        {
            get
            {
                // -1 means there is no tray list; otherwise the list's own current index is
                // reported.
                int Result;
                if (FPaperTrays == null) Result = -1;
                else Result = FPaperTrays.PaperTrayIndex;
                return Result;
            }
        }
        [Browsable(false)]
        public int DefaultPaperTrayIndex
        {
            get
            {
                int Result;
                if (FPaperTrays == null) Result = -1;
                else Result = FPaperTrays.DefaultPaperTrayIndex;
                return Result;
            }
        }

        //-----------------------------------------------------------------------

        //===========================================================================
        // Get methods for auxiliary options

        [Browsable(false)]
        public TPageSequenceItem PageSequenceItem
        {
            get
            {
                TPageSequenceItem Result;
                // Returns a new copy instead of the stored item, so the caller owns the result and
                // can change it without affecting these options. CopyFrom relies on this to take
                // its own copy of another instance's sequence.
                Result = new TPageSequenceItem();
                Result.CopyFrom(FPageSequenceItem);
                return Result;
            }
        }

        [Browsable(false)]
        public bool IsDuplexValid
        {
            get
            {
                bool Result;
                // True when either the duplex flag is set or validation is off. Turning validation
                // off therefore reports duplex as valid without changing the stored flag.
                Result = !((!FIsDuplexValid) && (!FValidationOff));
                return Result;
            }
            set
            {
                // Stores the raw flag; only the getter takes ValidationOff into account.
                FIsDuplexValid = value;
            }
        }
        [Browsable(false)]
        public bool IsLandscapeValid
        {
            get
            {
                // Same rule as IsDuplexValid: true if the landscape flag is set or validation is
                // off.
                return !((!FIsLandscapeValid) && (!FValidationOff));
            }
            set
            {
                FIsLandscapeValid = value;
            }
        }

        //-----------------------------------------------------------------------

        //===========================================================================
        // Reset to useful initial values

        public void Reset([DefaultParameterValue(false)]
            bool ResetDeviceMargins) 
		{
			// The previous item is released before a fresh default one is made, so Reset also
			// clears any page sequence set before.
			if (FPageSequenceItem != null) 
			{
				FPageSequenceItem.Free();
			}
			FPageSequenceItem = new TPageSequenceItem();
			// Device margins normally survive a reset; only the constructor passes true.
			if (ResetDeviceMargins) 
			{
				FDeviceMarginsMM = cUndefinedMarginsMM;
			}
			FDeviceOffsetMM = cDefaultOffsetMM;
            FReportMarginsMM = cUndefinedMarginsMM;
			FGeneratedMarginsMM = cUndefinedMarginsMM;
			// This is the only limit reset here; MaxCopies, MaxPagesPerSheet and the validity
			// flags keep whatever was set.
			FMaxPageNo = 99999;

            FFolderPages = false;
            FPageNumberUsage = cDefaultPageNumberUsage;

            FCopies = 1;
            FCollateReports = true;
			FTurn180Degrees = false;
			FPagesPerSheet = 1;
			FPaperSize = cDefaultPaperSize;
            // Needs FPaperTrays to exist; the constructor creates it first and SetPaperTrays
            // refuses null.
            FPaperTrays.PaperTrayIndex = FPaperTrays.DefaultPaperTrayIndex;

            FDuplexMode = cDefaultDuplexMode;
			FPaperOrientation = cDefaultPageOrientation;

            FOrientationUsage = cDefaultOrientationUsage;
			FMarginUsage = cDefaultMarginUsage;
			FMarginsMM = cUndefinedMarginsMM;
			FSpecialMarginsMM = cUndefinedMarginsMM;
			FScalingMode = cDefaultScalingMode;
		}

		//-----------------------------------------------------------------------

		//===========================================================================
		// Copy TRenderOptions from another instance

		public void CopyFrom(TRenderOptions Options) 
		{
			// A null source leaves every setting unchanged.
			if (Options != null)
            {
				// Values are copied straight into the fields without the setters' checks. The
				// limits and the ValidationOff flag are copied along with them.
				FDeviceMarginsMM = Options.DeviceMarginsMM;
				FDeviceOffsetMM = Options.DeviceOffsetMM;
				FGeneratedMarginsMM = Options.GeneratedMarginsMM;
				FReportMarginsMM = Options.ReportMarginsMM;
				FFolderPages = Options.FolderPages;
				FPageNumberUsage = Options.PageNumberUsage;
				FCopies = Options.Copies;
				FCollateReports = Options.CollateReports;
				FTurn180Degrees = Options.Turn180Degrees;
				FPagesPerSheet = Options.PagesPerSheet;
				FPaperOrientation = Options.PaperOrientation;
				FPaperSize = Options.PaperSize;
				FDuplexMode = Options.DuplexMode;
				FOrientationUsage = Options.OrientationUsage;
				FMarginUsage = Options.MarginUsage;
				FMarginsMM = Options.MarginsMM;
				FSpecialMarginsMM = Options.SpecialMarginsMM;
				FScalingMode = Options.ScalingMode;
				FMaxPageNo = Options.MaxPageNo;
				FIsFolderPagesValid = Options.IsFolderPagesValid;
				FMaxCopies = Options.MaxCopies;
				FMaxPagesPerSheet = Options.MaxPagesPerSheet;
				// IsDuplexValid and IsLandscapeValid are read through their properties, which
				// return true while the source has validation off, so the copied flags can differ
				// from the flags the source stores.
				FIsDuplexValid = Options.IsDuplexValid;
				FIsLandscapeValid = Options.IsLandscapeValid;
				FValidationOff = Options.ValidationOff;

				// The current item is freed and replaced by the copy the source property builds,
				// so the two instances keep separate sequence items.
				FPageSequenceItem.Free();
				FPageSequenceItem = Options.PageSequenceItem;

                // The tray and valid-value lists are filled through their CopyFrom into the lists
                // this instance already owns, so the source's list objects are not shared.
                FPaperTrays.CopyFrom(Options.PaperTrays);

                FValidPaperSizes.CopyFrom(Options.ValidPaperSizes);
				FValidScalingModes.CopyFrom(Options.ValidScalingModes);
            }
		}
		//---------------------------------------------------------------------------

		//===========================================================================
        public int CompareMargins(double Margin1, double Margin2)
		{
			int Result;
			// An undefined value on either side counts as equal, so an undefined margin never
			// fails a check against a device margin and never triggers a shift. Example:
			// (undefined, 5) gives 0, (3, 5) gives -1 and (7, 5) gives 1.
			if (Margin1 == TRenderOptions.cUndefinedMargin ||
				Margin2 == TRenderOptions.cUndefinedMargin ||
				Margin1 == Margin2) 
			{
				Result = 0;
			}
			else if (Margin1 < Margin2) 
			{
				Result = -1;
			}
			else 
			{
				Result = 1;
			}
			return Result;
		}
		//---------------------------------------------------------------------------

		//===========================================================================
        public bool EqualMarginsMM(TPageMarginsMM Margins1, TPageMarginsMM Margins2)
		{
			// Unlike CompareMargins, this compares all four sides exactly, so an undefined side
			// equals only another undefined side.
			return (Margins1.Left == Margins2.Left) && (Margins1.Top == Margins2.Top) && (Margins1.Right == Margins2.Right) && (Margins1.Bottom == Margins2.Bottom);
		}
		//---------------------------------------------------------------------------

		//===========================================================================
        public bool CheckMargins(TPageMarginsMM NewMarginsMM, ref TPageMarginsMM CorrectedNewMarginsMM, ref TPageMarginsMM CorrectedNewSpecialMarginsMM, TMarginUsage MarginUsageToCheck)
		{
			// NewMarginsMM is a value copy, so filling its undefined sides from the device margins
			// affects only this check. The special corrections start undefined and are filled only
			// in the special-margins branch.
			PrepareWithDeviceMargins(ref NewMarginsMM, false);
			CorrectedNewSpecialMarginsMM = cUndefinedMarginsMM;
            // Basic check: every defined side must be at least the device margin.
            // CorrectedNewMarginsMM gets the device value for each side that is too small.
            bool Result = LocalCheckMargins(this, NewMarginsMM, FDeviceMarginsMM, ref CorrectedNewMarginsMM);
			if (Result && MarginUsageToCheck == TMarginUsage.muSwapOnEvenPages)
			{
				// When left and right swap on even pages, the same margins must also clear the
				// device margins mirrored left to right. Example: device left 5, right 12 and new
				// margins left 10, right 15 pass the first check. The mirrored device left is 12,
				// which exceeds 10, so this check fails with a corrected left of 12.
				TPageMarginsMM TmpDeviceMarginsMM = FDeviceMarginsMM;
				TmpDeviceMarginsMM.Left = FDeviceMarginsMM.Right;
				TmpDeviceMarginsMM.Right = FDeviceMarginsMM.Left;
                TPageMarginsMM TmpCorrNewMarginsMM = CorrectedNewMarginsMM;
                if (!LocalCheckMargins(this, NewMarginsMM, TmpDeviceMarginsMM, ref TmpCorrNewMarginsMM))
				{
					Result = false;
					// Keeps the larger correction on each side. The first check passed, so its
					// corrections are all the undefined -9999, and any side the mirrored check
					// corrected replaces them.
					if (CorrectedNewMarginsMM.Left < TmpCorrNewMarginsMM.Left)
						CorrectedNewMarginsMM.Left = TmpCorrNewMarginsMM.Left;
					if (CorrectedNewMarginsMM.Top < TmpCorrNewMarginsMM.Top)
						CorrectedNewMarginsMM.Top = TmpCorrNewMarginsMM.Top;
					if (CorrectedNewMarginsMM.Right < TmpCorrNewMarginsMM.Right)
						CorrectedNewMarginsMM.Right = TmpCorrNewMarginsMM.Right;
					if (CorrectedNewMarginsMM.Bottom < TmpCorrNewMarginsMM.Bottom)
						CorrectedNewMarginsMM.Bottom = TmpCorrNewMarginsMM.Bottom;
				}
			}
			else if (Result && MarginUsageToCheck == TMarginUsage.muSpecialOnEvenPages)
			{
				// For special even-page margins, the stored special margins, not the ones passed
				// in, are checked against the device margins. Their corrections go to
				// CorrectedNewSpecialMarginsMM.
				TPageMarginsMM TmpNewSpecialMarginsMM = FSpecialMarginsMM;
				PrepareWithDeviceMargins(ref TmpNewSpecialMarginsMM, false);
				if (!LocalCheckMargins(this, TmpNewSpecialMarginsMM, FDeviceMarginsMM, ref CorrectedNewSpecialMarginsMM))
				{
					Result = false;
				}
			}
			// False if either check fails. A failed basic check skips the second check, which
			// leaves the special corrections undefined.
			return Result;
		}
		//---------------------------------------------------------------------------

        //===========================================================================
        public string MarginToString(double Margin,
            int Decimals
            )
        {
            string Result;
            // An undefined margin becomes an empty string, which StringToMargin maps back to
            // undefined.
            if (Margin == cUndefinedMargin)
            {
                Result = "";
            }
            else
            {
                // Number format with 15 significant digits and the requested count of decimals.
                Result = SysUtils.FloatToStrF(Margin, TFloatFormat.ffNumber, 15, Decimals);
            }
            return Result;
        }
        //---------------------------------------------------------------------------

        //===========================================================================
        public double StringToMargin(string MarginStr)
        {
            double Result;
            // Null or empty text means undefined. Other text goes through SysUtils.StrToFloat,
            // which raises an exception for text it cannot parse.
            if (string.IsNullOrEmpty(MarginStr)) Result = cUndefinedMargin;
            else Result = SysUtils.StrToFloat(MarginStr);
            return Result;
        }
        //---------------------------------------------------------------------------

		//===========================================================================
        public string MarginsToString(TPageMarginsMM MarginsMM,
            int Decimals)
        {
            // Builds text such as (Left:10,Top:20, and leaves out undefined sides; the last
            // character is trimmed below.
            string Result = "(";
			if (MarginsMM.Left != cUndefinedMargin) 
			{
				Result = Result + "Left:" + MarginToString(MarginsMM.Left, Decimals) + ",";
			}
			if (MarginsMM.Top != cUndefinedMargin) 
			{
				Result = Result + "Top:" + MarginToString(MarginsMM.Top, Decimals) + ",";
			}
			if (MarginsMM.Right != cUndefinedMargin) 
			{
				Result = Result + "Right:" + MarginToString(MarginsMM.Right, Decimals) + ",";
			}
			if (MarginsMM.Bottom != cUndefinedMargin) 
			{
				Result = Result + "Bottom:" + MarginToString(MarginsMM.Bottom, Decimals) + ",";
			}
			// Drops the trailing comma. When all four sides are undefined, it drops the opening
			// parenthesis instead, so the result is just ).
			Result = Result.Substring(0, Result.Length - 1);
            Result = Result + ")";
            return Result;
		}

        //===========================================================================
        public void FitReportPage(int DesignedPageNo, int SerialPageNo, int CountedPageNo,
            TPaperSize ReportPageSize,
            TPrinterOrientation ReportOrientation,
            ref TMoveAndScaleData ReportData,
            ref TMoveAndScaleData DeviceData)
        {
            {
                // Picks the page number that decides even-page margins. It is the designed number
                // when that usage is selected and one is given (-1 means none), the serial number
                // for serial usage, and the counted number otherwise. Example: designed usage with
                // DesignedPageNo -1 falls back to CountedPageNo.
                int Page = 0;
                if (PageNumberUsage == TPageNumberUsage.pnuDesigned && DesignedPageNo != -1)
                {
                    Page = DesignedPageNo;
                }
                else if (PageNumberUsage == TPageNumberUsage.pnuSerial)
                {
                    Page = SerialPageNo;
                }
                else
                {
                    Page = CountedPageNo;
                }

                // Landscape swaps the two entries of the page size table row, so X is the page
                // width as oriented.
                if (ReportOrientation == TPrinterOrientation.poPortrait)
                {
                    ReportData.PageSizeMM.X = cPageSizeMetricsArray[(int)ReportPageSize, 0];
                    ReportData.PageSizeMM.Y = cPageSizeMetricsArray[(int)ReportPageSize, 1];
                }
                else
                {
                    ReportData.PageSizeMM.X = cPageSizeMetricsArray[(int)ReportPageSize, 1];
                    ReportData.PageSizeMM.Y = cPageSizeMetricsArray[(int)ReportPageSize, 0];
                }

                // The device page uses the stored paper size and orientation rather than the
                // report's.
                if (FPaperOrientation == TPrinterOrientation.poPortrait)
                {
                    DeviceData.PageSizeMM.X = cPageSizeMetricsArray[(int)FPaperSize, 0];
                    DeviceData.PageSizeMM.Y = cPageSizeMetricsArray[(int)FPaperSize, 1];
                }
                else
                {
                    DeviceData.PageSizeMM.X = cPageSizeMetricsArray[(int)FPaperSize, 1];
                    DeviceData.PageSizeMM.Y = cPageSizeMetricsArray[(int)FPaperSize, 0];
                }

                // The device scale starts at the default here; only the pages-per-sheet branch
                // below changes it.
                DeviceData.PageScale = cDefaultScale;

                TFitReportPageFunAuxData FitReportPageFunAuxData;
                // Extra margins start at zero. They are added on top of the final device margins
                // to confine the page to one half of the sheet.
                FitReportPageFunAuxData.ExtraDeviceMarginsMM = cZeroMarginsMM;

                // Only the value 2 changes the layout here; any other value places the page on the
                // whole sheet.
                if (FPagesPerSheet == 2)
                { // for 2 pages per sheet:
                    if (FPaperOrientation == TPrinterOrientation.poPortrait)
                    {
                        // Portrait sheets split into top and bottom halves. Odd counted pages
                        // reserve the lower half as extra bottom margin and land on the top half,
                        // and even ones land on the bottom half. Example: a 300 mm tall sheet
                        // gives 0.5 * 300 = 150 mm of extra margin.
                        DeviceData.PageScale.Y = 0.5;
                        if ((CountedPageNo & 1) != 0)
                        {
                            FitReportPageFunAuxData.ExtraDeviceMarginsMM.Bottom = DeviceData.PageSizeMM.Y * DeviceData.PageScale.Y;
                        }
                        else // offset for even pages:
                        {
                            FitReportPageFunAuxData.ExtraDeviceMarginsMM.Top = DeviceData.PageSizeMM.Y * DeviceData.PageScale.Y;
                        }
                    }
                    else
                    {
                        // Landscape sheets split into left and right halves. Odd counted pages
                        // reserve the right half and land on the left half.
                        DeviceData.PageScale.X = 0.5;
                        if ((CountedPageNo & 1) != 0)
                        {
                            FitReportPageFunAuxData.ExtraDeviceMarginsMM.Right = DeviceData.PageSizeMM.X * DeviceData.PageScale.X;
                        }
                        else // offset for even pages:
                        {
                            FitReportPageFunAuxData.ExtraDeviceMarginsMM.Left = DeviceData.PageSizeMM.X * DeviceData.PageScale.X;
                        }
                    }
                }

                // Special margins replace the normal ones on even pages. Evenness is judged by the
                // page number chosen above, not by the counted number that decides the sheet half.
                if (FMarginUsage == TMarginUsage.muSpecialOnEvenPages && ((Page & 1) == 0))
                { // special margins for even pages:
                    DeviceData.PageMarginsMM = FSpecialMarginsMM;
                }
                else // normal margins:
                {
                    DeviceData.PageMarginsMM = FMarginsMM;
                }

                // Undefined sides take the device margins, or 0 where the device margin is
                // undefined too, so all four sides are numbers from here on.
                PrepareWithDeviceMargins(ref DeviceData.PageMarginsMM, true);

                // The swap comes after filling, so values taken from the device margins are
                // swapped as well.
                if (FMarginUsage == TMarginUsage.muSwapOnEvenPages && ((Page & 1) == 0))
                { // swap left and right on even pages:
                    double Temp = DeviceData.PageMarginsMM.Left;
                    DeviceData.PageMarginsMM.Left = DeviceData.PageMarginsMM.Right;
                    DeviceData.PageMarginsMM.Right = Temp;
                }

                // The report scale also starts at the default; only the scaling step changes it.
                ReportData.PageScale = cDefaultScale;

                // smNoScaling leaves the report as it is, smPhysical only moves it inside the
                // device margins, and every other mode moves it and then scales it.
                if (FScalingMode != TScalingMode.smNoScaling)
                { // move margins
                    LocalFitReportPage1(ref DeviceData, ref ReportData, this);
                    if (FScalingMode != TScalingMode.smPhysical)
                    { // scale 
                        LocalFitReportPage2(this, ref ReportData, ref FitReportPageFunAuxData, ref DeviceData);
                    }
                }

                // Each final device margin is the extra half-sheet margin plus the larger of the
                // device margin and the scaled report margin. Example: extra top 150, device top
                // 10 and report top 8 at scale 0.9 give 150 + max(10, 7.2) = 160. An undefined
                // report margin of -9999 scales to a negative value, so the device margin wins.
                DeviceData.PageMarginsMM.Left = FitReportPageFunAuxData.ExtraDeviceMarginsMM.Left + VclMath.Max(DeviceData.PageMarginsMM.Left, ReportData.PageScale.X * ReportData.PageMarginsMM.Left);
                DeviceData.PageMarginsMM.Top = FitReportPageFunAuxData.ExtraDeviceMarginsMM.Top + VclMath.Max(DeviceData.PageMarginsMM.Top, ReportData.PageScale.Y * ReportData.PageMarginsMM.Top);
                DeviceData.PageMarginsMM.Right = FitReportPageFunAuxData.ExtraDeviceMarginsMM.Right + VclMath.Max(DeviceData.PageMarginsMM.Right, ReportData.PageScale.X * ReportData.PageMarginsMM.Right);
                DeviceData.PageMarginsMM.Bottom = FitReportPageFunAuxData.ExtraDeviceMarginsMM.Bottom + VclMath.Max(DeviceData.PageMarginsMM.Bottom, ReportData.PageScale.Y * ReportData.PageMarginsMM.Bottom);
            }
        }

		//-----------------------------------------------------------------------

        //===========================================================================
        // Limiting Properties

        [Browsable(false)]
        public int MaxPageNo
        {
            // Highest page number SetPageSequence allows; changing it does not recheck the stored
            // sequence.
            get
            {
                return FMaxPageNo;
            }
            set
            {
                FMaxPageNo = value;
            }
        }
        /// <summary>
        /// Only a request to turn folder pages on consults this flag.
        /// </summary>
        [Browsable(false)]
        public bool IsFolderPagesValid
        {
            get
            {
                return FIsFolderPagesValid;
            }
            set
            {
                FIsFolderPagesValid = value;
            }
        }
        /// <summary>
        /// SetCopies also caps counts at the byte maximum of 255, whatever this limit says.
        /// </summary>
        [Browsable(false)]
        public int MaxCopies
        {
            get
            {
                return FMaxCopies;
            }
            set
            {
                FMaxCopies = value;
            }
        }
        /// <summary>
        /// SetPagesPerSheet also requires a power of two, so a limit of 3 still admits only 1 and
        /// 2.
        /// </summary>
        [Browsable(false)]
        public int MaxPagesPerSheet
        {
            get
            {
                return FMaxPagesPerSheet;
            }
            set
            {
                FMaxPagesPerSheet = value;
            }
        }

        public bool SetDeviceMarginsMM(TPageMarginsMM NewDeviceMarginsMM,
            ref TPageMarginsMM CorrectedMarginsMM,
            ref TPageMarginsMM CorrectedSpecialMarginsMM
            )
        {
            bool Result;

            // The old value is kept so that a failed check can be rolled back.
            TPageMarginsMM TmpDeviceMarginsMM = FDeviceMarginsMM;

            FDeviceMarginsMM = NewDeviceMarginsMM;

            // The new device margins are installed first, so CheckMargins tests the stored margins
            // and margin usage against them. The check is skipped with validation off, and the
            // corrections are then left untouched.
            if (FValidationOff || CheckMargins(FMarginsMM, ref CorrectedMarginsMM, ref CorrectedSpecialMarginsMM, FMarginUsage))
            {
                Result = true;
            }
            else
            {
                Result = false;

                FDeviceMarginsMM = TmpDeviceMarginsMM;
            }
            return Result;
        }
        public bool SetDeviceMarginsMM(TPageMarginsMM NewDeviceMarginsMM)
        {
            // The corrections are discarded; the caller learns only whether the device margins
            // were accepted.
            TPageMarginsMM C1 = default(TPageMarginsMM), C2 = default(TPageMarginsMM);
            return SetDeviceMarginsMM(NewDeviceMarginsMM, ref C1, ref C2);
        }
        public bool SetDeviceOffsetMM(TPointMM DeviceOffsetMM)
        {
            // Offset, report margins and generated margins are stored without any check, so these
            // setters return true.
            bool Result = true;
            FDeviceOffsetMM = DeviceOffsetMM;
            return Result;
        }
        public bool SetReportMarginsMM(TPageMarginsMM ReportMarginsMM)
        {
            bool Result = true;
            FReportMarginsMM = ReportMarginsMM;
            return Result;
        }
        public bool SetGeneratedMarginsMM(TPageMarginsMM GeneratedMarginsMM)
        {
            bool Result = true;
            FGeneratedMarginsMM = GeneratedMarginsMM;
            return Result;
        }
        public bool SetPageSequence(string PageSequence,
            ref string CorrectedPageSequence
            )
        {
            bool Result;
            // The page sequence item parses the text and checks it against the range from page 1
            // to FMaxPageNo, and it can suggest a corrected sequence. It runs before the
            // validation flag is looked at, so it is called even with validation off, and the
            // result is then true.
            if (FPageSequenceItem.SetPageSequence(PageSequence, false, 1, FMaxPageNo, ref CorrectedPageSequence)
                || FValidationOff)
            {
                Result = true;
            }
            else
            {
                Result = false;
            }
            return Result;
        }
        public bool SetPageSequence(string PageSequence)
        {
            // The corrected sequence is discarded.
            string TempString = null;
            return SetPageSequence(PageSequence, ref TempString);
        }

        public bool SetFolderPages(bool FolderPages)
        {
            bool Result;
            // Turning folder pages off is always allowed; turning them on needs IsFolderPagesValid
            // unless validation is off.
            if (FValidationOff) Result = true;
            else
            {
                if (FolderPages == false) Result = true;
                else
                {
                    if (FIsFolderPagesValid) Result = true;
                    else Result = false;
                }
            }
            if (Result)
            { // OK
                FFolderPages = FolderPages;
            }
            return Result;
        }
        public bool SetPageNumberUsage(TPageNumberUsage NewPageNumberUsage)
        {
            bool Result = true;
            FPageNumberUsage = NewPageNumberUsage;
            return Result;
        }
        public bool SetCopies(int Copies)
        {
            bool Result;
            if (FValidationOff) Result = true;
            else
            {
                // Example with MaxCopies at 99999: 0 fails, 255 passes, and 256 fails on the byte
                // limit.
                if ((Copies > 0) && (Copies <= FMaxCopies) && (Copies <= byte.MaxValue)) Result = true;
                else Result = false;
            }
            if (Result)
            { // OK
                // The stored count is a byte, so with validation off larger counts wrap around,
                // e.g. 300 becomes 44.
                FCopies = (byte)Copies;
            }
            return Result;
        }
        public bool SetCollateReports(bool CollateReports)
        {
            // Collation and turning have no limits, so these two setters always succeed.
            bool Result = true;
            if (Result)
            {
                FCollateReports = CollateReports;
            }
            return Result;
        }
        public bool SetTurn180Degrees(bool Turn180Degrees)
        {
            bool Result = true;
            if (Result)
            {
                FTurn180Degrees = Turn180Degrees;
            }
            return Result;
        }
        public bool SetPagesPerSheet(int PagesPerSheet)
        {
            bool Result;
            if (FValidationOff) Result = true;
            else
            {
                // Range check against MaxPagesPerSheet. The power-of-two test below runs even with
                // validation off.
                if ((PagesPerSheet > 0) && (PagesPerSheet <= FMaxPagesPerSheet)) Result = true;
                else Result = false;
            }
            if (Result)
            { // OK
                // Rounding log2 and raising 2 back to that power accepts only powers of two.
                // Example: 2 gives exponent 1 and 2^1 = 2, so it is accepted. 3 gives log2 of
                // about 1.58, which rounds to 2, and 4 differs from 3, so it is refused and the
                // stored value stays unchanged.
                int Exponent = (int)Math.Round(VclMath.Log2(PagesPerSheet));
                Result = (PagesPerSheet == VclMath.Power(2.0, Exponent));
                if (Result)
                {
                    FPagesPerSheet = PagesPerSheet;
                }
            }
            return Result;
        }

        public bool SetPaperSize(TPaperSize PaperSize)
        {
            bool Result;
            if (FValidationOff)
                Result = true;
            else
            {
                // Only sizes in the valid list pass; the constructor fills the list with every
                // size.
                if (FValidPaperSizes.Find(PaperSize)) Result = true;
                else Result = false;
            }
            if (Result)
            { // OK
                FPaperSize = PaperSize;
            }
            return Result;
        }
        public bool SetDuplexMode(TDuplexMode DuplexMode)
        {
            bool Result;
            if (FValidationOff) Result = true;
            else
            {
                // No duplex is always allowed; any duplex mode needs the stored duplex flag.
                if (DuplexMode == TDuplexMode.dmNoDuplex) Result = true;
                else
                {
                    if (FIsDuplexValid) Result = true;
                    else Result = false;
                }
            }
            if (Result)
            { // OK
                FDuplexMode = DuplexMode;
            }
            return Result;
        }
        public bool SetPaperOrientation(TPrinterOrientation PaperOrientation)
        {
            bool Result;
            if (FValidationOff) Result = true;
            else
            {
                // Portrait is always allowed; landscape needs the stored landscape flag.
                if (PaperOrientation == TPrinterOrientation.poPortrait) Result = true;
                else
                {
                    if (FIsLandscapeValid) Result = true;
                    else Result = false;
                }
            }
            if (Result)
            { // OK
                FPaperOrientation = PaperOrientation;
            }
            return Result;
        }

        public bool SetPaperTray(
            [DefaultParameterValue(-1)]
            int PaperTrayIndex)
        { 
            bool Result;
            if (FValidationOff) Result = true;
            else
            {
                // Accepted indexes run from -2 up to Count - 1. Example: with 3 trays, -2, -1, 0,
                // 1 and 2 pass and 3 fails.
                if ((FPaperTrays != null)
                && (PaperTrayIndex >= -2)
                && (PaperTrayIndex < FPaperTrays.Count))
                {
                        Result = true;
                    }
                else
                {
                        Result = false;
                }
            }
            if (Result)
            { // OK
                // -1, the default argument, selects the current default tray; -2 and real indexes
                // are stored as given.
                if (PaperTrayIndex == -1)
                { 
                    FPaperTrays.PaperTrayIndex = FPaperTrays.DefaultPaperTrayIndex;
                }
                else
                {
                    FPaperTrays.PaperTrayIndex = PaperTrayIndex;
                }
            }
            return Result;
        }

        public bool SetPaperTrays(TPaperTrayList PaperTrays)
        {
            // Takes ownership of the given list: the old list is freed and the new one is released
            // later by Dispose. A null list is refused and the old list is kept.
            bool Result = (PaperTrays != null);
            if (Result)
            {
                if (FPaperTrays != null) { FPaperTrays.Free(); }
                FPaperTrays = PaperTrays;
            }
            // Result: whether parameter is valid or not
            return Result;
        }

        public bool SetDefaultPaperTray(int DefaultPaperTrayIndex)
        {
            bool Result;
            // The range is -1 up to Count - 1, and unlike SetPaperTray it is checked even with
            // validation off.
            if ((FPaperTrays != null)
                && (DefaultPaperTrayIndex >= -1)
                && (DefaultPaperTrayIndex < FPaperTrays.Count))
            {
                Result = true;
            }
            else
            {
                Result = false;
            }
            if (Result)
            { // OK
                FPaperTrays.DefaultPaperTrayIndex = DefaultPaperTrayIndex;
            }
            return Result;
        }

        public bool SetValidPaperSizes(TPaperSizeList PaperSizes)
        { // never fails
            bool Result = true;
            // Takes ownership of the given list and frees the old one. With validation off, the
            // given list itself is cleared and filled with every size, so the caller's object
            // changes.
            if (FValidPaperSizes != null)
            {
                FValidPaperSizes.Free();
            }
            FValidPaperSizes = PaperSizes;
            if (FValidationOff)
            { // permit all paper sizes
                FValidPaperSizes.Clear();
                FValidPaperSizes.FillWithAllValues();
            }
            return Result;
        }
        public bool SetOrientationUsage(TPageOrientationUsage NewOrientationUsage)
        {
            bool Result = true;
            FOrientationUsage = NewOrientationUsage;
            return Result;
        }
        public bool SetMarginUsage(TMarginUsage NewMarginUsage,
            ref TPageMarginsMM CorrectedMarginsMM,
            ref TPageMarginsMM CorrectedSpecialMarginsMM
            )
        {
            bool Result;
            // Checks the stored margins under the new usage, so switching to swapped or special
            // even-page margins fails when the current margins cannot meet it. The usage is then
            // left unchanged.
            if (FValidationOff || CheckMargins(FMarginsMM, ref CorrectedMarginsMM, ref CorrectedSpecialMarginsMM, NewMarginUsage))
            {
                Result = true;
            }
            else
            {
                Result = false;
            }
            if (Result)
            {
                FMarginUsage = NewMarginUsage;
            }
            return Result;
        }
        public bool SetMarginUsage(TMarginUsage NewMarginUsage)
        {
            TPageMarginsMM C1 = default(TPageMarginsMM), C2 = default(TPageMarginsMM);
            return SetMarginUsage(NewMarginUsage, ref C1, ref C2);
        }
        public bool SetMarginsMM(TPageMarginsMM NewMarginsMM,
            ref TPageMarginsMM CorrectedMarginsMM
            )
        {
            bool Result;
            TMarginUsage TmpMarginUsage = MarginUsage;
            // While special even-page margins are in use, only the plain check runs, because under
            // that usage CheckMargins tests the stored special margins rather than the new
            // margins.
            if (FMarginUsage == TMarginUsage.muSpecialOnEvenPages) TmpMarginUsage = TMarginUsage.muSameOnAllPages;
            TPageMarginsMM CorrectedSpecialMarginsMM = default(TPageMarginsMM);
            if (FValidationOff || CheckMargins(NewMarginsMM, ref CorrectedMarginsMM,
                    ref CorrectedSpecialMarginsMM,
                    TmpMarginUsage
            ))
            {
                Result = true;
            }
            else
            {
                Result = false;
            }
            if (Result)
            {
                FMarginsMM = NewMarginsMM;
            }
            return Result;
        }
        public bool SetMarginsMM(TPageMarginsMM NewMarginsMM)
        {
            TPageMarginsMM C1 = default(TPageMarginsMM);
            return SetMarginsMM(NewMarginsMM, ref C1);
        }
        public bool SetSpecialMarginsMM(TPageMarginsMM NewSpecialMarginsMM,
            ref TPageMarginsMM CorrectedSpecialMarginsMM
            )
        {
            bool Result;
            // Under special usage the check below runs as a plain one. Its per-side corrections go
            // to this local variable, and CheckMargins sets CorrectedSpecialMarginsMM to
            // undefined.
            TPageMarginsMM CorrectedMarginsMM = default(TPageMarginsMM);
            // Outside special even-page usage, the special margins are stored without a check and
            // reported with undefined corrections.
            if (FMarginUsage != TMarginUsage.muSpecialOnEvenPages)
            {
                CorrectedSpecialMarginsMM = cUndefinedMarginsMM;
                Result = true;
            }
            else if (FValidationOff || CheckMargins(NewSpecialMarginsMM, ref CorrectedMarginsMM,
                 ref CorrectedSpecialMarginsMM,
                 TMarginUsage.muSameOnAllPages)
            )
            {
                Result = true;
            }
            else
            {
                Result = false;
            }
            if (Result)
            {
                FSpecialMarginsMM = NewSpecialMarginsMM;
            }
            return Result;
        }
        public bool SetSpecialMarginsMM(TPageMarginsMM NewSpecialMarginsMM)
        {
            TPageMarginsMM C1 = default(TPageMarginsMM);
            return SetSpecialMarginsMM(NewSpecialMarginsMM, ref C1);
        }
        public bool SetScalingMode(TScalingMode ScalingMode)
        {
            bool Result;
            if (FValidationOff) Result = true;
            else
            {
                // Only modes in the valid list pass; the constructor fills the list with every
                // mode.
                if (FValidScalingModes.Find(ScalingMode)) Result = true;
                else Result = false;
            }
            if (Result)
            { // OK
                FScalingMode = ScalingMode;
            }
            return Result;
        }
        
        public bool SetValidScalingModes(TScalingModeList ScalingModes)
        { // never fails
            bool Result = true;
            // Same ownership rules as SetValidPaperSizes. The old list is freed, and the given
            // list is kept and, with validation off, refilled with every mode.
            if (FValidScalingModes != null) FValidScalingModes.Free();
            FValidScalingModes = ScalingModes;
            if (FValidationOff)
            { // permit all scaling modes
                FValidScalingModes.Clear();
                FValidScalingModes.FillWithAllValues();
            }
            return Result;
        }

        //-----------------------------------------------------------------------

        //===========================================================================
        // Struct options

        public TPrintoutOptions GetPrintoutOptions()
        {
            TPrintoutOptions Result;
            // A snapshot of the printout settings read through their properties; the tray index is
            // -1 if there is no tray list.
            Result.PageSequence = PageSequence;
            Result.FolderPages = FolderPages;
            Result.PageNumberUsage = PageNumberUsage;
            Result.Copies = Copies;
            Result.CollateReports = CollateReports;
            Result.Turn180Degrees = Turn180Degrees;
            Result.PagesPerSheet = PagesPerSheet;
            Result.PaperOrientation = PaperOrientation;
            Result.PaperSize = PaperSize;
            Result.DuplexMode = DuplexMode;
            Result.PaperTrayIndex = PaperTrayIndex;
            Result.OrientationUsage = OrientationUsage;
            Result.MarginUsage = MarginUsage;
            Result.MarginsMM = MarginsMM;
            Result.SpecialMarginsMM = SpecialMarginsMM;
            Result.ScalingMode = ScalingMode;
            return Result;
        }
        public bool SetPrintoutOptions(TPrintoutOptions PrintoutOptions)
        {
            bool Result = true;
            // The value "?" leaves the page sequence as it is.
            if (PrintoutOptions.PageSequence != "?")
            {
                Result = SetPageSequence(PrintoutOptions.PageSequence);
            }
            // Each setter is called before && looks at the running result, so every setting is
            // still tried after an earlier failure, and the result is true only if all succeed.
            // Margin usage is set before the margins and special margins, so those checks see the
            // new usage once it is accepted.
            Result = SetFolderPages(PrintoutOptions.FolderPages) && Result;
            Result = SetPageNumberUsage(PrintoutOptions.PageNumberUsage) && Result;
            Result = SetCopies(PrintoutOptions.Copies) && Result;
            Result = SetCollateReports(PrintoutOptions.CollateReports) && Result;
            Result = SetTurn180Degrees(PrintoutOptions.Turn180Degrees) && Result;
            Result = SetPagesPerSheet(PrintoutOptions.PagesPerSheet) && Result;
            Result = SetPaperOrientation(PrintoutOptions.PaperOrientation) && Result;
            Result = SetPaperSize(PrintoutOptions.PaperSize) && Result;
            Result = SetDuplexMode(PrintoutOptions.DuplexMode) && Result;
            Result = SetPaperTray(PrintoutOptions.PaperTrayIndex) && Result;
            Result = SetOrientationUsage(PrintoutOptions.OrientationUsage) && Result;
            // This checks the stored margins, not PrintoutOptions.MarginsMM, under the new usage,
            // because the margins are set only on the next line.
            Result = SetMarginUsage(PrintoutOptions.MarginUsage) && Result;
            Result = SetMarginsMM(PrintoutOptions.MarginsMM) && Result;
            Result = SetSpecialMarginsMM(PrintoutOptions.SpecialMarginsMM) && Result;
            Result = SetScalingMode(PrintoutOptions.ScalingMode) && Result;
            return Result;
        }

        //-----------------------------------------------------------------------

        //===========================================================================
        // Properties
        // NOTE: These are marked [Browsable(false)]
        // so that they do not appear in the Property 
        // editor.

        [Browsable(false)]
        public TPageMarginsMM DeviceMarginsMM
        {
            get
            {
                return FDeviceMarginsMM;
            }
        }

        [Browsable(false)]
        public TPointMM DeviceOffsetMM
        {
            get
            {
                return FDeviceOffsetMM;
            }
        }

        [Browsable(false)]
        public TPageMarginsMM ReportMarginsMM
        {
            get
            {
                return FReportMarginsMM;
            }
        }

        [Browsable(false)]
        public TPageMarginsMM GeneratedMarginsMM
        {
            get
            {
                return FGeneratedMarginsMM;
            }
        }

        [Browsable(false)]
        public string PageSequence
        {
            get
            {
                return GetPageSequence();
            }
        }

        [Browsable(false)]
        public bool FolderPages
        {
            get
            {
                return FFolderPages;
            }
        }

        [Browsable(false)]
        public TPageNumberUsage PageNumberUsage
        {
            get
            {
                return FPageNumberUsage;
            }
        }

        [Browsable(false)]
        public byte Copies
        {
            get
            {
                return FCopies;
            }
        }

        [Browsable(false)]
        public bool CollateReports
        {
            get
            {
                return FCollateReports;
            }
        }

        [Browsable(false)]
        public bool Turn180Degrees
        {
            get
            {
                return FTurn180Degrees;
            }
        }

        [Browsable(false)]
        public int PagesPerSheet
        {
            get
            {
                return FPagesPerSheet;
            }
        }

        [Browsable(false)]
        public TPaperSize PaperSize
        {
            get
            {
                return FPaperSize;
            }
        }

        [Browsable(false)]
        public TDuplexMode DuplexMode
        {
            get
            {
                return FDuplexMode;
            }
        }

        [Browsable(false)]
        public TPaperTrayList PaperTrays
        {
            // Returns the owned list itself, so the caller's changes to it affect these options.
            get { return FPaperTrays; }
        }

        [Browsable(false)]
        public TPaperSizeList ValidPaperSizes
        {
            get
            {
                // The owned list itself; SetPaperSize searches it.
                return FValidPaperSizes;
            }
        }

        [Browsable(false)]
        public TPrinterOrientation PaperOrientation
        {
            get
            {
                return FPaperOrientation;
            }
        }

        [Browsable(false)]
        public TPageOrientationUsage OrientationUsage
        {
            get
            {
                return FOrientationUsage;
            }
        }

        [Browsable(false)]
        public TMarginUsage MarginUsage
        {
            get
            {
                return FMarginUsage;
            }
        }

        [Browsable(false)]
        public TPageMarginsMM MarginsMM
        {
            get
            {
                return FMarginsMM;
            }
        }

        [Browsable(false)]
        public TPageMarginsMM SpecialMarginsMM
        {
            get
            {
                return FSpecialMarginsMM;
            }
        }

        [Browsable(false)]
        public TScalingMode ScalingMode
        {
            get
            {
                return FScalingMode;
            }
        }

        [Browsable(false)]
        public TScalingModeList ValidScalingModes
        {
            get
            {
                // The owned list itself; SetScalingMode searches it.
                return FValidScalingModes;
            }
        }

        [Browsable(false)]
        public bool ValidationOff
        {
            get
            {
                return FValidationOff;
            }
            set
            {
                // While this is on, most setters accept any value. Values stored meanwhile are not
                // rechecked when it is turned off.
                FValidationOff = value;
            }
        }

        //===========================================================================
        // All TObject methods...

        public void Free()
        {
            // Forwards to the shared object helper, as do the class methods below that take the
            // class reference as Self.
            TObjectHelper.Free(this);
        }

        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public __na21253d601aa31a4612b438b ClassType() 
        {
            return TObjectHelper.ClassType(this);
        }

        [TMethod(4u)]
        public static string ClassName(TRenderOptionsClass Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethod(4u)]
        public static bool ClassNameIs(TRenderOptionsClass Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethod(4u)]
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(TRenderOptionsClass Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethod(4u)]
        public static Type ClassInfo(TRenderOptionsClass Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethod(4u)]
        public static bool InheritsFrom(TRenderOptionsClass Self, __na21253d601aa31a4612b438b AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(4u)]
        public static System.Reflection.MemberInfo MethodAddress(TRenderOptionsClass Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(4u)]
        public static string MethodName(TRenderOptionsClass Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        //===========================================================================
        // Helper functions used for optimization

        internal struct TFitReportPageFunAuxData
        {
            /// <summary>
            /// Extra margins that reserve the unused half of a sheet for 2 pages per sheet; passed
            /// by reference to the scaling helper.
            /// </summary>
            public TPageMarginsMM ExtraDeviceMarginsMM;
        }

        //-----------------------------------------------------------------------

        static void LocalFitReportPage1([In] ref TMoveAndScaleData DeviceData,
            [In] ref TMoveAndScaleData ReportData,
            [In] TRenderOptions Self)
        {
            // When the report's left margin is smaller than the device's, the content shifts right
            // to the device margin, and the right margin shrinks by the same amount, which keeps
            // the content width. Example: report left 5, right 20 with device left 10 become left
            // 10, right 15.
            if (Self.CompareMargins(ReportData.PageMarginsMM.Left, DeviceData.PageMarginsMM.Left) < 0)
            {
                ReportData.PageMarginsMM.Right = ReportData.PageMarginsMM.Right - (DeviceData.PageMarginsMM.Left - ReportData.PageMarginsMM.Left);
                ReportData.PageMarginsMM.Left = DeviceData.PageMarginsMM.Left;
            }
            // The same shift moves content down to the device top margin. Right and bottom margins
            // are not compared here; overflow there is left to the scaling step.
            if (Self.CompareMargins(ReportData.PageMarginsMM.Top, DeviceData.PageMarginsMM.Top) < 0)
            {
                ReportData.PageMarginsMM.Bottom = ReportData.PageMarginsMM.Bottom - (DeviceData.PageMarginsMM.Top - ReportData.PageMarginsMM.Top);
                ReportData.PageMarginsMM.Top = DeviceData.PageMarginsMM.Top;
            }
        }
  
        //-----------------------------------------------------------------------

        static void LocalFitReportPage2([In] TRenderOptions Self,
               [In] ref TMoveAndScaleData ReportData,
               [In] ref TFitReportPageFunAuxData AuxData,
               [In] ref TMoveAndScaleData DeviceData)
        {
            TPointMM FitReportPageExtra_DevicePrintableSizeMM;
            // The printable size is the device page minus the extra half-sheet margins, so with 2
            // pages per sheet the scale fits one half.
            FitReportPageExtra_DevicePrintableSizeMM.X = DeviceData.PageSizeMM.X - AuxData.ExtraDeviceMarginsMM.Left
                                                   - AuxData.ExtraDeviceMarginsMM.Right;
            FitReportPageExtra_DevicePrintableSizeMM.Y = DeviceData.PageSizeMM.Y - AuxData.ExtraDeviceMarginsMM.Top
                                                   - AuxData.ExtraDeviceMarginsMM.Bottom;

            // Scales only when the report's right content edge lies beyond the device's right
            // limit. Example: 210 mm pages, device margins 10 on both sides and report margins
            // left 10, right 5 put the edge at 205, beyond 200.
            if (ReportData.PageSizeMM.X - ReportData.PageMarginsMM.Right > DeviceData.PageSizeMM.X - DeviceData.PageMarginsMM.Right)
            { // scale right margin
                if (ReportData.PageMarginsMM.Left == DeviceData.PageMarginsMM.Left)
                { // move to left first
                    // The left margins are equal, for instance after the shift above, so the
                    // content width is fitted between the device margins. Continuing the example:
                    // (210 - 10 - 10) / (210 - 5 - 10) = 190 / 195, about 0.974.
                    ReportData.PageScale.X = (FitReportPageExtra_DevicePrintableSizeMM.X - DeviceData.PageMarginsMM.Right -
                                DeviceData.PageMarginsMM.Left) /
                               (ReportData.PageSizeMM.X - ReportData.PageMarginsMM.Right -
                                ReportData.PageMarginsMM.Left);
                }
                else
                { // scale from zero
                    // Otherwise the page is scaled about its origin, so its right content edge
                    // meets the device's right limit: (printable width - device right) / (report
                    // width - report right).
                    ReportData.PageScale.X = (FitReportPageExtra_DevicePrintableSizeMM.X - DeviceData.PageMarginsMM.Right) /
                               (ReportData.PageSizeMM.X - ReportData.PageMarginsMM.Right);
                }
            }
            if (ReportData.PageSizeMM.Y - ReportData.PageMarginsMM.Bottom > DeviceData.PageSizeMM.Y - DeviceData.PageMarginsMM.Bottom)
            { // scale bottom margin
                if (ReportData.PageMarginsMM.Top == DeviceData.PageMarginsMM.Top)
                { // move to top first
                    // The same fit vertically, chosen by whether the top margins are equal.
                    ReportData.PageScale.Y = (FitReportPageExtra_DevicePrintableSizeMM.Y - DeviceData.PageMarginsMM.Bottom -
                                   DeviceData.PageMarginsMM.Top) /
                                  (ReportData.PageSizeMM.Y - ReportData.PageMarginsMM.Bottom -
                                   ReportData.PageMarginsMM.Top);
                }
                else
                { // scale from zero
                    ReportData.PageScale.Y = (FitReportPageExtra_DevicePrintableSizeMM.Y - DeviceData.PageMarginsMM.Bottom) /
                                  (ReportData.PageSizeMM.Y - ReportData.PageMarginsMM.Bottom);
                }
            }
            // Symmetric mode uses the smaller of the two scales on both axes, which keeps the
            // aspect ratio. Example: X 0.97 and Y 0.9 become 0.9 and 0.9.
            if (Self.FScalingMode == TScalingMode.smSymmetric)
            {
                ReportData.PageScale.X = VclMath.Min(ReportData.PageScale.X, ReportData.PageScale.Y);
                ReportData.PageScale.Y = ReportData.PageScale.X;
            }
        }

        //-----------------------------------------------------------------------

        static bool LocalCheckMargins([In] TRenderOptions Self,
            TPageMarginsMM LocalNewMarginsMM,
            TPageMarginsMM LocalDeviceMarginsMM,
            ref TPageMarginsMM LocalCorrectedNewMarginsMM)
        {
            bool Result;
            // Corrections start undefined; only sides that are too small get the device value.
            LocalCorrectedNewMarginsMM = cUndefinedMarginsMM;
            // CompareMargins(device, new) is positive when the device margin is larger, that is,
            // when the new margin is too small; undefined on either side passes. Example: device
            // 10 and new 8 give 1 and a corrected 10, while device 10 and new 12 give -1.
            int Comp1 = Self.CompareMargins(LocalDeviceMarginsMM.Left, LocalNewMarginsMM.Left);
            int Comp2 = Self.CompareMargins(LocalDeviceMarginsMM.Top, LocalNewMarginsMM.Top);
            int Comp3 = Self.CompareMargins(LocalDeviceMarginsMM.Right, LocalNewMarginsMM.Right);
            int Comp4 = Self.CompareMargins(LocalDeviceMarginsMM.Bottom, LocalNewMarginsMM.Bottom);
            if ((Comp1 <= 0) && (Comp2 <= 0) && (Comp3 <= 0) && (Comp4 <= 0))
            {
                Result = true;
            }
            else
            {
                Result = false;
            }
            if (!Result)
            {
                if (Comp1 > 0) LocalCorrectedNewMarginsMM.Left = LocalDeviceMarginsMM.Left;
                if (Comp2 > 0) LocalCorrectedNewMarginsMM.Top = LocalDeviceMarginsMM.Top;
                if (Comp3 > 0) LocalCorrectedNewMarginsMM.Right = LocalDeviceMarginsMM.Right;
                if (Comp4 > 0) LocalCorrectedNewMarginsMM.Bottom = LocalDeviceMarginsMM.Bottom;
            }
            return Result;
        }

    }
}
