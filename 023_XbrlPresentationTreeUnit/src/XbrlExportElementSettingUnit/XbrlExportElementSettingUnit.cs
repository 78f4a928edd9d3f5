/*
 * Stores per-dimension member settings and writes them to XML or reads them back. A TDimensionList
 * holds TDimension objects, and each TDimension holds an explicit and/or a typed
 * TDimensionMemberList of TDimensionMember entries, each with a content id and a caption. Save
 * writes each level as "item" children, and Load walks the "item" children in document order,
 * building objects through the CreateOnLoad constructors. Explicit members are added one at a time
 * through AddExplicitMember, which needs a matching dimension ref. A typed dimension is built from
 * presentation rows by looking up its typed domain element in the schema.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;              /* TList, TObjectList, TStrings, TStringList */
using Borland.Vcl.Units;        /* Classes */
using SysUtils = Borland.Vcl.Units.SysUtils;
using System.ComponentModel;
using IXMLNode = Borland.Vcl.IXMLNode;
using XbrlPresentationTreeUnit;
using XbrlUtilsUnit;
using XbrlPackageTypes;

namespace XbrlExportElementSettingUnit
{
   [TUnitName("XbrlExportElementSettingUnit")]
   public class TDimension : IDisposable
   {
      /// <summary>
      /// The marker enums carry no data; their defaulted parameter only tells the constructor
      /// overloads apart.
      /// </summary>
      public enum CreateOnLoadMarker : byte { Default = 0 }

      public enum CreateExplicitMembersMarker : byte { Default = 0 }

      public enum CreateTypedMemberMarker : byte { Default = 0 }

      /// <summary>
      /// Either list may stay null, depending on the constructor used or on which child nodes Load
      /// found; Save and Dispose check for null before using them.
      /// </summary>
      internal TDimensionMemberList FExplicitMemberList;
      internal TDimensionMemberList FTypedMemberList;
      protected internal bool Disposed_;
      public TDimension()
      {
      }
      [TIdentifier("CreateOnLoad")]
      public TDimension([In] IXMLNode Node, [In] TDimension.CreateOnLoadMarker aCase = TDimension.CreateOnLoadMarker.Default)
      {
         // Load assigns a list only for a child node that is present, so a node with no "explicit"
         // element leaves FExplicitMemberList null.
         Load(Node);
      }
      [TIdentifier("CreateExplicitMembers")]
      public TDimension([In] string aDimensionRef, [In] string aCaption, [In] TDimension.CreateExplicitMembersMarker aCase = TDimension.CreateExplicitMembersMarker.Default)
      {
         FExplicitMemberList = new TDimensionMemberList(aDimensionRef, aCaption);
      }
      [TIdentifier("CreateTypedMember")]
      public TDimension(TPresentationRow ElementRow, TPresentationRow DimensionRow, [In] TDimension.CreateTypedMemberMarker aCase = TDimension.CreateTypedMemberMarker.Default)
      {
         // The list's ref and caption come from the dimension row; its single member is the ref
         // name of the typed domain element, with an empty caption.
         FTypedMemberList = new TDimensionMemberList(DimensionRow.Element.GetRefName(), DimensionRow.Caption);
         string Item;
         string Prefix;
         string Id;
         // Only the id part of TypedDomainRef is used; it is looked up together with the
         // dimension's TypedDomainFullPath in the element row's schema.
         TXbrlUtils.SplitXPath(DimensionRow.Element.TypedDomainRef, out Prefix, out Id);
         IXbrlElement Element = ElementRow.Schema.FindElement(DimensionRow.Element.TypedDomainFullPath, Id);
         Item = Element.GetRefName();
         FTypedMemberList.Add(new TDimensionMember(Item, ""));
      }
      public virtual void Dispose()
      {
         // The Disposed_ flag turns a repeated Dispose into a no-op.
         if (!Disposed_)
         {
            if (FExplicitMemberList != null)
            {
               FExplicitMemberList.Free();
            }
            if (FTypedMemberList != null)
            {
               FTypedMemberList.Free();
            }
            Disposed_ = true;
         }
      }
      /// <summary>
      /// Needs FExplicitMemberList to exist, so it must come after the explicit-members constructor
      /// or a Load that found "explicit"; the ?? "" makes a null ref and "" count as equal, and any
      /// other mismatch throws.
      /// </summary>
      public void AddExplicitMember([In] string aDimensionRef, TPresentationRow DomainRow)
      {
         if ((aDimensionRef ?? "") == (FExplicitMemberList.FDimensionRef ?? ""))
         {
            FExplicitMemberList.Add(new TDimensionMember(DomainRow.Element.GetRefName(), DomainRow.Caption));
         }
         else
         {
            throw new Exception("TDimension.AddExplicitMember: Different dimensionref.");
         }
      }
      public void Load([In] IXMLNode Node)
      {
         IXMLNode ChildNode = Node.GetChildNodes().FindNode("explicit");
         if (ChildNode != null)
         {
            // The empty ref and caption are placeholders, because the list's Load overwrites both
            // from the node's attributes.
            FExplicitMemberList = new TDimensionMemberList("", "");
            FExplicitMemberList.Load(ChildNode);
         }
         ChildNode = Node.GetChildNodes().FindNode("typed");
         if (ChildNode != null)
         {
            this.FTypedMemberList = new TDimensionMemberList("", "");
            FTypedMemberList.Load(ChildNode);
         }
      }
      public void Save([In] IXMLNode Node)
      {
         // Empty lists are not written, so after a reload the same list is null rather than empty.
         if (FExplicitMemberList != null && FExplicitMemberList.Count > 0)
         {
            FExplicitMemberList.Save(Node.AddChild("explicit", -1));
         }
         if (FTypedMemberList != null && FTypedMemberList.Count > 0)
         {
            FTypedMemberList.Save(Node.AddChild("typed", -1));
         }
      }
      [Browsable(false)]
      public TDimensionMemberList ExplicitMemberList
      {
         get {return this.FExplicitMemberList;}
      }
      [Browsable(false)]
      public TDimensionMemberList TypedMemberList
      {
         get {return this.FTypedMemberList;}
      }
      public void Free() {TObjectHelper.Free(this);}
   }
   [TUnitName("XbrlExportElementSettingUnit")]
   public class TDimensionMemberList : IDisposable
   {
      /// <summary>
      /// The parameterless TObjectList owns its items, so freeing FList in Dispose frees the
      /// members too.
      /// </summary>
      internal TObjectList FList;
      internal string FDimensionRef;
      internal string FCaption;
      protected internal bool Disposed_;
      [Browsable(false)]
      public int Count {get {return this.GetCount();}}
      [IndexerName("Items")]
      [Browsable(false)]
      public TDimensionMember this[[In] int Index] {get {return this.GetItems(Index);}}
      [Browsable(false)]
      public string DimensionRef {get {return this.FDimensionRef;}}
      [Browsable(false)]
      public string Caption {get {return this.FCaption;}}
      public TDimensionMemberList([In] string aDimensionRef, [In] string aCaption)
      {
         FList = new TObjectList();
         FDimensionRef = aDimensionRef;
         FCaption = aCaption;
      }
      public virtual void Dispose()
      {
         if (!Disposed_)
         {
            FList.Free();
            Disposed_ = true;
         }
      }
      public void Add(TDimensionMember Item)
      {
         FList.Add(Item);
      }
      public void Save([In] IXMLNode Node)
      {
         // Ref and caption are stored as attributes and the members as "item" children, the same
         // names Load reads.
         Node.SetAttribute("ref", FDimensionRef);
         Node.SetAttribute("caption", FCaption);
         int i = 0;
         // Delphi-style for loop: Stop is raised past the last index so the do-while runs Count
         // times, for example i = 0,1,2 when Count is 3; when Count is 0, Stop is -1 and the loop
         // is skipped.
         int Stop = this.Count - 1;
         if (Stop >= i)
         {
            Stop++;
            do
            {
               this[i].Save(Node.AddChild("item", -1));
               i++;
            } while (i != Stop);
         }
      }
      public void Load([In] IXMLNode Node)
      {
         FDimensionRef = Convert.ToString(Node.GetAttribute("ref"));
         FCaption = Convert.ToString(Node.GetAttribute("caption"));
         // Children are read in order and any node not named "item" is skipped, so members come
         // back in the order Save wrote them.
         IXMLNode ChildNode = Node.GetChildNodes().First();
         if (ChildNode != null)
         {
            do
            {
               if (ChildNode.GetNodeName() == "item")
               {
                  Add(new TDimensionMember(ChildNode));
               }
               ChildNode = ChildNode.NextSibling();
            } while (ChildNode != null);
         }
      }
      public void Free() {TObjectHelper.Free(this);}
      internal int GetCount() {return FList.Count;}
      internal TDimensionMember GetItems([In] int Index) {return (TDimensionMember)FList[Index];}
   }
   [TUnitName("XbrlExportElementSettingUnit")]
   public class TDimensionList : IDisposable
   {
      internal TObjectList FList;
      protected internal bool Disposed_;
      [Browsable(false)]
      public int Count {get {return this.GetCount();}}
      [IndexerName("Items")]
      [Browsable(false)]
      public TDimension this[[In] int Index] {get {return this.GetItems(Index);}}
      public TDimensionList()
      {
         FList = new TObjectList();
      }
      public virtual void Dispose()
      {
         if (!Disposed_)
         {
            FList.Free();
            Disposed_ = true;
         }
      }
      public void Add(TDimension Item)
      {
         FList.Add(Item);
      }
      public void Load([In] IXMLNode Node)
      {
         // Each "item" child becomes one TDimension through the CreateOnLoad constructor; other
         // nodes are ignored.
         IXMLNode ChildNode = Node.GetChildNodes().First();
         if (ChildNode != null)
         {
            do
            {
               if (ChildNode.GetNodeName() == "item")
               {
                  Add(new TDimension(ChildNode));
               }
               ChildNode = ChildNode.NextSibling();
            } while (ChildNode != null);
         }
      }
      public void Save([In] IXMLNode Node)
      {
         int i = 0;
         // Same counted loop as in TDimensionMemberList.Save; each dimension writes its lists into
         // its own "item" child.
         int Stop = this.Count - 1;
         if (Stop >= i)
         {
            Stop++;
            do
            {
               this[i].Save(Node.AddChild("item", -1));
               i++;
            } while (i != Stop);
         }
      }
      public void Free() {TObjectHelper.Free(this);}
      internal int GetCount() {return FList.Count;}
      internal TDimension GetItems([In] int Index) {return (TDimension)FList[Index];}
   }
   [TUnitName("XbrlExportElementSettingUnit")]
   public class TDimensionMember
   {
      public enum CreateOnLoadMarker : byte { Default = 0 }

      internal string FDimensionContentId;
      internal string FCaption;
      [Browsable(false)]
      public string DimensionContentId {get {return this.FDimensionContentId;}}
      [Browsable(false)]
      public string Caption {get {return this.FCaption;}}
      public TDimensionMember()
      {
      }
      [TIdentifier("CreateOnLoad")]
      public TDimensionMember([In] IXMLNode Node, [In] TDimensionMember.CreateOnLoadMarker aCase = TDimensionMember.CreateOnLoadMarker.Default)
      {
         Load(Node);
      }
      public TDimensionMember([In] string aDimensionContentId, [In] string aCaption)
      {
         FDimensionContentId = aDimensionContentId;
         FCaption = aCaption;
      }
      public void Load([In] IXMLNode Node)
      {
         // Both children are fetched by name, so Load expects "caption" and "cId" as Save writes
         // them, and their order in the XML does not matter.
         FCaption = Node.GetChildNodes().GetNode("caption").GetText();
         FDimensionContentId = Node.GetChildNodes().GetNode("cId").GetText();
      }
      public void Save([In] IXMLNode Node)
      {
         Node.AddChild("caption", -1).SetNodeValue(FCaption);
         Node.AddChild("cId", -1).SetNodeValue(FDimensionContentId);
      }
      public void Free() {TObjectHelper.Free(this);}
   }
}
