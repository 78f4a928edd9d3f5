/*
 * Keeps a list of account ids made of a free-text string plus a list of ICyveviaAddress items, and
 * moves it to and from XML and into text. Write emits an element holding an "account-ids" text
 * child and, only when items exist, an "items" child with one "item" per address. Read clears the
 * list and rebuilds it from that same shape. AccountIdsToUseInQuestion and GetAsText both start
 * from the free text and then append item values or captions. FItemList is created in the
 * constructor and released by Dispose.
 */
using IxreVo;
using NorvaTor;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using TestUnit;
using TaQueryMiscellaneousRoutinesUnit;
using Borland.Delphi;
using Borland.Vcl;

namespace AccountIdExpressionUnit {
[Borland.Delphi.TUnitNameAttribute("AccountIdExpressionUnit")]
    public class TAccountIdList : System.IDisposable {
      /// <summary>
      /// Free-text account ids kept beside the item list; Clear resets it to the empty string, and
      /// IsEmpty treats null and empty alike.
      /// </summary>
      internal string FAccountIds;
      /// <summary>
      /// Holds the address items by position; Count, the indexer, Add and Delete all act directly
      /// on it.
      /// </summary>
      internal TInterfaceList FItemList;
      /// <summary>
      /// Set by the first Dispose so a later Dispose or Free does not free FItemList a second time.
      /// </summary>
      protected internal bool Disposed_;

      internal int GetCount() {
        return FItemList.Count;
      }  //  GetCount


      internal ICyveviaAddress GetItem( int I ) {
        ICyveviaAddress Result;

        // A stored item that does not implement ICyveviaAddress comes back as null because of the
        // "as" cast.
        Result = ( FItemList[ I ] as ICyveviaAddress );
        return Result;
      }  //  GetItem


      public TAccountIdList() : base() {
        FItemList = new TInterfaceList(  );
      }  //  TAccountIdList.Create


      public virtual void Dispose() {
        if ( !Disposed_ ) {
          FItemList.Free();
          Disposed_ = true;
          };
      }  //  TAccountIdList.Destroy


      /// <summary>
      /// Replaces this list's content with the other's: the free text is taken over and each item
      /// is added as the result of its Duplicate() call rather than as the same reference.
      /// </summary>
      public void Assign( TAccountIdList AccountIdList ) {
        Clear();
        AccountIds = AccountIdList.AccountIds;
        for ( int I = 0; I <= AccountIdList.Count - 1; I++ )
          FItemList.Add( AccountIdList[ I ].Duplicate() );
      }  //  Assign


      public void Clear() {
        AccountIds = "";
        FItemList.Clear();
      }  //  Clear


      public int Add( ICyveviaAddress Address ) {
        return FItemList.Add( Address );
      }  //  Add


      public void Delete( int I ) {
        FItemList.Delete( I );
      }  //  Delete


      public void Read( Borland.Vcl.IXMLNode AExpressionNode, int VersionNumber,
        [In] string AccountIdListNodeName ) {
        // Clearing first means a missing list node leaves the list empty instead of keeping
        // earlier content.
        Clear();
        Borland.Vcl.IXMLNode AccountIdListNode =
          AExpressionNode.GetChildNodes().FindNode( AccountIdListNodeName );
        if ( AccountIdListNode != null ) {
          // The text goes through CRLFInXMLFileToCRLF to turn the line-break form stored in the
          // XML file back into CRLF; a missing "account-ids" child gives the empty default.
          AccountIds = TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.
            CRLFInXMLFileToCRLF( XmlUnit.TXml.ChildTextValue( AccountIdListNode,
              "account-ids", "" ) );
          // The node variable is reused to point at the "items" child; children with any local
          // name other than "item" are skipped.
          AccountIdListNode = AccountIdListNode.GetChildNodes().FindNode( "items" );
          if ( AccountIdListNode != null ) {
            for ( int I = 0; I <= AccountIdListNode.GetChildNodes().GetCount() - 1; I++ ) {
              Borland.Vcl.IXMLNode TempNode = AccountIdListNode.GetChildNodes().GetNode( I );
              if ( TempNode.GetLocalName() == "item" ) {
                Add( TCyveviaAddressManager.GetInstance().GetAddress( TempNode ) );
              };
            };
          };
        };
      }  //  Read


      public void Write( Borland.Vcl.IXMLNode AExpressionNode, [In] string
        AccountIdListName ) {
        Borland.Vcl.IXMLNode AccountIdListNode = AExpressionNode.AddChild( AccountIdListName, -1 );
        XmlUnit.TXml.AddStringChild( AccountIdListNode, "account-ids", AccountIds );

        // The "items" element is written only when there are items, which Read accepts because a
        // missing "items" node just leaves the item list empty.
        if ( HasFields() ) {
          AccountIdListNode = AccountIdListNode.AddChild( "items", -1 );
          for ( int I = 0; I <= this.Count - 1; I++ )
            this[ I ].SaveToXmlNode( AccountIdListNode.AddChild( "item", -1 ) );
        };

      }  //  Write


      public bool HasFields() {
        return ( FItemList.Count > 0 );
      }  //  HasFields


      /// <summary>
      /// True only when there are no items and AccountIds is null or empty; either one alone makes
      /// the list non-empty.
      /// </summary>
      public bool IsEmpty() {
        return !( HasFields() || !string.IsNullOrEmpty( AccountIds ) );
      }  //  IsEmpty


      public string AccountIdsToUseInQuestion( DataProviderInterfaceUnit.IDataProvider DataProvider,
        [DefaultParameterValue( false )] bool KeepFieldInfo ) {
        // Items whose provider value type is atString and whose value is non-empty are appended
        // after the free text, separated by " ," and a line break, and prefixed by "[Caption]" and
        // a line break when KeepFieldInfo is set; other items are skipped. Example: AccountIds
        // "10" and one such item with caption "X" and value "20" give "10 ,\r\n[X]\r\n20" with
        // KeepFieldInfo and "10 ,\r\n20" without.
        string Result = AccountIds;
        for ( int I = 0; I <= this.Count - 1; I++ )
          { 
          if ( DataProvider.ValueType( this[ I ] ) == TAddressType.atString )
            { 
            string TempValueAsString = DataProvider.ValueAsString( this[ I ] );
            if ( !string.IsNullOrEmpty( TempValueAsString ) )
              { 
              if ( !string.IsNullOrEmpty( Result ) ) {
                Result = Result + " ," + "\r\n";
              }

              if ( KeepFieldInfo ) {
                Result = Result + "[" + this[ I ].Caption + "]" + "\r\n";
              }

              Result = Result + TempValueAsString;
            };
          };
        };
        return Result;
      }  //  AccountIdsToUseInQuestion


      public string GetAsText() {
        // Free text first, then each item's caption in braces, joined by ", ". Example: empty
        // AccountIds with captions A and B gives "{A}, {B}", while AccountIds "10" gives "10, {A},
        // {B}".
        string Result = AccountIds;
        for ( int I = 0; I <= this.Count - 1; I++ )
          { 
          if ( !string.IsNullOrEmpty( Result ) ) {
            Result = Result + ", ";
          }

          Result = Result + "{" + this[ I ].Caption + "}";
        };
        return Result;
      }  //  GetAsText


      public void SetItem( int I, [In] ICyveviaAddress Value ) {
        FItemList[ I ] = Value;
      }  //  SetItem



      //******************************************************************************
      // Property methods.


      [Browsable(false)]
      public string AccountIds {
        get {
          return FAccountIds;
        }
        set {
          FAccountIds = value;
        }
      }  //  AccountIds


      [Browsable(false)]
      [IndexerName("Items")]
      public ICyveviaAddress this[int I] {
        get {
          return GetItem( I );
        }
        [param: In] set {
          SetItem( I, value );
        }
      }  //  Items


      [Browsable(false)]
      public int Count {
        get {
          return GetCount();
        }
      }  //  Count


      /// <summary>
      /// Calls Dispose, so calling Free after Dispose does nothing more because of the Disposed_
      /// guard.
      /// </summary>
      public void Free() {
        this.Dispose();
      }
    }
}
