/*
 * Holds a page layer whose content is a set of drawable field objects, together with the address,
 * format, font and default-format lists they draw on, and reads and writes that content as a
 * page-field-layer XML document. LoadContentFromStream parses the stream and hands the root
 * element to one loader per section, and each list loader clears its list before filling it.
 * SaveContentToStream builds the same sections in the same order. TDrawDataList owns the drawable
 * objects, maps XML element names to object classes in both directions and draws them in list
 * order. The typed data getters resolve a name through the address list and read the value from
 * the base class's data provider.
 */
namespace PageFieldLayerUnit
{

[Borland.Delphi.TUnitNameAttribute("PageFieldLayerUnit")]
public partial class TPageFieldLayer : PageLayerUnit.TPageLayer
{
	/// <summary>
	/// Single-handler static event: adding replaces any existing handler rather than combining with
	/// it, and removing clears it only when the given handler is the current one.
	/// </summary>
	[System.ComponentModel.Browsable(false)]
	public static event TInitDefaultFormatListEvent OnInitDefaultFormatListEvent
	{
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		add
		{
			set_OnInitDefaultFormatListEvent(value);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		remove
		{
			if (FOnInitDefaultFormatListEvent == value)
				set_OnInitDefaultFormatListEvent(null);
		}
		
	}
	
	/// <summary>
	/// Shared by every instance, so a handler set once applies to all layers when their default
	/// formats are built.
	/// </summary>
	internal static TInitDefaultFormatListEvent FOnInitDefaultFormatListEvent;
	/// <summary>
	/// Maps names to addresses; filled from the address-list section and searched by
	/// GetAddressFromRef and the typed Get...Data methods.
	/// </summary>
	internal IdAddressListUnit.TIdAddressList FAddressList;
	internal FormatListUnit.TFormatList FFormatList;
	/// <summary>
	/// Built lazily on the first GetDefaultFormat call and never loaded from or saved to the
	/// stream.
	/// </summary>
	internal FormatListUnit.TFormatList FDefaultFormatList;
	internal ReportCommonUnit.TFontList FFontList;
	internal TDrawDataList FDrawDataList;
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public static TInitDefaultFormatListEvent get_OnInitDefaultFormatListEvent()
	{
		return FOnInitDefaultFormatListEvent;
	}
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public static void set_OnInitDefaultFormatListEvent(TInitDefaultFormatListEvent Value)
	{
		FOnInitDefaultFormatListEvent = Value;
	}
	
	/// <summary>
	/// A missing metadata node leaves Form and Page unchanged; a present node with a missing child
	/// sets Form to empty or Page to -1.
	/// </summary>
	internal void LoadMetaContent(Borland.Vcl.IXMLNode RootElement)
	{
		RootElement = RootElement.GetChildNodes().FindNode("metadata");
		if (RootElement != null)
		{
			Form = ReportCommonUnit.TXml.ChildTextValue(RootElement, "form", "");
			Page = ReportCommonUnit.TXml.ChildIntegerValue(RootElement, "page", -1);
		}
	}
	
	internal void LoadAddressList(Borland.Vcl.IXMLNode RootElement)
	{
		FAddressList.Clear();
		FAddressList.LoadFromXml(RootElement, "address-list");
	}
	
	internal void LoadFormatList(Borland.Vcl.IXMLNode RootElement)
	{
		FFormatList.Clear();
		FFormatList.LoadFromXml(RootElement, "format-list");
	}
	
	internal void LoadFontList(Borland.Vcl.IXMLNode RootElement)
	{
		int I;
		int stop;
		ReportCommonUnit.TFontItem FontItem;
		ReportCommonUnit.TFontList FontListRef;
		FFontList.Clear();
		FFontList.LoadFromXml(RootElement, "font-list");
		// Listeners are told the font list is loaded, with this layer's class name and the method
		// name, before any default refs are registered.
		ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().DoFontListInitiatedEvent(FFontList, PageLayerUnit.TPageLayer.ClassName(ClassType() as MetaClass), "LoadFontList");
		I = 0;
		stop = FFontList.Count - 1;
		if (I <= stop)
			do
			{
				FontItem = FFontList[I];
				FontListRef = FormLayoutUnit.TFormLayout.DefaultFontList;
				// For each font naming a non-empty default ref that Find does not locate in the
				// shared form-layout default list, a new item built from that ref and the font's
				// name, size, style and colour, with an empty last argument, is added there.
				if (Borland.Delphi.Units.System.AnsiStringsEqual(FontItem.DefaultFontRef, "") != 0 && FontListRef.Find(FontItem.DefaultFontRef) == null)
				{
					FontListRef.Add(new ReportCommonUnit.TFontItem(FontItem.DefaultFontRef, FontItem.Name, FontItem.get_Size(), FontItem.Style, FontItem.Color, ""));
				}
				I++;
			}
			while (I <= stop);
	}
	
	internal void LoadDataList(Borland.Vcl.IXMLNode RootElement)
	{
		FDrawDataList.Clear();
		FDrawDataList.LoadFromXml(RootElement, "data-list");
	}
	
	/// <summary>
	/// Lets the static handler fill the list first, then adds a built-in format for each of
	/// boolean, integer, float, string and date-time that is still missing.
	/// </summary>
	internal void InitDefaultFormatList()
	{
		if (FOnInitDefaultFormatListEvent != null)
		{
			FOnInitDefaultFormatListEvent(this, FDefaultFormatList);
		}
		// The Count == 0 test short-circuits before GetDefaultFormat, which would call back into
		// this method on an empty list; once the first item is added, Count is at least 1 and
		// GetDefaultFormat only searches. Example: with no handler, the boolean format is added
		// without a lookup, the next four checks find no format of their type and each adds one,
		// giving five items.
		if (FDefaultFormatList.Count == 0 || GetDefaultFormat(IxreVo.TAddressType.atBoolean) == null)
		{
			FormatListUnit.TFormatBoolean FormatItem = new FormatListUnit.TFormatBoolean("X", " ", FormatListUnit.TFormatBoolean.TFormatOption.fbDisplayTrueOrFalse);
			FDefaultFormatList.Add(FormatItem);
		}
		if (FDefaultFormatList.Count == 0 || GetDefaultFormat(IxreVo.TAddressType.atInteger) == null)
		{
			FormatListUnit.TFormatInteger FormatItem = new FormatListUnit.TFormatInteger(CyveviaFormattingUnit.TShowZero.szShowDependOnContext, CyveviaFormattingUnit.TShowThousandOptions.stDependOnContext, "", false, FormatListUnit.TFormatInteger.TFormatOption.fiDefaultBanker);
			FDefaultFormatList.Add(FormatItem);
		}
		if (FDefaultFormatList.Count == 0 || GetDefaultFormat(IxreVo.TAddressType.atFloat) == null)
		{
			FormatListUnit.TFormatFloat FormatItem = new FormatListUnit.TFormatFloat(CyveviaFormattingUnit.TShowZero.szShowDependOnContext, CyveviaFormattingUnit.TShowThousandOptions.stDependOnContext, "", false, CyveviaFormattingUnit.TDecimalSeparator.dsPeriod, 2, 0, FormatListUnit.TFormatFloat.TFormatOption.ffDefaultBanker);
			FDefaultFormatList.Add(FormatItem);
		}
		if (FDefaultFormatList.Count == 0 || GetDefaultFormat(IxreVo.TAddressType.atString) == null)
		{
			FormatListUnit.TFormatString FormatItem = new FormatListUnit.TFormatString(FormatListUnit.TFormatString.TFormatOption.performFormatAnyway);
			FDefaultFormatList.Add(FormatItem);
		}
		if (FDefaultFormatList.Count == 0 || GetDefaultFormat(IxreVo.TAddressType.atDateTime) == null)
		{
			FormatListUnit.TFormatDateTime FormatItem = new FormatListUnit.TFormatDateTime("%C%Y-%M-%D", FormatListUnit.TFormatDateTime.TFormatOption.fdPerformFormat);
			FDefaultFormatList.Add(FormatItem);
		}
	}
	
	protected internal override void LoadContentFromStream(Borland.Vcl.TStream InputStream)
	{
		Borland.Vcl.IXMLDocument Doc;
		Borland.Vcl.IXMLNode RootElement;
		if (InputStream == null)
		{
			throw Borland.Vcl.ExceptionHelper.CreateFmt(Borland.Delphi.Units.System.TObjectClassType(typeof(System.Exception)), Borland.Delphi.Units.System.LoadResString(typeof(ReportGeneratorStrings.Units.ReportGeneratorStrings), "ReportGeneratorStrings:LoadLayer_ErrMsg"), new System.Object[]{Href, 2});
		}
		Doc = new Borland.Vcl.TXMLDocument(null);
		Doc.SetOptions(Borland.Vcl.TXMLDocOptions.doNodeAutoCreate);
		Doc.SetParseOptions(Borland.Vcl.TParseOptions.poValidateOnParse);
		Doc.LoadFromStream(InputStream, Borland.Vcl.TXMLEncodingType.xetUnknown);
		// A document whose root is not page-field-layer is ignored without error, and every list
		// keeps what it held before.
		if (Borland.Delphi.Units.System.AnsiStringsEqual(Doc.GetDocumentElement().GetLocalName(), "page-field-layer") == 0)
		{
			RootElement = Doc.GetDocumentElement();
			// Each list loader clears its own list first, so loading over an existing layer
			// replaces its lists rather than appending to them.
			LoadMetaContent(RootElement);
			LoadAddressList(RootElement);
			LoadFormatList(RootElement);
			LoadFontList(RootElement);
			LoadDataList(RootElement);
		}
	}
	
	/// <summary>
	/// Writes the sections in the order the loader reads them; the metadata, address-list and
	/// format-list nodes are created here, while the font and data lists add their own nodes under
	/// the root.
	/// </summary>
	protected internal override void SaveContentToStream(Borland.Vcl.TStream OutputStream)
	{
		Borland.Vcl.IXMLDocument Doc;
		Borland.Vcl.IXMLNode RootElement;
		Borland.Vcl.IXMLNode ChildElement;
		if (OutputStream == null)
		{
			throw Borland.Vcl.ExceptionHelper.CreateFmt(Borland.Delphi.Units.System.TObjectClassType(typeof(System.Exception)), Borland.Delphi.Units.System.LoadResString(typeof(ReportGeneratorStrings.Units.ReportGeneratorStrings), "ReportGeneratorStrings:SaveLayer_ErrMsg"), new System.Object[]{Href});
		}
		Doc = new Borland.Vcl.TXMLDocument(null);
		Doc.SetOptions(Borland.Vcl.TXMLDocOptions.doNodeAutoCreate);
		Doc.SetParseOptions(Borland.Vcl.TParseOptions.poValidateOnParse);
		Doc.SetActive(true);
		Doc.SetEncoding("ISO-8859-1");
		RootElement = Doc.AddChild("page-field-layer");
		ChildElement = RootElement.AddChild("metadata", -1);
		ReportCommonUnit.TXml.AddStringChild(ChildElement, "form", Form);
		ReportCommonUnit.TXml.AddIntegerChild(ChildElement, "page", Page);
		ChildElement = RootElement.AddChild("address-list", -1);
		FAddressList.SaveToXml(ChildElement);
		ChildElement = RootElement.AddChild("format-list", -1);
		FFormatList.SaveToXml(ChildElement);
		FFontList.SaveToXml(RootElement, "font-list");
		// An empty draw list writes no data-list node; loading such a file then clears the list,
		// because LoadList finds no node.
		FDrawDataList.SaveToXml(RootElement, "data-list");
		Doc.SaveToStream(OutputStream);
	}
	
	public TPageFieldLayer() : base()
	{
		// Sets the extension field held by the base class, and creates each list this layer owns
		// and frees in Dispose.
		FFileExtension = "pfl";
		FAddressList = new IdAddressListUnit.TIdAddressList();
		FFormatList = new FormatListUnit.TFormatList();
		FFontList = new ReportCommonUnit.TFontList();
		FDrawDataList = new TDrawDataList();
		FDefaultFormatList = new FormatListUnit.TFormatList();
	}
	
	/// <summary>
	/// Guarded by Disposed_, so a second call frees nothing again; the owned lists are freed before
	/// the base disposal runs.
	/// </summary>
	public override void Dispose()
	{
		if ( ! Disposed_ )
		{
			FAddressList.Free();
			FFormatList.Free();
			FFontList.Free();
			FDrawDataList.Free();
			FDefaultFormatList.Free();
			base.Dispose();
			Disposed_ = true;
		}
	}
	
	/// <summary>
	/// Calls InitDefaultFormatList only while the list is empty, so the defaults are built once
	/// unless the list is cleared; returns the matching format, or null if Find has none.
	/// </summary>
	public FormatListUnit.TFormatFieldData GetDefaultFormat(IxreVo.TAddressType AddressType)
	{
		FormatListUnit.TFormatFieldData Result;
		if (FDefaultFormatList.Count == 0)
		{
			InitDefaultFormatList();
		}
		Result = FDefaultFormatList.Find(AddressType);
		return Result;
	}
	
	public override void RenderPage(Borland.Vcl.TCanvas Canvas, int Dpi)
	{
		FDrawDataList.Draw(this, Canvas, Dpi);
	}
	
	/// <summary>
	/// Returns null when no entry has the given reference.
	/// </summary>
	public IxreVo.ICyveviaAddress GetAddressFromRef(string Ref)
	{
		IxreVo.ICyveviaAddress Result;
		IdAddressListUnit.TIdAddress IdAddress;
		Result = null;
		IdAddress = FAddressList.Find(Ref);
		if (IdAddress != null)
		{
			Result = IdAddress.Address;
		}
		return Result;
	}

    /// <summary>
    /// Returns the stored string only when the name is found and its value type is string; a
    /// missing name or any other type returns DefaultValue, with no conversion. The integer, float
    /// and boolean getters follow the same rule for their own types.
    /// </summary>
    public string GetStringData(string DataName, string DefaultValue)
    {
        string Result;
        IdAddressListUnit.TIdAddress IdAddress;
        Result = DefaultValue;
        IdAddress = FAddressList.Find(DataName);
        if (IdAddress != null && DataProvider.ValueType(IdAddress.Address) == IxreVo.TAddressType.atString)
        {
            Result = DataProvider.ValueAsString(IdAddress.Address);
        }
        return Result;
    }
	
	public int GetIntegerData(string DataName, int DefaultValue)
	{
		int Result;
		IdAddressListUnit.TIdAddress IdAddress;
		Result = DefaultValue;
		IdAddress = FAddressList.Find(DataName);
		if (IdAddress != null && DataProvider.ValueType(IdAddress.Address) == IxreVo.TAddressType.atInteger)
		{
			Result = DataProvider.ValueAsInteger(IdAddress.Address);
		}
		return Result;
	}
	
	public double GetFloatData(string DataName, double DefaultValue)
	{
		double Result;
		IdAddressListUnit.TIdAddress IdAddress;
		Result = DefaultValue;
		IdAddress = FAddressList.Find(DataName);
		if (IdAddress != null && DataProvider.ValueType(IdAddress.Address) == IxreVo.TAddressType.atFloat)
		{
			Result = DataProvider.ValueAsFloat(IdAddress.Address);
		}
		return Result;
	}
	
	public bool GetBooleanData(string DataName, bool DefaultValue)
	{
		bool Result;
		IdAddressListUnit.TIdAddress IdAddress;
		Result = DefaultValue;
		IdAddress = FAddressList.Find(DataName);
		if (IdAddress != null && DataProvider.ValueType(IdAddress.Address) == IxreVo.TAddressType.atBoolean)
		{
			Result = DataProvider.ValueAsBoolean(IdAddress.Address);
		}
		return Result;
	}
	
	[System.ComponentModel.Browsable(false)]
	public IdAddressListUnit.TIdAddressList AddressList
	{
		
		get
		{
			return FAddressList;
		}
		
	}
	
	[System.ComponentModel.Browsable(false)]
	public FormatListUnit.TFormatList FormatList
	{
		
		get
		{
			return FFormatList;
		}
		
	}
	
	[System.ComponentModel.Browsable(false)]
	public FormatListUnit.TFormatList DefaultFormatList
	{
		
		get
		{
			return FDefaultFormatList;
		}
		
	}
	
	[System.ComponentModel.Browsable(false)]
	public ReportCommonUnit.TFontList FontList
	{
		
		get
		{
			return FFontList;
		}
		
	}
	
	[System.ComponentModel.Browsable(false)]
	public TDrawDataList DrawDataList
	{
		
		get
		{
			return FDrawDataList;
		}
		
	}

	/// <summary>
	/// When the top-left corner moves, each draw object is shifted by the old position minus the
	/// new one before the base setter stores the new bounds, because the offset is read from
	/// FBounds. Example: Left going from 10 to 30 with Top unchanged calls Adjust(-20, 0) on each
	/// item. A change of width or height alone shifts nothing.
	/// </summary>
	public override Borland.Vcl.TRect Bounds { get { return base.Bounds; } set
    { Borland.Vcl.TRect aBounds = value;
    	if (FBounds.Top != aBounds.Top ||
			FBounds.Left != aBounds.Left)
		{
    		int ix, stop;
            
			stop = FDrawDataList.Count - 1;
			if (0 <= stop)
   				for (ix = 0; ix <= stop; ix++)
					FDrawDataList[ix].Adjust(
						FBounds.Left - aBounds.Left,
						FBounds.Top - aBounds.Top);
		}
		
    	base.Bounds = aBounds;
	} }
	
	/// <summary>
	/// Forces the unit-level class constructor to run before this type is first used.
	/// </summary>
	static TPageFieldLayer()
	{
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PageFieldLayerUnit.Units.PageFieldLayerUnit).TypeHandle);
	}
}

[Borland.Delphi.TUnitNameAttribute("PageFieldLayerUnit")]
public partial class TDrawDataList : System.IDisposable
{
	/// <summary>
	/// DrawableObjektListan som innehåller självaste datamassan
	/// </summary>
	internal Borland.Vcl.TObjectList FFieldList;
	/// <summary>
	/// Set once Dispose has freed the object list, so repeat calls do nothing.
	/// </summary>
	protected internal bool Disposed_;
	
	public virtual void Dispose()
    {
      if (! Disposed_)
      {
		FFieldList.Free();
		Disposed_ = true;
	  }
	}
	
	/// <summary>
	/// Metoden Clear rensar listan av alla drawobjekt
	/// </summary>
	public void Clear()
    {
		FFieldList.Clear();
    }
	
	/// <summary>
	/// Metoden LoadFromXml laddar listan med yttre objekt som i sin tur laddar de inre objekten etc.
	/// </summary>
	public void LoadFromXml(Borland.Vcl.IXMLNode ParentElement, string NodeName)
    {
    	LoadList(ParentElement, NodeName, FFieldList);
	}
	
	/// <summary>
	/// Metoden SaveToXml sparar listan med yttre objekt som i sin tur sparar de inre objekten etc.
	/// </summary>
	public void SaveToXml(Borland.Vcl.IXMLNode ParentElement, string NodeName)
	{
		SaveList(ParentElement, NodeName, FFieldList);
	}
	
	/// <summary>
	/// Metoden Draw bestämmer ritordningen för ritbara objekt i listan
	/// </summary>
	public void Draw(TPageFieldLayer PageLayer, Borland.Vcl.TCanvas Canvas, int Dpi)
	{
		int i, stop;
        
		stop = FFieldList.Count - 1;
		if (0 <= stop)
			for (i = 0; i <= stop; i++)
			{
				TDrawObject oTDrawObject;
                oTDrawObject = FFieldList[i] as TDrawObject;
                // Each item gets false and 0 as its last two arguments, in index order.
                oTDrawObject.Draw(PageLayer, Canvas, Dpi, false, 0);
			}
	}
	
	/// <summary>
	/// Metoden Add adderar nytt ritobjekt i listan
	/// </summary>
	public void Add(TDrawObject DrawObject)
	{
		FFieldList.Add(DrawObject);
	}
	
	/// <summary>
	/// Metoden Remove tar bort angiven DrawObject från listan
	/// </summary>
	public void Remove(TDrawObject DrawObject)
	{
	FFieldList.Remove(DrawObject);
	}
	
	[System.ComponentModel.Browsable(false)]
	public int Count
	{
		
		get
		{
			return FFieldList.Count;
		}
		
	}
	
	[System.Runtime.CompilerServices.IndexerName("Items")]
	[System.ComponentModel.Browsable(false)]
	public TDrawObject this[int i]
	{
		
		get
		{
			// Returns null for an entry that is not a TDrawObject.
			return FFieldList[i] as TDrawObject;
		}
		
	}
	
	/// <summary>
	/// Metoden LoadList laddar ritobjekten från angiven xmlNod och placerar dessa i angiven objektlista
	/// </summary>
	public static void LoadList(Borland.Vcl.IXMLNode ParentNode, string ListNodeName, Borland.Vcl.TObjectList DataList)
	{
		Borland.Vcl.IXMLNode ListNode;
		// Only element children named section, field, ext-func, event or expr become objects; text
		// nodes and unknown element names are skipped. When the node exists the list is appended
		// to, not cleared, so callers clear it first; a missing node clears the list instead.
		ListNode = ParentNode.GetChildNodes().FindNode(ListNodeName);
		if (ListNode != null)
		{
			TDrawObject NewItem;
			int I;
			int stop;
			Borland.Vcl.IXMLNode ChildNode;
			I = 0;
			stop = ListNode.GetChildNodes().GetCount() - 1;
			if (I <= stop)
				do
				{
					NewItem = null;
					ChildNode = ListNode.GetChildNodes().GetNode(I);
	                if (ChildNode.GetNodeType() == Borland.Vcl.TNodeType.ntElement)
	                {
						if (Borland.Delphi.Units.System.AnsiStringsEqual(ChildNode.GetLocalName(), "section") == 0)
						{
							NewItem = new TDrawSection();
						}
						else if (Borland.Delphi.Units.System.AnsiStringsEqual(ChildNode.GetLocalName(), "field") == 0)
						{
							NewItem = new TDrawFieldDataItem();
						}
						else if (Borland.Delphi.Units.System.AnsiStringsEqual(ChildNode.GetLocalName(), "ext-func") == 0)
						{
							NewItem = new TDrawExternalFunctionDataItem();
						}
						else if (Borland.Delphi.Units.System.AnsiStringsEqual(ChildNode.GetLocalName(), "event") == 0)
						{
							NewItem = new TDrawDataEventItem();
						}
						else if (Borland.Delphi.Units.System.AnsiStringsEqual(ChildNode.GetLocalName(), "expr") == 0)
						{
							NewItem = new TDrawExprItem();
						}
	                
		                if (NewItem != null)
		                {
		                   NewItem.LoadFromXml(ChildNode);
		                   DataList.Add(NewItem);
		                }
					}
					I++;
				}
				while (I <= stop);
		}
		else
			DataList.Clear();
	}
	
	/// <summary>
	/// Metoden SaveList sparar angiven DataList under angiven Xml nod med angiven nodrubrik
	/// </summary>
	public static void SaveList(Borland.Vcl.IXMLNode ParentNode, string ListNodeName, Borland.Vcl.TObjectList DataList)
	{
		// A null or empty list writes nothing, not even the list node.
		if (DataList != null && DataList.Count > 0)
		{
			TDrawObject ListItem;
			int I;
			int stop;
			Borland.Vcl.IXMLNode ListNode;
			string ClassName;
			ListNode = ParentNode.AddChild(ListNodeName, -1);
			I = 0;
			stop = DataList.Count - 1;
			if (I <= stop)
				do
				{
					ClassName = "";
	                ListItem = DataList[I] as TDrawObject;
                    // The first matching test decides the element name, so an object that is both
                    // a TDrawExternalFunctionDataItem and a TDrawFieldDataItem is saved as
                    // ext-func; an object matching none keeps the empty name and is skipped.
                    if (ListItem is TDrawSection)
						ClassName = "section";
                    else if (ListItem is TDrawExternalFunctionDataItem)
	                    ClassName = "ext-func";
                    else if (ListItem is TDrawFieldDataItem)
						ClassName = "field";
					else if (ListItem is TDrawDataEventItem)
						ClassName = "event";
					else if (ListItem is TDrawExprItem)
						ClassName = "expr";
	                    
					if (Borland.Delphi.Units.System.AnsiStringsEqual(ClassName, "") != 0)
						ListItem.SaveToXml(ListNode.AddChild(ClassName, -1));
					I++;
				}
				while (I <= stop);
		}
	}
	
	public TDrawDataList() : base()
	{
		FFieldList = new Borland.Vcl.TObjectList();
	}
	
	/// <summary>
	/// This and the members below forward to the shared object helper.
	/// </summary>
	public void Free()
	{
		Borland.Delphi.TObjectHelper.Free(this);
	}
	
	[return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.TClass))]
	public Borland.Delphi.TClass ClassType()
	{
		return Borland.Delphi.TObjectHelper.ClassType(this);
	}
	
	[Borland.Delphi.TMethodAttribute(4u)]
	public static string ClassName(MetaClass Self)
	{
		return Borland.Delphi.TObjectHelper.ClassName(Self);
	}
	
	[Borland.Delphi.TMethodAttribute(4u)]
	public static bool ClassNameIs(MetaClass Self, string Name)
	{
		return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
	}
	
	[Borland.Delphi.TMethodAttribute(4u)]
	[return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.TClass))]
	public static Borland.Delphi.TClass ClassParent(MetaClass Self)
	{
		return Borland.Delphi.TObjectHelper.ClassParent(Self);
	}
	
	[Borland.Delphi.TMethodAttribute(4u)]
	public static System.Type ClassInfo(MetaClass Self)
	{
		return Borland.Delphi.TObjectHelper.ClassInfo(Self);
	}
	
	[Borland.Delphi.TMethodAttribute(4u)]
	public static bool InheritsFrom(MetaClass Self, Borland.Delphi.TClass AClass)
	{
		return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
	}
	
	[Borland.Delphi.TMethodAttribute(4u)]
	public static System.Reflection.MemberInfo MethodAddress(MetaClass Self, string AName)
	{
		return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
	}
	
	[Borland.Delphi.TMethodAttribute(4u)]
	public static string MethodName(MetaClass Self, System.Reflection.MemberInfo ACode)
	{
		return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
	}
	
	public object FieldAddress(string AName)
	{
		return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
	}
	
	public void Dispatch(ref object Message)
	{
		Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
	}
	
	/// <summary>
	/// Forces the unit-level class constructor to run before this type is first used.
	/// </summary>
	static TDrawDataList()
	{
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PageFieldLayerUnit.Units.PageFieldLayerUnit).TypeHandle);
	}
}
}
