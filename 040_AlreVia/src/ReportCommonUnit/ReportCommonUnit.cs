/*
 * Provides shared helpers for report definitions. It has a case-insensitive set of property names
 * treated as true, and static writers and readers that keep strings, integers, floats, booleans,
 * colors and alignments as the text of named XML child elements. It also has a font description
 * that writes itself through those writers. TFontItem.SaveToXml builds a font element with the
 * TXml Add* methods, and the TXml Child* and *Value readers parse text, integers, booleans, colors
 * and alignments back from the same forms: "t"/"f" for booleans, and color words or "#" plus hex
 * digits for colors. TBooleanPropertyList owns a TStringList that Dispose frees once. Each class
 * also has Free, ClassType and related members that forward to Borland.Delphi.TObjectHelper.
 */
namespace ReportCommonUnit
{
    using Borland.Vcl;
    
    
    #region TBooleanPropertyList
    [Borland.Delphi.TUnitName(@"ReportCommonUnit")]
    public partial class TBooleanPropertyList : System.IDisposable
    {
        
        /// <summary>
        /// Holds the names of the properties that count as set. The constructor makes it sorted,
        /// case-insensitive and duplicate-free, so "Bold" and "bold" are one entry and IndexOf
        /// finds either spelling.
        /// </summary>
        internal TStringList FList;
        
        /// <summary>
        /// Set by Dispose after FList is freed, so a second Dispose call does nothing.
        /// </summary>
        protected internal bool Disposed_;
        
        internal string GetTrueProperties(int I)
        {
            return this.FList.get_Strings(I);
        }
        
        internal int GetTruePropertiesCount()
        {
            return this.FList.Count;
        }
        
        /// <summary>
        /// Duplicates only takes effect on a sorted list. Together, the three settings make Add a
        /// no-op for a name already present in any letter case.
        /// </summary>
        public TBooleanPropertyList()
        {
            this.FList = new TStringList();
            this.FList.Duplicates = TDuplicates.dupIgnore;
            this.FList.Sorted = true;
            this.FList.CaseSensitive = false;
        }
        
        /// <summary>
        /// Frees the owned list once; after this, no other member may be used, because every one of
        /// them reaches FList.
        /// </summary>
        public virtual void Dispose()
        {
            if ((this.Disposed_ == false))
            {
                this.FList.Free();
                this.Disposed_ = true;
            }
        }
        
        /// <summary>
        /// Empties the set but keeps FList, so the instance stays usable, unlike after Dispose.
        /// </summary>
        public void Clear()
        {
            this.FList.Clear();
        }
        
        /// <summary>
        /// Value chooses the question: true asks whether PropertyStr is in the list, and false asks
        /// whether it is absent. For example, with the list {"bold"}, IsSet("Bold") is true and
        /// IsSet("Bold", false) is false, since the lookup ignores case.
        /// </summary>
        public bool IsSet([System.Runtime.InteropServices.In()] string PropertyStr, [System.Runtime.InteropServices.DefaultParameterValueAttribute(true)] bool Value)
        {
            bool Result;
            if (Value)
            {
                Result = (this.FList.IndexOf(PropertyStr) >= 0);
            }
            else
            {
                Result = (this.FList.IndexOf(PropertyStr) < 0);
            }
            return Result;
        }
        
        /// <summary>
        /// Copies the other list's names into a temporary TStringList through CommaText, then stops
        /// at the first name for which IsSet(name, Value) holds. An empty Properties gives false.
        /// With Value false, the method asks whether any of the given names is missing here. The
        /// finally block frees the temporary list even if a call raises.
        /// </summary>
        public bool IsAnySet([System.Runtime.InteropServices.In()] TBooleanPropertyList Properties, [System.Runtime.InteropServices.DefaultParameterValueAttribute(true)] bool Value)
        {
            bool Result;
            int I;
            
            TStringList List = new TStringList();
            try 
            {
                Result = false;
                // Reading through CommaText leaves the other list's own FList untouched.
                List.CommaText = Properties.CommaText;
                for (I = 0; (I < List.Count); I++)
                {
                    if (this.IsSet(List.get_Strings(I), Value))
                    {
                        Result = true;
                        break;
                    }
                }
            }
            finally
            {
                List.Free();
            }

            return Result;
        }
        
        /// <summary>
        /// The counterpart of IsAnySet: it stops at the first name that fails IsSet(name, Value).
        /// An empty Properties gives true. For example, with this set {a, b} and Properties {a, c},
        /// "c" is absent, so the result is false. With Value false, the method asks whether none of
        /// the names is present.
        /// </summary>
        public bool IsAllSet([System.Runtime.InteropServices.In()] TBooleanPropertyList Properties, [System.Runtime.InteropServices.DefaultParameterValueAttribute(true)] bool Value)
        {
            bool Result;
            int I;
            
            TStringList List = new TStringList();
            try 
            {
                Result = true;
                List.CommaText = Properties.CommaText;
                for (I = 0; (I < List.Count); I++)
                {
                    if ((this.IsSet(List.get_Strings(I), Value) == false))
                    {
                        Result = false;
                        break;
                    }
                }
            }
            finally
            {
                List.Free();
            }

            return Result;
        }
        
        /// <summary>
        /// Adds or removes PropertyStr so that IsSet(PropertyStr) equals Value afterwards. When the
        /// state already matches, nothing changes. The removal branch is only reached for a name
        /// that is present, so Delete never gets the -1 that IndexOf returns for a missing name.
        /// </summary>
        public void SetProperty([System.Runtime.InteropServices.In()] string PropertyStr, [System.Runtime.InteropServices.DefaultParameterValueAttribute(true)] bool Value)
        {
            bool OldValue;
            OldValue = this.IsSet(PropertyStr, true);
            if ((OldValue != Value))
            {
                if (OldValue)
                {
                    this.FList.Delete(this.FList.IndexOf(PropertyStr));
                }
                else
                {
                    this.FList.Add(PropertyStr);
                }
            }
        }
        
        /// <summary>
        /// Gives the whole set as one comma-separated string in sorted order. IsAnySet and IsAllSet
        /// read another instance through this property.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public string CommaText
        {
            get
            {
                return this.FList.CommaText;
            }
            [param: System.Runtime.InteropServices.In()]
            set
            {
                // Replaces the whole contents. Parsing text such as "a,,b" yields an empty entry.
                // Because duplicates are ignored, at most one empty name can exist, so a single
                // IndexOf and Delete leaves only non-empty names.
                this.FList.CommaText = value;
                int I = this.FList.IndexOf(@"");
                if ((I >= 0))
                {
                    this.FList.Delete(I);
                }
            }
        }
        
        /// <summary>
        /// Together with the TrueProperties indexer, lets callers enumerate the set from 0 to this
        /// count minus one.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public int TruePropertiesCount
        {
            get
            {
                return this.GetTruePropertiesCount();
            }
        }
        
        /// <summary>
        /// Exposed under the name TrueProperties; it reads through GetTrueProperties, so the same
        /// sorted order and index range apply.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName(@"TrueProperties")]
        [System.ComponentModel.Browsable(false)]
        public string this[int I]
        {
            get
            {
                return this.GetTrueProperties(I);
            }
        }
        
        /// <summary>
        /// Free and the class-level members below forward to Borland.Delphi.TObjectHelper, passing
        /// this instance or the Self argument, and add no behaviour of their own.
        /// </summary>
        public void Free()
        {
            Borland.Delphi.TObjectHelper.Free(this);
        }
        
        [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
        public Borland.Delphi.__na21253d601aa31a4612b438b ClassType()
        {
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }
        
        [Borland.Delphi.TMethod(Borland.Delphi.MethodKind.mkClassFunction)]
        public static string ClassName(TBooleanPropertyList.ad Self)
        {
            return Borland.Delphi.TObjectHelper.ClassName(Self);
        }
        
        [Borland.Delphi.TMethod(Borland.Delphi.MethodKind.mkClassFunction)]
        public static bool ClassNameIs(TBooleanPropertyList.ad Self, [System.Runtime.InteropServices.In()] string Name)
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }
        
        [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
        [Borland.Delphi.TMethod(Borland.Delphi.MethodKind.mkClassFunction)]
        public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(TBooleanPropertyList.ad Self)
        {
            return Borland.Delphi.TObjectHelper.ClassParent(Self);
        }
        
        [Borland.Delphi.TMethod(Borland.Delphi.MethodKind.mkClassFunction)]
        public static System.Type ClassInfo(TBooleanPropertyList.ad Self)
        {
            return Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }
        
        [Borland.Delphi.TMethod(Borland.Delphi.MethodKind.mkClassFunction)]
        public static bool InheritsFrom(TBooleanPropertyList.ad Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }
        
        [Borland.Delphi.TMethod(Borland.Delphi.MethodKind.mkClassFunction)]
        public static System.Reflection.MemberInfo MethodAddress(TBooleanPropertyList.ad Self, [System.Runtime.InteropServices.In()] string AName)
        {
            return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }
        
        [Borland.Delphi.TMethod(Borland.Delphi.MethodKind.mkClassFunction)]
        public static string MethodName(TBooleanPropertyList.ad Self, System.Reflection.MemberInfo ACode)
        {
            return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        }
        
        public object FieldAddress([System.Runtime.InteropServices.In()] string AName)
        {
            return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }
        
        public void Dispatch(ref object Message)
        {
            Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
    }
    #endregion
    
    #region TXml
    [Borland.Delphi.TUnitName(@"ReportCommonUnit")]
    public partial class TXml
    {
        
        /// <summary>
        /// Appends a new child element named ElementName (index -1 puts it after any existing
        /// children) whose text is V unchanged; ChildTextValue reads it back.
        /// </summary>
        public static void AddStringChild(Borland.Vcl.IXMLNode ParentNode, [System.Runtime.InteropServices.In()] string ElementName, string V)
        {
            ParentNode.AddChild(ElementName, -1).SetText(V);
        }
        
        public static void AddIntegerChild(Borland.Vcl.IXMLNode ParentNode, [System.Runtime.InteropServices.In()] string ElementName, int V)
        {
            // IntToStr gives plain decimal text, for example -12 becomes "-12", which IntegerValue
            // can convert back.
            ParentNode.AddChild(ElementName, -1).SetText(Borland.Vcl.Units.SysUtils.IntToStr(V));
        }
        
        public static void AddFloatChild(Borland.Vcl.IXMLNode ParentNode, [System.Runtime.InteropServices.In()] string ElementName, double V)
        {
            // A freshly initialised TFormatSettings with '.' as the decimal separator makes the
            // text independent of the machine's regional settings. For example, 2.5 is written as
            // "2.5" even where the local separator is a comma.
            TFormatSettings FS = default(TFormatSettings);
            FS.__Initialize__();
            FS.ThousandSeparator = "\x0";
            FS.DecimalSeparator = ".";
            ParentNode.AddChild(ElementName, -1).SetText(Borland.Vcl.Units.SysUtils.FloatToStr(V, FS));
        }
        
        public static void AddBooleanChild(Borland.Vcl.IXMLNode ParentNode, [System.Runtime.InteropServices.In()] string ElementName, bool V)
        {
            // Booleans are stored as the single letters "t" and "f"; BooleanValue treats only "t",
            // in any case, as true.
            ParentNode.AddChild(ElementName, -1).SetText(Borland.Vcl.Units.StrUtils.IfThen(V, "t", "f"));
        }
        
        /// <summary>
        /// Writes nine named colors as the lowercase words that ColorValue recognises, and any
        /// other value as '#' followed by hex digits.
        /// </summary>
        public static void AddColorChild(Borland.Vcl.IXMLNode ParentNode, [System.Runtime.InteropServices.In()] string ElementName, Borland.Vcl.TColor V)
        {
            string C = "";
            switch (V)
            {
                case TColor.clBlack:
                    C = "black";
                    break;
                case TColor.clGreen:
                    C = "green";
                    break;
                case TColor.clRed:
                    C = "red";
                    break;
                case TColor.clYellow:
                    C = "yellow";
                    break;
                case TColor.clLtGray:
                    C = "ltgray";
                    break;
                case TColor.clDkGray:
                    C = "dkgray";
                    break;
                case TColor.clBlue:
                    C = "blue";
                    break;
                case TColor.clWhite:
                    C = "white";
                    break;
                case TColor.clNone:
                    C = "none";
                    break;
                default:
                    // $00bbggrr
                    C = ("#" + Borland.Vcl.Units.SysUtils.IntToHex(((int)(V)), 6));
                    break;
            }
            ParentNode.AddChild(ElementName, -1).SetText(C);
        }
        
        /// <summary>
        /// Only the three listed TAlignment values are written. Any other value adds no element,
        /// and ChildAlignmentValue then returns its Default.
        /// </summary>
        public static void AddAlignmentChild(Borland.Vcl.IXMLNode ParentNode, [System.Runtime.InteropServices.In()] string ElementName, Borland.Vcl.TAlignment V)
        {
            switch (V)
            {
                case TAlignment.taLeftJustify:
                    ParentNode.AddChild(ElementName, -1).SetText("left-justify");
                    break;
                case TAlignment.taRightJustify:
                    ParentNode.AddChild(ElementName, -1).SetText("right-justify");
                    break;
                case TAlignment.taCenter:
                    ParentNode.AddChild(ElementName, -1).SetText("center");
                    break;
            }
        }
        
        /// <summary>
        /// Looks up the child named ElementName. For a text-only element it returns the node value,
        /// or Default when that value is null. For an element that has child nodes, it appends each
        /// child's text to the result in document order. A null ParentNode or a missing child
        /// returns Default.
        /// </summary>
        public static string ChildTextValue(Borland.Vcl.IXMLNode ParentNode, [System.Runtime.InteropServices.In()] string ElementName, [System.Runtime.InteropServices.DefaultParameterValueAttribute("")] string Default)
        {
            string Result;
            int I;
            
            Result = Default;
            if ((ParentNode != null))
            {
                Borland.Vcl.IXMLNode N = ParentNode.GetChildNodes().FindNode(ElementName);
                if ((N != null))
                {
                    if (N.GetIsTextElement())
                    {
                        if ((Borland.Vcl.Units.Variants.VarIsNull(N.GetNodeValue()) == false))
                        {
                            Result = System.Convert.ToString(N.GetNodeValue());
                        }
                    }
                    else
                    {
                        if ((N.GetChildNodes().GetCount() > 0))
                        {
                            for (I = 0; (I < N.GetChildNodes().GetCount()); I++)
                            {
                                // GetNode takes its index as an OleVariant, so the loop counter is
                                // converted through OleVariantHelper before the lookup.
                                Result = (Result + N.GetChildNodes().GetNode(Borland.Vcl.OleVariantHelper.op_Implicit(I)).GetText());
                            }
                        }
                    }
                }
            }
            return Result;
        }
        
        /// <summary>
        /// The null check keeps FindNode from being called on a missing parent. A missing child
        /// gives a null N, which IntegerValue turns into Default.
        /// </summary>
        public static int ChildIntegerValue(Borland.Vcl.IXMLNode ParentNode, [System.Runtime.InteropServices.In()] string ElementName, [System.Runtime.InteropServices.DefaultParameterValueAttribute(-1)] int Default)
        {
            int Result;
            Result = Default;
            if ((ParentNode != null))
            {
                Borland.Vcl.IXMLNode N = ParentNode.GetChildNodes().FindNode(ElementName);
                Result = IntegerValue(N, Default);
            }
            return Result;
        }
        
        /// <summary>
        /// Same lookup as ChildIntegerValue; the parsing rules, including what counts as true, are
        /// in BooleanValue.
        /// </summary>
        public static bool ChildBooleanValue(Borland.Vcl.IXMLNode ParentNode, [System.Runtime.InteropServices.In()] string ElementName, [System.Runtime.InteropServices.DefaultParameterValueAttribute(false)] bool Default)
        {
            bool Result;
            Result = Default;
            if ((ParentNode != null))
            {
                Borland.Vcl.IXMLNode N = ParentNode.GetChildNodes().FindNode(ElementName);
                Result = BooleanValue(N, Default);
            }
            return Result;
        }
        
        /// <summary>
        /// Same lookup as ChildIntegerValue; all parsing of names and hex text happens in
        /// ColorValue.
        /// </summary>
        public static Borland.Vcl.TColor ChildColorValue(Borland.Vcl.IXMLNode ParentNode, [System.Runtime.InteropServices.In()] string ElementName, [System.Runtime.InteropServices.DefaultParameterValueAttribute(TColor.clBlack)] Borland.Vcl.TColor Default)
        {
            Borland.Vcl.TColor Result;
            Result = Default;
            if ((ParentNode != null))
            {
                Borland.Vcl.IXMLNode N = ParentNode.GetChildNodes().FindNode(ElementName);
                Result = ColorValue(N, Default);
            }
            return Result;
        }
        
        /// <summary>
        /// Same lookup as ChildIntegerValue; matching of the alignment words happens in
        /// AlignmentValue.
        /// </summary>
        public static Borland.Vcl.TAlignment ChildAlignmentValue(Borland.Vcl.IXMLNode ParentNode, [System.Runtime.InteropServices.In()] string ElementName, [System.Runtime.InteropServices.DefaultParameterValueAttribute(TAlignment.taLeftJustify)] Borland.Vcl.TAlignment Default)
        {
            Borland.Vcl.TAlignment Result;
            Result = Default;
            if ((ParentNode != null))
            {
                Borland.Vcl.IXMLNode N = ParentNode.GetChildNodes().FindNode(ElementName);
                Result = AlignmentValue(N, Default);
            }
            return Result;
        }
        
        /// <summary>
        /// Reads only Node's own value. Unlike ChildTextValue, it does not gather text from child
        /// nodes. A null node or a null value gives Default.
        /// </summary>
        public static string TextValue(Borland.Vcl.IXMLNode Node, [System.Runtime.InteropServices.DefaultParameterValueAttribute("")] string Default)
        {
            string Result;
            Result = Default;
            if (((Node != null) 
                        && (Borland.Vcl.Units.Variants.VarIsNull(Node.GetNodeValue()) == false)))
            {
                Result = System.Convert.ToString(Node.GetNodeValue());
            }
            return Result;
        }
        
        /// <summary>
        /// There is no catch here, so a value that Convert.ToInt32 cannot convert raises its
        /// exception to the caller instead of giving Default.
        /// </summary>
        public static int IntegerValue(Borland.Vcl.IXMLNode Node, [System.Runtime.InteropServices.DefaultParameterValueAttribute(-1)] int Default)
        {
            int Result;
            Result = Default;
            if (((Node != null) 
                        && (Borland.Vcl.Units.Variants.VarIsNull(Node.GetNodeValue()) == false)))
            {
                Result = System.Convert.ToInt32(Node.GetNodeValue());
            }
            return Result;
        }
        
        /// <summary>
        /// Only "t", in any letter case, gives true. Any other non-null text, such as "true" or
        /// "1", gives false rather than Default. Only a null node or a null value keeps Default.
        /// </summary>
        public static bool BooleanValue(Borland.Vcl.IXMLNode Node, [System.Runtime.InteropServices.DefaultParameterValueAttribute(false)] bool Default)
        {
            bool Result;
            Result = Default;
            if (((Node != null) 
                        && (Borland.Vcl.Units.Variants.VarIsNull(Node.GetNodeValue()) == false)))
            {
                Result = Borland.Vcl.Units.SysUtils.SameText(System.Convert.ToString(Node.GetNodeValue()), "t");
            }
            return Result;
        }
        
        /// <summary>
        /// Lowercases the node text first. Text whose first character is a letter is taken as a
        /// color name; anything else is taken as a marker character followed by hex digits.
        /// </summary>
        public static Borland.Vcl.TColor ColorValue(Borland.Vcl.IXMLNode Node, [System.Runtime.InteropServices.DefaultParameterValueAttribute(TColor.clBlack)] Borland.Vcl.TColor Default)
        {
            Borland.Vcl.TColor Result;
            string C = "";
            Result = Default;
            C = Borland.Vcl.Units.SysUtils.LowerCase(TextValue(Node, ""));
            if (((C != null) 
                        && (C.Length > 0) 
                        && (((C[0] >= 'a') && (C[0] <= 'z')) 
                            || ((C[0] >= 'A') && (C[0] <= 'Z')))))
            {
                // A word that starts with a letter but is none of the nine names, for example
                // "purple", leaves Result at Default.
                if (Borland.Vcl.Units.SysUtils.SameText(C, "none"))
                {
                    Result = TColor.clNone;
                }
                else if (Borland.Vcl.Units.SysUtils.SameText(C, "black"))
                {
                    Result = TColor.clBlack;
                }
                else if (Borland.Vcl.Units.SysUtils.SameText(C, "green"))
                {
                    Result = TColor.clGreen;
                }
                else if (Borland.Vcl.Units.SysUtils.SameText(C, "red"))
                {
                    Result = TColor.clRed;
                }
                else if (Borland.Vcl.Units.SysUtils.SameText(C, "yellow"))
                {
                    Result = TColor.clYellow;
                }
                else if (Borland.Vcl.Units.SysUtils.SameText(C, "blue"))
                {
                    Result = TColor.clBlue;
                }
                else if (Borland.Vcl.Units.SysUtils.SameText(C, "ltgray"))
                {
                    Result = TColor.clLtGray;
                }
                else if (Borland.Vcl.Units.SysUtils.SameText(C, "dkgray"))
                {
                    Result = TColor.clDkGray;
                }
                else if (Borland.Vcl.Units.SysUtils.SameText(C, "white"))
                {
                    Result = TColor.clWhite;
                }
            }
            else
            {
                // The first character is skipped without being checked, and up to six of the
                // following characters are parsed as hex. For example, "#00ff80" becomes
                // "$00ff80", that is 0x00FF80. Text that StrToIntDef cannot parse, including an
                // empty hex part, gives clNone. The catch restores Default only if an exception
                // still occurs.
                try
                {
                    string Hex = "";
                    if (((C != null) && (C.Length > 1)))
                    {
                        Hex = C.Substring(1, System.Math.Min(6, (C.Length - 1)));
                    }
                    Result = ((Borland.Vcl.TColor)(Borland.Vcl.Units.SysUtils.StrToIntDef(("$" + Hex), ((int)(TColor.clNone)))));
                }
                catch (System.Exception)
                {
                    Result = Default;
                }
            }
            return Result;
        }
        
        /// <summary>
        /// Matches, ignoring case, the three words that AddAlignmentChild writes. Any other text, a
        /// null value or a null node keeps Default.
        /// </summary>
        public static Borland.Vcl.TAlignment AlignmentValue(Borland.Vcl.IXMLNode Node, [System.Runtime.InteropServices.DefaultParameterValueAttribute(TAlignment.taLeftJustify)] Borland.Vcl.TAlignment Default)
        {
            Borland.Vcl.TAlignment Result;
            Result = Default;
            if (((Node != null) 
                        && (Borland.Vcl.Units.Variants.VarIsNull(Node.GetNodeValue()) == false)))
            {
                if (Borland.Vcl.Units.SysUtils.SameText(System.Convert.ToString(Node.GetNodeValue()), "left-justify"))
                {
                    Result = TAlignment.taLeftJustify;
                }
                else
                {
                    if (Borland.Vcl.Units.SysUtils.SameText(System.Convert.ToString(Node.GetNodeValue()), "right-justify"))
                    {
                        Result = TAlignment.taRightJustify;
                    }
                    else
                    {
                        if (Borland.Vcl.Units.SysUtils.SameText(System.Convert.ToString(Node.GetNodeValue()), "center"))
                        {
                            Result = TAlignment.taCenter;
                        }
                    }
                }
            }
            return Result;
        }
        
        /// <summary>
        /// Free and the class-level members below forward to Borland.Delphi.TObjectHelper; TXml
        /// itself has only static helpers and no state.
        /// </summary>
        public void Free()
        {
            Borland.Delphi.TObjectHelper.Free(this);
        }
        
        [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
        public Borland.Delphi.__na21253d601aa31a4612b438b ClassType()
        {
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }
        
        [Borland.Delphi.TMethod(Borland.Delphi.MethodKind.mkClassFunction)]
        public static string ClassName(TXml.ae Self)
        {
            return Borland.Delphi.TObjectHelper.ClassName(Self);
        }
        
        [Borland.Delphi.TMethod(Borland.Delphi.MethodKind.mkClassFunction)]
        public static bool ClassNameIs(TXml.ae Self, [System.Runtime.InteropServices.In()] string Name)
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }
        
        [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
        [Borland.Delphi.TMethod(Borland.Delphi.MethodKind.mkClassFunction)]
        public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(TXml.ae Self)
        {
            return Borland.Delphi.TObjectHelper.ClassParent(Self);
        }
        
        [Borland.Delphi.TMethod(Borland.Delphi.MethodKind.mkClassFunction)]
        public static System.Type ClassInfo(TXml.ae Self)
        {
            return Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }
        
        [Borland.Delphi.TMethod(Borland.Delphi.MethodKind.mkClassFunction)]
        public static bool InheritsFrom(TXml.ae Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }
        
        [Borland.Delphi.TMethod(Borland.Delphi.MethodKind.mkClassFunction)]
        public static System.Reflection.MemberInfo MethodAddress(TXml.ae Self, [System.Runtime.InteropServices.In()] string AName)
        {
            return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }
        
        [Borland.Delphi.TMethod(Borland.Delphi.MethodKind.mkClassFunction)]
        public static string MethodName(TXml.ae Self, System.Reflection.MemberInfo ACode)
        {
            return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        }
        
        public object FieldAddress([System.Runtime.InteropServices.In()] string AName)
        {
            return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }
        
        public void Dispatch(ref object Message)
        {
            Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
    }
    #endregion
    
    #region TFontItem
    [Borland.Delphi.TUnitName(@"ReportCommonUnit")]
    public partial class TFontItem
    {
        
        /// <summary>
        /// Written as the "id" attribute of the font element.
        /// </summary>
        internal string FId;
        
        internal string FName;
        
        /// <summary>
        /// Point size written as the "size" child; the parameterless constructor sets it to -1.
        /// </summary>
        internal int FSize;
        
        /// <summary>
        /// A set of font styles. SaveToXml reads it as an integer bitmask, one bit per style
        /// ordinal.
        /// </summary>
        internal Borland.Vcl.TFontStyles FStyle;
        
        internal Borland.Vcl.TColor FColor;
        
        /// <summary>
        /// Written as a "default-font-ref" child only when it is neither null nor empty.
        /// </summary>
        internal string FDefaultFontRef;
        
        /// <summary>
        /// FStyle is left at its default value, the empty style set.
        /// </summary>
        public TFontItem()
        {
            this.FId = "";
            this.FName = "";
            this.FSize = -1;
            this.FColor = TColor.clBlack;
            this.FDefaultFontRef = "";
        }
        
        /// <summary>
        /// Copies every argument into its field as given; Color defaults to black and
        /// DefaultFontRef to an empty string.
        /// </summary>
        public TFontItem(string Id, string Name, int Size, Borland.Vcl.TFontStyles Style, [System.Runtime.InteropServices.DefaultParameterValueAttribute(TColor.clBlack)] Borland.Vcl.TColor Color, [System.Runtime.InteropServices.DefaultParameterValueAttribute("")] string DefaultFontRef)
        {
            this.FId = Id;
            this.FName = Name;
            this.FSize = Size;
            this.FStyle = Style;
            this.FColor = Color;
            this.FDefaultFontRef = DefaultFontRef;
        }
        
        /// <summary>
        /// Appends one "font" element to ParentElement, with the id as an attribute and children in
        /// this order: the optional default-font-ref, then name, size, style and color.
        /// </summary>
        public void SaveToXml(Borland.Vcl.IXMLNode ParentElement)
        {
            int I;
            TStringList SL;
            Borland.Vcl.IXMLNode F = ParentElement.AddChild("font", -1);
            F.SetAttributeNS("id", "", Borland.Vcl.OleVariantHelper.op_Implicit(this.Id));
            if ((string.IsNullOrEmpty(this.FDefaultFontRef) == false))
            {
                TXml.AddStringChild(F, "default-font-ref", this.FDefaultFontRef);
            }
            TXml.AddStringChild(F, "name", this.Name);
            TXml.AddIntegerChild(F, "size", this.get_Size());
            SL = new TStringList();
            I = 0;
            // Walks the first four entries of the unit's parallel Styles and StyleStrings tables,
            // so both need at least four entries in matching order. A style's name is listed when
            // the bit at that style's ordinal is set in FStyle. For example, if FStyle as an
            // integer is 5, the styles with ordinals 0 and 2 are written.
            do
            {
                Borland.Vcl.TFontStyle S = ReportCommonUnit.Units.ReportCommonUnit.Styles[I];
                if (((((int)(this.FStyle)) & (1 << ((int)(S)))) != 0))
                {
                    SL.Add(ReportCommonUnit.Units.ReportCommonUnit.StyleStrings[I]);
                }
                I = (I + 1);
            }
            while ((I != 4));
            // The collected names are joined with commas. An empty style set writes an empty
            // "style" element.
            TXml.AddStringChild(F, "style", SL.CommaText);
            TXml.AddColorChild(F, "color", this.Color);
        }

        [System.ComponentModel.Browsable(false)]
        public string Id
        {
            get
            {
                return this.FId;
            }
            set
            {
                this.FId = value;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string Name
        {
            get
            {
                return this.FName;
            }
            set
            {
                this.FName = value;
            }
        }
        
        /// <summary>
        /// Reads the size kept in FSize; SaveToXml gets the size through this accessor.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        public int get_Size()
        {
            return this.FSize;
        }
        
        [System.Runtime.CompilerServices.SpecialName()]
        public void set_Size(int Value)
        {
            this.FSize = Value;
        }
        
        /// <summary>
        /// SaveToXml writes the size whatever this returns.
        /// </summary>
        public bool stored_Size()
        {
            
            #region Result := False
            return false;
            #endregion
        }
        
        [System.ComponentModel.Browsable(false)]
        public Borland.Vcl.TFontStyles Style
        {
            get
            {
                return this.FStyle;
            }
            set
            {
                this.FStyle = value;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public Borland.Vcl.TColor Color
        {
            get
            {
                return this.FColor;
            }
            set
            {
                this.FColor = value;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string DefaultFontRef
        {
            get
            {
                return this.FDefaultFontRef;
            }
            set
            {
                this.FDefaultFontRef = value;
            }
        }
        
        /// <summary>
        /// Free and the class-level members below forward to Borland.Delphi.TObjectHelper and add
        /// no behaviour of their own.
        /// </summary>
        public void Free()
        {
            Borland.Delphi.TObjectHelper.Free(this);
        }
        
        [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
        public Borland.Delphi.__na21253d601aa31a4612b438b ClassType()
        {
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }
        
        [Borland.Delphi.TMethod(Borland.Delphi.MethodKind.mkClassFunction)]
        public static string ClassName(TFontItem.af Self)
        {
            return Borland.Delphi.TObjectHelper.ClassName(Self);
        }
        
        [Borland.Delphi.TMethod(Borland.Delphi.MethodKind.mkClassFunction)]
        public static bool ClassNameIs(TFontItem.af Self, [System.Runtime.InteropServices.In()] string Name)
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }
        
        [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
        [Borland.Delphi.TMethod(Borland.Delphi.MethodKind.mkClassFunction)]
        public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(TFontItem.af Self)
        {
            return Borland.Delphi.TObjectHelper.ClassParent(Self);
        }
        
        [Borland.Delphi.TMethod(Borland.Delphi.MethodKind.mkClassFunction)]
        public static System.Type ClassInfo(TFontItem.af Self)
        {
            return Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }
        
        [Borland.Delphi.TMethod(Borland.Delphi.MethodKind.mkClassFunction)]
        public static bool InheritsFrom(TFontItem.af Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }
        
        [Borland.Delphi.TMethod(Borland.Delphi.MethodKind.mkClassFunction)]
        public static System.Reflection.MemberInfo MethodAddress(TFontItem.af Self, [System.Runtime.InteropServices.In()] string AName)
        {
            return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }
        
        [Borland.Delphi.TMethod(Borland.Delphi.MethodKind.mkClassFunction)]
        public static string MethodName(TFontItem.af Self, System.Reflection.MemberInfo ACode)
        {
            return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        }
        
        public object FieldAddress([System.Runtime.InteropServices.In()] string AName)
        {
            return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }
        
        public void Dispatch(ref object Message)
        {
            Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
    }
    #endregion
}
