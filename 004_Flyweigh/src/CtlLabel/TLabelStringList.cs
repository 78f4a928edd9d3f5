/*
 * Holds the pieces of a parsed label caption, each string paired with a TLabelObj, and draws,
 * hit-tests and streams them. DrawListText lays the pieces out left to right and records each
 * piece's drawn width. CurrentLabelObj uses those widths to find the link under a point, so
 * hit-testing follows the last paint. ReadData and WriteData share one format: a 2-byte count,
 * then for each piece a short string followed by that object's own data.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using System;
using CyveviaSystemUtils;

#pragma warning disable CS1591
#region Delphi Conversion type TLabelStringList
namespace CtlLabel
{
	internal class TLabelStringList : TStringList, global::System.IDisposable
	{
		private const int fsUnderlineFlag = 4;
		protected internal bool Disposed_;
		public virtual void Dispose()
		{
			int i;
			int last;
			// Frees every attached object once; the Disposed_ flag stops a second pass.
			if (!Disposed_)
			{
				i = 0;
				last = Count - 1;
				i = i - 1;
				/* for */
				while (++i <= last)
				{
					TObjectHelper.Free(this.get_Objects(i));
				}
				Disposed_ = true;
			}
		}
		public object CurrentLabelObj(int ControlHeight, int ControlWidth, int x, int y)
		{
			/* TlabelObj */
			TLabelObj _CurrentLabelObj;
			/* Integer */
			int i;
			/* Integer */
			int cx = default;
			Boolean Found = default;
			object result = default;
			result = null;
			// Points right of or below the control return null. Only x is matched against pieces:
			// widths add up from 0, and the first link whose span from cx to cx + Width contains x
			// wins. Since i has already moved past it, the result is entry i-1; for example, with
			// widths 30 and 40 and only the second a link, x 50 falls in 30..70 and returns entry
			// 1.
			if (y <= ControlHeight && x <= ControlWidth)
			{
				cx = 0;
				i = 0;
				Found = false;
				while (!Found && (i < this.Count))
				{
					_CurrentLabelObj = this.get_Objects(i) as TLabelObj;
					if ((x >= cx) && (x <= (cx + _CurrentLabelObj.Width)) && _CurrentLabelObj.IsLink)
					{
						Found = true;
					}
					cx = cx + _CurrentLabelObj.Width;
					i = i + 1;
				}
				if (Found)
				{
					result = this.get_Objects(i-1);
				}
			}
			return result;
		}
		public void DrawListText(TCanvas ACanvas, TRect ControlRect, ushort Flags)
		{
			/* TLabelObj */
			TLabelObj LO;
			/* Integer */
			int i;
			/* String */
			string S;
			int index;
			int last;
			index = 0;
			last = Count - 1;
			index = index - 1;
			/* for */
			while (++index <= last)
			{
				i = index;
				LO = this.get_Objects(i) as TLabelObj;
				S = this.get_Strings(i);
				// Links use the style manager's hypertext color and an underline; other pieces use
				// its enabled-text color without an underline.
				if (LO.IsLink)
				{
					ACanvas.Font.Color = EvdeVel.TVifStyleManager.GetInstance(EvdeVel.TVifStyleManager.TStyleKind.skDefault).ColorMap.HyperText;
					ACanvas.Font.Style = ACanvas.Font.Style | (TFontStyles)fsUnderlineFlag;
				}
				else
				{
					ACanvas.Font.Color = EvdeVel.TVifStyleManager.GetInstance(EvdeVel.TVifStyleManager.TStyleKind.skDefault).ColorMap.EnabledText;
					ACanvas.Font.Style = ACanvas.Font.Style & unchecked((TFontStyles)~fsUnderlineFlag);
				}
				// Each piece draws at the current left edge, and the edge then moves right by the
				// piece's measured width, so pieces sit side by side on one line.
				Windows.DrawText(ACanvas.Handle, S, S?.Length ?? 0, ref ControlRect, Flags);
				LO.Width = ACanvas.TextWidth(S);
				ControlRect.Left = ControlRect.Left + LO.Width;
			}
		}
		public void ReadData(TStream Stream)
		{
			/* TLabelObj */
			TLabelObj LO;
			int Remaining;
			ushort Cnt = default;
			ShortString TheSting;
			byte[] StringBuf = new byte[256];
			TheSting.Data = StringBuf;
			// Reads the 2-byte count, then one short string and one TLabelObj per entry, adding
			// them after whatever the list already holds.
			Stream.ReadBuffer(ref Cnt, 2);
			Remaining = Cnt;
			while (Remaining-- > 0)
			{
				Borland.Delphi.Units.System.__n09688b0716ad84475c4fbc4d(ref TheSting.Data, CyveviaSystemUtils.TStreamHelper.ReadShortString(Stream).Data);
				LO = new TLabelObj();
				LO.ReadData(Stream);
				AddObject(Borland.Delphi.Units.System.__n433a4fb8f6cf7cb9320e9275(TheSting.Data), LO);
			}
		}
		public void WriteData(TStream Stream)
		{
			/* Integer */
			int i;
			ushort Cnt;
			ShortString TheSting;
			byte[] StringBuf;
			TheSting.Data = new byte[256];
			// The count is stored in 16 bits to fit the 2-byte header, and each string passes
			// through a 256-byte buffer with a limit of 255.
			Cnt = (ushort)(this.Count);
			Stream.WriteBuffer(Cnt, 2);
			for (i = 0; i <= Cnt - 1; i++ )
			{
				StringBuf = new byte[256];
				Borland.Delphi.Units.System.__nf957b88e6f47dace8bdf982e(ref StringBuf, 255, this.get_Strings(i));
				Borland.Delphi.Units.System.__n09688b0716ad84475c4fbc4d(ref TheSting.Data, StringBuf);
				TStreamHelper.WriteShortString(Stream, TheSting);
				/* with TLabelObj(GetObjects(i)) do */
				(this.get_Objects(i) as TLabelObj).WriteData(Stream);
			}
		}
		/* Constructor CtlLabel.TLabelStringList */
		static TLabelStringList()
		{
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CtlLabel.Units.CtlLabel).TypeHandle);
		}
	}
}
#endregion
