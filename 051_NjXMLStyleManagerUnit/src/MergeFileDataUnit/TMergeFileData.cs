/*
 * Abstract base for merge data that keeps a style manager, an owner frame and a new history, with
 * subclasses supplying node descriptions, version updates, deletes, auto-merge and saving. Update
 * calls go through DoUpdateNodeVersion, then refill the version grid through the owner frame,
 * refresh state counts and set AnythingChanged, in that order. Auto-merge names its group from the
 * existing groups whose names start with the user prefix. DoAddNodeToGroup checks the history for
 * conflicts before an entry goes into a group list.
 */
namespace MergeFileDataUnit
{
	using CYVEVIAMessagesUnit;
	using DgdHistoryUnit;
	using NjXMLStyleManagerUnit;
	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;
	using Borland.Delphi;
	using Borland.Vcl;
	using Borland.Vcl.Units;

	[TUnitName("MergeFileDataUnit")]
	public abstract class TMergeFileData : IDisposable
	{
		internal const string UserGroupNamePrefix = "@@user";

		internal bool FAnythingChanged;
		internal TNjXMLStyleManager FStyleManager;
		protected internal IOwnerFrame FOwnerFrame;
		/// <summary>
		/// Freed in Dispose; most methods dereference it, so it must be set before they run.
		/// </summary>
		protected internal TDgdHistory FNewHistoryData;
		protected internal bool Disposed_;

		protected internal abstract string GetNodeDescription([In] string aId);
		protected internal abstract void DoUpdateNodeVersion(TDgdHistory.TVersion Version);

		public TMergeFileData(IOwnerFrame aOwnerFrame, TNjXMLStyleManager aStyleManager)
			: base()
		{
			FOwnerFrame = aOwnerFrame;
			FStyleManager = aStyleManager;
		}

		/// <summary>
		/// Clears the frame reference and frees the history once; Disposed_ makes repeat calls do
		/// nothing, and the style manager is not freed here.
		/// </summary>
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				FOwnerFrame = null;
				// FreeAndNil takes an object by ref, so the field goes through a temporary and
				// ends up null.
				object tempObj = FNewHistoryData;
				SysUtils.FreeAndNil(ref tempObj);
				FNewHistoryData = tempObj as TDgdHistory;
				Disposed_ = true;
			}
		}

		public void UpdateStateCount()
		{
			FOwnerFrame.UpdateStateCount();
		}

		public void FillVersionTreeGrid()
		{
			// GetNodeDescription is passed as a callback so the frame can label nodes by id.
			FOwnerFrame.FillVersionModel(FNewHistoryData, new TGetNodeDescriptionEvent(GetNodeDescription));
		}

		public abstract void DeleteNode(TDgdHistory.TVersion NodeVersion);

		public abstract void DeleteGroup(TDgdHistory.TGroup Group);

		public void SelectNodeOnFrame(TTreeNode Node)
		{
			FOwnerFrame.SelectNodeOnFrame(Node);
		}

		public void SelectNodesInTreeView(TStringList Nodes)
		{
			FOwnerFrame.SelectNodesInTreeView(Nodes);
		}

		/// <summary>
		/// Applies the highest version of each node id in the group, then refreshes the grid and
		/// counts once at the end instead of once per node.
		/// </summary>
		public void UpdateGroupVersions(TDgdHistory.TGroup Group)
		{
			int TempInt;

			TStringList idList = new TStringList();
			try
			{
				FNewHistoryData.GetGroupNodes(Group.Id, idList);

				// The loop runs idList.Count times and is skipped for an empty group; TempInt
				// becomes Count and ends the loop.
				TempInt = idList.Count - 1;
				int tempVar0 = 0;
				if (TempInt >= tempVar0)
				{
					TempInt++;
					do
					{
						int VersionIndex = 0;
						TDgdHistory.TVersion Version = FNewHistoryData.GetHighestVersion(idList[tempVar0], out VersionIndex);
						DoUpdateNodeVersion(Version);
						tempVar0++;
					} while (tempVar0 != TempInt);
				}
			}
			finally
			{
				// Runs even if an update throws, though the refresh and the change flag are then
				// skipped.
				idList.Free();
			}

			FillVersionTreeGrid();
			UpdateStateCount();
			AnythingChanged = true;
		}

		public void UpdateNodeVersion(TDgdHistory.TVersion Version)
		{
			DoUpdateNodeVersion(Version);
			FillVersionTreeGrid();
			UpdateStateCount();
			AnythingChanged = true;
		}

		public abstract bool IsLatestVersion(TDgdHistory.TVersion Version);

		public abstract bool CheckForChangedParents(bool Silent);

		public abstract TDgdHistory.TGroup AutoMerge();

		public TDgdHistory.TGroup AutoMergeAndInitGroup(TDgdHistory aHistory, out string LatestGroupId)
		{
			TDgdHistory.TGroup Result;
			LatestGroupId = "";
			// Constructed with false, so the list does not own the groups and freeing it leaves
			// them in the history.
			TObjectList tempList = new TObjectList(false);
			try
			{
				aHistory.GetGroupsStartingWithName(UserGroupNamePrefix, tempList);
				tempList.Sort(new TListSortCompare(MergeFileDataUnit.Units.MergeFileDataUnit.SortGroupByName));

				Result = AutoMerge();
				if (Result != null)
				{
					// %.5d zero-pads the number to five digits.
					Result.Name = SysUtils.Format("%s %.5d", new object[] { UserGroupNamePrefix, tempList.Count + 1 });

					if (tempList.Count > 0)
					{
						Result.DescriptionHeader = ((TDgdHistory.TGroup)tempList[0]).DescriptionHeader;
						Result.Description = ((TDgdHistory.TGroup)tempList[0]).Description;
						LatestGroupId = ((TDgdHistory.TGroup)tempList[0]).Id;
					}
					else
					{
						Result.DescriptionHeader = DocumentGeneratorStrings.Units.DocumentGeneratorStrings.TemplateGroupDescriptionHeaderStr;
						Result.Description = DocumentGeneratorStrings.Units.DocumentGeneratorStrings.TemplateGroupDescriptionStr;
					}
				}
			}
			finally
			{
				tempList.Free();
			}
			return Result;
		}

		/// <summary>
		/// Uses the same search and sort as AutoMergeAndInitGroup and returns the first group, or
		/// null when none match; the group remains part of the history.
		/// </summary>
		public static TDgdHistory.TGroup GetLatestAutoMergeGroup(TDgdHistory aHistory)
		{
			TObjectList tempList = new TObjectList(false);
			try
			{
				aHistory.GetGroupsStartingWithName(UserGroupNamePrefix, tempList);
				tempList.Sort(new TListSortCompare(MergeFileDataUnit.Units.MergeFileDataUnit.SortGroupByName));

				if (tempList.Count > 0)
					return (TDgdHistory.TGroup)tempList[0];
				else
					return null;
			}
			finally
			{
				tempList.Free();
			}
		}

		public abstract void SaveChanges();

		/// <summary>
		/// Virtual so that subclasses can react when the change flag is set.
		/// </summary>
		protected internal virtual void SetAnythingChanged([In] bool Value)
		{
			FAnythingChanged = Value;
		}

		[Browsable(false)]
		public TNjXMLStyleManager StyleManager
		{
			get
			{
				return FStyleManager;
			}
		}

		[Browsable(false)]
		public TDgdHistory NewHistoryData
		{
			get
			{
				return FNewHistoryData;
			}
		}

		[Browsable(false)]
		public bool AnythingChanged
		{
			get
			{
				return FAnythingChanged;
			}
			[param: In]set
			{
				SetAnythingChanged(value);
			}
		}

		[Browsable(false)]
		public IOwnerFrame OwnerFrame
		{
			get
			{
				return FOwnerFrame;
			}
		}

		protected internal void EmbedFrame(TWinControl aOwner, TFrame aFrame)
		{
			// alClient makes the frame fill its owner; the explicit size matches it from the
			// moment it is parented.
			aFrame.Align = TAlign.alClient;
			aFrame.Top = 0;
			aFrame.Left = 0;
			aFrame.Width = aOwner.Width;
			aFrame.Height = aOwner.Height;
			aFrame.Parent = aOwner;
			aFrame.Visible = true;
		}

		/// <summary>
		/// Builds a candidate entry and drops it with an error when the history already has this
		/// node version in this group, with no group (added alone), or in another existing group.
		/// The last two checks apply only when the node is found with a matching deleted flag. An
		/// accepted entry is added to the list when one is given and freed otherwise.
		/// </summary>
		protected internal void DoAddNodeToGroup(TDgdHistory.TGroup CurrentGroup, MergeGroupHistoryDataUnit.TMergeGroupHistoryDataList GroupHistoryDataList, [In] string NodeId, [In] string Description, [In] string NodeVersion, bool DeletedNode, bool ParentChanged)
		{
			MergeGroupHistoryDataUnit.TMergeGroupHistoryData GroupHistoryData;
			TDgdHistory.TVersion FoundVersion;
			TDgdHistory.TNode FoundNode;
			TDgdHistory.TGroup FoundGroup;

			GroupHistoryData = new MergeGroupHistoryDataUnit.TMergeGroupHistoryData(NodeId, Description, NodeVersion, DeletedNode, false, ParentChanged);

			FoundVersion = NewHistoryData.GetVersion(NodeId, NodeVersion, DeletedNode);
			if (FoundVersion != null)
			{
				if (FoundVersion.GroupId == CurrentGroup.Id)
				{
					TMEPMessages.ErrMsg(TErrMsgKind.msgErr, 1, "That node is already added to this group.", "", "");
					object tempObj = GroupHistoryData;
					// Setting the entry to null here is what makes the check below skip adding it.
					SysUtils.FreeAndNil(ref tempObj);
					GroupHistoryData = tempObj as MergeGroupHistoryDataUnit.TMergeGroupHistoryData;
				}
				else
				{
					FoundNode = NewHistoryData.FindNode(NodeId);
					if (FoundNode != null && FoundNode.Deleted == DeletedNode)
					{
						// An empty GroupId marks a version added alone rather than through a
						// group.
						if (FoundVersion.GroupId == "")
						{
							TMEPMessages.ErrMsg(TErrMsgKind.msgErr, 2, "That node has been added alone for this version. You must first remove the nodes version data.", "", "");
							object tempObj2 = GroupHistoryData;
							SysUtils.FreeAndNil(ref tempObj2);
							GroupHistoryData = tempObj2 as MergeGroupHistoryDataUnit.TMergeGroupHistoryData;
						}
						else
						{
							FoundGroup = NewHistoryData.GetGroup(FoundVersion.GroupId);
							if (FoundGroup != null)
							{
								TMEPMessages.ErrMsg(TErrMsgKind.msgErr, 1, SysUtils.Format("That node is already in group %s for the current version.", new object[] { FoundGroup.Name }), "", "");
								object tempObj3 = GroupHistoryData;
								SysUtils.FreeAndNil(ref tempObj3);
								GroupHistoryData = tempObj3 as MergeGroupHistoryDataUnit.TMergeGroupHistoryData;
							}
						}
					}
				}
			}
			if (GroupHistoryData != null)
			{
				if (GroupHistoryDataList != null)
				{
					GroupHistoryDataList.Add(GroupHistoryData);
				}
				else
				{
					TObjectHelper.Free(GroupHistoryData);
				}
			}
		}
	}
}
