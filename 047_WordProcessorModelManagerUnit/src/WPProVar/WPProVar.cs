/*
 * Holds the settings for two page decorations: a four-row text logo and a one-line title. Each has
 * flags for the first page and the following pages, a page position, an alignment and a tab
 * position. Both classes persist the same way: Write puts two flag bytes, the position, a one-byte
 * alignment through TAlignTabStreaming, a two-byte tab position and then the text onto a TStream,
 * and Read must consume exactly that order. ReadDefault overlays values from the WpTextLogo
 * section of the shared TMEPSettings instance, handing each current field value to the settings
 * read. Each class's static constructor forces the WPProVar unit type to initialize before first
 * use.
 */
namespace WPProVar {
    
    
    /// <summary>
    /// Static helper pair that stores a TAlignTab as a single byte. Both text classes call it
    /// between the position and the tab position, so Write and Read here must stay one byte wide or
    /// every later field in the stream shifts.
    /// </summary>
    internal class TAlignTabStreaming {
        
        /// <summary>
        /// Converts the enum to its underlying byte and writes exactly one byte. The round trip
        /// through sbyte keeps the same bit pattern, so an ordinal of 2 is written as 2.
        /// </summary>
        public static void Write(Borland.Vcl.TStream S, TAlignTab AlignTab) {
            byte Ordinal;
            Ordinal = ((byte)(sbyte)(byte)AlignTab);
            S.WriteBuffer(Ordinal, 1);
        }
        
        /// <summary>
        /// Reads exactly one byte and casts it straight to TAlignTab. The byte is not compared with
        /// the declared members, so whatever ordinal was stored comes back unchanged.
        /// </summary>
        public static TAlignTab Read(Borland.Vcl.TStream S) {
            TAlignTab result;
            byte b = default(byte);
            S.ReadBuffer(ref b, 1);
            result = ((TAlignTab)(b));
            return result;
        }
        
        /// <summary>
        /// Free and the class-reference members below all forward to TObjectHelper, passing this
        /// instance or the given class reference unchanged.
        /// </summary>
        public void Free() {
            Borland.Delphi.TObjectHelper.Free(this);
        }
        
        [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
        public Borland.Delphi.__na21253d601aa31a4612b438b ClassType() {
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }
        
        [Borland.Delphi.TMethod(4u)]
        public static string ClassName(Borland.Delphi.__na21253d601aa31a4612b438b Self) {
            return Borland.Delphi.TObjectHelper.ClassName(Self);
        }
        
        [Borland.Delphi.TMethod(4u)]
        public static bool ClassNameIs(Borland.Delphi.__na21253d601aa31a4612b438b Self, [System.Runtime.InteropServices.InAttribute()] string Name) {
            return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }
        
        [Borland.Delphi.TMethod(4u)]
        [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
        public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(Borland.Delphi.__na21253d601aa31a4612b438b Self) {
            return Borland.Delphi.TObjectHelper.ClassParent(Self);
        }
        
        [Borland.Delphi.TMethod(4u)]
        public static System.Type ClassInfo(Borland.Delphi.__na21253d601aa31a4612b438b Self) {
            return Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }
        
        [Borland.Delphi.TMethod(4u)]
        public static bool InheritsFrom(Borland.Delphi.__na21253d601aa31a4612b438b Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass) {
            return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }
        
        [Borland.Delphi.TMethod(4u)]
        public static System.Reflection.MemberInfo MethodAddress(Borland.Delphi.__na21253d601aa31a4612b438b Self, [System.Runtime.InteropServices.InAttribute()] string AName) {
            return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }
        
        [Borland.Delphi.TMethod(4u)]
        public static string MethodName(Borland.Delphi.__na21253d601aa31a4612b438b Self, System.Reflection.MemberInfo ACode) {
            return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        }
        
        public object FieldAddress([System.Runtime.InteropServices.InAttribute()] string AName) {
            return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }
        
        public void Dispatch(ref object Message) {
            Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
        /// <summary>
        /// Runs the type initializer of WPProVar.Units.WPProVar before this class is first used.
        /// RunClassConstructor does nothing if that initializer has already run.
        /// </summary>
        static TAlignTabStreaming() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(WPProVar.Units.WPProVar).TypeHandle);
        }
    }
    
    [Borland.Delphi.TUnitName("WPProVar")]
    public partial class TCyveviaTextLogo {
        
        /// <summary>
        /// First-page flag, streamed as one byte. Together with FOnRestOfPages it decides
        /// UseTextLogo.
        /// </summary>
        internal bool FOnFirstPage;
        
        internal bool FOnRestOfPages;
        
        /// <summary>
        /// Page position, streamed through TPagePosStreaming and stored in settings as an integer.
        /// </summary>
        internal TPagePos FPosition;
        
        /// <summary>
        /// Alignment, streamed as one byte through TAlignTabStreaming.
        /// </summary>
        internal TAlignTab FAlignment;
        
        /// <summary>
        /// Tab position, streamed as exactly two bytes. When loaded from settings it is narrowed
        /// from an integer to short.
        /// </summary>
        internal short FTabPos;
        
        /// <summary>
        /// Holds four rows once either constructor has run, each with a 51-byte Data array.
        /// RowCount returns the same fixed 4 that the Read, Write and IsEqual loops rely on.
        /// </summary>
        internal TLogoText[] FRows;

        /// <summary>
        /// Allocates the four 51-byte row buffers before Assign(Logo) runs, so the rows exist when
        /// the values are taken from Logo.
        /// </summary>
        [Borland.Delphi.TIdentifier("CreateFromObject")]
        public TCyveviaTextLogo(TCyveviaTextLogo Logo, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(TCreateFromObjectTag.Default)] TCreateFromObjectTag Tag) {
            FRows = new TLogoText[4];
            for (int i = 0; i <= 3; i++) {
                FRows[i].Data = new byte[51];
            }
            Assign(Logo);
        }

        /// <summary>
        /// Builds the result on a newly allocated 51-byte array, filled from the stored row with a
        /// count of 50, rather than returning FRows[Index] directly. An Index outside 0 to 3 throws
        /// IndexOutOfRangeException at the array access.
        /// </summary>
        internal TLogoText GetRow(int Index) {
            TLogoText result;
            result.Data = new byte[51];
            Borland.Delphi.Units.System.__n11de0bb93e63e39de11bec31(ref result.Data, FRows[Index].Data, 50);
            return result;
        }
        
        /// <summary>
        /// TLogoText is a struct passed by value, so replacing its Data with a clone means the
        /// caller's own array is never handed to the copy. A null Data throws
        /// NullReferenceException at Clone.
        /// </summary>
        internal void SetRow(int Index, TLogoText LogoText) {
            LogoText.Data = ((byte[])(LogoText.Data.Clone()));
            Borland.Delphi.Units.System.__n11de0bb93e63e39de11bec31(ref FRows[Index].Data, LogoText.Data, 50);
        }
        
        /// <summary>
        /// Fixed at 4, matching the four buffers the constructors allocate.
        /// </summary>
        internal int GetRowCount() {
            return 4;
        }
        
        /// <summary>
        /// True when either placement flag is set. For example, OnFirstPage false and OnRestOfPages
        /// true gives i = 1 and so true; only both flags false gives false.
        /// </summary>
        internal bool GetUseTextLogo() {
            int i;
            if ((FOnFirstPage | FOnRestOfPages)) {
                i = 1;
            }
            else {
                i = 0;
            }
            return !(i == 0);
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public bool UseTextLogo {
            get {
                return GetUseTextLogo();
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public bool OnFirstPage {
            get {
                return FOnFirstPage;
            }
            set {
                FOnFirstPage = value;
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public bool OnRestOfPages {
            get {
                return FOnRestOfPages;
            }
            set {
                FOnRestOfPages = value;
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public TPagePos Position {
            get {
                return FPosition;
            }
            set {
                FPosition = value;
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public TAlignTab Alignment {
            get {
                return FAlignment;
            }
            set {
                FAlignment = value;
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public short TabPos {
            get {
                return FTabPos;
            }
            set {
                FTabPos = value;
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public int RowCount {
            get {
                return GetRowCount();
            }
        }
        
        /// <summary>
        /// Indexer exposed under the name Rows. The getter builds a further 51-byte array from
        /// GetRow's result. The setter clones before SetRow clones again, so the caller's array is
        /// never passed on.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("Rows")]
        [System.ComponentModel.BrowsableAttribute(false)]
        public TLogoText this[int Index] {
            get {
                TLogoText result;
                result.Data = new byte[51];
                Borland.Delphi.Units.System.__n11de0bb93e63e39de11bec31(ref result.Data, GetRow(Index).Data, 50);
                return result;
            }
            set {
                value.Data = ((byte[])(value.Data.Clone()));
                SetRow(Index, value);
            }
        }

        /// <summary>
        /// Both placement flags start true, so UseTextLogo is true for a new logo. Rows 0 to 3 come
        /// from entries 0 to 3 of CustomerInfo on the TMEPGlobal singleton.
        /// </summary>
        public TCyveviaTextLogo() {
            FRows = new TLogoText[4];
            for (int i = 0; i <= 3; i++) {
                FRows[i].Data = new byte[51];
            }
            FOnFirstPage = true;
            FOnRestOfPages = true;
            // Each entry goes through a 256-byte buffer with 255 as the count, then into the row
            // with 50. Read and ReadDefault use the same two-step pattern for every row.
            byte[] Buffer0 = new byte[256];
            Borland.Delphi.Units.System.__nf957b88e6f47dace8bdf982e(ref Buffer0, 255, CyveviaSystemTypes.TMEPGlobal.GetInstance().CustomerInfo.get_Info(0));
            Borland.Delphi.Units.System.__n11de0bb93e63e39de11bec31(ref FRows[0].Data, Buffer0, 50);
            byte[] Buffer1 = new byte[256];
            Borland.Delphi.Units.System.__nf957b88e6f47dace8bdf982e(ref Buffer1, 255, CyveviaSystemTypes.TMEPGlobal.GetInstance().CustomerInfo.get_Info(1));
            Borland.Delphi.Units.System.__n11de0bb93e63e39de11bec31(ref FRows[1].Data, Buffer1, 50);
            byte[] Buffer2 = new byte[256];
            Borland.Delphi.Units.System.__nf957b88e6f47dace8bdf982e(ref Buffer2, 255, CyveviaSystemTypes.TMEPGlobal.GetInstance().CustomerInfo.get_Info(2));
            Borland.Delphi.Units.System.__n11de0bb93e63e39de11bec31(ref FRows[2].Data, Buffer2, 50);
            byte[] Buffer3 = new byte[256];
            Borland.Delphi.Units.System.__nf957b88e6f47dace8bdf982e(ref Buffer3, 255, CyveviaSystemTypes.TMEPGlobal.GetInstance().CustomerInfo.get_Info(3));
            Borland.Delphi.Units.System.__n11de0bb93e63e39de11bec31(ref FRows[3].Data, Buffer3, 50);
            // Position, alignment and tab position start at ppTop, atLeft and 0, the same values
            // TCyveviaTitle's default constructor uses.
            FPosition = TPagePos.ppTop;
            FAlignment = TAlignTab.atLeft;
            FTabPos = 0;
        }
        
        /// <summary>
        /// Must mirror Write field for field: one byte per flag, the position through
        /// TPagePosStreaming, one alignment byte, two bytes of tab position, then RowCount strings.
        /// Reading in any other order misassigns every later field.
        /// </summary>
        public void Read(Borland.Vcl.TStream Stream) {
            int S;
            Stream.ReadBuffer(ref FOnFirstPage, 1);
            Stream.ReadBuffer(ref FOnRestOfPages, 1);
            FPosition = TPagePosStreaming.Read(Stream);
            FAlignment = TAlignTabStreaming.Read(Stream);
            // FTabPos is a short, so these two bytes fill it completely.
            Stream.ReadBuffer(ref FTabPos, 2);
            // Reads one string per row, four in all. Each passes through a 256-byte buffer before
            // being copied into the row with a count of 50.
            for (S = 0; S <= (RowCount - 1); S++) {
                byte[] Buffer = new byte[256];
                Borland.Delphi.Units.System.__nf957b88e6f47dace8bdf982e(ref Buffer, 255, CyveviaSystemUtils.TStreamHelper.ReadString(Stream));
                Borland.Delphi.Units.System.__n11de0bb93e63e39de11bec31(ref FRows[S].Data, Buffer, 50);
            }
        }
        
        /// <summary>
        /// Overlays values from the WpTextLogo section under the TLI keys, passing each field's
        /// current value as the third argument. A logo from the default constructor therefore hands
        /// its customer rows and true flags to these reads.
        /// </summary>
        public void ReadDefault() {
            CYVEVIASettingsUnit.TMEPSettings Settings = CYVEVIASettingsUnit.TMEPSettings.GetInstance();
            FOnFirstPage = Settings.ReadBool("WpTextLogo", "TLIOnFirstPage", FOnFirstPage, false);
            FOnRestOfPages = Settings.ReadBool("WpTextLogo", "TLIOnFollowingPages", FOnRestOfPages, false);
            byte[] Buffer0 = new byte[256];
            // The current row goes out as text through the runtime helper, and the returned string
            // is copied back into the same row through a 256-byte buffer.
            Borland.Delphi.Units.System.__nf957b88e6f47dace8bdf982e(ref Buffer0, 255, Settings.ReadString("WpTextLogo", "TLITextLines1", Borland.Delphi.Units.System.__n433a4fb8f6cf7cb9320e9275(FRows[0].Data), false));
            Borland.Delphi.Units.System.__n11de0bb93e63e39de11bec31(ref FRows[0].Data, Buffer0, 50);
            byte[] Buffer1 = new byte[256];
            Borland.Delphi.Units.System.__nf957b88e6f47dace8bdf982e(ref Buffer1, 255, Settings.ReadString("WpTextLogo", "TLITextLines2", Borland.Delphi.Units.System.__n433a4fb8f6cf7cb9320e9275(FRows[1].Data), false));
            Borland.Delphi.Units.System.__n11de0bb93e63e39de11bec31(ref FRows[1].Data, Buffer1, 50);
            byte[] Buffer2 = new byte[256];
            Borland.Delphi.Units.System.__nf957b88e6f47dace8bdf982e(ref Buffer2, 255, Settings.ReadString("WpTextLogo", "TLITextLines3", Borland.Delphi.Units.System.__n433a4fb8f6cf7cb9320e9275(FRows[2].Data), false));
            Borland.Delphi.Units.System.__n11de0bb93e63e39de11bec31(ref FRows[2].Data, Buffer2, 50);
            byte[] Buffer3 = new byte[256];
            Borland.Delphi.Units.System.__nf957b88e6f47dace8bdf982e(ref Buffer3, 255, Settings.ReadString("WpTextLogo", "TLITextLines4", Borland.Delphi.Units.System.__n433a4fb8f6cf7cb9320e9275(FRows[3].Data), false));
            Borland.Delphi.Units.System.__n11de0bb93e63e39de11bec31(ref FRows[3].Data, Buffer3, 50);
            // The stored integer is cast to byte and then to the enum, so in an unchecked context
            // 257 becomes ordinal 1. The current value goes out through (sbyte)(byte), so an
            // ordinal above 127 is passed as a negative number.
            FPosition = ((TPagePos)(((byte)(Settings.ReadInteger("WpTextLogo", "TLITopPosition", ((sbyte)(byte)FPosition), false))
                        )));
            FAlignment = ((TAlignTab)(((byte)(Settings.ReadInteger("WpTextLogo", "TLIAlignment", ((sbyte)(byte)FAlignment), false))
                        )));
            // The integer is narrowed to short, so outside -32768 to 32767 the high bits are
            // dropped; 65537 becomes 1 when unchecked.
            FTabPos = ((short)(Settings.ReadInteger("WpTextLogo", "TLITabPos", FTabPos, false)));
        }
        
        /// <summary>
        /// Produces the layout Read expects: two flag bytes, position, alignment byte, two-byte tab
        /// position, then all four rows as strings through TStreamHelper.WriteString.
        /// </summary>
        public void Write(Borland.Vcl.TStream Stream) {
            int S;
            Stream.WriteBuffer(FOnFirstPage, 1);
            Stream.WriteBuffer(FOnRestOfPages, 1);
            TPagePosStreaming.Write(Stream, FPosition);
            TAlignTabStreaming.Write(Stream, FAlignment);
            Stream.WriteBuffer(FTabPos, 2);
            for (S = 0; S <= (RowCount - 1); S++) {
                CyveviaSystemUtils.TStreamHelper.WriteString(Stream, Borland.Delphi.Units.System.__n433a4fb8f6cf7cb9320e9275(FRows[S].Data));
            }
        }
        
        /// <summary>
        /// Compares the scalar fields first, then every row in order. Once result is false it stays
        /// false, because the row test ORs in !result. For example, equal scalars with only row 2
        /// different give false at I = 2 and again at I = 3. Logo must not be null.
        /// </summary>
        public bool IsEqual(TCyveviaTextLogo Logo) {
            int J;
            int I;
            bool result;
            if (((((FOnFirstPage != Logo.OnFirstPage) 
                        || (FOnRestOfPages != Logo.OnRestOfPages)) 
                        || (FPosition != Logo.FPosition)) 
                        || (FAlignment != Logo.FAlignment)) 
                        || (FTabPos != Logo.FTabPos)) {
                J = 0;
            }
            else {
                J = 1;
            }
            result = (J != 0);
            // The loop does not stop early, so every row comparison runs even after a mismatch.
            for (I = 0; I <= (RowCount - 1); I++) {
                if ((!result) 
                            || (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Borland.Delphi.Units.System.__n433a4fb8f6cf7cb9320e9275(FRows[I].Data), Borland.Delphi.Units.System.__n433a4fb8f6cf7cb9320e9275(Logo.FRows[I].Data)) != 0)) {
                    J = 0;
                }
                else {
                    J = 1;
                }
                result = (J != 0);
            }
            return result;
        }
        
        /// <summary>
        /// Free and the class-reference members below forward to TObjectHelper unchanged.
        /// </summary>
        public void Free() {
            Borland.Delphi.TObjectHelper.Free(this);
        }
        
        [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
        public Borland.Delphi.__na21253d601aa31a4612b438b ClassType() {
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }
        
        [Borland.Delphi.TMethod(4u)]
        public static string ClassName(Borland.Delphi.__na21253d601aa31a4612b438b Self) {
            return Borland.Delphi.TObjectHelper.ClassName(Self);
        }
        
        [Borland.Delphi.TMethod(4u)]
        public static bool ClassNameIs(Borland.Delphi.__na21253d601aa31a4612b438b Self, [System.Runtime.InteropServices.InAttribute()] string Name) {
            return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }
        
        [Borland.Delphi.TMethod(4u)]
        [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
        public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(Borland.Delphi.__na21253d601aa31a4612b438b Self) {
            return Borland.Delphi.TObjectHelper.ClassParent(Self);
        }
        
        [Borland.Delphi.TMethod(4u)]
        public static System.Type ClassInfo(Borland.Delphi.__na21253d601aa31a4612b438b Self) {
            return Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }
        
        [Borland.Delphi.TMethod(4u)]
        public static bool InheritsFrom(Borland.Delphi.__na21253d601aa31a4612b438b Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass) {
            return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }
        
        [Borland.Delphi.TMethod(4u)]
        public static System.Reflection.MemberInfo MethodAddress(Borland.Delphi.__na21253d601aa31a4612b438b Self, [System.Runtime.InteropServices.InAttribute()] string AName) {
            return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }
        
        [Borland.Delphi.TMethod(4u)]
        public static string MethodName(Borland.Delphi.__na21253d601aa31a4612b438b Self, System.Reflection.MemberInfo ACode) {
            return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        }
        
        public object FieldAddress([System.Runtime.InteropServices.InAttribute()] string AName) {
            return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }
        
        public void Dispatch(ref object Message) {
            Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
        /// <summary>
        /// Runs the same unit initialization as TAlignTabStreaming: the WPProVar.Units.WPProVar
        /// type initializer runs before this class is used.
        /// </summary>
        static TCyveviaTextLogo() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(WPProVar.Units.WPProVar).TypeHandle);
        }
        
        /// <summary>
        /// Default is the only member and the default value of the copy constructor's Tag
        /// parameter.
        /// </summary>
        public enum TCreateFromObjectTag : byte {
            Default = 0,
        }
    }

    [Borland.Delphi.TUnitName("WPProVar")]
    public partial class TCyveviaTitle {
        
        /// <summary>
        /// First-page flag for the title. Together with FOnRestOfPages it decides UseTitle.
        /// </summary>
        internal bool FOnFirstPage;
        
        internal bool FOnRestOfPages;
        
        internal TPagePos FPosition;
        
        internal TAlignTab FAlignment;
        
        /// <summary>
        /// Tab position, streamed as exactly two bytes.
        /// </summary>
        internal short FTabPos;
        
        /// <summary>
        /// Title text with a 41-byte Data array. The Text accessors, Assign, Read and ReadDefault
        /// all move it with a count of 40.
        /// </summary>
        internal TTitleText FText;

        /// <summary>
        /// Allocates the 41-byte text buffer before Assign(Title) copies into it. Title must not be
        /// null, because Assign reads its fields directly.
        /// </summary>
        [Borland.Delphi.TIdentifier("CreateFromObject")]
        public TCyveviaTitle(TCyveviaTitle Title, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(TCreateFromObjectTag.Default)] TCreateFromObjectTag Tag) {
            FText.Data = new byte[41];
            Assign(Title);
        }
        
        /// <summary>
        /// True when either flag is set. A title from the default constructor has both flags false,
        /// so UseTitle starts false, unlike a new text logo.
        /// </summary>
        internal bool GetUseTitle() {
            int i;
            if ((FOnFirstPage | FOnRestOfPages)) {
                i = 1;
            }
            else {
                i = 0;
            }
            return !(i == 0);
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public bool UseTitle {
            get {
                return GetUseTitle();
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public bool OnFirstPage {
            get {
                return FOnFirstPage;
            }
            set {
                FOnFirstPage = value;
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public bool OnRestOfPages {
            get {
                return FOnRestOfPages;
            }
            set {
                FOnRestOfPages = value;
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public TPagePos Position {
            get {
                return FPosition;
            }
            set {
                FPosition = value;
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public TAlignTab Alignment {
            get {
                return FAlignment;
            }
            set {
                FAlignment = value;
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public short TabPos {
            get {
                return FTabPos;
            }
            set {
                FTabPos = value;
            }
        }
        
        /// <summary>
        /// The getter builds a newly allocated 41-byte array from FText.Data. The setter clones
        /// value.Data first, so the caller's array is never passed to the copy; a null Data throws
        /// at Clone.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        public TTitleText Text {
            get {
                TTitleText result;
                result.Data = new byte[41];
                Borland.Delphi.Units.System.__n11de0bb93e63e39de11bec31(ref result.Data, FText.Data, 40);
                return result;
            }
            set {
                value.Data = ((byte[])(value.Data.Clone()));
                Borland.Delphi.Units.System.__n11de0bb93e63e39de11bec31(ref FText.Data, value.Data, 40);
            }
        }

        /// <summary>
        /// Both placement flags start false and the text's first byte is set to 0. Position ppTop,
        /// alignment atLeft and tab position 0 match TCyveviaTextLogo.
        /// </summary>
        public TCyveviaTitle() {
            FText.Data = new byte[41];
            FOnFirstPage = false;
            FOnRestOfPages = false;
            FText.Data[0] = 0;
            FPosition = TPagePos.ppTop;
            FAlignment = TAlignTab.atLeft;
            FTabPos = 0;
        }
        
        /// <summary>
        /// Copies every field from Source. The text goes into this object's existing FText buffer
        /// with a count of 40, so FText.Data must already be allocated; both constructors do that
        /// first.
        /// </summary>
        public void Assign(TCyveviaTitle Source) {
            FOnFirstPage = Source.FOnFirstPage;
            FOnRestOfPages = Source.FOnRestOfPages;
            FPosition = Source.FPosition;
            FAlignment = Source.FAlignment;
            FTabPos = Source.FTabPos;
            Borland.Delphi.Units.System.__n11de0bb93e63e39de11bec31(ref FText.Data, Source.FText.Data, 40);
        }
        
        /// <summary>
        /// Uses the same header layout as TCyveviaTextLogo.Read, but the text is a single short
        /// string read through ReadShortString instead of four strings.
        /// </summary>
        public void Read(Borland.Vcl.TStream Stream) {
            Stream.ReadBuffer(ref FOnFirstPage, 1);
            Stream.ReadBuffer(ref FOnRestOfPages, 1);
            FPosition = TPagePosStreaming.Read(Stream);
            FAlignment = TAlignTabStreaming.Read(Stream);
            Stream.ReadBuffer(ref FTabPos, 2);
            Borland.Delphi.Units.System.__n11de0bb93e63e39de11bec31(ref FText.Data, CyveviaSystemUtils.TStreamHelper.ReadShortString(Stream).Data, 40);
        }
        
        /// <summary>
        /// Follows the same pattern as the logo's ReadDefault in the WpTextLogo section, but under
        /// TI keys, so title and logo values are kept apart in settings.
        /// </summary>
        public void ReadDefault() {
            CYVEVIASettingsUnit.TMEPSettings Settings = CYVEVIASettingsUnit.TMEPSettings.GetInstance();
            FOnFirstPage = Settings.ReadBool("WpTextLogo", "TIOnFirstPage", FOnFirstPage, false);
            FOnRestOfPages = Settings.ReadBool("WpTextLogo", "TIOnFollowingPages", FOnRestOfPages, false);
            byte[] Buffer = new byte[256];
            // The current text goes out as the fallback argument, and the returned string comes
            // back through a 256-byte buffer, copied into FText with a count of 40.
            Borland.Delphi.Units.System.__nf957b88e6f47dace8bdf982e(ref Buffer, 255, Settings.ReadString("WpTextLogo", "TITitleText", Borland.Delphi.Units.System.__n433a4fb8f6cf7cb9320e9275(FText.Data), false));
            Borland.Delphi.Units.System.__n11de0bb93e63e39de11bec31(ref FText.Data, Buffer, 40);
            FPosition = ((TPagePos)(((byte)(Settings.ReadInteger("WpTextLogo", "TITopPosition", ((sbyte)(byte)FPosition), false))
                        )));
            FAlignment = ((TAlignTab)(((byte)(Settings.ReadInteger("WpTextLogo", "TIAlignment", ((sbyte)(byte)FAlignment), false))
                        )));
            FTabPos = ((short)(Settings.ReadInteger("WpTextLogo", "TITabPos", FTabPos, false)));
        }
        
        /// <summary>
        /// Mirrors Read byte for byte. The short string written at the end wraps FText.Data itself,
        /// since assigning an array shares the reference.
        /// </summary>
        public void Write(Borland.Vcl.TStream Stream) {
            Stream.WriteBuffer(FOnFirstPage, 1);
            Stream.WriteBuffer(FOnRestOfPages, 1);
            TPagePosStreaming.Write(Stream, FPosition);
            TAlignTabStreaming.Write(Stream, FAlignment);
            Stream.WriteBuffer(FTabPos, 2);
            Borland.Delphi.ShortString TitleString;
            TitleString.Data = FText.Data;
            CyveviaSystemUtils.TStreamHelper.WriteShortString(Stream, TitleString);
        }
        
        /// <summary>
        /// Saves under the same TI keys that ReadDefault reads back. The text goes through the Text
        /// getter, which supplies its own buffer, and the enums go out as (sbyte)(byte) integers.
        /// </summary>
        public void WriteDefault() {
            CYVEVIASettingsUnit.TMEPSettings Settings = CYVEVIASettingsUnit.TMEPSettings.GetInstance();
            Settings.WriteBool("WpTextLogo", "TIOnFirstPage", OnFirstPage, false);
            Settings.WriteBool("WpTextLogo", "TIOnFollowingPages", OnRestOfPages, false);
            Settings.WriteString("WpTextLogo", "TITitleText", Borland.Delphi.Units.System.__n433a4fb8f6cf7cb9320e9275(Text.Data), false);
            Settings.WriteInteger("WpTextLogo", "TITopPosition", ((sbyte)(byte)Position), false);
            Settings.WriteInteger("WpTextLogo", "TIAlignment", ((sbyte)(byte)Alignment), false);
            Settings.WriteInteger("WpTextLogo", "TITabPos", TabPos, false);
        }
        
        /// <summary>
        /// Returns false if any field or the text differs, all in one short-circuit condition. The
        /// text comparison runs only when every scalar field matched. Title must not be null.
        /// </summary>
        public bool IsEqual(TCyveviaTitle Title) {
            if ((((((FOnFirstPage != Title.OnFirstPage) 
                        || (FOnRestOfPages != Title.OnRestOfPages)) 
                        || (FPosition != Title.FPosition)) 
                        || (FAlignment != Title.FAlignment)) 
                        || (FTabPos != Title.FTabPos)) 
                        || (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Borland.Delphi.Units.System.__n433a4fb8f6cf7cb9320e9275(FText.Data), Borland.Delphi.Units.System.__n433a4fb8f6cf7cb9320e9275(Title.FText.Data)) != 0)) {
                return false;
            }
            else {
                return true;
            }
        }
        
        /// <summary>
        /// Applies name and value lines from Data, working on a copy held in a new TStringList. It
        /// then calls ReadDefault, so the settings reads receive the parsed values as the fields'
        /// current values.
        /// </summary>
        public void Init(Borland.Vcl.TStringList Data) {
            CYVEVIAParserUnit.TTagParser Parser = new CYVEVIAParserUnit.TTagParser();
            int i;
            Borland.Vcl.TStringList List = new Borland.Vcl.TStringList();
            try {
                List.Assign(Data);
                // Each line is checked against OnFirstPage, OnRestOfPages, Position, Alignment,
                // TabPos and Rows, in that order, and a name matching none leaves the title
                // unchanged. Any nonzero number sets a flag, so "2" gives true.
                for (i = 0; i <= (List.Count - 1); i++) {
                    Parser.ParseLine(List.get_Strings(i));
                    if ((Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Parser.Name, "OnFirstPage") == 0)) {
                        OnFirstPage = (0 != Borland.Vcl.Units.SysUtils.StrToInt(Parser.Text));
                    }
                    else {
                        if ((Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Parser.Name, "OnRestOfPages") == 0)) {
                            OnRestOfPages = (0 != Borland.Vcl.Units.SysUtils.StrToInt(Parser.Text));
                        }
                        else {
                            if ((Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Parser.Name, "Position") == 0)) {
                                // StrToInt raises on text that is not an integer. The finally
                                // block still frees both objects, but ReadDefault below is then
                                // skipped.
                                Position = ((TPagePos)(((byte)(Borland.Vcl.Units.SysUtils.StrToInt(Parser.Text)))
                                            ));
                            }
                            else {
                                if ((Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Parser.Name, "Alignment") == 0)) {
                                    Alignment = ((TAlignTab)(((byte)(Borland.Vcl.Units.SysUtils.StrToInt(Parser.Text)))
                                                ));
                                }
                                else {
                                    if ((Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Parser.Name, "TabPos") == 0)) {
                                        TabPos = ((short)(Borland.Vcl.Units.SysUtils.StrToInt(Parser.Text)));
                                    }
                                    else {
                                        if ((Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Parser.Name, "Rows") == 0)) {
                                            TTitleText RowText;
                                            byte[] Buffer = new byte[256];
                                            // The Rows value goes into a 256-byte buffer and then
                                            // through the Text setter, which clones it and copies
                                            // with a count of 40.
                                            Borland.Delphi.Units.System.__nf957b88e6f47dace8bdf982e(ref Buffer, 255, Parser.Text);
                                            RowText.Data = Buffer;
                                            Text = RowText;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            finally {
                // The parser and the list copy are released here whether or not parsing failed.
                Parser.Free();
                List.Free();
            }
            // Runs only after every line parsed without an exception.
            ReadDefault();
        }
        
        /// <summary>
        /// Free and the class-reference members below forward to TObjectHelper unchanged.
        /// </summary>
        public void Free() {
            Borland.Delphi.TObjectHelper.Free(this);
        }
        
        [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
        public Borland.Delphi.__na21253d601aa31a4612b438b ClassType() {
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }
        
        [Borland.Delphi.TMethod(4u)]
        public static string ClassName(Borland.Delphi.__na21253d601aa31a4612b438b Self) {
            return Borland.Delphi.TObjectHelper.ClassName(Self);
        }
        
        [Borland.Delphi.TMethod(4u)]
        public static bool ClassNameIs(Borland.Delphi.__na21253d601aa31a4612b438b Self, [System.Runtime.InteropServices.InAttribute()] string Name) {
            return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }
        
        [Borland.Delphi.TMethod(4u)]
        [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
        public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(Borland.Delphi.__na21253d601aa31a4612b438b Self) {
            return Borland.Delphi.TObjectHelper.ClassParent(Self);
        }
        
        [Borland.Delphi.TMethod(4u)]
        public static System.Type ClassInfo(Borland.Delphi.__na21253d601aa31a4612b438b Self) {
            return Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }
        
        [Borland.Delphi.TMethod(4u)]
        public static bool InheritsFrom(Borland.Delphi.__na21253d601aa31a4612b438b Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass) {
            return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }
        
        [Borland.Delphi.TMethod(4u)]
        public static System.Reflection.MemberInfo MethodAddress(Borland.Delphi.__na21253d601aa31a4612b438b Self, [System.Runtime.InteropServices.InAttribute()] string AName) {
            return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }
        
        [Borland.Delphi.TMethod(4u)]
        public static string MethodName(Borland.Delphi.__na21253d601aa31a4612b438b Self, System.Reflection.MemberInfo ACode) {
            return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        }
        
        public object FieldAddress([System.Runtime.InteropServices.InAttribute()] string AName) {
            return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }
        
        public void Dispatch(ref object Message) {
            Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
        /// <summary>
        /// Runs the WPProVar.Units.WPProVar type initializer before this class is first used, as
        /// the other two classes do.
        /// </summary>
        static TCyveviaTitle() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(WPProVar.Units.WPProVar).TypeHandle);
        }
        
        /// <summary>
        /// Default is the only member and the default value of the copy constructor's Tag
        /// parameter.
        /// </summary>
        public enum TCreateFromObjectTag : byte {
            Default = 0,
        }
    }
}
