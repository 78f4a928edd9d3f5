/*
 * Keeps a sorted, id-keyed collection of TBookmark objects and moves them to and from XML nodes.
 * Ids come from one of two sources. AddStartBookmark and AddTableBookmark build them from a
 * brace-stripped prefix plus a running counter. AddBookmark takes them from the caller, and Read
 * uses it for each bm or tbm child. Lookups use binary search on the sorted TStringList, and Write
 * emits one bm child per bookmark in that sorted order. Clear frees every bookmark and resets the
 * counter, so generated ids start again at the prefix plus 0.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace BookmarkManagerUnit
{
	[TUnitName("BookmarkManagerUnit")]
	public class TBookmarkManager : System.IDisposable
	{
		static TBookmarkManager()
		{
			// Forces the unit's class constructor to run before any member of this type is used.
			RuntimeHelpers.RunClassConstructor(typeof(BookmarkManagerUnit.Units.BookmarkManagerUnit).TypeHandle);
		}

		/// <summary>
		/// The next number appended to the prefix for generated ids; it rises by one after each
		/// generated bookmark and is reset to 0 by Clear.
		/// </summary>
		internal Int32 FBookMarkIdCounter;
		/// <summary>
		/// The list contains TBookmark objects
		/// </summary>
		internal TStringList /* TList<TBookmark> */ FBookmarks;
		internal String FBookMarkIdPrefix;
		internal TBookmark GetBookmark([In] Int32 Index)
		{
			return (TBookmark)FBookmarks.get_Objects(Index);
		}

		internal Int32 GetCount()
		{
			return FBookmarks.Count;
		}

		/// <summary>
		/// Braces are removed from the prefix, so a prefix of "{AB}" becomes "AB" and the first
		/// generated id is "AB0".
		/// </summary>
		public TBookmarkManager([In] [DefaultParameterValue("")] String aBookMarkIdPrefix)
		{
			FBookmarks = new TStringList();
			// Find uses binary search, which only gives correct results while the list stays
			// sorted.
			FBookmarks.Sorted = true;
			// With dupIgnore, adding an id that is already in the list does not create a second
			// entry.
			FBookmarks.Duplicates = TDuplicates.dupIgnore;

			FBookMarkIdPrefix = SysUtils.StringReplace(aBookMarkIdPrefix, @"{", @"", TReplaceFlags.rfReplaceAll);
			FBookMarkIdPrefix = SysUtils.StringReplace(FBookMarkIdPrefix, @"}", @"", TReplaceFlags.rfReplaceAll);
		}
		protected internal Boolean Disposed_;
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				// Clear runs first so each bookmark object is freed while the list can still be
				// walked.
				Clear();
				FBookmarks.Free();
				Disposed_ = true;
			}
		}

		/// <summary>
		/// Builds the id from the prefix and the counter, then adds a text:bookmark-start child
		/// under Node with that id as text:name. It stores the bookmark and advances the counter;
		/// with prefix "P" and counter 3 the id is "P3" and the counter becomes 4.
		/// </summary>
		public TBookmark AddStartBookmark([In] IXMLNode Node, [In] String aNodeBookmarkId, Object aDgdStream)
		{
			TBookmark result = new TBookmark(String.Concat(FBookMarkIdPrefix, SysUtils.IntToStr(FBookMarkIdCounter)), aNodeBookmarkId, aDgdStream);

			IXMLNode XMLBookmarkNode = Node.AddChild("text:bookmark-start", "", false, -1);
			XMLBookmarkNode.SetAttribute("text:name", result.FId);

			FBookmarks.AddObject(result.FId, result);

			FBookMarkIdCounter = FBookMarkIdCounter + 1;
			return result;
		}

		/// <summary>
		/// When the id is already stored, the existing object is returned and the node id and
		/// stream passed in are not used, so repeated ids share one bookmark.
		/// </summary>
		public TBookmark AddBookmark([In] String aBookmarkId, [In] String aNodeBookmarkId, Object aDgdStream)
		{
			Int32 Index = FBookmarks.IndexOf(aBookmarkId);
			TBookmark result;
			if (Index == -1)
			{
				result = new TBookmark(aBookmarkId, aNodeBookmarkId, aDgdStream);
				FBookmarks.AddObject(result.FId, result);
			}
			else
			{
				result = (TBookmark)FBookmarks.get_Objects(Index);
			}

			return result;
		}

		/// <summary>
		/// Uses the same prefix-plus-counter ids as AddStartBookmark but adds no XML node.
		/// </summary>
		public TBookmark AddTableBookmark([In] String aNodeBookmarkId, Object aDgdStream)
		{
			TBookmark result = new TBookmark(FBookMarkIdPrefix + SysUtils.IntToStr(FBookMarkIdCounter), aNodeBookmarkId, aDgdStream);

			FBookmarks.AddObject(result.FId, result);

			FBookMarkIdCounter++;

			return result;
		}

		/// <summary>
		/// Looks the id up directly. Only on a miss, and only when TBookmark.IsTableBookmarkId
		/// accepts the id, it retries with the node bookmark id that call returns; it returns null
		/// when both lookups miss.
		/// </summary>
		public TBookmark GetBookmark(String aBookmarkId)
		{

			String aNodeBookmarkId;

			TBookmark bm;
			bm = this.Find(aBookmarkId);

			if (bm == null && TBookmark.IsTableBookmarkId(aBookmarkId, out aNodeBookmarkId))
			{
				bm = this.Find(aNodeBookmarkId);

			}
			return bm;
		}

		public TBookmark Find([In] String Id)
		{
			Int32 Index = 0;
			TBookmark result;
			// On a match, Index receives the position of the entry in the sorted list.
			if (FBookmarks.Find(Id, ref Index))
			{
				result = (TBookmark)FBookmarks.get_Objects(Index);
			}
			else
			{
				result = null;
			}

			return result;
		}

		public void Clear()
		{
			// On an empty list Loop_Stop is -1, so the loop body does not run.
			Int32 Loop_Stop = FBookmarks.Count - 1;
			for (Int32 Loop_Counter = 0; Loop_Counter <= Loop_Stop; Loop_Counter++)
			{
				TObjectHelper.Free(FBookmarks.get_Objects(Loop_Counter));
			}

			FBookmarks.Clear();

			// Because the counter restarts, ids generated after Clear can repeat ids generated
			// before it.
			FBookMarkIdCounter = 0;
		}

		public void Read([In] IXMLNode Node, Object DgdStream, [In] String aNodeBookmarkId, [DefaultParameterValue(null)] TObjectList /* TList<TBookmark> */ NewBookmarks)
		{
			TBookmark Bookmark;
			Bookmark = null;
			if (NewBookmarks != null)
			{
				// The bookmarks remain owned by this manager, so the caller's list must not free
				// them.
				NewBookmarks.OwnsObjects = false;
			}

			Int32 Loop_Stop0 = Node.GetChildNodes().GetCount() - 1;
			for (Int32 Loop_Counter0 = 0; Loop_Counter0 <= Loop_Stop0; Loop_Counter0++)
			{
				IXMLNode ChildNode = Node.GetChildNodes().GetNode(Loop_Counter0);
				// Only children named exactly bm or tbm, compared ordinally and case-sensitively,
				// are read; all other children are skipped.
				if (String.CompareOrdinal(ChildNode.GetNodeName(), "bm") == 0 || String.CompareOrdinal(ChildNode.GetNodeName(), "tbm") == 0)
				{
					Bookmark = this.AddBookmark((String)ChildNode.GetAttribute("id"), aNodeBookmarkId, DgdStream);

					if (NewBookmarks != null)
					{
						NewBookmarks.Add(Bookmark);
					}
					// ReadActions also runs on a reused bookmark when the same id appears again.
					Bookmark.ReadActions(ChildNode);
				}
			}
		}

		public void Write([In] IXMLNode Node)
		{
			Int32 Loop_Stop1 = Count - 1;
			for (Int32 Loop_Counter1 = 0; Loop_Counter1 <= Loop_Stop1; Loop_Counter1++)
			{
				// The indexer follows sorted id order, so the bm children are written in that
				// order, not in insertion order, and Read accepts them back.
				this[Loop_Counter1].Write(Node.AddChild("bm", -1));
			}
		}

		#region VCL.NET Component Model Support

		/// <summary>
		/// Index is a position in the sorted list, not the order in which bookmarks were added.
		/// </summary>
		[IndexerName("Bookmarks")]
		[System.ComponentModel.Browsable(false)]
		public TBookmark this[[In] Int32 Index]
		{
			get
			{
				Int32 Index2 = Index;
				return GetBookmark(Index2);
			}
		}

		[System.ComponentModel.Browsable(false)]
		public Int32 Count
		{
			get
			{
				return GetCount();
			}
		}

		public void Free()
		{
			TObjectHelper.Free(this);
		}


		public TClass ClassType()
		{
			return TObjectHelper.ClassType(this);
		}


		[TMethod(4u)]
		public static String ClassName(TClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}


		[TMethod(4u)]
		public static Boolean ClassNameIs(TClass Self, [In] String Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}


		[TMethod(4u)]
		public static TClass ClassParent(TClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}


		[TMethod(4u)]
		public static System.Type ClassInfo(TClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}


		[TMethod(4u)]
		public static Boolean InheritsFrom(TClass Self, TClass AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}


		[TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(TClass Self, [In] String AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}


		[TMethod(4u)]
		public static String MethodName(TClass Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}


		public Object FieldAddress([In] String AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}


		public void Dispatch(ref Object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

		#endregion
	}
}
