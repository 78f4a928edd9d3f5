/*
 * Hosts a designed form page in a borderless, client-aligned scroll box. It keeps the page's
 * designer properties and string lists, paints a style-driven background plus an optional bitmap,
 * lets the user drag-scroll with the hand cursor when the content overflows, and prints its listed
 * controls page by page. Colors come from the TVifStyleManager instance and depend on its
 * FieldLook setting, which the constructor, SetVIFColor, Loaded and WMThemeChanged each consult.
 * ProxyResize, wired to OnResize, picks the cursor that WndProc later checks before starting a
 * drag. The string lists and background picture are created in the constructor and freed in
 * Destroy.
 */
namespace CtlProxy
{
	using Borland.Delphi;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using DelfControlUnit;
	using DelfViewBridgeUnit;
	using System;
	using System.Runtime.CompilerServices;
	
	[Borland.Delphi.TUnitNameAttribute("CtlProxy")]
	public partial class TFormProxy : TScrollBox
	{
		/// <summary>
		/// Cursor shown while the content overflows the client area; WndProc starts a drag only
		/// when the cursor on screen is this one.
		/// </summary>
		internal const TCursor HandCursor = (TCursor) 2;
		/// <summary>
		/// Cursor shown while a drag is moving the view; WndProc switches back to HandCursor when a
		/// move changed neither scroll position.
		/// </summary>
		internal const TCursor GrabCursor = (TCursor) 3;
		
		internal string FCaption;
		internal TNotifyEvent FOnScrolled;
		internal TNotifyEvent FOnScrolling;
		internal byte FPageNumber;
		/// <summary>
		/// Last multiplier passed to ChangeScale; the constructor starts it at 100.
		/// </summary>
		internal int FScaleFactor;
		internal string FTabCaption;
		internal bool FIsModal;
		internal CtlProxy.TModalPanelButtons FModalPanelButtons;
		internal byte FModuleNo;
		internal string fHelpTopicId;
		internal IDelfViewBridge FDelfViewBridge;
		/// <summary>
		/// Controls that PrintForm prints, in list order; each item is cast to TControl, so every
		/// entry must be one.
		/// </summary>
		internal TObjectList FPrintList;
		/// <summary>
		/// The constructor sets the bounds 0 and 100000, matching the DefaultValue attributes on
		/// AttrFirst and AttrLast.
		/// </summary>
		internal int FAttrFirst;
		internal int FAttrLast;
		internal int FPageIsVisibleAttr;
		internal int FPageIsFocusedAttr;
		internal int FCurrentField;
		/// <summary>
		/// Screen position of the mouse at the previous drag step; each WM_MOUSEMOVE scrolls by the
		/// distance from this point and then stores the new point.
		/// </summary>
		internal TPoint CursorPos;
		/// <summary>
		/// Screen cursor saved when a drag starts and put back on button release or cancel.
		/// </summary>
		internal TCursor OldCursor;
		/// <summary>
		/// True from a WM_LBUTTONDOWN that began a drag until the matching release; WM_MOUSEMOVE
		/// scrolls only while it is set.
		/// </summary>
		internal bool LeftButton;
		/// <summary>
		/// VertPos and HorzPos hold the scroll positions after the previous drag step and are used
		/// to tell whether the last move actually scrolled.
		/// </summary>
		internal int VertPos;
		internal int HorzPos;
		internal bool FHideFlap;
		internal int FActualSizeX;
		internal int FActualSizeY;
		internal string FWorkingName;
		/// <summary>
		/// The property setters copy into these lists with Assign, so a caller keeps its own list
		/// and these instances live until Destroy.
		/// </summary>
		internal TStringList FAttributes;
		internal TStringList FComment;
		internal TStringList FHandler;
		internal TStringList FGenAttributes;
		internal TStringList FGenHandler;
		internal int FPageNoInSequence;
		internal string FDocName;
		internal string FFSHHint;
		internal string fBackgroundImage;
		internal CtlProxy.TVIFColor FVIFColor;
		internal int FPageIndex;
		internal bool FPanelVisibilityChanged;
		/// <summary>
		/// Container whose size UpdatePanelContainer recalculates; it is null after construction,
		/// and UpdatePanelContainer does nothing while it is null.
		/// </summary>
		internal CtlPanelUnit.TPanelCtrl FPanelContainer;
		/// <summary>
		/// Created in the constructor with no owner, so Destroy frees it explicitly.
		/// </summary>
		private TApplicationEvents FApplicationEvents;
		[System.ComponentModel.Browsable(true)]
		public bool HideFlap
		{
			get
			{
				return FHideFlap;
			}
			set
			{
				FHideFlap = value;
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public string Caption
		{
			get
			{
				return FCaption;
			}
			set
			{
				FCaption = value;
			}
		}
		
		[System.ComponentModel.DefaultValue((short) 0)]
		[System.ComponentModel.Browsable(true)]
		public bool IsModal
		{
			get
			{
				return FIsModal;
			}
			set
			{
				FIsModal = value;
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short) 0)]
		public CtlProxy.TModalPanelButtons ModalPanelButtons
		{
			get
			{
				return FModalPanelButtons;
			}
			set
			{
				FModalPanelButtons = value;
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public string TabCaption
		{
			get
			{
				return FTabCaption;
			}
			set
			{
				FTabCaption = value;
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		[Variant]
		public object Tag
		{
			[return: Variant]
			get
			{
				return base.Tag;
			}
			[param: Variant]
			set
			{
				// The value is stored through Convert.ToInt32, so anything that cannot convert
				// raises an exception; the constructor uses this setter to give the proxy its own
				// type code.
				base.Tag = global::System.Convert.ToInt32(value);
			}
		}
		
		[System.ComponentModel.DefaultValue((short) 0)]
		[System.ComponentModel.Browsable(true)]
		public byte ModuleNo
		{
			get
			{
				return FModuleNo;
			}
			set
			{
				FModuleNo = value;
			}
		}
		
		[System.ComponentModel.DefaultValue(0)]
		[System.ComponentModel.Browsable(true)]
		public int ActualSizeX
		{
			get
			{
				return FActualSizeX;
			}
			set
			{
				FActualSizeX = value;
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue(0)]
		public int ActualSizeY
		{
			get
			{
				return FActualSizeY;
			}
			set
			{
				FActualSizeY = value;
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public string WorkingName
		{
			get
			{
				return FWorkingName;
			}
			set
			{
				FWorkingName = value;
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public TStringList Attributes
		{
			get
			{
				return FAttributes;
			}
			set
			{
				this.SetAttributes(value);
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public TStringList Comment
		{
			get
			{
				return FComment;
			}
			set
			{
				this.SetComment(value);
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public TStringList Handler
		{
			get
			{
				return FHandler;
			}
			set
			{
				this.SetHandler(value);
			}
		}
		
		[System.ComponentModel.DefaultValue((short) 0)]
		[System.ComponentModel.Browsable(true)]
		public byte PageNumber
		{
			get
			{
				return FPageNumber;
			}
			set
			{
				FPageNumber = value;
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public string DocName
		{
			get
			{
				return FDocName;
			}
			set
			{
				FDocName = value;
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public string FSHHint
		{
			get
			{
				return FFSHHint;
			}
			set
			{
				FFSHHint = value;
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public string Background
		{
			get
			{
				return fBackgroundImage;
			}
			set
			{
				// Setting a non-empty name loads the bitmap at once; see SetBackgroundImage.
				this.SetBackgroundImage(value);
			}
		}
		
		/// <summary>
		/// Alignment passed to DrawPicture in DrawBkgnd.
		/// </summary>
		public CtlBackground.TBackGroundImageStyle FBackgroundAlign;
		
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short) 3)]
		public CtlBackground.TBackGroundImageStyle BackgroundAlign
		{
			get
			{
				return FBackgroundAlign;
			}
			set
			{
				FBackgroundAlign = value;
			}
		}
		
		/// <summary>
		/// Created in the constructor, filled by SetBackgroundImage, drawn by DrawBkgnd and freed
		/// in Destroy.
		/// </summary>
		public CtlBackground.TBackgroundPicture BackGroundImage;
		[System.ComponentModel.Browsable(true)]
		public string HelpTopicId
		{
			get
			{
				return fHelpTopicId;
			}
			set
			{
				fHelpTopicId = value;
			}
		}
		
		[System.ComponentModel.DefaultValue(0)]
		[System.ComponentModel.Browsable(true)]
		public int AttrFirst
		{
			get
			{
				return FAttrFirst;
			}
			set
			{
				FAttrFirst = value;
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue(100000)]
		public int AttrLast
		{
			get
			{
				return FAttrLast;
			}
			set
			{
				FAttrLast = value;
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public int PageIsVisibleAttr
		{
			get
			{
				return FPageIsVisibleAttr;
			}
			set
			{
				FPageIsVisibleAttr = value;
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public int PageIsFocusedAttr
		{
			get
			{
				return FPageIsFocusedAttr;
			}
			set
			{
				FPageIsFocusedAttr = value;
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public int CurrentField
		{
			get
			{
				return FCurrentField;
			}
			set
			{
				FCurrentField = value;
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public CtlProxy.TVIFColor VIFColor
		{
			get
			{
				return FVIFColor;
			}
			set
			{
				// The stored value can differ from the one assigned, because SetVIFColor
				// normalises it against the style manager.
				this.SetVIFColor(value);
			}
		}
		
		/// <summary>
		/// Walks a control tree depth first and returns true as soon as one control reports that it
		/// handled the command. The Tag is read as a type code, and only codes 3 to 17, 21, 22, 24,
		/// 25 and 28 take part; any other code returns false without visiting children. Codes 5 to
		/// 7 are not asked themselves, but their children are still searched. For example, a Tag of
		/// 6 skips DoCommand and recurses, while a Tag of 4 calls DoCommand first and recurses only
		/// if that returned false.
		/// </summary>
		public bool SendCommandToSubControls(TControl ACtrl, TDelfControlCommand Command, object Param)
		{
			bool Result = default;
			int Cnt = default;
			int CtrlType = Convert.ToInt32(ACtrl.Tag);
			Result = false;
			if (((CtrlType >= 3) && (CtrlType <= 17)) || (CtrlType == 21) || (CtrlType == 22) || (CtrlType == 24) || (CtrlType == 25) || (CtrlType == 28))
			{
				if ((CtrlType < 5) || (CtrlType > 7))
				{
					Result = ((IDelfControl) ACtrl).DoCommand(Command, Param);
				}
				if ((ACtrl is TWinControl))
				{
					TWinControl WinControl = (TWinControl) ACtrl;
					Cnt = 0;
					// Stops at the first child that returns true or after the last child; with
					// zero children the result stays as DoCommand left it.
					while (!(Result | (Cnt >= WinControl.ControlCount)))
					{
						Result = this.SendCommandToSubControls(WinControl.get_Controls(Cnt), Command, Param);
						Cnt = Cnt + 1;
					}
				}
			}
			return Result;
		}
		
		/// <summary>
		/// Prints the controls in FPrintList in list order, starting a new page whenever the next
		/// control's bottom would pass the page height. The list is expected to be ordered by Top,
		/// because Diff is set to the Top of the control that opens a page.
		/// </summary>
		public void PrintForm(int LeftMargin, bool PrintFrames)
		{
			int HeaderHeight = default;
			int Cnt = default;
			TControl P = default;
			int Diff = default;
			int Offset = default;
			int PageHeight = default;
			int CtrlType = default;
			TPoint AdjX = default(TPoint);
			VlmType.TScale ResX = default(VlmType.TScale);
			// Both scales start as 120 over 120; the A parts are then replaced by values read from
			// the printer canvas, so only the B parts keep 120.
			ResX.A = 120;
			ResX.B = 120;
			VlmType.TScale ResY = default(VlmType.TScale);
			ResY.A = 120;
			ResY.B = 120;
			ResX.A = Windows.GetDeviceCaps(Printers.Printer().Canvas.Handle, 88);
			ResY.A = Windows.GetDeviceCaps(Printers.Printer().Canvas.Handle, 90);
			// The device value is scaled by ResY.B over ResY.A, the same ratio given to
			// SetVlmMode, so PageHeight is in layout units. For example, a reading of 6600 with
			// ResY.A of 600 gives 6600 * 120 / 600 = 1320.
			PageHeight = Windows.MulDiv(Windows.GetDeviceCaps(Printers.Printer().Canvas.Handle, 10), ResY.B, ResY.A);
			// The horizontal shift for SetVlmMode: LeftMargin times a printer device value,
			// divided by 254. For example, a margin of 100 with a value of 600 gives 60000 / 254 =
			// 236.
			AdjX.X = Windows.MulDiv(LeftMargin, Windows.GetDeviceCaps(Printers.Printer().Handle, 88), 254);
			AdjX.Y = 0;
			VlmType.Units.VlmType.SetVlmMode(Printers.Printer().Canvas.Handle, ResX, ResY, AdjX);
			// PrintHeader resets HeaderHeight, so it is recomputed on every page.
			this.PrintHeader(ref HeaderHeight);
			Diff = 0;
			Offset = 0;
			for (Cnt = 0; Cnt < this.FPrintList.Count; Cnt++)
			{
				P = this.FPrintList.get_Items(Cnt) as TControl;
				// Example: with HeaderHeight 40, Diff 0 and PageHeight 1320, a control at Top 1250
				// with Height 100 gives 1390 > 1320. A page break follows and Diff becomes 1250,
				// so this control prints at 40 on the new page.
				if ((((P.Top + P.Height) + HeaderHeight) - Diff) > PageHeight)
				{
					// The origin goes back to 0,0 before the footer, so the footer is placed in
					// page coordinates rather than at the last control's offset.
					Windows.SetWindowOrgEx(Printers.Printer().Canvas.Handle, 0, 0, IntPtr.Zero);
					this.PrintFooter(Printers.Printer().Canvas, Types.Point(P.Width, PageHeight));
					Printers.Printer().NewPage();
					VlmType.Units.VlmType.SetVlmMode(Printers.Printer().Canvas.Handle, ResX, ResY, AdjX);
					this.PrintHeader(ref HeaderHeight);
					Diff = P.Top;
				}
				// Offset is the control's top on the current page. The negative window origin
				// shifts drawing so that the control, which paints from its own 0,0, lands at
				// Left, Offset.
				Offset = (((TControl) this.FPrintList.get_Items(Cnt)).Top + HeaderHeight) - Diff;
				Windows.SetWindowOrgEx(Printers.Printer().Canvas.Handle, -(((TControl) this.FPrintList.get_Items(Cnt)).Left), -(Offset), IntPtr.Zero);
				CtrlType = Convert.ToInt32(P.Tag);
				// Frame controls with codes 10 to 17 get a different last parameter in the print
				// message when PrintFrames is false.
				if (!PrintFrames && (CtrlType >= 10) && (CtrlType <= 17))
				{
					((TControl) this.FPrintList.get_Items(Cnt)).Perform(12294, Printers.Printer().Canvas.Handle, (IntPtr) 4);
				}
				else
				{
					((TControl) this.FPrintList.get_Items(Cnt)).Perform(12294, Printers.Printer().Canvas.Handle, (IntPtr) 3);
				}
				// A non-negative VisibleDiff lowers Diff, so every later control prints that much
				// lower on the page. Because the page-break test also uses Diff, the next break
				// comes sooner.
				switch (Convert.ToInt32(P.Tag))
				{
					case 6:  //Is TEndlessCtrl
					{
						if ((this.FPrintList.get_Items(Cnt) as CtlEndl.TEndlessCtrl).VisibleDiff >= 0)
						{
							Diff = Diff - (this.FPrintList.get_Items(Cnt) as CtlEndl.TEndlessCtrl).VisibleDiff;
						}
					}
					break;
					case 21:  //Is TMemoCtrl
					{
						if ((this.FPrintList.get_Items(Cnt) as CtlMemo.TMemoCtrl).VisibleDiff >= 0)
						{
							Diff = Diff - (this.FPrintList.get_Items(Cnt) as CtlMemo.TMemoCtrl).VisibleDiff;
						}
					}
					break;
				}
			}
			// The closing footer is printed only when the list has at least one control, 16 units
			// below the bottom of the last control at its last Offset. An empty list prints only
			// the header.
			if (this.FPrintList.Count > 0)
			{
				Windows.SetWindowOrgEx(Printers.Printer().Canvas.Handle, 0, 0, IntPtr.Zero);
				this.PrintFooter(Printers.Printer().Canvas, Types.Point(this.Width, (Offset + ((TControl) this.FPrintList.get_Items(this.FPrintList.Count - 1)).Height) + 16));
			}
		}
		
		/// <summary>
		/// Draws the application title at the left and the bridge's enclosure description at Pos.Y;
		/// DelfViewBridge must be assigned before printing. Titles longer than 255 characters are
		/// cut to 255.
		/// </summary>
		public void PrintFooter(TCanvas ACanvas, TPoint Pos)
		{
			string S = default;
			CtlType.Units.CtlType.SetStyleFormat(ACanvas.Font, CtlType.TTextStyle.tsHeader3);
			ACanvas.Brush.Style = TBrushStyle.bsClear;
			ACanvas.Brush.Color = TColor.clWhite;
			S = Borland.Vcl.Units.Forms.Application.Title;
			if ((S != null) && (S.Length > 255))
			{
				S = S.Substring(0, 255);
			}
			ACanvas.TextOut(0, Pos.Y, S);
			// Right alignment makes Pos.X the right edge of the description; the alignment is set
			// back to left afterwards so later TextOut calls on this canvas start at their x.
			Windows.SetTextAlign(ACanvas.Handle, Windows.TA_RIGHT);
			ACanvas.TextOut(Pos.X, Pos.Y, this.FDelfViewBridge.GetEnclosureDescription());
			Windows.SetTextAlign(ACanvas.Handle, Windows.TA_LEFT);
		}
		
		/// <summary>
		/// Prints the caption at the origin and reports its space as twice the absolute font
		/// height, so page content starts below a gap of one line. Example: a font Height of -20
		/// gives HeaderHeight 40.
		/// </summary>
		public void PrintHeader(ref int HeaderHeight)
		{
			HeaderHeight = 0;
			CtlType.Units.CtlType.SetStyleFormat(Printers.Printer().Canvas.Font, CtlType.TTextStyle.tsHeader1);
			// The font is selected into the device context and its color is set through the API
			// directly, alongside the canvas font.
			Windows.SelectObject(Printers.Printer().Canvas.Handle, Printers.Printer().Canvas.Font.Handle);
			Windows.SetTextColor(Printers.Printer().Canvas.Handle, (uint) Borland.Vcl.Units.Graphics.ColorToRGB(Printers.Printer().Canvas.Font.Color));
			Printers.Printer().Canvas.TextOut(0, 0, this.Caption);
			HeaderHeight = HeaderHeight + System.Math.Abs(Printers.Printer().Canvas.Font.Height << 1);
		}
		
		/// <summary>
		/// Each Set* list method copies lines with Assign into the list created in the constructor;
		/// the list object itself is never replaced.
		/// </summary>
		internal void SetAttributes(TStringList Value)
		{
			this.FAttributes.Assign(Value);
		}
		
		internal void SetComment(TStringList Value)
		{
			this.FComment.Assign(Value);
		}
		
		internal void SetHandler(TStringList Value)
		{
			this.FHandler.Assign(Value);
		}
		
		internal void SetGenHandler(TStringList Value)
		{
			this.FGenHandler.Assign(Value);
		}
		
		internal void SetGenAttributes(TStringList Value)
		{
			this.FGenAttributes.Assign(Value);
		}
		
		/// <summary>
		/// Stores the name and, when it is not empty, loads that bitmap through bmp.dll in the
		/// executable's folder into BackGroundImage. An empty or null name only updates the stored
		/// name and leaves the picture as it was.
		/// </summary>
		internal void SetBackgroundImage(string value)
		{
			this.fBackgroundImage = value;
			if (!string.IsNullOrEmpty(this.fBackgroundImage))
			{
				ImagesUnit.Units.ImagesUnit.setDLLPath(SysUtils.ExtractFilePath(Borland.Vcl.Units.Forms.Application.ExeName) + "bmp.dll");
				// A temporary bitmap is filled by getBitMap and assigned into the picture before
				// the temporary is freed.
				TBitmap Bitmap = new TBitmap();
				ImagesUnit.Units.ImagesUnit.getBitMap(this.fBackgroundImage, ref Bitmap);
				this.BackGroundImage.Picture.Bitmap.Assign(Bitmap);
				Bitmap.Free();
			}
		}
		
		/// <summary>
		/// Normalises the requested look against the style manager: with FieldLook 0 every request
		/// becomes vcClassic, and otherwise anything except the two modern values becomes vcModern.
		/// The background color then follows the stored value: vcModernWithPanels uses
		/// VIFBackgroundWithPanels, and the other two use VIFBackground. Example: requesting
		/// vcClassic while FieldLook is nonzero stores vcModern.
		/// </summary>
		internal void SetVIFColor(CtlProxy.TVIFColor Value)
		{
			if ((EvdeVel.TVifStyleManager.GetInstance(EvdeVel.TVifStyleManager.ay.jg).FieldLook == 0))
			{
				Value = CtlProxy.TVIFColor.vcClassic;
			}
			else if ((Value != CtlProxy.TVIFColor.vcModern) && (Value != CtlProxy.TVIFColor.vcModernWithPanels))
			{
				Value = CtlProxy.TVIFColor.vcModern;
			}
			this.FVIFColor = Value;
			switch (this.FVIFColor)
			{
				case CtlProxy.TVIFColor.vcClassic:
				case CtlProxy.TVIFColor.vcModern:
				{
					this.Color = EvdeVel.TVifStyleManager.GetInstance(EvdeVel.TVifStyleManager.ay.jg).ColorMap.VIFBackground;
				}
				break;
				case CtlProxy.TVIFColor.vcModernWithPanels:
				{
					this.Color = EvdeVel.TVifStyleManager.GetInstance(EvdeVel.TVifStyleManager.ay.jg).ColorMap.VIFBackgroundWithPanels;
				}
				break;
			}
		}
		
		/// <summary>
		/// Climbs Parent until the parent is a TForm or missing and returns that parent. A proxy
		/// inside a panel inside a form returns the form; with no form above, the result is null.
		/// </summary>
		protected internal override System.ComponentModel.Component GetChildOwner()
		{
			System.ComponentModel.Component Result = default;
			TControl P = default;
			P = this;
			while (((P.Parent != null) & !(P.Parent is TForm)))
			{
				P = P.Parent;
			}
			Result = P.Parent;
			return Result;
		}
		
		protected internal override void ChangeScale(int M, int D)
		{
			// Records only the multiplier after the base class has rescaled; the divisor is not
			// kept.
			base.ChangeScale(M, D);
			this.FScaleFactor = M;
		}
		
		protected internal override void Loaded()
		{
			base.Loaded();
			//Set color properties of a TFormProxy.
			//
			//There are three ways that VIF forms will use color properties. 
			//
			//1. The form is embededd in a container (panel, splitter etc) or another form.
			//In this case the containing component should handle all color handling.
			//
			//2. The form is not embedded in any container, but has the FormLook item in
			//the ini-file set to No. In this case stick to the default color of the old
			//Delfin style
			//
			//3. The form is not embedded in any container, but has the FormLook item in
			//the in-file set to Yes. In this case stick to the VIF but be careful not 
			//to override the colors set by the container as described in 1 above.
			//If the form is designed with Ese or Bpg the color are set from designtime
			//to runtime so they will not be overridden by this code.
			//
			if ((EvdeVel.TVifStyleManager.GetInstance(EvdeVel.TVifStyleManager.ay.jg).FieldLook == 0))
			{
				//old style
				this.Color = EvdeVel.TVifStyleManager.GetInstance(EvdeVel.TVifStyleManager.ay.jg).ColorMap.VIFBackground;
			}
			else
			{
				//new style
				if (!(((this.Color == EvdeVel.TVifStyleManager.GetInstance(EvdeVel.TVifStyleManager.ay.jg).ColorMap.VIFBackground) == true) || ((this.Color == EvdeVel.TVifStyleManager.GetInstance(EvdeVel.TVifStyleManager.ay.jg).ColorMap.VIFBackgroundWithPanels) == true)))
				{
					//probably set in runtime
					this.Color = EvdeVel.TVifStyleManager.GetInstance(EvdeVel.TVifStyleManager.ay.jg).ColorMap.VIFBackground;
				}
			}
			// Runs after the color decision, so the cursor matches the loaded scroll ranges.
			this.ProxyResize(this);
		}
		
		public void CreateExtendedSruControls()
		{
		}
		
		/// <summary>
		/// Raises OnScrolled when a handler is assigned.
		/// </summary>
		protected internal virtual void Scrolled()
		{
			if (FOnScrolled != default(TNotifyEvent))
			{
				FOnScrolled(this);
			}
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnScrolled()
		{
			return FOnScrolled;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnScrolled(TNotifyEvent Value)
		{
			FOnScrolled = Value;
		}
		
		[System.ComponentModel.Browsable(false)]
		public event TNotifyEvent OnScrolled
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// Only one handler is held: adding replaces any previous one, and removing clears
				// it only if the given handler is the current one.
				this.set_OnScrolled(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if (FOnScrolled == value)
				{
					this.set_OnScrolled(null);
				}
			}
		}
		
		/// <summary>
		/// Raises OnScrolling when a handler is assigned.
		/// </summary>
		protected internal virtual void Scrolling()
		{
			if (FOnScrolling != default(TNotifyEvent))
			{
				FOnScrolling(this);
			}
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnScrolling()
		{
			return FOnScrolling;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnScrolling(TNotifyEvent Value)
		{
			FOnScrolling = Value;
		}
		
		[System.ComponentModel.Browsable(false)]
		public event TNotifyEvent OnScrolling
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// Same single-handler rule as OnScrolled: adding replaces, and removing clears
				// only on a match.
				this.set_OnScrolling(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if (FOnScrolling == value)
				{
					this.set_OnScrolling(null);
				}
			}
		}
		
		/// <summary>
		/// Paints in two passes on the given DC. First the style manager paints its background over
		/// a rectangle shifted by the scroll positions, and when PaintBackground leaves
		/// PaintDefault false the client area is filled with Color. Then DrawBkgnd draws the
		/// picture between SaveDC and RestoreDC, so DC state it changes does not carry into later
		/// painting.
		/// </summary>
		protected internal override void PaintWindow([THandle] System.IntPtr DC)
		{
			base.PaintWindow(DC);
			TCanvas Canvas = default;
			int SaveIndex = default;
			// The rectangle starts at the negative scroll positions, so the style background moves
			// with the content.
			TRect R = Types.Rect(0 - this.HorzScrollBar.Position, 0 - this.VertScrollBar.Position, this.ClientWidth, this.ClientHeight);
			Canvas = new TCanvas();
			Canvas.Handle = DC;
			bool PaintDefault = false;
			EvdeVel.TVifStyleManager.GetInstance(EvdeVel.TVifStyleManager.ay.jg).VisualStyle.PaintBackground(Canvas, R, ref PaintDefault);
			if (!PaintDefault)
			{
				Canvas.Brush.Color = this.Color;
				Canvas.FillRect(this.ClientRect);
			}
			Canvas.Free();
			Canvas = new TCanvas();
			try
			{
				Canvas.Handle = DC;
				SaveIndex = Windows.SaveDC(Canvas.Handle);
				this.DrawBkgnd(Canvas);
				Windows.RestoreDC(Canvas.Handle, SaveIndex);
			}
			finally
			{
				Canvas.Free();
			}
		}
		
		/// <summary>
		/// A right press is reported to the bridge in every state. While neither the component nor
		/// its handle is being destroyed, and the content overflows in either direction, the
		/// message goes to the base handler and then drives drag scrolling: a left press captures
		/// the mouse, moves scroll the view, and release or cancel ends the drag. In every other
		/// case the message only reaches the base handler.
		/// </summary>
		protected internal override void WndProc(ref TMessage Message)
		{
			const int ComponentStateDestroying = 8;
			const int ControlStateDestroyingHandle = 512;
			TPoint NewPos = default(TPoint);
			tagMSG M = default(tagMSG);
			if ((Message.Msg == Windows.WM_RBUTTONDOWN))
			{
				this.FDelfViewBridge.RightButtonClicked(0);
			}
			if ((((int) TComponentHelper.get_ComponentState(this) & ComponentStateDestroying) == 0) && (((int) this.ControlState & ControlStateDestroyingHandle) == 0))
			{
				// Same overflow test as ProxyResize, so dragging is available exactly when the
				// hand cursor has been set.
				if (((this.VertScrollBar.Range > this.Height) | ((this.HorzScrollBar.Range > this.Width) == true)))
				{
					// The base handler is called here and the method returns after the switch, so
					// the message is not passed on a second time below.
					base.WndProc(ref Message);
					switch (Message.Msg)
					{
						case Windows.WM_LBUTTONDOWN:
						{
							Windows.SetCapture(this.Handle);
							// A drag starts only if the hand cursor is showing; otherwise the
							// press just captures the mouse.
							if ((Windows.GetCursor() == Forms.Screen.get_Cursors((int) HandCursor)))
							{
								LeftButton = true;
								OldCursor = Forms.Screen.Cursor;
								Windows.GetCursorPos(out CursorPos);
								Forms.Screen.Cursor = GrabCursor;
								// Removes one pending mouse-move for this window, so a move queued
								// before the press does not scroll.
								Windows.PeekMessage(out M, this.Handle, Windows.WM_MOUSEMOVE, Windows.WM_MOUSEMOVE, Windows.PM_REMOVE);
							}
						}
						break;
						case Windows.WM_CANCELMODE:
						case Windows.WM_NCLBUTTONUP:
						case Windows.WM_LBUTTONUP:
						{
							// Also runs on WM_CANCELMODE, so a cancelled mode ends the drag and
							// releases the capture.
							Forms.Screen.Cursor = OldCursor;
							LeftButton = false;
							Windows.ReleaseCapture();
						}
						break;
						case Windows.WM_MOUSEMOVE:
						{
							if ((LeftButton == true))
							{
								Windows.GetCursorPos(out NewPos);
								if ((this.VertScrollBar.Range > this.Height))
								{
									// The content follows the pointer: moving the mouse down 30
									// pixels lowers Position by 30. Both branches reduce to
									// Position minus the pointer's travel.
									if ((NewPos.Y > CursorPos.Y))
									{
										this.VertScrollBar.Position = this.VertScrollBar.Position - (NewPos.Y - CursorPos.Y);
									}
									else
									{
										this.VertScrollBar.Position = this.VertScrollBar.Position + (CursorPos.Y - NewPos.Y);
									}
								}
								if ((this.HorzScrollBar.Range > this.Width))
								{
									if ((NewPos.X > CursorPos.X))
									{
										this.HorzScrollBar.Position = this.HorzScrollBar.Position - (NewPos.X - CursorPos.X);
									}
									else
									{
										this.HorzScrollBar.Position = this.HorzScrollBar.Position + (CursorPos.X - NewPos.X);
									}
								}
								// Drops one queued WM_MOUSEMOVE before the next step is handled.
								Windows.PeekMessage(out M, this.Handle, Windows.WM_MOUSEMOVE, Windows.WM_MOUSEMOVE, Windows.PM_REMOVE);
								// When neither position changed since the last step, for example
								// at the end of the range, the hand cursor returns; otherwise the
								// grab cursor shows.
								if ((((this.VertScrollBar.Position == VertPos) & (this.HorzScrollBar.Position == HorzPos)) == true))
								{
									Forms.Screen.Cursor = HandCursor;
								}
								else
								{
									Forms.Screen.Cursor = GrabCursor;
								}
								// Storing the new point makes each step relative to the previous
								// one rather than to the press point.
								CursorPos = NewPos;
								VertPos = this.VertScrollBar.Position;
								HorzPos = this.HorzScrollBar.Position;
							}
						}
						break;
					}
					return;
				}
			}
			base.WndProc(ref Message);
		}
		
		/// <summary>
		/// Draws the picture from the negative scroll positions, sized to the full scroll ranges,
		/// so the image spans the whole scrollable content rather than the visible client area.
		/// </summary>
		protected internal void DrawBkgnd(TCanvas aCanvas)
		{
			this.BackGroundImage.DrawPicture(aCanvas, 0 - this.HorzScrollBar.Position, 0 - this.VertScrollBar.Position, this.HorzScrollBar.Range, this.VertScrollBar.Range, this.FBackgroundAlign);
		}
		
		/// <summary>
		/// Chooses HandCursor when a scroll range exceeds the height or width, and the arrow
		/// otherwise. Example: a VertScrollBar.Range of 1500 with Height 800 gives the hand cursor.
		/// </summary>
		protected internal void ProxyResize(object sender)
		{
			if (((this.VertScrollBar.Range > this.Height) | ((this.HorzScrollBar.Range > this.Width) == true)))
			{
				this.Cursor = HandCursor;
			}
			else
			{
				this.Cursor = TCursor.crArrow;
			}
		}
		
		/// <summary>
		/// When the vertical bar is visible, moves it one Increment (21 from the constructor) and
		/// reports the wheel as handled; without a visible bar it returns false.
		/// </summary>
		protected internal override bool DoMouseWheelDown(TShiftState Shift, TPoint MousePos)
		{
			bool Result = default;
			if (this.VertScrollBar.Visible)
			{
				this.VertScrollBar.Position = this.VertScrollBar.Position + this.VertScrollBar.Increment;
				Result = true;
			}
			else
			{
				Result = false;
			}
			return Result;
		}
		
		/// <summary>
		/// Mirror of DoMouseWheelDown that moves the bar up by one Increment.
		/// </summary>
		protected internal override bool DoMouseWheelUp(TShiftState Shift, TPoint MousePos)
		{
			bool Result = default;
			if (this.VertScrollBar.Visible)
			{
				this.VertScrollBar.Position = this.VertScrollBar.Position - this.VertScrollBar.Increment;
				Result = true;
			}
			else
			{
				Result = false;
			}
			return Result;
		}
		
		/// <summary>
		/// Without themes, erasing is left to the base handler. With themes, unless double
		/// buffering is on and the message's WParam and LParam differ, the centre of the DC's
		/// bounds rectangle selects a visible colored bevel. If one contains that point, the client
		/// rect is filled with the matching panel color; otherwise the style background is painted,
		/// and the base handler runs only if PaintDefault stays false. Result is set to 1 on every
		/// path.
		/// </summary>
		[MessageMethod(Windows.WM_ERASEBKGND)]
		public virtual void WMEraseBkgnd(ref TWMEraseBkgnd Message)
		{
			TCanvas Canvas = default;
			TColor FormerColor = default;
			TRect R = default(TRect);
			TRect ClientArea = default(TRect);
			Ctlbevel.TBevelCtrl BevelCtrl = default;
			bool PaintDefault = default;
			if ((!Themes.ThemeServices().ThemesEnabled))
			{
				base.WMEraseBkgnd(ref Message);
			}
			else
			{
				if (!(this.FDoubleBuffered & (Message.OriginalMessage.WParam != Message.OriginalMessage.LParam)))
				{
					Canvas = new TCanvas();
					Canvas.Handle = Message.DC;
					Windows.GetBoundsRect(Message.DC, out R, 0);
					// Example: bounds from 0,0 to 200,100 give the point 100,50.
					BevelCtrl = FindColoredBevel(this, Types.Point(R.Left + ((R.Right - R.Left) / 2), R.Top + ((R.Bottom - R.Top) / 2)));
					if ((BevelCtrl != default(Ctlbevel.TBevelCtrl)))
					{
						// The control's own brush is used for the fill and its color is restored
						// afterwards. A BevelColor outside the three cases leaves the brush color
						// unchanged.
						FormerColor = this.Brush.Color;
						switch (BevelCtrl.BevelColor)
						{
							case Ctlbevel.TBevelColor.bcColor1:
							{
								this.Brush.Color = EvdeVel.TVifStyleManager.GetInstance(EvdeVel.TVifStyleManager.ay.jg).ColorMap.PanelColor1;
							}
							break;
							case Ctlbevel.TBevelColor.bcColor2:
							{
								this.Brush.Color = EvdeVel.TVifStyleManager.GetInstance(EvdeVel.TVifStyleManager.ay.jg).ColorMap.PanelColor2;
							}
							break;
							case Ctlbevel.TBevelColor.bcColor3:
							{
								this.Brush.Color = EvdeVel.TVifStyleManager.GetInstance(EvdeVel.TVifStyleManager.ay.jg).ColorMap.PanelColor3;
							}
							break;
						}
						ClientArea = this.ClientRect;
						Windows.FillRect(Message.DC, ref ClientArea, this.Brush.Handle);
						this.Brush.Color = FormerColor;
					}
					else
					{
						R = Types.Rect(0 - this.HorzScrollBar.Position, 0 - this.VertScrollBar.Position, this.ClientWidth, this.ClientHeight);
						PaintDefault = false;
						EvdeVel.TVifStyleManager.GetInstance(EvdeVel.TVifStyleManager.ay.jg).VisualStyle.PaintBackground(Canvas, R, ref PaintDefault);
						if (!PaintDefault)
						{
							base.WMEraseBkgnd(ref Message);
						}
					}
					Canvas.Free();
				}
			}
			Message.Result = (IntPtr) 1;
		}
		
		/// <summary>
		/// Resets Color to VIFBackground on any theme change, whatever the current VIFColor is.
		/// </summary>
		[MessageMethod(Borland.Vcl.Units.Messages.WM_THEMECHANGED)]
		public virtual void WMThemeChanged(ref TMessage Message)
		{
			this.Color = EvdeVel.TVifStyleManager.GetInstance(EvdeVel.TVifStyleManager.ay.jg).ColorMap.VIFBackground;
		}
		
		/// <summary>
		/// The picture is created before SetBackgroundImage runs; fBackgroundImage is still null at
		/// that point, so no bitmap is loaded. The proxy starts hidden, client-aligned and
		/// borderless.
		/// </summary>
		public TFormProxy(System.ComponentModel.Component AnOwner) : base(AnOwner)
		{
			this.BackGroundImage = new CtlBackground.TBackgroundPicture(this);
			this.SetBackgroundImage(this.fBackgroundImage);
			this.Align = TAlign.alClient;
			this.BorderStyle = TBorderStyle.bsNone;
			this.Visible = false;
			this.FScaleFactor = 100;
			this.FAttributes = new TStringList();
			this.FComment = new TStringList();
			this.FHandler = new TStringList();
			this.FGenHandler = new TStringList();
			this.FGenAttributes = new TStringList();
			this.FHideFlap = false;
			this.FPanelContainer = null;
			if ((EvdeVel.TVifStyleManager.GetInstance(EvdeVel.TVifStyleManager.ay.jg).FieldLook == 0))
			{
				this.VIFColor = CtlProxy.TVIFColor.vcClassic;
			}
			else
			{
				this.VIFColor = CtlProxy.TVIFColor.vcModern;
			}
			this.Color = EvdeVel.TVifStyleManager.GetInstance(EvdeVel.TVifStyleManager.ay.jg).ColorMap.VIFBackground;
			// Re-running ProxyResize on each resize keeps the cursor in step with the overflow
			// test in WndProc.
			this.OnResize = new TNotifyEvent(this.ProxyResize);
			this.FAttrFirst = 0;
			this.FAttrLast = 100000;
			this.LeftButton = false;
			this.VertPos = 0;
			this.HorzPos = 0;
			// Both bars move 21 units per step, and the mouse wheel handlers use this Increment.
			this.HorzScrollBar.Increment = (TScrollBarInc) 21;
			this.VertScrollBar.Increment = (TScrollBarInc) 21;
			this.FDocName = "<void>";
			// The proxy's own type code is set through the Tag setter; 18 is not among the codes
			// SendCommandToSubControls visits.
			this.Tag = (sbyte) 18;
			this.FPanelVisibilityChanged = false;
			// Created with no owner and hooked to ApplicationEventsIdle.
			this.FApplicationEvents = new TApplicationEvents(null);
			this.FApplicationEvents.OnIdle = new TIdleEvent(this.ApplicationEventsIdle);
		}
		
		public override void Destroy()
		{
			// FreeAndNil works on a local object reference, and the field is then set from that
			// local, which is nil afterwards.
			object Events = this.FApplicationEvents;
			SysUtils.FreeAndNil(ref Events);
			this.FApplicationEvents = Events as TApplicationEvents;
			this.BackGroundImage.Free();
			// Resetting the screen cursor keeps an active drag from leaving the grab or hand
			// cursor set after the proxy is gone.
			Forms.Screen.Cursor = TCursor.crDefault;
			this.FGenHandler.Free();
			this.FGenAttributes.Free();
			this.FAttributes.Free();
			this.FComment.Free();
			this.FHandler.Free();
			base.Destroy();
		}
		
		/// <summary>
		/// Only refreshes the panel container layout.
		/// </summary>
		public void PostInitControls()
		{
			this.UpdatePanelContainer();
		}
		
		/// <summary>
		/// The page is identified by its TabCaption.
		/// </summary>
		public string GetIdent()
		{
			return this.TabCaption;
		}
		
		[System.ComponentModel.Browsable(false)]
		public int PageNoInSequence
		{
			get
			{
				return FPageNoInSequence;
			}
			set
			{
				FPageNoInSequence = value;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public IDelfViewBridge DelfViewBridge
		{
			get
			{
				return FDelfViewBridge;
			}
			set
			{
				FDelfViewBridge = value;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public bool PanelVisibilityChanged
		{
			get
			{
				return FPanelVisibilityChanged;
			}
			set
			{
				FPanelVisibilityChanged = value;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public int PageIndex
		{
			get
			{
				return FPageIndex;
			}
			set
			{
				FPageIndex = value;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public TStringList GenAttributes
		{
			get
			{
				return FGenAttributes;
			}
			set
			{
				this.SetGenAttributes(value);
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public TStringList GenHandler
		{
			get
			{
				return FGenHandler;
			}
			set
			{
				this.SetGenHandler(value);
			}
		}
		
		/// <summary>
		/// Returns the first direct child, in control order, that is a visible TBevelCtrl of style
		/// bvlColored whose bounds contain Pos, or null if there is none. Nested children are not
		/// searched.
		/// </summary>
		private static Ctlbevel.TBevelCtrl FindColoredBevel(TFormProxy Self, TPoint Pos)
		{
			Ctlbevel.TBevelCtrl Result = null;
			int I = default;
			for (I = 0; I < Self.ControlCount; I++)
			{
				if ((Self.get_Controls(I) is Ctlbevel.TBevelCtrl) && Self.get_Controls(I).Visible && Types.PtInRect(Self.get_Controls(I).BoundsRect, Pos) && ((Self.get_Controls(I) as Ctlbevel.TBevelCtrl).Style == Ctlbevel.TBevelCtrlStyle.bvlColored))
				{
					Result = Self.get_Controls(I) as Ctlbevel.TBevelCtrl;
					break;
				}
			}
			return Result;
		}
		
		/// <summary>
		/// Sizes the panel container to its visible children. A left-aligned panel adds its width
		/// and raises the height to at least its OriginalHeight; any other panel adds its height
		/// and raises the width to at least its OriginalWidth. Order matters: a left panel 100 wide
		/// with OriginalHeight 300, then a top panel 50 high with OriginalWidth 400, gives 400 by
		/// 350. In the reverse order the result is 500 by 300.
		/// </summary>
		internal void UpdatePanelContainer()
		{
			int I = default;
			int PanelHeightSum = default;
			int PanelWidthSum = default;
			CtlPanelUnit.TPanelCtrl PC = default;
			if (this.FPanelContainer != default(CtlPanelUnit.TPanelCtrl))
			{
				PanelHeightSum = 0;
				PanelWidthSum = 0;
				for (I = 0; I < this.FPanelContainer.ControlCount; I++)
				{
					PC = this.FPanelContainer.get_Controls(I) as CtlPanelUnit.TPanelCtrl;
					if ((PC.Visible == true))
					{
						if ((PC.Align == TAlign.alLeft))
						{
							PanelWidthSum = PanelWidthSum + PC.Width;
							if ((PanelHeightSum < PC.OriginalHeight))
							{
								PanelHeightSum = PC.OriginalHeight;
							}
						}
						else
						{
							PanelHeightSum = PanelHeightSum + PC.Height;
							if ((PanelWidthSum < PC.OriginalWidth))
							{
								PanelWidthSum = PC.OriginalWidth;
							}
						}
					}
				}
				// HideShowPanels receives the negated scroll positions, the same origin used for
				// painting.
				this.HideShowPanels(this, -this.HorzScrollBar.Position, -this.VertScrollBar.Position);
				// AutoScroll that is already on stays on; when it is off, it is turned on only if
				// the summed panel height exceeds the proxy's height.
				if ((!this.AutoScroll))
				{
					if ((PanelHeightSum <= this.Height))
					{
						this.AutoScroll = false;
					}
					else
					{
						this.AutoScroll = true;
					}
				}
				else
				{
					this.AutoScroll = true;
				}
				// The container gets 2 extra units in each direction beyond the summed sizes.
				this.FPanelContainer.Height = PanelHeightSum + 2;
				this.FPanelContainer.Width = PanelWidthSum + 2;
			}
		}
	}
}
