/*
 * Typed wrapper for one element in the Delphi XML data-binding model. Caption reads and writes the
 * text of the caption child, Metadata returns the meta-data child as a plain node, and Table
 * returns the table child cast to IXMLTableType. AfterConstruction registers TXMLTableType as the
 * class for table children, which makes that cast valid. The rest implements IXMLNode explicitly:
 * most interface members call a protected internal method of the same name, which forwards
 * unchanged to TXMLNode, while the namespaced AddChild and HasAttribute and the document-output
 * TransformNode call base directly.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace StructuredInfoXml
{
   [TUnitName("StructuredInfoXml")]
   public partial class TXMLStructuredinfoType : TXMLNode, IXMLStructuredinfoType, IXMLNode
   {
      #region Constructor(s)
      /// <summary>
      /// Passes the DOM node, parent and owning document straight to TXMLNode; the child class
      /// registration happens later, in AfterConstruction.
      /// </summary>
      public TXMLStructuredinfoType ( [ In]Borland.Vcl.IDOMNode ADOMNode, [ In]Borland.Vcl.TXMLNode AParentNode, [ In]Borland.Vcl.TXMLDocument OwnerDoc ) : base ( ADOMNode, AParentNode, OwnerDoc )
      {
      }
      #endregion
      #region property(s)
      #region Compatibility
      #region Renamed elements
      /// <summary>
      /// ChildNodes.GetNode looks the caption child up by name; the getter returns that child's
      /// text, and the setter writes the value as its node value, so only the child element
      /// changes, not this node's attributes.
      /// </summary>
      System.String IXMLStructuredinfoType.Caption
      {
         get
         {
            return ( base . ChildNodes . GetNode ( "caption" ) ) . GetText();
         }
         set
         {
            ( base . ChildNodes . GetNode ( "caption" ) ) . SetNodeValue ( value );
         }
      }

      /// <summary>
      /// Exposed as a generic IXMLNode; unlike table, meta-data has no typed class registered in
      /// AfterConstruction.
      /// </summary>
      Borland.Vcl.IXMLNode IXMLStructuredinfoType.Metadata
      {
         get
         {
            return base . ChildNodes . GetNode ( "meta-data" );
         }
      }

      /// <summary>
      /// The hard cast holds only because AfterConstruction maps table children to TXMLTableType;
      /// without that registration the child would be a plain node and the cast would throw
      /// InvalidCastException.
      /// </summary>
      StructuredInfoXml . IXMLTableType IXMLStructuredinfoType.Table
      {
         get
         {
            return (StructuredInfoXml . IXMLTableType) base . ChildNodes . GetNode ( "table" );
         }
      }
      #endregion
      #endregion
      #endregion
      #region Methods
      #region Normal
      /// <summary>
      /// Registers the child class before the base AfterConstruction runs, so the table mapping is
      /// in place once construction finishes. The third argument is the namespace URI the
      /// registration applies to.
      /// </summary>
      public override void AfterConstruction (  )
      {
         base . RegisterChildNode ( "table", typeof(TXMLTableType), "gNSI" );
         base . AfterConstruction (  );
      }

      #endregion
      #region Compatibility
      #region Renamed elements
      /// <summary>
      /// Protected internal forwarders such as this one hide the TXMLNode member of the same name
      /// and simply call base. The explicit interface members call them through this, so an
      /// IXMLNode call passes through this class before it reaches TXMLNode.
      /// </summary>
      [ return: OleVariant]
      protected internal System.Object GetAttribute (  [ In]System.String AttrName) 
      {
         return base . GetAttribute ( AttrName );
      }

      /// <summary>
      /// An explicit interface member cannot be called by its plain name, so this.GetAttribute
      /// resolves to the protected internal method above rather than to itself, and there is no
      /// recursion.
      /// </summary>
      System.Object Borland.Vcl.IXMLNode.GetAttribute ( System.String AttrName )
      {
         #region Local Variables
         #endregion
         return this . GetAttribute ( AttrName );
      }

      /// <summary>
      /// Returns the attribute list from TXMLNode unchanged.
      /// </summary>
      protected internal Borland.Vcl.IXMLNodeList GetAttributeNodes (  ) 
      {
         return base . GetAttributeNodes (  );
      }

      Borland.Vcl.IXMLNodeList Borland.Vcl.IXMLNode.GetAttributeNodes (  )
      {
         #region Local Variables
         #endregion
         return this . GetAttributeNodes (  );
      }

      /// <summary>
      /// The Caption, Metadata and Table properties read base.ChildNodes directly and do not go
      /// through this forwarder.
      /// </summary>
      protected internal Borland.Vcl.IXMLNodeList GetChildNodes (  ) 
      {
         return base . GetChildNodes (  );
      }

      Borland.Vcl.IXMLNodeList Borland.Vcl.IXMLNode.GetChildNodes (  )
      {
         #region Local Variables
         #endregion
         return this . GetChildNodes (  );
      }

      /// <summary>
      /// IndexOrName is an OLE variant holding either a child index or a child name. It is passed
      /// through untouched, so TXMLNode decides how to interpret it.
      /// </summary>
      [ return: OleVariant]
      protected internal System.Object GetChildValue (  [ In] [ OleVariant]System.Object IndexOrName ) 
      {
         return base . GetChildValue ( IndexOrName );
      }

      System.Object Borland.Vcl.IXMLNode.GetChildValue ( System.Object IndexOrName )
      {
         #region Local Variables
         #endregion
         return this . GetChildValue ( IndexOrName );
      }

      /// <summary>
      /// Forwards to TXMLNode with no added logic, like the remaining getters.
      /// </summary>
      protected internal Borland.Vcl.IXMLNodeCollection GetCollection (  ) 
      {
         return base . GetCollection (  );
      }

      Borland.Vcl.IXMLNodeCollection Borland.Vcl.IXMLNode.GetCollection (  )
      {
         #region Local Variables
         #endregion
         return this . GetCollection (  );
      }

      protected internal Borland.Vcl.IDOMNode GetDOMNode (  ) 
      {
         return base . GetDOMNode (  );
      }

      Borland.Vcl.IDOMNode Borland.Vcl.IXMLNode.GetDOMNode (  )
      {
         #region Local Variables
         #endregion
         return this . GetDOMNode (  );
      }

      /// <summary>
      /// GetHasChildNodes and the getters that follow, down to GetXML, repeat the same two-step
      /// pattern: interface member, then protected internal forwarder, then base.
      /// </summary>
      protected internal System.Boolean GetHasChildNodes (  ) 
      {
         return base . GetHasChildNodes (  );
      }

      System.Boolean Borland.Vcl.IXMLNode.GetHasChildNodes (  )
      {
         #region Local Variables
         #endregion
         return this . GetHasChildNodes (  );
      }

      protected internal System.Boolean GetIsTextElement (  ) 
      {
         return base . GetIsTextElement (  );
      }

      System.Boolean Borland.Vcl.IXMLNode.GetIsTextElement (  )
      {
         #region Local Variables
         #endregion
         return this . GetIsTextElement (  );
      }

      protected internal System.String GetLocalName (  ) 
      {
         return base . GetLocalName (  );
      }

      System.String Borland.Vcl.IXMLNode.GetLocalName (  )
      {
         #region Local Variables
         #endregion
         return this . GetLocalName (  );
      }

      protected internal System.String GetNamespaceURI (  ) 
      {
         return base . GetNamespaceURI (  );
      }

      System.String Borland.Vcl.IXMLNode.GetNamespaceURI (  )
      {
         #region Local Variables
         #endregion
         return this . GetNamespaceURI (  );
      }

      protected internal System.String GetNodeName (  ) 
      {
         return base . GetNodeName (  );
      }

      System.String Borland.Vcl.IXMLNode.GetNodeName (  )
      {
         #region Local Variables
         #endregion
         return this . GetNodeName (  );
      }

      protected internal Borland.Vcl.TNodeType GetNodeType (  ) 
      {
         return base . GetNodeType (  );
      }

      Borland.Vcl.TNodeType Borland.Vcl.IXMLNode.GetNodeType (  )
      {
         #region Local Variables
         #endregion
         return this . GetNodeType (  );
      }

      /// <summary>
      /// The return value is marked as an OLE variant, matching the base node value it passes back.
      /// </summary>
      [ return: OleVariant]
      protected internal System.Object GetNodeValue (  ) 
      {
         return base . GetNodeValue (  );
      }

      System.Object Borland.Vcl.IXMLNode.GetNodeValue (  )
      {
         #region Local Variables
         #endregion
         return this . GetNodeValue (  );
      }

      protected internal Borland.Vcl.IXMLDocument GetOwnerDocument (  ) 
      {
         return base . GetOwnerDocument (  );
      }

      Borland.Vcl.IXMLDocument Borland.Vcl.IXMLNode.GetOwnerDocument (  )
      {
         #region Local Variables
         #endregion
         return this . GetOwnerDocument (  );
      }

      protected internal Borland.Vcl.IXMLNode GetParentNode (  ) 
      {
         return base . GetParentNode (  );
      }

      Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.GetParentNode (  )
      {
         #region Local Variables
         #endregion
         return this . GetParentNode (  );
      }

      protected internal System.String GetPrefix (  ) 
      {
         return base . GetPrefix (  );
      }

      System.String Borland.Vcl.IXMLNode.GetPrefix (  )
      {
         #region Local Variables
         #endregion
         return this . GetPrefix (  );
      }

      protected internal System.Boolean GetReadOnly (  ) 
      {
         return base . GetReadOnly (  );
      }

      System.Boolean Borland.Vcl.IXMLNode.GetReadOnly (  )
      {
         #region Local Variables
         #endregion
         return this . GetReadOnly (  );
      }

      /// <summary>
      /// Caption's getter calls GetText on the caption child, not on this node, so this forwarder
      /// returns this element's own text.
      /// </summary>
      protected internal System.String GetText (  ) 
      {
         return base . GetText (  );
      }

      System.String Borland.Vcl.IXMLNode.GetText (  )
      {
         #region Local Variables
         #endregion
         return this . GetText (  );
      }

      protected internal System.String GetXML (  ) 
      {
         return base . GetXML (  );
      }

      System.String Borland.Vcl.IXMLNode.GetXML (  )
      {
         #region Local Variables
         #endregion
         return this . GetXML (  );
      }

      /// <summary>
      /// Setters follow the same pattern as the getters: the interface member calls this method,
      /// which writes through to TXMLNode.
      /// </summary>
      protected internal void SetAttribute (  [ In]System.String AttrName, [ In] [ OleVariant]System.Object Value ) 
      {
         base . SetAttribute ( AttrName, Value );
      }

      void Borland.Vcl.IXMLNode.SetAttribute ( System.String AttrName, System.Object Value )
      {
         #region Local Variables
         #endregion
         this . SetAttribute ( AttrName, Value );
      }

      protected internal void SetChildValue (  [ In] [ OleVariant]System.Object IndexOrName, [ In] [ OleVariant]System.Object Value ) 
      {
         base . SetChildValue ( IndexOrName, Value );
      }

      void Borland.Vcl.IXMLNode.SetChildValue ( System.Object IndexOrName, System.Object Value )
      {
         #region Local Variables
         #endregion
         this . SetChildValue ( IndexOrName, Value );
      }

      /// <summary>
      /// Caption's setter calls SetNodeValue on the caption child; this forwarder changes the value
      /// of this node itself.
      /// </summary>
      protected internal void SetNodeValue (  [ In] [ OleVariant]System.Object Value ) 
      {
         base . SetNodeValue ( Value );
      }

      void Borland.Vcl.IXMLNode.SetNodeValue ( System.Object Value )
      {
         #region Local Variables
         #endregion
         this . SetNodeValue ( Value );
      }

      /// <summary>
      /// The flag is stored by TXMLNode; this class only passes it through.
      /// </summary>
      protected internal void SetReadOnly (  [ In]System.Boolean Value ) 
      {
         base . SetReadOnly ( Value );
      }

      void Borland.Vcl.IXMLNode.SetReadOnly ( System.Boolean Value )
      {
         #region Local Variables
         #endregion
         this . SetReadOnly ( Value );
      }

      protected internal void SetText (  [ In]System.String Value ) 
      {
         base . SetText ( Value );
      }

      void Borland.Vcl.IXMLNode.SetText ( System.String Value )
      {
         #region Local Variables
         #endregion
         this . SetText ( Value );
      }

      /// <summary>
      /// Index carries -1 as its declared default for callers that honour DefaultParameterValue;
      /// whatever value arrives is handed to TXMLNode as is.
      /// </summary>
      protected internal Borland.Vcl.IXMLNode AddChild (  [ In]System.String TagName, [DefaultParameterValue(-1)]System.Int32 Index ) 
      {
         return base . AddChild ( TagName, Index );
      }

      Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.AddChild ( System.String TagName, System.Int32 Index )
      {
         #region Local Variables
         #endregion
         return this . AddChild ( TagName, Index );
      }

      /// <summary>
      /// Unlike most interface members, this namespace-aware overload has no protected internal
      /// counterpart and calls base directly.
      /// </summary>
      Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.AddChild ( [ In]System.String TagName, [ In]System.String NamespaceURI, [DefaultParameterValue(false)]System.Boolean GenPrefix, [DefaultParameterValue(-1)]System.Int32 Index )
      {
         #region Local Variables
         #endregion
         return base . AddChild ( TagName, NamespaceURI, GenPrefix, Index );
      }

      /// <summary>
      /// Deep is passed through unchanged; TXMLNode makes the copy.
      /// </summary>
      protected internal Borland.Vcl.IXMLNode CloneNode (  System.Boolean Deep ) 
      {
         return base . CloneNode ( Deep );
      }

      Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.CloneNode ( System.Boolean Deep )
      {
         #region Local Variables
         #endregion
         return this . CloneNode ( Deep );
      }

      /// <summary>
      /// Namespace declarations are handled entirely by TXMLNode; this method and the two lookups
      /// below add nothing.
      /// </summary>
      protected internal void DeclareNamespace (  [ In]System.String Prefix, [ In]System.String URI ) 
      {
         base . DeclareNamespace ( Prefix, URI );
      }

      void Borland.Vcl.IXMLNode.DeclareNamespace ( System.String Prefix, System.String URI )
      {
         #region Local Variables
         #endregion
         this . DeclareNamespace ( Prefix, URI );
      }

      protected internal System.String FindNamespaceURI (  [ In]System.String TagOrPrefix ) 
      {
         return base . FindNamespaceURI ( TagOrPrefix );
      }

      System.String Borland.Vcl.IXMLNode.FindNamespaceURI ( System.String TagOrPrefix )
      {
         #region Local Variables
         #endregion
         return this . FindNamespaceURI ( TagOrPrefix );
      }

      protected internal Borland.Vcl.IXMLNode FindNamespaceDecl (  [ In]System.String NamespaceURI ) 
      {
         return base . FindNamespaceDecl ( NamespaceURI );
      }

      Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.FindNamespaceDecl ( System.String NamespaceURI )
      {
         #region Local Variables
         #endregion
         return this . FindNamespaceDecl ( NamespaceURI );
      }

      /// <summary>
      /// Namespaced attribute read, forwarded with both arguments unchanged.
      /// </summary>
      [ return: OleVariant]
      protected internal System.Object GetAttributeNS (  [ In]System.String AttrName, [ In]System.String NamespaceURI ) 
      {
         return base . GetAttributeNS ( AttrName, NamespaceURI );
      }

      System.Object Borland.Vcl.IXMLNode.GetAttributeNS ( System.String AttrName, System.String NamespaceURI )
      {
         #region Local Variables
         #endregion
         return this . GetAttributeNS ( AttrName, NamespaceURI );
      }

      protected internal System.Boolean HasAttribute (  [ In]System.String Name ) 
      {
         return base . HasAttribute ( Name );
      }

      System.Boolean Borland.Vcl.IXMLNode.HasAttribute ( System.String Name )
      {
         #region Local Variables
         #endregion
         return this . HasAttribute ( Name );
      }

      /// <summary>
      /// Like the namespaced AddChild, this overload skips the forwarder layer and calls base
      /// directly.
      /// </summary>
      System.Boolean Borland.Vcl.IXMLNode.HasAttribute ( [ In]System.String Name, [ In]System.String NamespaceURI )
      {
         #region Local Variables
         #endregion
         return base . HasAttribute ( Name, NamespaceURI );
      }

      /// <summary>
      /// Sibling navigation is delegated to TXMLNode, as is PreviousSibling below.
      /// </summary>
      protected internal Borland.Vcl.IXMLNode NextSibling (  ) 
      {
         return base . NextSibling (  );
      }

      Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.NextSibling (  )
      {
         #region Local Variables
         #endregion
         return this . NextSibling (  );
      }

      protected internal void Normalize (  ) 
      {
         base . Normalize (  );
      }

      void Borland.Vcl.IXMLNode.Normalize (  )
      {
         #region Local Variables
         #endregion
         this . Normalize (  );
      }

      protected internal Borland.Vcl.IXMLNode PreviousSibling (  ) 
      {
         return base . PreviousSibling (  );
      }

      Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.PreviousSibling (  )
      {
         #region Local Variables
         #endregion
         return this . PreviousSibling (  );
      }

      /// <summary>
      /// Forwards the resynchronisation request to TXMLNode.
      /// </summary>
      protected internal void Resync (  ) 
      {
         base . Resync (  );
      }

      void Borland.Vcl.IXMLNode.Resync (  )
      {
         #region Local Variables
         #endregion
         this . Resync (  );
      }

      /// <summary>
      /// Namespaced attribute write, forwarded with all three arguments unchanged.
      /// </summary>
      protected internal void SetAttributeNS (  [ In]System.String AttrName, [ In]System.String NamespaceURI, [ In] [ OleVariant]System.Object Value ) 
      {
         base . SetAttributeNS ( AttrName, NamespaceURI, Value );
      }

      void Borland.Vcl.IXMLNode.SetAttributeNS ( System.String AttrName, System.String NamespaceURI, System.Object Value )
      {
         #region Local Variables
         #endregion
         this . SetAttributeNS ( AttrName, NamespaceURI, Value );
      }

      /// <summary>
      /// output is passed by ref, so whatever TXMLNode writes to it reaches the caller.
      /// </summary>
      protected internal void TransformNode (  [ In]Borland.Vcl.IXMLNode stylesheet, ref System.String output ) 
      {
         base . TransformNode ( stylesheet, ref output );
      }

      /// <summary>
      /// Document-output overload: it has no protected internal counterpart and hands the
      /// stylesheet and output document straight to TXMLNode.
      /// </summary>
      void Borland.Vcl.IXMLNode.TransformNode ( [ In]Borland.Vcl.IXMLNode stylesheet, [ In]Borland.Vcl.IXMLDocument output )
      {
         #region Local Variables
         #endregion
         base . TransformNode ( stylesheet, output );
      }
      #endregion
      #endregion
      #endregion
   }
}
