/*
 * Draws a caption as plain text on a graphic control, following alignment, word wrap and a text
 * style. Paint strips tags from a copy of Caption, builds DrawText format flags, styles the canvas
 * font and draws into the client rectangle with a clear brush.
 */
using Borland.Delphi;
using Borland.Vcl;
using CtlType;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms.VisualStyles;
using System.Windows.Forms;


namespace CtlLabel
{
	[TUnitNameAttribute("CtlLabel")]
	public class TLiteLabel : TGraphicControl
	{
		internal TAlignment FAlignment;
		internal TTextStyle FTextStyle;
		internal bool FWordWrap;
		/// <summary>
		/// Answers message 12294 by sending message 15 to itself, with the incoming WParam and a
		/// zero LParam.
		/// </summary>
		[MessageMethodAttribute(12294)]
		public virtual void CMViperPrint([In][Out] ref TMessage Message)
		{
			this.Perform(15u, Message.WParam, IntPtr.Zero);
		}
		protected internal override void Paint()
		{
			ushort uFormat;
			TRect ClientRect;
			string Text = this.Caption;
			CtlLabel.Units.CtlLabel.RemoveTags(ref Text);
			uFormat = 2304;
			// The alignment's ordinal indexes LabelAlignments, so ordinal 0 ORs in the first table
			// entry; bit 16 is added only when WordWrap is set.
			uFormat = (ushort)(uFormat | CtlLabel.Units.CtlLabel.LabelAlignments[(int)this.Alignment]);
			if (this.FWordWrap)
			{
				uFormat = (ushort)(uFormat | 16);
			}
			ClientRect = this.GetClientRect();
			CtlType.Units.CtlType.SetStyleFormat(base.Canvas.Font, this.FTextStyle);
			// Disabled labels replace the styled font colour with clGrayText, and bsClear leaves
			// the background unpainted.
			if (!this.Enabled)
			{
				base.Canvas.Font.Color = TColor.clGrayText;
			}
			base.Canvas.Brush.Style = TBrushStyle.bsClear;
			Borland.Vcl.Units.Windows.DrawText(base.Canvas.Handle, Text, (Text != null) ? Text.Length : 0, ref ClientRect, uFormat);
		}
		[Browsable(false)]
		public TAlignment Alignment
		{
			get
			{
				return this.FAlignment;
			}
			set
			{
				this.FAlignment = value;
			}
		}
		[return: TCaption()]
		public string get_Caption()
		{
			return base.Caption;
		}
		public void set_Caption([In] [TCaption()] string Value)
		{
			base.Caption = Value;
		}
		public bool stored_Caption()
		{
			return base.stored_Caption();
		}
		[Browsable(false)]
		public TTextStyle TextStyle
		{
			get
			{
				return this.FTextStyle;
			}
			set
			{
				this.FTextStyle = value;
			}
		}
		[Browsable(false)]
		public bool WordWrap
		{
			get
			{
				return this.FWordWrap;
			}
			set
			{
				this.FWordWrap = value;
			}
		}
		static TLiteLabel()
		{
			RuntimeHelpers.RunClassConstructor(typeof(CtlLabel.Units.CtlLabel).TypeHandle);
		}
		public TLiteLabel(Component AOwner) : base(AOwner)
		{
		}
	}
}
