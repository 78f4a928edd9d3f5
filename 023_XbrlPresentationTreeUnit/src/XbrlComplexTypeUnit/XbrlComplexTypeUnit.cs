/*
 * Reads XML Schema complex type definitions into TXbrlComplexType objects and keeps them in a list
 * sorted by reference name for lookup. Load picks the content child (complexContent, then
 * simpleContent, then a bare sequence), and LoadContent requires a restriction with a base
 * attribute before reading, in this priority, a sequence of elements, a run of enumeration values
 * or a pattern text. Sequence children become TSequenceElement objects held in a
 * TSequenceElementList. TXbrlComplexTypeList orders and searches entries by FRefName, which Load
 * sets only when NameRequired is true. Dispose frees the owned lists once, guarded by Disposed_.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using TClass = Borland.Delphi.__na21253d601aa31a4612b438b;

namespace XbrlComplexTypeUnit
{
    [TUnitName("XbrlComplexTypeUnit")]
    public partial class TSequenceElementList : IDisposable
    {
        /// <summary>
        /// Holds the TSequenceElement objects in the order LoadSequence added them; with the
        /// default owning behaviour of TObjectList, freeing it in Dispose also frees the elements.
        /// </summary>
        internal TObjectList FList;
        new protected internal bool Disposed_ = false;

        internal int GetCount() {return FList.Count;}
        internal TSequenceElement GetSequenceElement(int Index) {return (TSequenceElement) FList.get_Items(Index);}

        public TSequenceElementList()
        {
            FList = new TObjectList();
        }
        public virtual void Dispose()
        {
            if (!Disposed_) {
              // FreeAndNil takes an object-typed ref parameter, so the field goes through an
              // object variable and is copied back, leaving FList null after disposal.
              object TempObj = FList; Borland.Vcl.Units.SysUtils.FreeAndNil(ref TempObj); FList = (TObjectList) TempObj;
              Disposed_ = true; 
            }
        }
        public void Add(TSequenceElement SequenceElement)
        {
            FList.Add(SequenceElement);
        }
        [IndexerName("SequenceElements"), Browsable(false)]
        public TSequenceElement this[int Index] {get {return GetSequenceElement(Index);} }
        [Browsable(false)]
        public int Count {get {return GetCount();} }

        /// <summary>
        /// Free and the class-information members below forward to TObjectHelper, passing either
        /// this instance or Self.
        /// </summary>
        public void Free() {Borland.Delphi.TObjectHelper.Free(this);}
        [return: TAliasType(typeof(TClass))]
        public TClass ClassType() {return Borland.Delphi.TObjectHelper.ClassType(this);}
        [TMethod(4u)]
        public static string ClassName (TSequenceElementList.m Self) { return Borland.Delphi.TObjectHelper.ClassName(Self); }
        [TMethod(4u)]
        public static bool ClassNameIs (TSequenceElementList.m Self, [In] string Name) { return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name); }
        [TMethod(4u)]
        [return: TAliasType(typeof(TClass))]
        public static TClass ClassParent (TSequenceElementList.m Self) { return Borland.Delphi.TObjectHelper.ClassParent(Self); }
        [TMethod(4u)]
        public static Type ClassInfo (TSequenceElementList.m Self) { return Borland.Delphi.TObjectHelper.ClassInfo(Self); }
        [TMethod(4u)]
        public static bool InheritsFrom (TSequenceElementList.m Self, TClass AClass) { return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass); }
        [TMethod(4u)]
        public static System.Reflection.MemberInfo MethodAddress (TSequenceElementList.m Self, [In] string AName) { return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName); }
        [TMethod(4u)]
        public static string MethodName (TSequenceElementList.m Self, System.Reflection.MemberInfo ACode) { return Borland.Delphi.TObjectHelper.MethodName(Self, ACode); }
        public object FieldAddress(string AName) { return Borland.Delphi.TObjectHelper.FieldAddress(this, AName); }
        public void Dispatch(ref object Message) { Borland.Delphi.TObjectHelper.Dispatch(this, ref Message); }
    }
    [TUnitName("XbrlComplexTypeUnit")]
    public class TXbrlComplexType : XbrlPackageTypes.TXbrlBaseObject, 
      XbrlPackageTypes.IXbrlComplexType, IDisposable
    {
        public enum SearchKeyTag : byte {Default = 0,}
        /// <summary>
        /// FRefName is the sort and search key for TXbrlComplexTypeList; FEnumerations and
        /// FSequenceElements stay null unless the matching Load step ran, so Enumerations and
        /// SequenceElements can return null.
        /// </summary>
        internal string FId;
        internal string FName;
        internal string FRefName;
        internal TXbrlComplexTypeKind FKind;
        internal string FBase;
        internal TStringList FEnumerations;
        internal string FEnumAttributeGroup;
        internal TSequenceElementList FSequenceElements;
        internal string FPattern;
        new protected internal bool Disposed_ = false;

        /// <summary>
        /// The result depends on FBase, which only LoadContent sets; a type read through a bare
        /// sequence keeps FBase null.
        /// </summary>
        internal bool IsNumericItem()
        {
          return XbrlUtilsUnit.TXbrlUtils.IsTypeNumericItem(FBase, null);
        }

        bool XbrlPackageTypes.IXbrlComplexType.IsNumericItem()
        {
          return IsNumericItem();
        }

        internal void LoadContent([In] IXMLNode ContentNode)
        {
            IXMLNode RestrictionNode;
            IXMLNode BaseAttributeNode;

            // Only the first restriction child is read; both a missing restriction and a missing
            // base attribute stop loading with an exception.
            RestrictionNode = ContentNode.GetChildNodes().FindNode("restriction");
            if (RestrictionNode==null)
                throw new Exception("TXbrlComplexType.LoadContent: Complex type is missing restriction.");
            BaseAttributeNode = RestrictionNode.GetAttributeNodes().FindNode("base");
            if (BaseAttributeNode==null)
                throw new Exception("TXbrlComplexType.LoadContent: Complex type is base attribute.");
            FBase = Convert.ToString(BaseAttributeNode.GetNodeValue());
            // Sequence wins over enumeration, and enumeration wins over pattern: a restriction
            // holding both enumerations and a pattern goes to LoadEnumeration, never LoadPattern.
            if (RestrictionNode.GetChildNodes().FindNode("sequence") != null) {
                LoadSequence(RestrictionNode.GetChildNodes().FindNode("sequence"));
            }
            else if (RestrictionNode.GetChildNodes().FindNode("enumeration") != null) {
                LoadEnumeration(RestrictionNode.GetChildNodes().FindNode("enumeration"));
            }
            else if (RestrictionNode.GetChildNodes().FindNode("pattern") != null) {
                LoadPattern(RestrictionNode.GetChildNodes().FindNode("pattern"));
            }
            else
              throw new Exception("TXbrlComplexType.LoadContent: Not found sequence or enumeration in complex type.");
        }

        internal void LoadSequence([In] IXMLNode SequenceNode)
        {
          TSequenceElement SequenceElement;
          IXMLNode ElementNode;

          // The list is created before the loop, so a sequence with no children still leaves an
          // empty, non-null SequenceElements.
          FSequenceElements = new TSequenceElementList();
          ElementNode = SequenceNode.GetChildNodes().First();
          if (ElementNode!=null) {
            // Every child of the sequence must be an element; the first child with any other local
            // name aborts the load, and elements already read stay in the list.
            do {
              // Compares the local name, so a prefixed name such as "xs:element" matches here,
              // as LoadEnumeration also compares local names.
              if (ElementNode.GetLocalName()!="element")
                throw new Exception("TXbrlComplexType.LoadSequence: Unexpected element:\"" + ElementNode.GetNodeName() + "\"");
              SequenceElement = new TSequenceElement();
              SequenceElement.Load(ElementNode);
              FSequenceElements.Add(SequenceElement);
              ElementNode = ElementNode.NextSibling();
            }
            while (ElementNode!=null);
          }
        }

        /// <summary>
        /// Reads the given node and every sibling after it. An attributeGroup sibling sets
        /// FEnumAttributeGroup and adds nothing to the list.
        /// </summary>
        internal void LoadEnumeration([In] IXMLNode FirstEnumerateNode)
        {
            IXMLNode EnumerationNode;

            // Siblings before the node found by LoadContent are not read, so an attributeGroup
            // placed ahead of the first enumeration is never seen. A pattern sibling after the
            // enumerations raises the unexpected-element exception.
            FEnumerations = new TStringList();
            EnumerationNode = FirstEnumerateNode;
            if (EnumerationNode != null) {
              do {
                  if (EnumerationNode.GetLocalName() == "attributeGroup") {
                      FEnumAttributeGroup = XbrlUtilsUnit.TXbrlUtils.GetAttributeStr(EnumerationNode, "ref");
                  }
                  else if (EnumerationNode.GetLocalName() != "enumeration") {
                      throw new Exception("TXbrlComplexType.LoadEnumeration: Unexpected element:\"" + EnumerationNode.GetNodeName() + "\"");
                  }
                  else
                    FEnumerations.Add(XbrlUtilsUnit.TXbrlUtils.GetAttributeStr(EnumerationNode, "value"));
                  EnumerationNode = EnumerationNode.NextSibling();
              }
              while (EnumerationNode != null);
            }
        }

        internal void LoadPattern([In] IXMLNode PatternNode)
        {
          // The pattern is the node's text content; no other restriction facets are read in this
          // branch.
          FPattern = PatternNode.GetText();
        }

        /// <summary>
        /// Builds a lookup key for TXbrlComplexTypeList.Find that carries only FRefName; Tag is not
        /// read by the body.
        /// </summary>
        [TIdentifier("CreateSearchKey")]
        internal TXbrlComplexType([In] string aRefName, [In, DefaultParameterValue(SearchKeyTag.Default)] SearchKeyTag Tag)
        {
          FRefName = aRefName;
        }

        public virtual void Dispose()
        {
            if (!Disposed_) {
              // Both fields may be null when the type never loaded that kind of content; each goes
              // through its own object variable because FreeAndNil needs an object-typed ref
              // argument.
              object TempObj = FEnumerations; Borland.Vcl.Units.SysUtils.FreeAndNil(ref TempObj); FEnumerations = (TStringList) TempObj;
              object TempObj1 = FSequenceElements; Borland.Vcl.Units.SysUtils.FreeAndNil(ref TempObj1); FSequenceElements = (TSequenceElementList) TempObj1;
              Disposed_ = true; 
            }
        }
        public void Load(IXMLNode Node, bool NameRequired, [In] string TargetNameSpace)
        {
            IXMLNode ContentNode;

            // With TargetNameSpace "ns" and a name attribute "Amount", FRefName becomes
            // "ns:Amount". When NameRequired is false, FName and FRefName keep their earlier
            // values.
            if (NameRequired) {
                FName = XbrlUtilsUnit.TXbrlUtils.GetAttributeStr(Node, "name");
                string prefix = TargetNameSpace + ":";
                FRefName = prefix + FName;
            }
            FId = XbrlUtilsUnit.TXbrlUtils.GetAttributeStr(Node, "id");
            // complexContent is checked first, so a node that has both complexContent and a
            // sequence child is read through LoadContent only.
            ContentNode = Node.GetChildNodes().FindNode("complexContent");
            if (ContentNode!=null) {
              LoadContent(ContentNode);
            } else {
              ContentNode = Node.GetChildNodes().FindNode("simpleContent");
              if (ContentNode!=null) {
                LoadContent(ContentNode);
              } else {
                ContentNode = Node.GetChildNodes().FindNode("sequence");
                if (ContentNode!=null) {
                  LoadSequence(ContentNode);
                } else {
                  // A complex type with none of the three recognised children cannot be loaded.
                  throw new Exception("TXbrlComplexType.Load: Error reading complex type " );
                }
              }
            }
        }

        [Browsable(false)]
        public string Name {get {return FName;} }
        [Browsable(false)]
        public TXbrlComplexTypeKind Kind {get {return FKind;} }
        [Browsable(false)]
        public string Base {get {return FBase;} }
        [Browsable(false)]
        public TStringList Enumerations {get {return FEnumerations;} }
        [Browsable(false)]
        public TSequenceElementList SequenceElements {get {return FSequenceElements;} }

        public TXbrlComplexType()
        {
        }
        protected internal object GetInstance() 
        {
          return base.GetInstance();
        }
        object XbrlPackageTypes.IXbrlComplexType.GetInstance()
        {
          return GetInstance();
        }
    }

    [TUnitName("XbrlComplexTypeUnit")]
    public partial class TXbrlComplexTypeList : IDisposable
    {
        internal SortedObjectListUnit.TSortedObjectList FList;
        new protected internal bool Disposed_ = false;

        /// <summary>
        /// Orders entries by FRefName; Add and Find rely on this same order, so an entry's FRefName
        /// must not change once it is in the list.
        /// </summary>
        internal int CompareEvent(object Item1, object Item2)
        {return Borland.Vcl.Units.SysUtils.WideCompareStr(((TXbrlComplexType) Item1).FRefName, ((TXbrlComplexType) Item2).FRefName);}
        /// <summary>
        /// The sorted list is set to dupError, so a second type with a reference name already
        /// present is treated as an error rather than stored twice.
        /// </summary>
        public TXbrlComplexTypeList() { FList = new SortedObjectListUnit.TSortedObjectList(CompareEvent); FList.Duplicates = TDuplicates.dupError;  }
        public virtual void Dispose()
        {
            if (!Disposed_) {
              object TempObj = FList; Borland.Vcl.Units.SysUtils.FreeAndNil(ref TempObj); FList = (SortedObjectListUnit.TSortedObjectList) TempObj;
              Disposed_ = true; 
            }
        }
        public void Add(TXbrlComplexType Item) { FList.Add(Item); }
        /// <summary>
        /// Builds a throwaway search key from RefName, binary-searches the sorted list and frees
        /// the key before returning; null means no type has that reference name.
        /// </summary>
        public XbrlPackageTypes.IXbrlComplexType Find([In] string RefName)
        {
          XbrlPackageTypes.IXbrlComplexType Result;
          TXbrlComplexType SearchKey;
          int Index = 0;

          SearchKey = new TXbrlComplexType(RefName, TXbrlComplexType.SearchKeyTag.Default);
          if(FList.Search( SearchKey, ref Index)) 
            Result = (TXbrlComplexType) FList.get_Items(Index);
          else
            Result = null;
          SearchKey.Free();
          return Result;
        }

        public void IterateAll(XbrlPackageTypes.TXbrlIterateCallbacks IterateCallbacks)
        {
          int ii;
          ii = 0;
          // Visits every stored type in reference-name order, from index 0 to Count - 1; an empty
          // list makes no callback calls.
          while (ii <= FList.Count - 1) {
            IterateCallbacks.HandleComplexType((TXbrlComplexType) FList.get_Items(ii));
            ii++;
          }
        }

        public void Free() {Borland.Delphi.TObjectHelper.Free(this);}
        [return: TAliasType(typeof(TClass))]
        public TClass ClassType() {return Borland.Delphi.TObjectHelper.ClassType(this);}
        [TMethod(4u)]
        public static string ClassName (TXbrlComplexTypeList.o Self) { return Borland.Delphi.TObjectHelper.ClassName(Self); }
        [TMethod(4u)]
        public static bool ClassNameIs (TXbrlComplexTypeList.o Self, [In] string Name) { return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name); }
        [TMethod(4u)]
        [return: TAliasType(typeof(TClass))]
        public static TClass ClassParent (TXbrlComplexTypeList.o Self) { return Borland.Delphi.TObjectHelper.ClassParent(Self); }
        [TMethod(4u)]
        public static Type ClassInfo (TXbrlComplexTypeList.o Self) { return Borland.Delphi.TObjectHelper.ClassInfo(Self); }
        [TMethod(4u)]
        public static bool InheritsFrom (TXbrlComplexTypeList.o Self, TClass AClass) { return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass); }
        [TMethod(4u)]
        public static System.Reflection.MemberInfo MethodAddress (TXbrlComplexTypeList.o Self, [In] string AName) { return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName); }
        [TMethod(4u)]
        public static string MethodName (TXbrlComplexTypeList.o Self, System.Reflection.MemberInfo ACode) { return Borland.Delphi.TObjectHelper.MethodName(Self, ACode); }
        public object FieldAddress(string AName) { return Borland.Delphi.TObjectHelper.FieldAddress(this, AName); }
        public void Dispatch(ref object Message) { Borland.Delphi.TObjectHelper.Dispatch(this, ref Message); }
    }
}
