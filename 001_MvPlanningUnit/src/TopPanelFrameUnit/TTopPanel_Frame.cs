/*
 * A VCL frame that shows a collapsible top panel with a help-text memo and an optional signature
 * area, plus static helpers that add caption and help-text string models to a model tree and pass
 * signature updates on to TSignatureFrame. The expanded state is loaded from RePaths at
 * construction and in Init, and saved back there when the paint box is clicked. SetControlHeights
 * either hands that state to the single OnTopPanelResize handler or sizes the parent and the frame
 * itself. The paint box draws one of two glyphs from FScaledImageList: ChangeScale rebuilds that
 * list above a 1.25 scale ratio, and Init replaces it with a copy of ImageList.
 */
namespace TopPanelFrameUnit
{
	using Borland.Vcl.Units;
	using DrawVectorImageUnit;
	using MvModelUnit;
	using Borland.Vcl;
	using System.Runtime.InteropServices;
	using BaseAppStorageUnit;
	using ColorStyleUnit;
	using MvViewUnit;
	using SignatureFrameUnit;
	using TopPanelFrameUnit.Units;
	using System.ComponentModel;
	using System;
	using System.ComponentModel.Design;
	using System.Drawing;
	using Borland.Delphi;
	using System.Runtime.CompilerServices;

	[Borland.Delphi.TUnitNameAttribute("TopPanelFrameUnit")]
	public partial class TTopPanel_Frame : Borland.Vcl.TFrame
	{
		#region Variables
		public Borland.Vcl.TPanel MainTopPanel;
		public Borland.Vcl.TPanel TopPanel;
		public Borland.Vcl.TLabel Label2;
		public MvModelViewControlsUnit.TMvMemo HelpTextMvMemo;
		public Borland.Vcl.TPanel Panel1;
		public Borland.Vcl.TPanel MiddleLine_Panel;
		public Borland.Vcl.TImageList ImageList;
		public Borland.Vcl.TShape Shape1;
		public Borland.Vcl.TPanel SignPanel;
		public Borland.Vcl.TPaintBox PaintBox;
		/// <summary>
		/// Ratio M/D from the last ChangeScale, 1.0 until then; it multiplies the fixed 153 and 33
		/// pixel heights.
		/// </summary>
		internal double FScaleRatio;
		internal Borland.Vcl.TImageList FScaledImageList;
		internal MvModelUnit.TMd FBaseModel;
		internal System.ComponentModel.Component FAOwner;
		internal bool FMaximized;
		internal SignatureFrameUnit.TSignatureFrame SignatureFrame;
		/// <summary>
		/// Only one handler is stored; when it is set, the frame leaves all resizing to it.
		/// </summary>
		internal TTopPanelResizeEvent FOnTopPanelResize;
		#endregion

		#region Methods
		/// <summary>
		/// Toggles the state, saves it to RePaths so later frames start the same way, then lays out
		/// again.
		/// </summary>
		public void PaintBoxClick(object Sender)
		{
			FMaximized = !FMaximized;
			RePaths.Units.RePaths.SetMaxTopFrame(FMaximized);
			SetControlHeights();
		}

		public void SetControlHeights()
		{
			if (FOnTopPanelResize != null)
				FOnTopPanelResize(this, FMaximized);
			else if (Parent != null)
			{
				// For example, a ratio of 1.5 gives 229.5 expanded, which rounds to 230, and 49.5
				// collapsed, which rounds to 50. The checked cast throws OverflowException if the
				// product is outside the int range.
				var LayoutHeight = checked((int)System.Math.Round(FScaleRatio * Borland.Vcl.Units.Math.IfThen(FMaximized, 153, 33)));
				Parent.Height = LayoutHeight;
				Height = LayoutHeight;
				// The memo is enabled only while the panel is expanded.
				HelpTextMvMemo.Enabled = FMaximized;
			}
			// Runs in both branches so that the glyph always matches the new state.
			PaintBox.Invalidate();
		}

		public void PaintBoxPaint(object Sender)
		{
			Borland.Vcl.TBitmap Bm;
			Borland.Vcl.TRect r;

			var pb = Sender as Borland.Vcl.TPaintBox;

			Bm = new Borland.Vcl.TBitmap();
			try
			{
				// Index 1 is drawn when expanded and index 0 when collapsed; if GetBitmap returns
				// false, nothing is drawn.
				if (FScaledImageList.GetBitmap(Borland.Vcl.Units.Math.IfThen(FMaximized, 1, 0), Bm))
				{
					r = Borland.Vcl.Units.Types.Rect(0, 0, Bm.Width, Bm.Height);
					pb.Canvas.Draw(0, 0, Bm);
				}
			}
			finally
			{
				// The temporary bitmap is freed even if drawing throws.
				Bm.Free();
			}
		}

		internal void SetMaximized([In]bool Value)
		{
			// Setting the current value does nothing, so neither the handler nor a relayout runs.
			// Unlike a click, this path does not save the state to RePaths.
			if (FMaximized != Value)
			{
				FMaximized = Value;
				SetControlHeights();
			}
		}

		protected internal override void ChangeScale(int M, int D)
		{
			// The ratio is stored whatever its value, so later height calculations use it. For
			// example, M=144 and D=96 give 1.5.
			var x = checked((FScaleRatio = M / (double)D));
			base.ChangeScale(M, D);

			// At 1.25 or below the existing image list is kept as it is.
			if (x > (double)1.25F)
			{
				// FreeAndNil needs a ref object, so the list passes through a local variable and
				// the field ends up null before the new list is assigned.
				object OldImageList = FScaledImageList;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref OldImageList);
				FScaledImageList = OldImageList as Borland.Vcl.TImageList;
				FScaledImageList = new Borland.Vcl.TImageList(null);
				// For example, a 16-pixel-wide ImageList at a ratio of 1.5 gives 24.
				FScaledImageList.Width = checked((int)System.Math.Round((double)(checked(x * ImageList.Width))));
				FScaledImageList.Height = checked((int)System.Math.Round((double)(checked(x * ImageList.Height))));

				// The down glyph is added first and the up glyph second, so index 0 (collapsed)
				// and index 1 (expanded) match what PaintBoxPaint picks.
				var Bm = DrawVectorImageUnit.TVectorImage.DrawExpander(DrawVectorImageUnit.TVectorImage.hf.bol, FScaledImageList.Width, DrawVectorImageUnit.TDirectionType.dtDown, Borland.Vcl.TColor.clBlack, Borland.Vcl.TColor.clBlack);
				FScaledImageList.Add(Bm, null);
				Bm.Free();

				Bm = DrawVectorImageUnit.TVectorImage.DrawExpander(DrawVectorImageUnit.TVectorImage.hf.bol, FScaledImageList.Width, DrawVectorImageUnit.TDirectionType.dtUp, Borland.Vcl.TColor.clBlack, Borland.Vcl.TColor.clBlack);
				FScaledImageList.Add(Bm, null);
				Bm.Free();
			}
		}

		/// <summary>
		/// Returns the frame height after layout, or 0 when Basemodel is null.
		/// </summary>
		public int Init(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvModelUnit.TMd Basemodel, [DefaultParameterValue(true)]bool Maximized)
		{
			int Init_result = default(int);
			// The expanded state is taken from the RePaths store.
			FMaximized = RePaths.Units.RePaths.GetMaxTopFrame();
			MainTopPanel.Color = ColorStyleUnit.TColorStyle.GetTopPanelColor(ColorStyleUnit.TColorStyle.hg.bom);
			MainTopPanel.ParentBackground = false;
			MiddleLine_Panel.Color = ColorStyleUnit.TColorStyle.GetMiddleLinePanelColor(ColorStyleUnit.TColorStyle.hg.bom);
			MiddleLine_Panel.Visible = true;

			if (Basemodel != null)
			{
				HelpTextMvMemo.ReconnectToView(null);
				FBaseModel = Basemodel;
				// The signature panel is shown only when the model holds a sign model.
				if (TSignatureFrame.ExistAnySignModel(FBaseModel))
				{
					SignatureFrame.Init(AppStorageUnit, FBaseModel);
					SignatureFrame.Align = Borland.Vcl.TAlign.alClient;
					SignPanel.Visible = true;
				}
				else
					SignPanel.Visible = false;

				// Heights are computed after the signature panel's visibility is settled.
				SetControlHeights();
				Align = Borland.Vcl.TAlign.alClient;
			}
			else
				Height = 0;
			Init_result = Height;
			// The new list is an unscaled copy of ImageList and replaces whatever ChangeScale
			// built.
			FScaledImageList = new Borland.Vcl.TImageList(null);
			FScaledImageList.Assign(ImageList);
			return Init_result;
		}

		/// <summary>
		/// When AOwner is not null it becomes the Parent, so it must be a TWinControl or the cast
		/// throws InvalidCastException.
		/// </summary>
		public TTopPanel_Frame(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			FAOwner = AOwner;
			FScaleRatio = 1.0F;
			FScaledImageList = null;

			if (AOwner != null)
			{
				Parent = (Borland.Vcl.TWinControl)(object)AOwner;
				Visible = true;
			}
			SignPanel.Visible = true;
			// The signature frame shares the owner and is placed inside SignPanel, filling it.
			SignatureFrame = new SignatureFrameUnit.TSignatureFrame(AOwner);
			SignatureFrame.Align = Borland.Vcl.TAlign.alClient;
			SignatureFrame.Parent = SignPanel;
			SignatureFrame.Left = 20;
			SignatureFrame.Visible = true;
			FMaximized = RePaths.Units.RePaths.GetMaxTopFrame();

			FOnTopPanelResize = null;
		}

		/// <summary>
		/// The Disposed_ flag makes a second call do nothing.
		/// </summary>
		public override void Destroy()
		{
			if (!Disposed_)
			{
				FScaledImageList.Free();
				base.Destroy();
				Disposed_ = true;
			}
		}

		/// <summary>
		/// Adds the caption model only when no "caption-label" model exists, so an existing caption
		/// is kept; the help text then follows the rules of InsertHelptext_MemoMd.
		/// </summary>
		[Borland.Delphi.TMethodAttribute(4u)]
		public static void EstablishBasicMd(hb Self, MvModelUnit.TMd aBasemodel, string aFormCaption, [DefaultParameterValue("")]string aHelpText)
		{
			MvModelUnit.TMd c;
			c = aBasemodel.GetModelWithAddress(new TAddress("caption-label", "", TAddress.__nfe5fc5a67987b8b69b9e7ad3.__def));

			if (c == null)
				aBasemodel.AddModel(new MvModelUnit.TStrMd("caption-label", aFormCaption), true);

			InsertHelptext_MemoMd(Self, aBasemodel, aHelpText);
		}

		[Borland.Delphi.TMethodAttribute(4u)]
		public static void InsertHelptext_MemoMd(hb Self, MvModelUnit.TMd aBasemodel, [DefaultParameterValue("")]string aHelpText)
		{
			MvModelUnit.TMd c;

			if (!System.String.IsNullOrEmpty(aHelpText))
			{
				c = aBasemodel.GetModelWithAddress(new TAddress("helptext-memo", "", TAddress.__nfe5fc5a67987b8b69b9e7ad3.__def));

				if (c == null)
					aBasemodel.AddModel(new MvModelUnit.TStrMd("helptext-memo", aHelpText), true);
			}
		}

		/// <summary>
		/// True when the model tree already holds a "helptext-memo" model.
		/// </summary>
		[Borland.Delphi.TMethodAttribute(4u)]
		public static bool ExistHelptext_MemoMd(hb Self, MvModelUnit.TMd aBasemodel)
		{
			MvModelUnit.TMd c;

			c = aBasemodel.GetModelWithAddress(new TAddress("helptext-memo", "", TAddress.__nfe5fc5a67987b8b69b9e7ad3.__def));

			return c != null;
		}

		/// <summary>
		/// Unlike InsertHelptext_MemoMd, this overwrites an existing value and creates the model
		/// even for empty text. The cast requires the found model to be a TStrMd.
		/// </summary>
		[Borland.Delphi.TMethodAttribute(4u)]
		public static void SetHelpText(hb Self, MvModelUnit.TMd aBasemodel, string aHelpText)
		{
			MvModelUnit.TMd Helpmd = null;

			if (!aBasemodel.FindModel("helptext-memo", ref Helpmd, false))
				Helpmd = aBasemodel.AddModel(new MvModelUnit.TStrMd("helptext-memo", aHelpText), true);
			((MvModelUnit.TStrMd)(Helpmd)).Value = aHelpText;
		}

		/// <summary>
		/// This and the following overloads only forward to the matching TSignatureFrame update.
		/// </summary>
		[Borland.Delphi.TMethodAttribute(4u)]
		public static void EstablishClientRespSignAndDateMd(hb Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvModelUnit.TMd aModel)
		{
			SignatureFrameUnit.TSignatureFrame.UpdateClientRespSignAndDate(AppStorageUnit, aModel);
		}

		[Borland.Delphi.TMethodAttribute(4u)]
		public static void EstablishClientRespSignAndDateMd(hb Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string aCategoryId, string aFormId)
		{
			SignatureFrameUnit.TSignatureFrame.UpdateClientRespSignAndDate(AppStorageUnit, aCategoryId, aFormId);
		}

		[Borland.Delphi.TMethodAttribute(4u)]
		public static void EstablishClientRespSignAndDateMd(hb Self, MvModelUnit.TMd aModel, string Sign, string Position, Borland.Delphi.TDateTime Date, [System.Runtime.InteropServices.Optional, DefaultParameterValue(false)] bool ShowWarning)
		{
			SignatureFrameUnit.TSignatureFrame.UpdateClientRespSignAndDate(aModel, Sign, Position, Date, ShowWarning);
		}

		[Borland.Delphi.TMethodAttribute(4u)]
		public static void EstablishAuditRespSignAndDateMd(hb Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvModelUnit.TMd aModel)
		{
			SignatureFrameUnit.TSignatureFrame.UpdateAuditRespSignAndDate(AppStorageUnit, aModel);
		}

		[Borland.Delphi.TMethodAttribute(4u)]
		public static void EstablishAuditRespSignAndDateMd(hb Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string aCategoryId, string aFormId)
		{
			SignatureFrameUnit.TSignatureFrame.UpdateAuditRespSignAndDate(AppStorageUnit, aCategoryId, aFormId);
		}

		[Borland.Delphi.TMethodAttribute(4u)]
		public static void EstablishAuditRespSignAndDateMd(hb Self, MvModelUnit.TMd aModel, string Sign, string Position, Borland.Delphi.TDateTime Date, [System.Runtime.InteropServices.Optional, DefaultParameterValue(false)] bool ShowWarning)
		{
			SignatureFrameUnit.TSignatureFrame.UpdateAuditRespSignAndDate(aModel, Sign, Position, Date, ShowWarning);
		}

		[Borland.Delphi.TMethodAttribute(4u)]
		public static void EstablishApprovedByMd(hb Self, MvModelUnit.TMd aModel)
		{
			SignatureFrameUnit.TSignatureFrame.UpdateApprovedBy(aModel);
		}

		[Borland.Delphi.TMethodAttribute(4u)]
		public static void EstablishApprovedByMd(hb Self, MvModelUnit.TMd aModel, string Sign, string aPosition, Borland.Delphi.TDateTime Date)
		{
			SignatureFrameUnit.TSignatureFrame.UpdateApprovedBy(aModel, Sign, aPosition, Date);
		}

		/// <summary>
		/// Setting this goes through SetMaximized, so the new state is not saved to RePaths.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public bool Maximized
		{
			get
			{
				return FMaximized;
			}
			set
			{
				SetMaximized(value);
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TTopPanelResizeEvent get_OnTopPanelResize() => FOnTopPanelResize;

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnTopPanelResize(TTopPanelResizeEvent Value) => FOnTopPanelResize = Value;

		/// <summary>
		/// Adding a handler replaces any stored one. Removing clears the field only when the given
		/// delegate equals the stored one.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public event TTopPanelResizeEvent OnTopPanelResize
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add => set_OnTopPanelResize(value);
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if (FOnTopPanelResize == value)
					set_OnTopPanelResize(null);
			}
		}
		#endregion
	}
}
