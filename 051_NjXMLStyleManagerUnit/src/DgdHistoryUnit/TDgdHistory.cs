/*
 * Keeps an in-memory history of tree nodes, named groups and per-node versions, loads it from and
 * saves it to an XML stream, and answers lookups over it. Three sorted lists hold the data: nodes
 * and groups ordered by Id, and versions ordered by node id, then by version number from highest
 * to lowest, then with deleted entries first. Lookups build a temporary probe object, search the
 * sorted list with it and free it. GetHighestVersion and GetNextVersion together walk one node's
 * versions from newest to oldest. Group settings are not kept on TGroup but on each version
 * carrying that group id, so group operations scan the whole version list.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using DgdHistoryXml.Units;
using DocumentGeneratorUtilsUnit.Units;
using SortedObjectListUnit.Units;
using TreeNodeDataUnit;

namespace DgdHistoryUnit
{
	[TUnitName("DgdHistoryUnit")]
	public partial class TDgdHistory : IDisposable
	{
		public partial class TNode
		{
			#region Fields
			/// <summary>
			/// NodeCompare sorts FNodeList by this key. The Id property has no setter, so only
			/// ReadData, Assign or TDgdHistory's internal code set it.
			/// </summary>
			internal string FId;
			internal string FParentId;
			internal bool FDeleted;
			
			#endregion
			#region Internal methods
			/// <summary>
			/// Copies the three persisted attributes from an XML node item. WriteData is its
			/// mirror, so a read followed by a write keeps the same values.
			/// </summary>
			internal void ReadData(DgdHistoryXml.IXMLNodeItemType Node)
			{
				FId = Node.Id;
				FDeleted = Node.Deleted;
				FParentId = Node.ParentId;
			}
			
			internal void WriteData(DgdHistoryXml.IXMLNodeItemType Node)
			{
				Node.Id = Id;
				Node.Deleted = Deleted;
				Node.ParentId = ParentId;
			}
			
			#endregion
			#region Constructors
			/// <summary>
			/// With null, every field keeps its default, which is what probes and copies start from
			/// before their fields are filled.
			/// </summary>
			public TNode([DefaultParameterValue(null)] DgdHistoryXml.IXMLNodeItemType Node) : base()
			{
				if (Node != null)
				{
					ReadData(Node);
				};
			}
			
			#endregion
			#region User code
			/// <summary>
			/// Builds an independent TNode with the same three fields by creating an empty node and
			/// calling Assign on it.
			/// </summary>
			public TDgdHistory.TNode CreateCopy()
			{
				TDgdHistory.TNode Result = null;
				Result = new TDgdHistory.TNode(null);
				Result.Assign(this);
				return Result;
			}
		
			/// <summary>
			/// Copies the fields directly, so it can also overwrite the read-only Id. Source must
			/// not be null, or the first field access throws.
			/// </summary>
			public void Assign(TDgdHistory.TNode Source)
			{
				FId = Source.FId;
				FParentId = Source.FParentId;
				FDeleted = Source.FDeleted;
			}
			#endregion
			#region Property access methods
			[Browsable(false)]
			public string Id
			{
				get
				{
					return FId;
				}
			}
			
			[Browsable(false)]
			public string ParentId
			{
				get
				{
					return FParentId;
				}
				set
				{
					FParentId = value;
				}
			}
			
			[Browsable(false)]
			public bool Deleted
			{
				get
				{
					return FDeleted;
				}
				set
				{
					FDeleted = value;
				}
			}
			#endregion
			#region TObject emulation
			/// <summary>
			/// FindNode calls Free on its probe nodes through this method.
			/// </summary>
			public void Free()
			{
				TObjectHelper.Free(this);
			}
			
			public TClass ClassType()
			{
				return TObjectHelper.ClassType(this);
			}
			
			public static string ClassName(TNodeClass Self)
			{
				return TObjectHelper.ClassName(Self);
			}
			
			public static bool ClassNameIs(TNodeClass Self, string Name)
			{
				return TObjectHelper.ClassNameIs(Self, Name);
			}
			
			public static TClass ClassParent(TNodeClass Self)
			{
				return TObjectHelper.ClassParent(Self);
			}
			
			public static Type ClassInfo(TNodeClass Self)
			{
				return TObjectHelper.ClassInfo(Self);
			}
			
			public static bool InheritsFrom(TNodeClass Self, TClass AClass)
			{
				return TObjectHelper.InheritsFrom(Self, AClass);
			}
			
			public static MemberInfo MethodAddress(TNodeClass Self, string AName)
			{
				return TObjectHelper.MethodAddress(Self, AName);
			}
			
			public static string MethodName(TNodeClass Self, MemberInfo ACode)
			{
				return TObjectHelper.MethodName(Self, ACode);
			}
			
			public object FieldAddress(string AName)
			{
				return TObjectHelper.FieldAddress(this, AName);
			}
			
			public void Dispatch(ref object Message)
			{
				TObjectHelper.Dispatch(this, ref Message);
			}
			#endregion
		}
		
		public partial class TGroup
		{
			#region Fields
			/// <summary>
			/// GroupCompare sorts FGroupList by FId. AddGroup fills it with a newly created GUID
			/// string.
			/// </summary>
			internal string FId;
			internal string FName;
			internal string FDescription;
			internal string FDescriptionHeader;
			
			#endregion
			#region Internal methods
			/// <summary>
			/// Maps the XML Descriptionheader attribute to DescriptionHeader. WriteData writes the
			/// same four values back.
			/// </summary>
			internal void ReadData(DgdHistoryXml.IXMLGroupItemType Node)
			{
				FId = Node.Id;
				FName = Node.Name;
				FDescriptionHeader = Node.Descriptionheader;
				FDescription = Node.Description;
			}
			
			internal void WriteData(DgdHistoryXml.IXMLGroupItemType Node)
			{
				Node.Id = Id;
				Node.Name = Name;
				Node.Descriptionheader = DescriptionHeader;
				Node.Description = Description;
			}
			
			#endregion
			#region Constructors
			public TGroup([DefaultParameterValue(null)] DgdHistoryXml.IXMLGroupItemType Node) : base()
			{
				if (Node != null)
				{
					ReadData(Node);
				};
			}
			
			#endregion
			#region User code
			/// <summary>
			/// Copies the four fields one by one rather than through an Assign method, so any new
			/// field must be added here too.
			/// </summary>
			public TDgdHistory.TGroup CreateCopy()
			{
				TDgdHistory.TGroup Result = null;
				Result = new TDgdHistory.TGroup(null);
				Result.FId = FId;
				Result.FName = FName;
				Result.FDescription = FDescription;
				Result.FDescriptionHeader = FDescriptionHeader;
				return Result;
			}
			#endregion
			#region Property access methods
			[Browsable(false)]
			public string Id
			{
				get
				{
					return FId;
				}
			}
			
			[Browsable(false)]
			public string Name
			{
				get
				{
					return FName;
				}
				set
				{
					FName = value;
				}
			}
			
			[Browsable(false)]
			public string DescriptionHeader
			{
				get
				{
					return FDescriptionHeader;
				}
				set
				{
					FDescriptionHeader = value;
				}
			}
			
			[Browsable(false)]
			public string Description
			{
				get
				{
					return FDescription;
				}
				set
				{
					FDescription = value;
				}
			}
			#endregion
			#region TObject emulation
			public void Free()
			{
				TObjectHelper.Free(this);
			}
			
			public TClass ClassType()
			{
				return TObjectHelper.ClassType(this);
			}
			
			public static string ClassName(TGroupClass Self)
			{
				return TObjectHelper.ClassName(Self);
			}
			
			public static bool ClassNameIs(TGroupClass Self, string Name)
			{
				return TObjectHelper.ClassNameIs(Self, Name);
			}
			
			public static TClass ClassParent(TGroupClass Self)
			{
				return TObjectHelper.ClassParent(Self);
			}
			
			public static Type ClassInfo(TGroupClass Self)
			{
				return TObjectHelper.ClassInfo(Self);
			}
			
			public static bool InheritsFrom(TGroupClass Self, TClass AClass)
			{
				return TObjectHelper.InheritsFrom(Self, AClass);
			}
			
			public static MemberInfo MethodAddress(TGroupClass Self, string AName)
			{
				return TObjectHelper.MethodAddress(Self, AName);
			}
			
			public static string MethodName(TGroupClass Self, MemberInfo ACode)
			{
				return TObjectHelper.MethodName(Self, ACode);
			}
			
			public object FieldAddress(string AName)
			{
				return TObjectHelper.FieldAddress(this, AName);
			}
			
			public void Dispatch(ref object Message)
			{
				TObjectHelper.Dispatch(this, ref Message);
			}
			#endregion
		}
		
		public partial class TVersion
		{
			#region Fields
			/// <summary>
			/// FVersion is the stored version string. TTreeNodeData.ParseVersion derives FHiVer and
			/// FLoVer from it, and together with FNodeId and FNodeDeleted they form the sort key of
			/// VersionCompare.
			/// </summary>
			internal string FNodeId;
			internal string FVersion;
			internal int FHiVer;
			internal int FLoVer;
			internal bool FNodeDeleted;
			internal string FDescription;
			internal string FDescriptionHeader;
			internal bool FSilentUpdate;
			internal bool FIgnoreUpdate;
			internal string FGroupId;
			internal string FAppVersion;
			internal bool FUpdateRowSelection;
			internal bool FParentChanged;
			
			#endregion
			#region Internal methods
			/// <summary>
			/// FHiVer and FLoVer are rebuilt from the Version string on every read, which is why
			/// WriteData stores only the string.
			/// </summary>
			internal void ReadData(DgdHistoryXml.IXMLVersionItemType Node)
			{
				int Hi = default(int);
				int Lo = default(int);
				FNodeId = Node.Nodeid;
				FVersion = Node.Version;
				TTreeNodeData.ParseVersion(FVersion, out Hi, out Lo);
				FHiVer = Hi;
				FLoVer = Lo;
				FNodeDeleted = Node.Deleted;
				FDescription = Node.Description;
				FDescriptionHeader = Node.Descriptionheader;
				FSilentUpdate = Node.SilentUpdate;
				FIgnoreUpdate = Node.IgnoreUpdate;
				FGroupId = Node.Groupid;
				FAppVersion = Node.AppVersion;
				FUpdateRowSelection = Node.UpdateRowSelection;
				FParentChanged = Node.ParentChanged;
			}
			
			/// <summary>
			/// Writes every persisted field. FHiVer and FLoVer are left out because ReadData
			/// recomputes them from Version.
			/// </summary>
			internal void WriteData(DgdHistoryXml.IXMLVersionItemType Node)
			{
				Node.Nodeid = NodeId;
				Node.Version = Version;
				Node.Description = Description;
				Node.Descriptionheader = DescriptionHeader;
				Node.SilentUpdate = SilentUpdate;
				Node.IgnoreUpdate = IgnoreUpdate;
				Node.Groupid = GroupId;
				Node.AppVersion = AppVersion;
				Node.UpdateRowSelection = FUpdateRowSelection;
				Node.Deleted = FNodeDeleted;
				Node.ParentChanged = FParentChanged;
			}
			
			#endregion
			#region Constructors
			/// <summary>
			/// With null, all fields stay at their defaults (FHiVer and FLoVer are 0). CreateCopy
			/// uses it this way as an empty target.
			/// </summary>
			public TVersion([In] [DefaultParameterValue(null)] DgdHistoryXml.IXMLVersionItemType Node) : base()
			{
				if (Node != null)
				{
					ReadData(Node);
				};
			}
			
			/// <summary>
			/// Builds a search probe or a new entry. The string is parsed at once, so the sort key
			/// is complete before the object reaches a list or a Search.
			/// </summary>
			public TVersion([In] string aNodeId, [In] string aVersion, bool aDeleted) : base()
			{
				int Hi = default(int);
				int Lo = default(int);
				FNodeId = aNodeId;
				FVersion = aVersion;
				FNodeDeleted = aDeleted;
				TTreeNodeData.ParseVersion(FVersion, out Hi, out Lo);
				FHiVer = Hi;
				FLoVer = Lo;
			}
			
			public TVersion() : base()
			{
			}
			
			#endregion
			#region User code
			/// <summary>
			/// Copies every field, including the already parsed FHiVer and FLoVer, so no reparse is
			/// needed.
			/// </summary>
			public TDgdHistory.TVersion CreateCopy()
			{
				TDgdHistory.TVersion Result = null;
				Result = new TDgdHistory.TVersion(null);
				Result.FNodeId = FNodeId;
				Result.FVersion = FVersion;
				Result.FHiVer = FHiVer;
				Result.FLoVer = FLoVer;
				Result.FNodeDeleted = FNodeDeleted;
				Result.FDescription = FDescription;
				Result.FDescriptionHeader = FDescriptionHeader;
				Result.FSilentUpdate = FSilentUpdate;
				Result.FIgnoreUpdate = FIgnoreUpdate;
				Result.FGroupId = FGroupId;
				Result.FAppVersion = FAppVersion;
				Result.FUpdateRowSelection = FUpdateRowSelection;
				Result.FParentChanged = FParentChanged;
				return Result;
			}
		
			/// <summary>
			/// Compares the high number first and uses the low number only on a tie. For example,
			/// 2.5 against 2.7 is true (5 &lt;= 7), 1.9 against 2.0 is true because 1 &lt; 2, and
			/// 3.0 against 2.9 is false. Version must not be null.
			/// </summary>
			public bool IsEqualOrLower(TDgdHistory.TVersion Version)
			{
				bool Result = default(bool);
				bool Flag = false;
				if (FHiVer > Version.FHiVer)
				{
					Flag = false;
				}
				else if (FHiVer != Version.FHiVer)
				{
					Flag = true;
				}
				else if (FLoVer <= Version.FLoVer)
				{
					Flag = true;
				}
				else
				{
					Flag = false;
				};
				Result = Flag;
				return Result;
			}
		
			/// <summary>
			/// Replaces the version string and the deleted flag and reparses them. Both are sort
			/// keys of VersionCompare, and this method does not reorder any list that holds the
			/// object.
			/// </summary>
			public void Update([In] string aVersion, bool aDeleted)
			{
				int Hi = default(int);
				int Lo = default(int);
				FVersion = aVersion;
				FNodeDeleted = aDeleted;
				TTreeNodeData.ParseVersion(FVersion, out Hi, out Lo);
				FHiVer = Hi;
				FLoVer = Lo;
			}
			#endregion
			#region Property access methods
			/// <summary>
			/// NodeId, Version and NodeDeleted are read-only, so the sort key changes only through
			/// Update or the internal fields.
			/// </summary>
			[Browsable(false)]
			public string NodeId
			{
				get
				{
					return FNodeId;
				}
			}
			
			[Browsable(false)]
			public string Version
			{
				get
				{
					return FVersion;
				}
			}
			
			[Browsable(false)]
			public bool NodeDeleted
			{
				get
				{
					return FNodeDeleted;
				}
			}
			
			[Browsable(false)]
			public string DescriptionHeader
			{
				get
				{
					return FDescriptionHeader;
				}
				set
				{
					FDescriptionHeader = value;
				}
			}
			
			[Browsable(false)]
			public string Description
			{
				get
				{
					return FDescription;
				}
				set
				{
					FDescription = value;
				}
			}
			
			[Browsable(false)]
			public bool SilentUpdate
			{
				get
				{
					return FSilentUpdate;
				}
				set
				{
					FSilentUpdate = value;
				}
			}
			
			[Browsable(false)]
			public bool IgnoreUpdate
			{
				get
				{
					return FIgnoreUpdate;
				}
				set
				{
					FIgnoreUpdate = value;
				}
			}
			
			/// <summary>
			/// GroupId is not part of the sort key, so ChangeGroupId and the group setters can
			/// change it without reordering FVersionList.
			/// </summary>
			[Browsable(false)]
			public string GroupId
			{
				get
				{
					return FGroupId;
				}
				set
				{
					FGroupId = value;
				}
			}
			
			[Browsable(false)]
			public string AppVersion
			{
				get
				{
					return FAppVersion;
				}
				set
				{
					FAppVersion = value;
				}
			}
			
			[Browsable(false)]
			public bool UpdateRowSelection
			{
				get
				{
					return FUpdateRowSelection;
				}
				set
				{
					FUpdateRowSelection = value;
				}
			}
			
			[Browsable(false)]
			public bool ParentChanged
			{
				get
				{
					return FParentChanged;
				}
				set
				{
					FParentChanged = value;
				}
			}
			#endregion
			#region TObject emulation
			public void Free()
			{
				TObjectHelper.Free(this);
			}
			
			public TClass ClassType()
			{
				return TObjectHelper.ClassType(this);
			}
			
			public static string ClassName(TVersionClass Self)
			{
				return TObjectHelper.ClassName(Self);
			}
			
			public static bool ClassNameIs(TVersionClass Self, string Name)
			{
				return TObjectHelper.ClassNameIs(Self, Name);
			}
			
			public static TClass ClassParent(TVersionClass Self)
			{
				return TObjectHelper.ClassParent(Self);
			}
			
			public static Type ClassInfo(TVersionClass Self)
			{
				return TObjectHelper.ClassInfo(Self);
			}
			
			public static bool InheritsFrom(TVersionClass Self, TClass AClass)
			{
				return TObjectHelper.InheritsFrom(Self, AClass);
			}
			
			public static MemberInfo MethodAddress(TVersionClass Self, string AName)
			{
				return TObjectHelper.MethodAddress(Self, AName);
			}
			
			public static string MethodName(TVersionClass Self, MemberInfo ACode)
			{
				return TObjectHelper.MethodName(Self, ACode);
			}
			
			public object FieldAddress(string AName)
			{
				return TObjectHelper.FieldAddress(this, AName);
			}
			
			public void Dispatch(ref object Message)
			{
				TObjectHelper.Dispatch(this, ref Message);
			}
			#endregion
		}
		
		#region Constructors
		/// <summary>
		/// Each list gets its comparison delegate here, and the list's Add, Search and Sort
		/// operations order entries by these methods.
		/// </summary>
		public TDgdHistory() : base()
		{
			FNodeList = new SortedObjectListUnit.TSortedObjectList(new SortedObjectListUnit.TCompareEvent(NodeCompare));
			FGroupList = new SortedObjectListUnit.TSortedObjectList(new SortedObjectListUnit.TCompareEvent(GroupCompare));
			FVersionList = new SortedObjectListUnit.TSortedObjectList(new SortedObjectListUnit.TCompareEvent(VersionCompare));
		}
		
		#endregion
		#region Fields
		internal SortedObjectListUnit.TSortedObjectList FNodeList;
		internal SortedObjectListUnit.TSortedObjectList FGroupList;
		internal SortedObjectListUnit.TSortedObjectList FVersionList;
		
		public const string HistoryFileName = "__history.xml";
		/// <summary>
		/// Dispose sets this flag, so a second call does not free the lists again.
		/// </summary>
		protected internal bool Disposed_ = false;
		#endregion
		#region Internal methods
		/// <summary>
		/// Ordinal comparison that treats null as empty, so a null id and an empty id compare as 0.
		/// It is used for equality tests on node and group ids.
		/// </summary>
		private static int StrComp(string S1, string S2)
		{
			return string.CompareOrdinal(S1 == null ? "" : S1, S2 == null ? "" : S2);
		}
		
		/// <summary>
		/// Orders nodes by Id with SysUtils.AnsiCompareStr. FindNode's Search depends on this
		/// order.
		/// </summary>
		internal int NodeCompare(object Item1, object Item2)
		{
			int Result = 0;
			int C = 0;
			C = SysUtils.AnsiCompareStr(((TNode)Item1).Id, ((TNode)Item2).Id);
			Result = C;
			return Result;
		}
		
		internal int GroupCompare(object Item1, object Item2)
		{
			int Result = 0;
			int C = 0;
			C = SysUtils.AnsiCompareStr(((TGroup)Item1).Id, ((TGroup)Item2).Id);
			Result = C;
			return Result;
		}
		
		/// <summary>
		/// Orders by NodeId ascending, then by HiVer and LoVer descending (V2 minus V1), then puts
		/// a deleted entry before a live one with the same number. For one node, (Hi,Lo) pairs
		/// (1,9), (2,1) and (1,10) sort as (2,1), (1,10), (1,9). A negative result means Item1
		/// comes first.
		/// </summary>
		internal int VersionCompare(object Item1, object Item2)
		{
			int Result = 0;
			int C = default(int);
			TVersion V1 = default(TVersion);
			V1 = ((TVersion)Item1);
			TVersion V2 = default(TVersion);
			V2 = ((TVersion)Item2);
			C = SysUtils.AnsiCompareStr(V1.NodeId, V2.NodeId);
			if (C == 0)
			{
				C = V2.FHiVer - V1.FHiVer;
			};
			if (C == 0)
			{
				C = V2.FLoVer - V1.FLoVer;
			};
			if ((C == 0) && (V1.FNodeDeleted != V2.FNodeDeleted))
			{
				if (V2.FNodeDeleted)
				{
					C = 1;
				}
				else
				{
					C = -1;
				};
			};
			Result = C;
			return Result;
		}
		
		/// <summary>
		/// Replaces all content. The three lists are cleared first and then filled from the XML
		/// node, group and version lists in that order.
		/// </summary>
		internal void ReadData(DgdHistoryXml.IXMLHistoryDataType Data)
		{
			FNodeList.Clear();
			FGroupList.Clear();
			FVersionList.Clear();
			{
				var List = Data.Nodelist;
				int Last = List.GetCount() - 1;
				for (int X = 0; X <= Last; X++)
				{
					FNodeList.Add(new TNode(Data.Nodelist[X]));
				};
			}
			{
				var List = Data.Grouplist;
				int Last = List.GetCount() - 1;
				for (int X = 0; X <= Last; X++)
				{
					FGroupList.Add(new TGroup(Data.Grouplist[X]));
				};
			}
			{
				var List = Data.Versionlist;
				int Last = List.GetCount() - 1;
				for (int X = 0; X <= Last; X++)
				{
					FVersionList.Add(new TVersion(Data.Versionlist[X]));
				};
			}
			// When the document's NodeDeletedUpdated flag is false, the deleted flag kept on each
			// node is copied onto that node's highest version. WriteData always sets the flag, so
			// data saved by this class skips this step.
			if (!Data.NodeDeletedUpdated)
			{
				ConvertNodeDeletedAdded();
			};
		}
		
		/// <summary>
		/// Appends one XML item per list entry, in list order, without clearing Data. The stream
		/// overload passes a fresh document, so there the output holds exactly the current content.
		/// </summary>
		internal void WriteData(DgdHistoryXml.IXMLHistoryDataType Data)
		{
			{
				int Last = this.FNodeList.Count - 1;
				for (int X = 0; X <= Last; X++)
				{
					((TNode)this.FNodeList.get_Items(X))
						.WriteData(Data.Nodelist.Add());
				};
			}
			{
				int Last = this.FGroupList.Count - 1;
				for (int X = 0; X <= Last; X++)
				{
					((TGroup)this.FGroupList.get_Items(X))
						.WriteData(Data.Grouplist.Add());
				};
			}
			{
				int Last = this.FVersionList.Count - 1;
				for (int X = 0; X <= Last; X++)
				{
					((TVersion)this.FVersionList.get_Items(X))
						.WriteData(Data.Versionlist.Add());
				};
			}
			Data.NodeDeletedUpdated = true;
		}
		
		/// <summary>
		/// These index-based accessors back the Nodes indexer and the get_Groups and get_Versions
		/// methods. Index must lie between 0 and count minus 1.
		/// </summary>
		internal TNode GetNode([In] int Index)
		{
			return ((TNode)this.FNodeList.get_Items(Index));
		}
		
		internal int GetNodeCount()
		{
			return this.FNodeList.Count;
		}
		
		internal TGroup GetGroupItem([In] int Index)
		{
			return ((TGroup)this.FGroupList.get_Items(Index));
		}
		
		internal int GetGroupCount()
		{
			return this.FGroupList.Count;
		}
		
		/// <summary>
		/// For each deleted node, marks its highest version as deleted. FNodeDeleted is part of
		/// VersionCompare's key, so the list is sorted once at the end instead of after each
		/// change. A deleted node with no versions is left unchanged.
		/// </summary>
		internal void ConvertNodeDeletedAdded()
		{
			int I = 0;
			TNode N = null;
			TVersion V = default(TVersion);
			{
				int Last = this.FNodeList.Count - 1;
				for (I = 0; I <= Last; I++)
				{
					N = ((TNode)this.FNodeList.get_Items(I));
					if (N.Deleted)
					{
						int Index = default(int);
						V = GetHighestVersion(N.Id, out Index);
						if (V != null)
						{
							V.FNodeDeleted = true;
						};
					};
				};
			}
			this.FVersionList.Sort();
		}
		
		internal int GetVersionCount()
		{
			return this.FVersionList.Count;
		}
		
		internal TVersion GetVersionItem([In] int Index)
		{
			return ((TVersion)this.FVersionList.get_Items(Index));
		}
		#endregion
		#region User code
		/// <summary>
		/// FreeAndNil takes its argument by ref as an object, so each list goes through the local
		/// List and the result, nil afterwards, is cast back into the field. After this call the
		/// lists are null and the other methods cannot use them.
		/// </summary>
		public virtual void Dispose()
		{
			if (!this.Disposed_)
			{
				object List = this.FNodeList;
				SysUtils.FreeAndNil(ref List);
				this.FNodeList = List as SortedObjectListUnit.TSortedObjectList;
				List = this.FGroupList;
				SysUtils.FreeAndNil(ref List);
				this.FGroupList = List as SortedObjectListUnit.TSortedObjectList;
				List = this.FVersionList;
				SysUtils.FreeAndNil(ref List);
				this.FVersionList = List as SortedObjectListUnit.TSortedObjectList;
				this.Disposed_ = true;
			};
		}
	
		/// <summary>
		/// Loads the stream into an XML document with the encoding left to detection (xetUnknown),
		/// takes its history root through Gethistorydata and replaces the current content through
		/// ReadData(IXMLHistoryDataType).
		/// </summary>
		public void ReadData(TStream Stream)
		{
			DgdHistoryXml.IXMLHistoryDataType LXMLDocument = default(DgdHistoryXml.IXMLHistoryDataType);
			Borland.Vcl.IXMLDocument D = new TXMLDocument(null);
			D.LoadFromStream(Stream, TXMLEncodingType.xetUnknown);
			LXMLDocument = DgdHistoryXml.Units.DgdHistoryXml.Gethistorydata(D);
			this.ReadData(LXMLDocument);
		}
	
		/// <summary>
		/// Creates a new empty history document, fills it from the lists and saves its owner
		/// document to Stream.
		/// </summary>
		public void WriteData(TStream Stream)
		{
			DgdHistoryXml.IXMLHistoryDataType LXMLDocument = DgdHistoryXml.Units.DgdHistoryXml.Newhistorydata();
			this.WriteData(LXMLDocument);
			LXMLDocument.GetOwnerDocument().SaveToStream(Stream);
		}
	
		/// <summary>
		/// Empties all three lists but keeps the lists themselves, so the object stays usable,
		/// unlike after Dispose.
		/// </summary>
		public void Clear()
		{
			this.FNodeList.Clear();
			this.FGroupList.Clear();
			this.FVersionList.Clear();
		}
	
		/// <summary>
		/// Removes the extension and appends "_history.xml", so "report.dgd" becomes
		/// "report_history.xml". A name with no extension just gets the suffix.
		/// </summary>
		public static string MakeHistoryFilename(TDgdHistory.TDgdHistoryClass Self, [In] string FileName)
		{
			string Result = default(string);
			string RetVal = default(string);
			RetVal = SysUtils.ChangeFileExt(FileName, "") + "_history.xml";
			Result = RetVal;
			return Result;
		}
	
		/// <summary>
		/// Creates the node only when FindNode finds none, but sets Deleted in both cases, so
		/// calling it for an existing id updates that node's deleted flag.
		/// </summary>
		public void AddNode([In] string NodeId, bool Deleted)
		{
			TNode Node = default(TNode);
			TNode LNode = default(TNode);
			Node = this.FindNode(NodeId);
			if (Node == null)
			{
				LNode = new TNode(null);
				LNode.FId = NodeId;
				this.FNodeList.Add(LNode);
				Node = LNode;
			};
			Node.FDeleted = Deleted;
		}
	
		/// <summary>
		/// Adds the given object only if no node with its id exists. On a duplicate id the passed
		/// object is not stored and the existing node is left unchanged.
		/// </summary>
		public void AddNode(TNode Node)
		{
			if (this.FindNode(Node.FId) == null)
			{
				this.FNodeList.Add(Node);
			};
		}
	
		/// <summary>
		/// Runs from the end so that Delete does not shift entries still to be visited. X only
		/// supplies the start index, which the for loop has already read, and is then reused as the
		/// discarded out index of GetHighestVersion.
		/// </summary>
		public void RemoveNodesWithNoVersion()
		{
			int Index = default(int);
			int X = this.FNodeList.Count - 1;
			for (Index = X; Index >= 0; Index--)
			{
				if (GetHighestVersion(((TNode)this.FNodeList.get_Items(Index)).Id, 
					out X) == null)
				{
					this.FNodeList.Delete(Index);
				};
			}
		}
	
		/// <summary>
		/// Searches with a temporary node that holds only the id, the one field NodeCompare looks
		/// at. The probe is freed before returning, and a null result means no node has that id.
		/// </summary>
		public TNode FindNode([In] string NodeId)
		{
			TNode Result = null;
			TNode Node = new TNode(null);
			int Index = default(int);
			Node.FId = NodeId;
			if (this.FNodeList.Search(Node, 
				ref Index))
			{
				Result = ((TNode)this.FNodeList.get_Items(Index));
			}
			else
			{
				Result = null;
			};
			Node.Free();
			return Result;
		}
	
		/// <summary>
		/// With an empty list, returns null and sets Index to 0.
		/// </summary>
		public TVersion GetHighestVersion([In] string NodeId, out int Index)
		{
			TVersion Result = default(TVersion);
			TVersion Version = null;
			Index = 0;
			Result = null;
			if (this.FVersionList.Count > 0)
			{
				// The probe uses version 2147483647.0, with int.MaxValue as the high part, and the
				// deleted flag set, which VersionCompare places ahead of the node's stored
				// versions. The code therefore treats the Index left by Search as the start of
				// that node's block.
				Version = new TVersion(NodeId, "2147483647.0", true);
				this.FVersionList.Search(Version, ref Index);
				// Index is read whether or not Search reports a match. The range check and the
				// NodeId check reject a position past the end or inside another node's block. On
				// success, Index is where GetNextVersion and ClearVersions continue from.
				if ((Index >= 0) && (Index < this.FVersionList.Count))
				{
					Result = ((TVersion)this.FVersionList.get_Items(Index));
					if (StrComp(Result.NodeId, NodeId) != 0)
					{
						Result = null;
					};
				};
				Version.Free();
			};
			return Result;
		}
	
		/// <summary>
		/// Advances Index by one and returns the entry there only while it still belongs to NodeId.
		/// Versions sort from highest down, so repeated calls after GetHighestVersion step to lower
		/// and lower versions, and null ends the walk. Index is incremented even when null is
		/// returned.
		/// </summary>
		public TVersion GetNextVersion([In] string NodeId, 
			ref int Index)
		{
			TVersion Result = default(TVersion);
			Index++;
			if ((Index >= 0) && 
				(Index < this.FVersionList.Count) && 
				(StrComp(((TVersion)this.FVersionList.get_Items(Index)).NodeId, 
					NodeId) == 0))
			{
				Result = ((TVersion)this.FVersionList.get_Items(Index));
			}
			else
			{
				Result = null;
			};
			return Result;
		}
	
		/// <summary>
		/// Finds an exact entry: node id, parsed high and low numbers and deleted flag must all
		/// match, because these are all the keys VersionCompare checks. The probe is freed
		/// afterwards.
		/// </summary>
		public TVersion GetVersion([In] string NodeId, [In] string aVersion, 
			bool NodeDeleted)
		{
			TVersion Result = default(TVersion);
			TVersion Version = null;
			int Index = default(int);
			Result = null;
			if (this.FVersionList.Count > 0)
			{
				Version = new TVersion(NodeId, aVersion, NodeDeleted);
				if (this.FVersionList.Search(Version, 
					ref Index))
				{
					Result = ((TVersion)this.FVersionList.get_Items(Index));
				}
				else
				{
					Result = null;
				};
				Version.Free();
			};
			return Result;
		}
	
		/// <summary>
		/// Deletes the node's whole block. After the highest version is removed, the next lower one
		/// moves into the same Index, so deleting at Index repeats until a different node id or the
		/// end of the list is reached.
		/// </summary>
		public void ClearVersions([In] string NodeId)
		{
			TVersion Version = default(TVersion);
			int Index = default(int);
			Version = this.GetHighestVersion(NodeId, out Index);
			if (Version != null)
			{
				this.FVersionList.Delete(Index);
				while ((Index < this.FVersionList.Count) && 
					(StrComp(((TVersion)this.FVersionList.get_Items(Index)).NodeId, 
						NodeId) == 0))
				{
					this.FVersionList.Delete(Index);
				};
			};
		}
	
		public void RemoveVersion(TVersion Version)
		{
			this.FVersionList.Remove(Version);
		}
	
		/// <summary>
		/// Adds the entry without checking for an equal one already in the list, unlike
		/// AddNode(TNode).
		/// </summary>
		public void AddVersion(TVersion Version)
		{
			this.FVersionList.Add(Version);
		}
	
		/// <summary>
		/// The new group gets a fresh GUID string as its id and the name "New group". It is stored
		/// in the list and returned for the caller to fill in.
		/// </summary>
		public TGroup AddGroup()
		{
			TGroup Result = default(TGroup);
			Result = new TGroup(null);
			Result.FId = DocumentGeneratorUtilsUnit.Units.DocumentGeneratorUtilsUnit
				.CreateGUIDStr();
			Result.Name = "New group";
			this.FGroupList.Add(Result);
			return Result;
		}
	
		public void AddGroup(TGroup aGroup)
		{
			this.FGroupList.Add(aGroup);
		}
	
		/// <summary>
		/// The order matters here. The group's versions are removed first, so that
		/// RemoveNodesWithNoVersion can then drop nodes left with no version at all. An unknown id
		/// does nothing.
		/// </summary>
		public void DeleteGroup([In] string GroupId)
		{
			TGroup Group = this.GetGroup(GroupId);
			if (Group != null)
			{
				ClearGroupNodes(GroupId);
				this.FGroupList.Remove(Group);
				this.RemoveNodesWithNoVersion();
			};
		}
	
		/// <summary>
		/// Uses a probe holding only the id, as FindNode does, and returns null when no group
		/// matches.
		/// </summary>
		public TGroup GetGroup([In] string GroupId)
		{
			TGroup Result = default(TGroup);
			TGroup Group = new TGroup(null);
			int Index = default(int);
			Group.FId = GroupId;
			if (this.FGroupList.Search(Group, 
				ref Index))
			{
				Result = ((TGroup)this.FGroupList.get_Items(Index));
			}
			else
			{
				Result = null;
			};
			Group.Free();
			return Result;
		}
	
		/// <summary>
		/// Sorted with dupIgnore makes each node id appear once, even when several of its versions
		/// carry the group. The list's existing content is kept and these two properties are
		/// overwritten.
		/// </summary>
		public void GetGroupNodes([In] string GroupId, TStringList Nodes)
		{
			Nodes.Sorted = true;
			Nodes.Duplicates = TDuplicates.dupIgnore;
			{
				int Last = this.FVersionList.Count - 1;
				for (int I = 0; I <= Last; I++)
				{
					TVersion V = ((TVersion)this.FVersionList.get_Items(I));
					if (StrComp(V.FGroupId, GroupId) == 0)
					{
						Nodes.Add(V.NodeId);
					};
				};
			}
		}
	
		/// <summary>
		/// An empty or null GroupId is ignored, because StrComp treats both as "" and every version
		/// without a group would otherwise match and be deleted. The loop runs backwards so
		/// deletions do not skip entries.
		/// </summary>
		public void ClearGroupNodes([In] string GroupId)
		{
			if (StrComp(GroupId, "") != 0)
			{
				int Index = this.FVersionList.Count - 1;
				for (; Index >= 0; Index--)
				{
					if (StrComp(((TVersion)this.FVersionList.get_Items(Index)).GroupId, 
							GroupId) == 0)
					{
						this.FVersionList.Delete(Index);
					};
				}
			};
		}
	
		/// <summary>
		/// Pos returning 1 means the name starts with the prefix. OwnsObjects is set to false so
		/// that freeing GroupList does not free groups this history still holds.
		/// </summary>
		public void GetGroupsStartingWithName(string aUserGroupNamePrefix, 
			TObjectList GroupList)
		{
			GroupList.OwnsObjects = false;
			{
				int Last = this.GroupCount - 1;
				for (int N = 0; N <= Last; N++)
				{
					if (Borland.Delphi.Units.System.Pos(aUserGroupNamePrefix, 
							this.get_Groups(N).Name) == 1)
					{
						GroupList.Add(this.get_Groups(N));
					};
				};
			}
		}
	
		/// <summary>
		/// Moves every version of OldGroupId into NewGroupId. Versions of both groups are first
		/// gathered into two non-owning lists, and when a node has versions in both groups, only
		/// one of them survives.
		/// </summary>
		public void ChangeGroupId(string OldGroupId, string NewGroupId)
		{
			TVersion OldVersion = default(TVersion);
			TVersion Version = default(TVersion);
			TObjectList OldGroupVersionList = default(TObjectList);
			TObjectList NewGroupVersionList = default(TObjectList);
			if (StrComp(OldGroupId, "") != 0)
			{
				OldGroupVersionList = new TObjectList(false);
				try
				{
					NewGroupVersionList = new TObjectList(false);
					try
					{
						{
							int Last = this.VersionCount - 1;
							for (int I = 0; I <= Last; I++)
							{
								if (StrComp(this.get_Versions(I).GroupId, 
										OldGroupId) == 0)
								{
									OldGroupVersionList.Add(this.get_Versions(I));
								}
								else if (StrComp(this.get_Versions(I).GroupId, 
										NewGroupId) == 0)
								{
									NewGroupVersionList.Add(this.get_Versions(I));
								};
							};
						}
						{
							int N = OldGroupVersionList.Count - 1;
							if (N >= 0)
							{
								do
								{
									OldVersion = ((TVersion)OldGroupVersionList.get_Items(N));
									{
										int X = NewGroupVersionList.Count - 1;
										if (X >= 0)
										{
											do
											{
												Version = ((TVersion)NewGroupVersionList.get_Items(X));
												if (StrComp(OldVersion.NodeId, 
														Version.NodeId) == 0)
												{
													// A result below 0 means OldVersion sorts first, so
													// it is the higher version or the deleted one at the
													// same number. For example, old 1.2 against new 1.5
													// gives 0 on HiVer and then 5-2=3 above 0, so the
													// old entry is dropped and 1.5 stays.
													if (this.VersionCompare(OldVersion, 
															Version) < 0)
													{
														NewGroupVersionList.Remove(Version);
														this.FVersionList.Remove(Version);
														OldVersion.GroupId = NewGroupId;
													}
													else
													{
														OldGroupVersionList.Remove(OldVersion);
														this.FVersionList.Remove(OldVersion);
													};
													// Each old version handles only the first same-node
													// match found from the end of the new list.
													break;
												};
												X--;
											}
											while (X != -1);
										};
									}
									N--;
								}
								while (N != -1);
							};
						}
						{
							// Every remaining old version, including those already moved, gets the
							// new id. GroupId is not a sort key, so FVersionList keeps its order.
							int Last = OldGroupVersionList.Count - 1;
							for (int I = 0; I <= Last; I++)
							{
								((TVersion)OldGroupVersionList.get_Items(I)).GroupId = NewGroupId;
							};
						}
					}
					finally
					{
						// Both lists were created with OwnsObjects false, so freeing them leaves
						// the versions themselves alone.
						NewGroupVersionList.Free();
					}
				}
				finally
				{
					OldGroupVersionList.Free();
				}
			};
		}
	
		/// <summary>
		/// Reads the flag from the group's versions. The last matching version in list order
		/// decides, and the result is false when no version carries the group. SetGroupSilentUpdate
		/// writes to every such version, which keeps them in agreement.
		/// </summary>
		public bool GetGroupSilentUpdate([In] string GroupId)
		{
			bool Result = default(bool);
			TVersion Version = default(TVersion);
			bool Flag = false;
			{
				int Last = this.FVersionList.Count - 1;
				for (int I = 0; I <= Last; I++)
				{
					Version = ((TVersion)this.FVersionList.get_Items(I));
					if (StrComp(Version.FGroupId, GroupId) == 0)
					{
						Flag = Version.SilentUpdate;
					};
				};
			}
			Result = Flag;
			return Result;
		}
	
		public void SetGroupSilentUpdate([In] string GroupId, bool Value)
		{
			{
				int Last = this.FVersionList.Count - 1;
				for (int I = 0; I <= Last; I++)
				{
					TVersion V = ((TVersion)this.FVersionList.get_Items(I));
					if (StrComp(V.FGroupId, GroupId) == 0)
					{
						V.SilentUpdate = Value;
					};
				};
			}
		}
	
		/// <summary>
		/// Uses the same scan as GetGroupSilentUpdate: the last match decides, and the result is
		/// false when the group has no version.
		/// </summary>
		public bool GetUpdateRowSelection([In] string GroupId)
		{
			bool Result = default(bool);
			TVersion Version = default(TVersion);
			bool Flag = false;
			{
				int Last = this.FVersionList.Count - 1;
				for (int I = 0; I <= Last; I++)
				{
					Version = ((TVersion)this.FVersionList.get_Items(I));
					if (StrComp(Version.FGroupId, GroupId) == 0)
					{
						Flag = Version.UpdateRowSelection;
					};
				};
			}
			Result = Flag;
			return Result;
		}
	
		public void SetUpdateRowSelection([In] string GroupId, bool Value)
		{
			{
				int Last = this.FVersionList.Count - 1;
				for (int I = 0; I <= Last; I++)
				{
					TVersion V = ((TVersion)this.FVersionList.get_Items(I));
					if (StrComp(V.FGroupId, GroupId) == 0)
					{
						V.UpdateRowSelection = Value;
					};
				};
			}
		}
	
		/// <summary>
		/// Returns DefaultVersion only when no version carries the group. Otherwise it returns the
		/// AppVersion of the last matching entry, even if that value is null or empty.
		/// </summary>
		public string GetGroupAppVersion([In] string GroupId, 
			[In] string DefaultVersion)
		{
			string Result = default(string);
			TVersion Version = default(TVersion);
			string S = default(string);
			S = DefaultVersion;
			{
				int Last = this.FVersionList.Count - 1;
				for (int I = 0; I <= Last; I++)
				{
					Version = ((TVersion)this.FVersionList.get_Items(I));
					if (StrComp(Version.FGroupId, GroupId) == 0)
					{
						S = Version.AppVersion;
					};
				};
			}
			Result = S;
			return Result;
		}
	
		/// <summary>
		/// Overwrites AppVersion on every version of the group. A group with no versions stores
		/// nothing, so the getter then falls back to its default.
		/// </summary>
		public void SetGroupAppVersion([In] string GroupId, string Value)
		{
			{
				int Last = this.FVersionList.Count - 1;
				for (int I = 0; I <= Last; I++)
				{
					TVersion V = ((TVersion)this.FVersionList.get_Items(I));
					if (StrComp(V.FGroupId, GroupId) == 0)
					{
						V.AppVersion = Value;
					};
				};
			}
		}
		#endregion
		#region Index access property
		/// <summary>
		/// Exposed under the name Nodes. It indexes FNodeList in Id order.
		/// </summary>
		[IndexerName("Nodes")]
		[Browsable(false)]
		public TNode this[[In] int Index]
		{
			get
			{
				return this.GetNode(Index);
			}
		}
		#endregion
		#region Property access methods
		[Browsable(false)]
		public int NodeCount
		{
			get
			{
				return this.GetNodeCount();
			}
		}
		
		/// <summary>
		/// get_Groups and get_Versions stand in for indexed properties. Positions follow the sort
		/// order, so they shift when entries are added or removed.
		/// </summary>
		public TGroup get_Groups([In] int Index)
		{
			return this.GetGroupItem(Index);
		}
		
		[Browsable(false)]
		public int GroupCount
		{
			get
			{
				return this.GetGroupCount();
			}
		}
		
		public TVersion get_Versions([In] int Index)
		{
			return this.GetVersionItem(Index);
		}
		
		[Browsable(false)]
		public int VersionCount
		{
			get
			{
				return this.GetVersionCount();
			}
		}
		#endregion
		#region TObject emulation
		/// <summary>
		/// These TObject-style members forward to TObjectHelper with either this instance or the
		/// class reference.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		
		public TClass ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		
		public static string ClassName(TDgdHistoryClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		
		public static bool ClassNameIs(TDgdHistoryClass Self, string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		
		public static TClass ClassParent(TDgdHistoryClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		
		public static Type ClassInfo(TDgdHistoryClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		
		public static bool InheritsFrom(TDgdHistoryClass Self, TClass AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		public static MemberInfo MethodAddress(TDgdHistoryClass Self, string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		
		public static string MethodName(TDgdHistoryClass Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		
		public object FieldAddress(string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		#endregion
	}
}
