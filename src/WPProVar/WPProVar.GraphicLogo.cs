// WPProVar: the graphic (picture) logo of a document's header and footer and the page-number and title dialog records,
// which the first commit names (TWordProcessorModel, the text-logo dialog) and does not declare.
using Borland.Vcl;
using CYVEVIASettingsUnit;
using CyveviaSystemUtils;

namespace WPProVar
{
	/// <summary>A picture file shown in the header or footer: on which pages, aligned how, at which tab stop.</summary>
	public abstract class TCyveviaGraphicLogo
	{
		public enum CyveviaObjectsChanges : byte { linkvalue }
		public bool OnFirstPage, OnRestOfPages;
		public TAlignTab Alignment;
		public short TabPos;
		public string FileName = "";
		/// <summary>The settings keys' prefix: header and footer are stored side by side.</summary>
		protected abstract string Key { get; }

		protected TCyveviaGraphicLogo() { }
		protected TCyveviaGraphicLogo(TCyveviaGraphicLogo Logo, CyveviaObjectsChanges Tag) { Assign(Logo); }

		public bool UseGraphicLogo { get { return OnFirstPage || OnRestOfPages; } }

		public void Assign(TCyveviaGraphicLogo Source)
		{
			OnFirstPage = Source.OnFirstPage; OnRestOfPages = Source.OnRestOfPages;
			Alignment = Source.Alignment; TabPos = Source.TabPos; FileName = Source.FileName;
		}

		public bool IsEqual(TCyveviaGraphicLogo L) =>
			OnFirstPage == L.OnFirstPage && OnRestOfPages == L.OnRestOfPages && Alignment == L.Alignment && TabPos == L.TabPos && FileName == L.FileName;

		/// <summary>Stream layout: first-page and other-pages flags (1 byte each), alignment (1 byte), tab stop (2 bytes), file name.</summary>
		public void Read(TStream Stream)
		{
			Stream.ReadBuffer(ref OnFirstPage, 1); Stream.ReadBuffer(ref OnRestOfPages, 1);
			Alignment = TAlignTabStreaming.Read(Stream); Stream.ReadBuffer(ref TabPos, 2);
			FileName = TStreamHelper.ReadString(Stream);
		}

		public void Write(TStream Stream)
		{
			Stream.WriteBuffer(OnFirstPage, 1); Stream.WriteBuffer(OnRestOfPages, 1);
			TAlignTabStreaming.Write(Stream, Alignment); Stream.WriteBuffer(TabPos, 2);
			TStreamHelper.WriteString(Stream, FileName);
		}

		public void ReadDefault()
		{
			TMEPSettings S = TMEPSettings.GetInstance();
			OnFirstPage = S.ReadBool("WpTextLogo", Key + "OnFirstPage", OnFirstPage, false);
			OnRestOfPages = S.ReadBool("WpTextLogo", Key + "OnFollowingPages", OnRestOfPages, false);
			Alignment = (TAlignTab)(byte)S.ReadInteger("WpTextLogo", Key + "Alignment", (byte)Alignment, false);
			TabPos = (short)S.ReadInteger("WpTextLogo", Key + "TabPos", TabPos, false);
			FileName = S.ReadString("WpTextLogo", Key + "FileName", FileName, false);
		}

		public void WriteDefault()
		{
			TMEPSettings S = TMEPSettings.GetInstance();
			S.WriteBool("WpTextLogo", Key + "OnFirstPage", OnFirstPage, false);
			S.WriteBool("WpTextLogo", Key + "OnFollowingPages", OnRestOfPages, false);
			S.WriteInteger("WpTextLogo", Key + "Alignment", (byte)Alignment, false);
			S.WriteInteger("WpTextLogo", Key + "TabPos", TabPos, false);
			S.WriteString("WpTextLogo", Key + "FileName", FileName, false);
		}

		/// <summary>Applies the tag lines of the settings (OnFirstPage, OnRestOfPages, Alignment, TabPos, FileName), then the user's stored defaults.</summary>
		public void Init(TStringList Data)
		{
			var Parser = new CYVEVIAParserUnit.TTagParser();
			for (int i = 0; i < Data.Count; i++)
			{
				Parser.ParseLine(Data.get_Strings(i));
				switch (Parser.Name)
				{
					case "OnFirstPage": OnFirstPage = Borland.Vcl.Units.SysUtils.StrToInt(Parser.Text) != 0; break;
					case "OnRestOfPages": OnRestOfPages = Borland.Vcl.Units.SysUtils.StrToInt(Parser.Text) != 0; break;
					case "Alignment": Alignment = (TAlignTab)(byte)Borland.Vcl.Units.SysUtils.StrToInt(Parser.Text); break;
					case "TabPos": TabPos = (short)Borland.Vcl.Units.SysUtils.StrToInt(Parser.Text); break;
					case "FileName": FileName = Parser.Text; break;
				}
			}
			ReadDefault();
		}

		public void Free() { }
	}

	public class TCyveviaGraphicLogoHeader : TCyveviaGraphicLogo
	{
		public TCyveviaGraphicLogoHeader() { }
		public TCyveviaGraphicLogoHeader(TCyveviaGraphicLogo Logo, CyveviaObjectsChanges Tag) : base(Logo, Tag) { }
		protected override string Key { get { return "GLH"; } }
	}

	public class TCyveviaGraphicLogoFooter : TCyveviaGraphicLogo
	{
		public TCyveviaGraphicLogoFooter() { }
		public TCyveviaGraphicLogoFooter(TCyveviaGraphicLogo Logo, CyveviaObjectsChanges Tag) : base(Logo, Tag) { }
		protected override string Key { get { return "GLF"; } }
	}

	/// <summary>The page-number dialog's values: first page number, shown on the first page, format text.</summary>
	public class TPageDlgRec
	{
		public short FirstPage = 1;
		public bool ShowFirstPage;
		public byte[] Text;
		/// <summary>Gives the text its fixed 256-byte buffer (a short string) before it is read.</summary>
		public void Prepare() { if (Text == null || Text.Length < 256) System.Array.Resize(ref Text, 256); }
	}

	/// <summary>The title dialog's values: shown on the first page and on the others, title text.</summary>
	public class TTitleDlgRec
	{
		public bool ShowFirstPage, ShowRestofPages;
		public byte[] TitleText;
		/// <summary>Gives the title its fixed 41-byte buffer before it is read.</summary>
		public void Prepare() { if (TitleText == null || TitleText.Length < 41) System.Array.Resize(ref TitleText, 41); }
	}
}
