namespace TaQueryTreeNodeUnit
{
	using System;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;

	using Borland.Delphi;
	using Borland.Vcl;
	using Borland.Delphi.Units;
	using Borland.Vcl.Units;

	using XmlUnit;

	using TransactionAnalysisTypes;
	using TaQueryUnit;
	using TaStatementUnit;

	// Holds one node in the Tree for TA queries
	[TUnitName("TaQueryTreeNodeUnit")]
	public class TTaQueryTreeNode : IDisposable
	{
		internal TTaQueryTreeNode FOwner;
		internal TObjectList FQueryList;  // The list of children
		internal TTaQuery FQuery;         // The query or nil for a folder
		internal TQueryAccessLevel FAccessLevel;
		internal string FCaption;
		internal bool FExpanded;

		protected internal bool Disposed_ = false;

		// Returns Child i
		internal TTaQueryTreeNode GetChild( int Index )
		{
			// The cast assumes every list entry is a TTaQueryTreeNode.
			return (TTaQueryTreeNode)( FQueryList[Index] );
		}

		// Returns the number of children
		internal int GetChildCount()
		{
			return FQueryList.Count;
		}

		// Returns the caption
		internal string GetCaption()
		{
			string Result;

			// A query node takes its name from the query, and only a folder uses FCaption.
			if( FQuery != null ) {
				Result = FQuery.Name;
			} else {
				Result = FCaption;
			}

			return Result;
		}

		// Sets the caption
		internal void SetCaption( [In] string Value )
		{
			if( FQuery != null ) {
				FQuery.Name = Value;
			} else {
				FCaption = Value;
			}
		}

		// Returns the access of a node
		internal TQueryAccessLevel GetAccessLevel()
		{ 
			TQueryAccessLevel Result;

			// Folders keep their own level. Query nodes report the query's level.
			if( FQuery != null ) {
				Result = FQuery.AccessLevel;
			} else {
				Result = FAccessLevel;
			}

			return Result;
		}

		// from delphi interface ...

		public TTaQueryTreeNode() 
		{
			FQueryList = new TObjectList();
		}

		// Creates a query tree node with the given access level
		public TTaQueryTreeNode( TQueryAccessLevel AAccessLevel ) : this()
		{
			FAccessLevel = AAccessLevel;
		}

		public TTaQueryTreeNode( TTaQuery AQuery ) : this()
		{
			// Creates a query tree node for a TTaQuery object

			FQuery = AQuery;
			// The node's own level and caption are copied from the query. The getters still read
			// from the query while FQuery is set.
			FAccessLevel = AQuery.AccessLevel;
			Caption = AQuery.Name;
		}

		// Constructor to create a node from an XML node
		public TTaQueryTreeNode ( TQueryAccessLevel AAccessLevel, IXMLNode TreeNode, out String Category, out int Index ) : this( AAccessLevel )
		{
			// The Category and Index read here only go to the out parameters. The node stores
			// nothing of them.
			this.FCaption = TXml.StringAttr( TXml.k.userdata, TreeNode, "Caption" );

			Index = 0;
			Category = "";
			// This returns the text found directly under TreeNode and discards it. The Category
			// and Index come from a "Category" child element.
			ReadChildNodes( ref Index, ref Category, TreeNode.GetChildNodes() );
		}

		public virtual void Dispose()
		{
			// Deallocates all items etc.

			if( !Disposed_ )             // Make sure this code is only executed once.
			{
				// Clear runs before the list is freed, and it also frees FQuery and sets it to
				// nil, so the Free that follows receives nil.
				this.Clear();
				TObjectHelper.Free( this.FQuery );
				this.FQueryList.Free();
				Disposed_ = true;
			}
		}

		public void Write( IXMLNode ParentNode, [In] string Category, int Index, TQueryAccessLevel QueryAccessLevel )
		{
			// Recursively writes the TA Queries to the XML node. Skips Economy Queries if
			// QueryOwner is qlOffice

			if( FQuery != null )  // This is just a plain query
			{
				// A query of a different access level is left out of this write.
				if ( FQuery.AccessLevel == QueryAccessLevel ) // Only if this is the QueryAccessLevel
					FQuery.Write( ParentNode, Category, Index ); // Just write the Query
			} 
			else // It is a folder/category ...
			{
				string NodeCategory = Category;

				IXMLNode ChildNode;

				// A folder whose access level differs is not written itself, and its children are
				// written straight into ParentNode. This keeps empty folders of the other level
				// out of the XML while still writing matching queries inside them.
				if ( FAccessLevel == QueryAccessLevel ) // Don't write empty categories, i.e. Office Queries within an Economy Scope
				{ 
					ChildNode = ParentNode.AddChild( "QueryNode", -1 );
					TXml.AddStringAttr( TXml.k.userdata, ChildNode, "Caption", FCaption );

					// Only Office output stores a Category subnode with the path and index. The
					// XML constructor reads these back through ReadChildNodes.
					if ( QueryAccessLevel == TQueryAccessLevel.qalOffice ) // Office Queries?
					{ 
						IXMLNode IndexNode = ChildNode.AddChild( "Category", -1 ); // Add Category subnode
						TXml.AddIntegerAttr( TXml.k.userdata, IndexNode, "Index", Index );
						IndexNode.SetText( NodeCategory );
					}
				} 
				else
					ChildNode = ParentNode;

				// The path is extended even when this folder was skipped, so a child's Category
				// still contains every ancestor caption, e.g. "\Root\Sub".
				if ( QueryAccessLevel == TQueryAccessLevel.qalOffice ) // Office Queries?
					NodeCategory = NodeCategory + "\\" + FCaption; 

				// This loop runs for i = 0 up to ChildCount-1 and does nothing when there are no
				// children.
				int LoopVar = 0;  // 0 -> 0..ChildCount-1
				int stop = ChildCount - 1;
				if ( LoopVar <= stop ) 
				{
					stop++;
					do 
					{
						// Each child is written with its position in this folder as its Index.
						this[LoopVar].Write( ChildNode, NodeCategory, LoopVar, QueryAccessLevel );
						LoopVar++;
					} while ( LoopVar != stop );
				}
			}
		}

		// Adds the new node to the parent object and the query list. This should be called on an item that is owned by the query list.
		public void Add( TQueryAddOption QueryAddOption, TTaQueryTreeNode TaQueryTreeNode )
		{
			if( QueryAddOption == TQueryAddOption.qaoAsChild ) {  //  Add the node as a new child to this one.
				// The child keeps a back reference, so DeleteQuietAndWithoutAccessLevelCheck can
				// later find its owner's list.
				TaQueryTreeNode.FOwner = this;
				FQueryList.Add( TaQueryTreeNode );
			} else {            // Add this node after this one
				// Only the qaoAsChild option works on the root, because every other option needs
				// an owner.
				if( FOwner != null ) {
					// IndexOf returns -1 when this node is not in its owner's list. qaoAfter then
					// inserts at 0, and any other option falls through to an append in AddChildAt.
					int ThisNodeIndex = FOwner.FQueryList.IndexOf( this );  // Find the index of this node
					if ( QueryAddOption == TQueryAddOption.qaoAfter )       // If adding after this node, increment the index
						FOwner.AddChildAt( ThisNodeIndex + 1, TaQueryTreeNode );
					else
						FOwner.AddChildAt( ThisNodeIndex, TaQueryTreeNode );		
				} else {
					throw new Exception("No owner in TTaQueryTreeNode.Add");
				}
			}
		}

		// Adds a new child node at Index. Note that this doesn't do the add in any special order as 
		// we don't write in the tree order
		public void AddChildAt( int Index, TTaQueryTreeNode TaQueryTreeNode )
		{
			TaQueryTreeNode.FOwner = this;

			// An Index at or beyond the end appends instead of failing.
			if ( ChildCount > Index )
				FQueryList.Insert( Index, TaQueryTreeNode );
			else
				FQueryList.Add( TaQueryTreeNode ); // Add at the end
		}

		/// <summary>
		/// FOwner must be set. On the root this dereferences null.
		/// </summary>
		public void DeleteQuietAndWithoutAccessLevelCheck()
		{
			//  Deletes the node without calling its OkToDelete method or confirming
			
			FOwner.FQueryList.Remove( this ); // This should call Destroy
		}

		// Finds the folder node for a category path
		public TTaQueryTreeNode FindNode( string Category )
		{
			TTaQueryTreeNode Result = null;

			// A plain query node never matches a category, so only folders are returned.
			if ( FQuery == null ) // Only on a folder ... recursively
			{
				// A folder matches when its caption is empty or is a prefix of Category ending at
				// the path end or at a backslash. "A\B" matches a folder "A" but not one named
				// "AB".
				if ( ( SysUtils.CompareStr( FCaption, "" ) == 0 
					|| Borland.Delphi.Units.System.Pos( FCaption, Category ) == 1 )
					&& ( ( ( Category ?? "" ).Length == ( FCaption ?? "" ).Length ) 
					|| ( Category[( FCaption ?? "" ).Length] == '\\' ) ) ) 
				{
					if ( Borland.Delphi.Units.System.Pos( "\\", Category ) > 0 ) 
					{
						// This drops the first path segment so each child is tested against the
						// rest, e.g. "A\B\C" becomes "B\C" for the children of "A".
						Category = Category.Substring( Category.IndexOf( '\\' ) + 1 );

						int LoopVar = 0;
						int stop = ChildCount - 1;
						if ( LoopVar <= stop ) 
						{
							stop++;
							do 
							{
								Result = this[LoopVar].FindNode( Category );
								if ( Result != null ) 
									break;
								LoopVar++;
							} while ( LoopVar != stop );
						}
					} 
					else 
					{
						Result = this;
					}
				}
			}
			return Result;
		}

		// Finds the query with this Query ID
		public TTaQueryTreeNode FindQueryTreeNode( [In] string QueryID )
		{
			TTaQueryTreeNode Result;

			// A matching query ID is compared with a case-sensitive string comparison.
			if ( FQuery != null && SysUtils.CompareStr( FQuery.Id, QueryID ) == 0 )
			{
				Result = this;
			} 
			else  // Go recursively into this folder
			{ 
				int LoopVar = 0;
				int stop = ChildCount - 1;
				Result = null;

				if ( LoopVar <= stop ) 
				{
					stop++;
					do 
					{
						Result = this[LoopVar].FindQueryTreeNode( QueryID );
						if (Result!=null) 
							break;
						LoopVar++;
					} while ( LoopVar != stop );
				}
			}
			return Result;
		}

		// Called by the TTaQueryTree to delete all the owned items in TObjectList
		public void Clear()
		{
			// The list owns its children, so clearing it frees them as well.
			FQueryList.Clear();
			// FreeAndNil needs a ref object, so the typed field is copied out and then written
			// back as nil.
			object QueryObject = FQuery;
			SysUtils.FreeAndNil( ref QueryObject );
			FQuery = QueryObject as TTaQuery;
			FCaption = "";
		}

		public bool OkToRename( ITaNotifyApp NotifyApp )
		{ 
			// Checks whether this node can be renamed.

			bool Result;

			if ( FQuery != null ) 
			{
				Result = FQuery.OkToRename( NotifyApp );
			} 
			else 
			{
				// Renaming or deleting a folder depends only on whether its access level is
				// allowed.
				Result = NotifyApp.AllowedAccessLevel( FAccessLevel );
			}

			return Result;
		} 

		public bool OkToDelete( ITaNotifyApp NotifyApp )
		{ 
			// Checks whether this node can be deleted.

			bool Result;

			if ( FQuery != null ) // Just a query
			{
				Result = FQuery.OkToDelete( NotifyApp );
			} 
			else  // its a folder
			{
				Result = NotifyApp.AllowedAccessLevel( FAccessLevel );
			}
			return Result;
		} 

		public bool OkToAdd( ITaNotifyApp NotifyApp, TQueryAddOption AddOption, bool IsLocal, bool IsFolder, ref string Msg )
		{
			// This method always returns false.
			return false;
		}

		// Reads the category and its index from the child nodes and returns the text found among them
		private static string ReadChildNodes( ref int Index, ref string Category, IXMLNodeList NodeList )
		{
			string Result = "";

			int Count = NodeList.GetCount();
			for ( int LoopVar = 0; LoopVar < Count; LoopVar++ )
			{
				IXMLNode Node = NodeList.GetNode( LoopVar );

				if ( Node.GetNodeType() == TNodeType.ntElement )
				{
					if ( SysUtils.CompareStr( Node.GetLocalName(), "Category" ) == 0 )
					{
						// The text inside the Category element becomes the category path. Its
						// Index attribute is then read.
						Category = ReadChildNodes( ref Index, ref Category, Node.GetChildNodes() );
						Index = TXml.IntegerAttr( TXml.k.userdata, Node, "Index" );
					}
				}
				else if ( Node.GetNodeType() == TNodeType.ntText )
				{
					// If several text nodes appear, the last one wins.
					Result = Node.GetText();
				}
			}

			return Result;
		}

		#region Properties
		[Browsable( false )]
		public TTaQueryTreeNode OwnerNode
		{
			get
			{
				return FOwner;
			}
		}

		[Browsable( false )]
		public int ChildCount
		{
			get
			{
				return GetChildCount();
			}
		}

		[IndexerName( "Child" )]
		[Browsable( false )]
		public TTaQueryTreeNode this[int Index]
		{
			get
			{
				return GetChild( Index );
			}
		}

		[Browsable( false )]
		public string Caption
		{
			get
			{
				return GetCaption();
			}
			set
			{
				SetCaption( value );
			}
		}

		[Browsable( false )]
		public TTaQuery Query
		{
			get
			{
				return FQuery;
			}
		}

		[Browsable( false )]
		public TQueryAccessLevel AccessLevel
		{
			get
			{
				return GetAccessLevel();
			}
		}

		[Browsable( false )]
		public bool Expanded
		{
			get 
			{
				return FExpanded;
			}
			set
			{
				FExpanded = value;
			}
		}

		#endregion
	}
}
