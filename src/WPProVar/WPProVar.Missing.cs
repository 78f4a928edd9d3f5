// WPProVar: what the first commit's WPProVar unit names and does not declare: the fixed-length text records
// (logo rows, title, page-number format), the text logo's Assign/Init/WriteDefault and the page-number object.
using Borland.Vcl;
using Borland.Delphi.Units;
using CYVEVIASettingsUnit;
using CyveviaSystemUtils;

namespace WPProVar
{
    public struct TLogoText { public byte[] Data; }
    public struct TTitleText { public byte[] Data; }
    public struct TPageFormat { public byte[] Data; }

    public partial class TCyveviaTextLogo
    {
        public void Assign(TCyveviaTextLogo Source)
        {
            FOnFirstPage = Source.FOnFirstPage; FOnRestOfPages = Source.FOnRestOfPages; FPosition = Source.FPosition;
            FAlignment = Source.FAlignment; FTabPos = Source.FTabPos;
            for (int i = 0; i < RowCount; i++) Borland.Delphi.Units.System.__n11de0bb93e63e39de11bec31(ref FRows[i].Data, Source.FRows[i].Data, 50);
        }

        /// <summary>Applies the tag lines of the settings (OnFirstPage, OnRestOfPages, Position, Alignment, TabPos,
        /// Rows Nr="n"), then the user's stored defaults (as the title does).</summary>
        public void Init(TStringList Data)
        {
            var Parser = new CYVEVIAParserUnit.TTagParser();
            int row = 0;
            for (int i = 0; i < Data.Count; i++)
            {
                Parser.ParseLine(Data.get_Strings(i));
                switch (Parser.Name)
                {
                    case "OnFirstPage": FOnFirstPage = Borland.Vcl.Units.SysUtils.StrToInt(Parser.Text) != 0; break;
                    case "OnRestOfPages": FOnRestOfPages = Borland.Vcl.Units.SysUtils.StrToInt(Parser.Text) != 0; break;
                    case "Position": FPosition = (TPagePos)(byte)Borland.Vcl.Units.SysUtils.StrToInt(Parser.Text); break;
                    case "Alignment": FAlignment = (TAlignTab)(byte)Borland.Vcl.Units.SysUtils.StrToInt(Parser.Text); break;
                    case "TabPos": FTabPos = (short)Borland.Vcl.Units.SysUtils.StrToInt(Parser.Text); break;
                    case "Rows":
                        if (Parser.Text != "" && row < RowCount) Borland.Delphi.Units.System.__nf957b88e6f47dace8bdf982e(ref FRows[row].Data, 50, Parser.Text);
                        row++; break;
                }
            }
            ReadDefault();
        }

        /// <summary>Writes the keys that ReadDefault reads back.</summary>
        public void WriteDefault()
        {
            TMEPSettings Settings = TMEPSettings.GetInstance();
            Settings.WriteBool("WpTextLogo", "TLIOnFirstPage", FOnFirstPage, false);
            Settings.WriteBool("WpTextLogo", "TLIOnFollowingPages", FOnRestOfPages, false);
            for (int i = 0; i < RowCount; i++) Settings.WriteString("WpTextLogo", "TLITextLines" + (i + 1), Borland.Delphi.Units.System.__n433a4fb8f6cf7cb9320e9275(FRows[i].Data), false);
            Settings.WriteInteger("WpTextLogo", "TLITopPosition", (byte)FPosition, false);
            Settings.WriteInteger("WpTextLogo", "TLIAlignment", (byte)FAlignment, false);
            Settings.WriteInteger("WpTextLogo", "TLITabPos", FTabPos, false);
        }
    }

    /// <summary>The page number of a word-processor document: whether it is shown, the first page's number,
    /// whether it shows on the first page, its place and its format text (e.g. "Page #").</summary>
    public class TCyveviaPageNo
    {
        public enum CyveviaObjectsChanges : byte { linkvalue }
        public bool UsePageNo = true, OnFirstPage;
        public short FirstPage = 1;
        public TPagePos Position;
        public TAlignTab Alignment;
        TPageFormat FFormat = new TPageFormat { Data = new byte[256] };

        public TCyveviaPageNo() { }
        public TCyveviaPageNo(TCyveviaPageNo PageNo, CyveviaObjectsChanges Tag = 0) { Assign(PageNo); }

        public TPageFormat Format
        {
            get { return new TPageFormat { Data = (byte[])FFormat.Data.Clone() }; }
            set { Borland.Delphi.Units.System.__n11de0bb93e63e39de11bec31(ref FFormat.Data, value.Data, 255); }
        }

        public void Assign(TCyveviaPageNo Source)
        {
            UsePageNo = Source.UsePageNo; OnFirstPage = Source.OnFirstPage; FirstPage = Source.FirstPage;
            Position = Source.Position; Alignment = Source.Alignment; Format = Source.FFormat;
        }

        public bool IsEqual(TCyveviaPageNo P) =>
            UsePageNo == P.UsePageNo && OnFirstPage == P.OnFirstPage && FirstPage == P.FirstPage && Position == P.Position
            && Alignment == P.Alignment && Borland.Delphi.Units.System.strpas(FFormat.Data) == Borland.Delphi.Units.System.strpas(P.FFormat.Data);

        /// <summary>Stream layout: use flag, first-page flag (1 byte each), first page (2 bytes), position,
        /// alignment (1 byte each), format text (short string).</summary>
        public void Read(TStream Stream)
        {
            Stream.ReadBuffer(ref UsePageNo, 1); Stream.ReadBuffer(ref OnFirstPage, 1); Stream.ReadBuffer(ref FirstPage, 2);
            Position = TPagePosStreaming.Read(Stream); Alignment = TAlignTabStreaming.Read(Stream);
            Borland.Delphi.Units.System.__n11de0bb93e63e39de11bec31(ref FFormat.Data, TStreamHelper.ReadShortString(Stream).Data, 255);
        }

        public void Write(TStream Stream)
        {
            Stream.WriteBuffer(UsePageNo, 1); Stream.WriteBuffer(OnFirstPage, 1); Stream.WriteBuffer(FirstPage, 2);
            TPagePosStreaming.Write(Stream, Position); TAlignTabStreaming.Write(Stream, Alignment);
            Borland.Delphi.ShortString s; s.Data = FFormat.Data;
            TStreamHelper.WriteShortString(Stream, s);
        }

        public void ReadDefault()
        {
            TMEPSettings S = TMEPSettings.GetInstance();
            UsePageNo = S.ReadBool("WpPageNo", "UsePageNo", UsePageNo, false);
            OnFirstPage = S.ReadBool("WpPageNo", "OnFirstPage", OnFirstPage, false);
            FirstPage = (short)S.ReadInteger("WpPageNo", "FirstPage", FirstPage, false);
            Position = (TPagePos)(byte)S.ReadInteger("WpPageNo", "Position", (byte)Position, false);
            Alignment = (TAlignTab)(byte)S.ReadInteger("WpPageNo", "Alignment", (byte)Alignment, false);
            Borland.Delphi.Units.System.__nf957b88e6f47dace8bdf982e(ref FFormat.Data, 255, S.ReadString("WpPageNo", "Format", Borland.Delphi.Units.System.strpas(FFormat.Data), false));
        }

        public void WriteDefault()
        {
            TMEPSettings S = TMEPSettings.GetInstance();
            S.WriteBool("WpPageNo", "UsePageNo", UsePageNo, false); S.WriteBool("WpPageNo", "OnFirstPage", OnFirstPage, false);
            S.WriteInteger("WpPageNo", "FirstPage", FirstPage, false); S.WriteInteger("WpPageNo", "Position", (byte)Position, false);
            S.WriteInteger("WpPageNo", "Alignment", (byte)Alignment, false); S.WriteString("WpPageNo", "Format", Borland.Delphi.Units.System.strpas(FFormat.Data), false);
        }

        /// <summary>Applies the tag lines of the settings (UsePageNo, FirstPage, OnFirstPage, Position, Alignment,
        /// Format), then the user's stored defaults.</summary>
        public void Init(TStringList Data)
        {
            var Parser = new CYVEVIAParserUnit.TTagParser();
            for (int i = 0; i < Data.Count; i++)
            {
                Parser.ParseLine(Data.get_Strings(i));
                switch (Parser.Name)
                {
                    case "UsePageNo": UsePageNo = Borland.Vcl.Units.SysUtils.StrToInt(Parser.Text) != 0; break;
                    case "FirstPage": FirstPage = (short)Borland.Vcl.Units.SysUtils.StrToInt(Parser.Text); break;
                    case "OnFirstPage": OnFirstPage = Borland.Vcl.Units.SysUtils.StrToInt(Parser.Text) != 0; break;
                    case "Position": Position = (TPagePos)(byte)Borland.Vcl.Units.SysUtils.StrToInt(Parser.Text); break;
                    case "Alignment": Alignment = (TAlignTab)(byte)Borland.Vcl.Units.SysUtils.StrToInt(Parser.Text); break;
                    case "Format": Borland.Delphi.Units.System.__nf957b88e6f47dace8bdf982e(ref FFormat.Data, 255, Parser.Text); break;
                }
            }
            ReadDefault();
        }

        public void Free() { }
    }
}
