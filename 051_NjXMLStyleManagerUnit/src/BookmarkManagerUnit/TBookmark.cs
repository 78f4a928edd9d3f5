/*
 * Models a named bookmark in an XML document. It writes text:bookmark-start and text:bookmark-end
 * elements whose text:name is either the bookmark Id or a cell id of the form Row.Col_Id, prefixed
 * with H for header cells. ParseBookmarkId and IsTableBookmarkId take such cell ids apart again.
 * Each bookmark owns a list of actions, which ReadActions fills from an element's comma-separated
 * "name$$data" text through TBookmarkActionsFactory, and which the Actions indexer and ActionCount
 * read back. GetNode uses the stream object and node bookmark id given at construction to find the
 * associated tree node.
 */
namespace BookmarkManagerUnit
{
    using Borland.Delphi;
    using Borland.Vcl;
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Borland.Vcl.Units;
    using BookmarkActionsFactoryUnit;
    using DGDStreamUnit;
    using TreeNodeDataUnit;

    [TUnitName("BookmarkManagerUnit")]
    public partial class TBookmark : IDisposable
    {
        
    	internal string FId;
    	/// <summary>
    	/// Created with ownership set to true, so clearing or freeing the list also frees the
    	/// actions it holds.
    	/// </summary>
    	internal TObjectList FActions;
        
    	/// <summary>
    	/// Kept untyped; GetNode casts it to TDGDStream before searching its tree.
    	/// </summary>
    	internal object FDGDStream;
    	/// <summary>
    	/// Key that GetNode passes to FindNodeByBookmarkId; it is empty when the bookmark is built
    	/// from an XML node.
    	/// </summary>
    	internal string FNodeBookmarkId;

        public const string BOOKMARK_START_ELEMENT = "text:bookmark-start";
        public const string BOOKMARK_END_ELEMENT = "text:bookmark-end";
        public const string BOOKMARK_NAME_ATTR = "text:name";

        /// <summary>
        /// Set by Dispose so that a second call does not free the action list again.
        /// </summary>
        protected internal bool Disposed_;
    	                                                                               
        public TBookmark([In] string aId,[In] string aNodeBookmarkId,object aDGDStream) : base()
        {
          FId = aId;
          FActions = new TObjectList(true);
          FDGDStream = aDGDStream;
          FNodeBookmarkId = aNodeBookmarkId;
        }

        
        /// <summary>
        /// Takes the id from the node's id attribute and passes an empty node bookmark id and no
        /// stream, so GetNode cannot be used on a bookmark built this way.
        /// </summary>
        public TBookmark([In] IXMLNode aNode) : this((string)aNode.GetAttribute("id"), "", null)
        {
        }

        /// <summary>
        /// Leaves every field at its default, including a null action list.
        /// </summary>
        public TBookmark()
        {
        }
    	
    	
        ///  <returns>
        ///  A TBookmarkAction
        ///  </returns>
        internal TBookmarkAction GetAction(int Index)
        {
            // Index is zero-based and is passed straight to the list, which handles any
            // out-of-range value.
            return ((TBookmarkAction)(FActions[(Index)]));
        }
    
        ///  <returns>
        ///  A Integer
        ///  </returns>
        internal int GetActionCount()
        {
            return FActions.Count;
        }
    
        ///  <returns>
        ///  A String
        ///  </returns>
        internal string BuildBookmarkId(int Row,int Col,bool Header)
        {
            string Result;
    
            // For Row 3, Col 4 and Id "bm1" this gives "3.4_bm1", or "H3.4_bm1" for a header cell;
            // ParseBookmarkId reads both forms back.
            if (Header)
            {
              Result = SysUtils.Format("H%d.%d_%s", new object[]{Row, Col, Id});
            }
            else
            {
              Result = SysUtils.Format("%d.%d_%s", new object[]{Row, Col, Id});
            }
            return Result;
        }
    
        ///  <summary>
        ///  Destroys the Object  by releasing the memory allocated for it.
        ///  </summary>
        public virtual void Dispose()
        {
            // Freeing the owning list also frees every action it still holds.
            if (!(Disposed_))
            {
              FActions.Free();
              Disposed_ = true;
            }
        }
    	
        public void AddAction(TBookmarkAction BookmarkAction)
        {
            FActions.Add(BookmarkAction);
        }
    
        public void ClearActions()
        {
            FActions.Clear();
        }
    
        ///  <summary>
        ///  creates an element in the specified XML node that holds the end bookmark
        ///  </summary>
        public void SetEndBookmark([In] IXMLNode Node)
        {
            IXMLNode aNode;
    
            // Appended as the last child and named with the plain Id, unlike the cell variant,
            // which uses a built cell id.
            aNode = Node.AddChild(BOOKMARK_END_ELEMENT, "", false, -1);
            aNode.SetAttribute(BOOKMARK_NAME_ATTR, Id);
        }
    
        public void ReadActions([In] IXMLNode BookmarkElement)
        {
            int Index;
            TStringList ActionNames;
    
            TBookmarkAction BookmarkAction;
            string curAction;
            int pos;
    
            ActionNames = new TStringList();
            try
            {
              // With StrictDelimiter only commas split entries, so spaces stay inside an entry's
              // name or data.
              ActionNames.StrictDelimiter = true;
              ActionNames.CommaText = BookmarkElement.GetText();
              for (Index = 0; Index <= ActionNames.Count - 1; Index++)
              {
                curAction = ActionNames[Index];
                // For the entry "Move$$12", pos is 5, so the factory gets the name "Move" and
                // SetDataStr gets "12", which is copied from position 7. Entries without "$$" are
                // skipped.
                pos = Borland.Delphi.Units.System.Pos("$$", curAction);
                if (pos > 0)
                {
                  BookmarkAction = TBookmarkActionsFactory.CreateAction(Borland.Delphi.Units.System.Copy(curAction, 1, pos - 1), this);
                  // A null result from the factory is skipped. Created actions are appended after
                  // any existing ones, so call ClearActions first to avoid keeping the earlier
                  // set.
                  if (BookmarkAction != null)
                  {
                    BookmarkAction.SetDataStr(Borland.Delphi.Units.System.Copy(curAction, pos + 2, curAction?.Length ?? 0));
                    AddAction(BookmarkAction);
                  }
                }
              }
            }
            finally
            {
              // The string list is freed even if the factory or SetDataStr raises.
              ActionNames.Free();
            }
        }
    	
        ///  <summary>
        ///  obtains the Node of the Tree Maintainer to which this bookmark is associated
        ///  </summary>
        public bool GetNode(out object Node)
        {
            bool Result;
    
            // Needs the stream given to the first constructor; the result reports only whether a
            // node with FNodeBookmarkId was found.
            Node = ((TDGDStream)(FDGDStream)).RootTreeNodeData.FindNodeByBookmarkId(FNodeBookmarkId);
            Result = Node != null;
            return Result;
        }
    
        ///  <summary>
        ///  creates an element in the specified XML node that holds the start bookmark
        ///  </summary>
        public void SetCellStartBookmark(int Row,int Col,bool Header,[In] IXMLNode Node, [DefaultParameterValue(false)] bool InsertAsFirstChild)
        {
            IXMLNode aNode;
    
            // Position 0 puts the start element before the node's existing children, and -1
            // appends it.
            if (InsertAsFirstChild)
            {
              aNode = Node.AddChild(BOOKMARK_START_ELEMENT, "", false, 0);
            }
            else
            {
              aNode = Node.AddChild(BOOKMARK_START_ELEMENT, "", false, -1);
            }
            // Calling SetCellEndBookmark with the same Row, Col and Header produces the matching
            // end element.
            aNode.SetAttribute(BOOKMARK_NAME_ATTR, BuildBookmarkId(Row, Col, Header));
        }
    
        ///  <summary>
        ///  creates an element in the specified XML node that holds the end bookmark
        ///  </summary>
        public void SetCellEndBookmark(int Row,int Col,bool Header,[In] IXMLNode Node)
        {
            IXMLNode aNode;
    
            aNode = Node.AddChild(BOOKMARK_END_ELEMENT, "", false, -1);
            aNode.SetAttribute(BOOKMARK_NAME_ATTR, BuildBookmarkId(Row, Col, Header));
        }
    
        public static bool ParseBookmarkId([In] string Id,out int Row,out int Col,out bool Header)
        {
            bool Result;
    
            int Position;
            string bId;
    
            Row = 0;
            Col = 0;
            Header = false;
            // Takes the first underscore. Row and column digits never contain one, so the bookmark
            // Id after it may contain underscores.
            Position = Borland.Delphi.Units.System.Pos("_", Id);
            // An empty or underscore-free Id returns False with all outputs zeroed, and Id[0] is
            // then never read.
            Result = Position > 0;
            if (Result)
            {
              // Id[0] uses zero-based C# indexing, while Copy and Pos are one-based.
              Header = (Id[0] == 'H');
              if (Header)
              {
                // For "H3.4_bm1" the underscore is at 5, so Copy(Id, 2, 3) gives "3.4"; without
                // the H, Copy(Id, 1, Position - 1) gives the same slice.
                bId = Borland.Delphi.Units.System.Copy(Id, 2, Position - 2);
              }
              else
              {
                bId = Borland.Delphi.Units.System.Copy(Id, 1, Position - 1);
              }
              Position = Borland.Delphi.Units.System.Pos(".", bId);
              // For "3.4" the dot is at 2, giving Row "3" and Col "4". StrToInt raises on
              // non-numeric text, so a True result depends only on the underscore.
              Row = SysUtils.StrToInt(Borland.Delphi.Units.System.Copy(bId, 1, Position - 1));
              Col = SysUtils.StrToInt(Borland.Delphi.Units.System.Copy(bId, Position + 1, bId?.Length ?? 0));
            }
            return Result;
        }
    
        ///  <summary>
        ///  returns True if the id is the bookmark id of a table cell
        ///  </summary>
        public static bool IsTableBookmarkId([In] string Id,out string BookmarkId)
        {
            bool Result;
    
            int Position;
    
            BookmarkId = "";
            // Any id with an underscore counts, and the text after the first one is returned; for
            // example, "3.4_bm1" yields "bm1".
            Position = Borland.Delphi.Units.System.Pos("_", Id);
            Result = Position > 0;
            if (Result)
            {
              BookmarkId = Borland.Delphi.Units.System.Copy(Id, Position + 1, Id?.Length ?? 0);
            }
            return Result;
        }
    
        ///  <summary>
        ///  retrieves the action with the supplied index
        ///  </summary>
        [Browsable(false), IndexerName("Actions")]
        public TBookmarkAction this[int Index]
        {
            get
            {
                return GetAction(Index);
            }
        }
    
        ///  <summary>
        ///  retrieves the number of actions attached to the bookmark
        ///  </summary>
        [Browsable(false)]
        public int ActionCount
        {
            get
            {
                return GetActionCount();
            }
        }
    
        ///  <summary>
        ///  identifies the bookmark
        ///  </summary>
        [Browsable(false)]
        public string Id
        {
            get
            {
                return FId;
            }
        }
    
        [Browsable(false)]
        public string NodeBookmarkId
        {
            get
            {
                return FNodeBookmarkId;
            }
        }
    
        public void Free()
        {
            TObjectHelper.Free(this);
        }
    
        /// <summary>
        /// This method and the static helpers below forward to TObjectHelper, passing the instance
        /// or the MetaTBookmark value unchanged.
        /// </summary>
        [return: TAliasType(typeof(TClass))]
        public TClass ClassType()
        {
            return TObjectHelper.ClassType(this);
        }
    
        [TMethod(4)]
        public static string ClassName(MetaTBookmark Self)
        {
            return TObjectHelper.ClassName(Self);
        }
    
        [TMethod(4)]
        public static bool ClassNameIs(MetaTBookmark Self,[In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }
    
        [TMethod(4)]
        [return: TAliasType(typeof(TClass))]
        public static TClass ClassParent(MetaTBookmark Self)
        {
            return TObjectHelper.ClassParent(Self);
        }
    
        [TMethod(4)]
        public static System.Type ClassInfo(MetaTBookmark Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }
    
        [TMethod(4)]
        public static bool InheritsFrom(MetaTBookmark Self,TClass AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }
    
        [TMethod(4)]
        public static System.Reflection.MemberInfo MethodAddress(MetaTBookmark Self,[In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }
    
        [TMethod(4)]
        public static string MethodName(MetaTBookmark Self,System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }
    
        /// <summary>
        /// Lookup by name is delegated to TObjectHelper for this instance.
        /// </summary>
        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }
    
        /// <summary>
        /// The message is passed by reference so that TObjectHelper's dispatch can replace it.
        /// </summary>
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
    }
}
