/*
 * A panel that shows a short piece of extra text. When the text is non-empty and the kind is
 * Normal, each paint widens the panel to the text width plus 4 and draws the text over a yellow
 * brush with a flat bevel. Otherwise it paints like a plain panel.
 */
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;
using CompRtti;

namespace CtlExtendedInfo
{
	[TUnitName("CtlExtendedInfo")]
	public class TCtlExtraInfo : TPanel
	{
		internal string fExtraInfo;
		internal TCtlExtraInfoKind fCtlExtraInfoKind;

		protected internal override void Paint()
		{
			base.Paint();
			// For example, text 40 pixels wide gives a width of 44; the width is recomputed on
			// every paint.
			if (((fExtraInfo ?? "") != Borland.Vcl.Units.SysUtils.EmptyStr) && (fCtlExtraInfoKind == TCtlExtraInfoKind.Normal))
			{
				Width = Canvas.TextWidth(ExtraInfo) + 4;
				Canvas.Brush.Color = TColor.clYellow;
				TRect Rect;
				Rect.Left = 0;
				Rect.Top = 0;
				Rect.Right = Width;
				Rect.Bottom = Height;
				BevelKind = TBevelKind.bkFlat;
				Borland.Vcl.Units.Windows.SetBkMode(Parent.Handle, Borland.Vcl.Units.Windows.OPAQUE);
				Canvas.Font.Style = default(TFontStyles);
				Borland.Vcl.Units.Windows.DrawText(Canvas.Handle, fExtraInfo, fExtraInfo.Length, ref Rect,
					Borland.Vcl.Units.Windows.DT_NOCLIP);
			}
		}

		/// <summary>
		/// Starts at 30 by 17 with no bevel at the given position; Paint changes the width and
		/// bevel later.
		/// </summary>
		public TCtlExtraInfo(System.ComponentModel.Component AOwner, int aLeft, int aTop, string aExtraInfo,
			TCtlExtraInfoKind aCtlExtraInfoKind) : base(AOwner)
		{
			BevelKind = TBevelKind.bkNone;
			fExtraInfo = aExtraInfo;
			fCtlExtraInfoKind = aCtlExtraInfoKind;
			Left = aLeft;
			Top = aTop;
			Width = 30;
			Height = 17;
		}

		public TCtlExtraInfo(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}

		[Browsable(false)]
		public string ExtraInfo
		{
			get
			{
				return fExtraInfo;
			}
			set
			{
				fExtraInfo = value;
			}
		}

		[Variant]
		[Browsable(true)]
		public new object Tag
		{
			[return: Variant]
			get
			{
				return base.Tag;
			}
			[param: Variant]
			set
			{
				base.Tag = global::System.Convert.ToInt32(value);
			}
		}
	}
}
