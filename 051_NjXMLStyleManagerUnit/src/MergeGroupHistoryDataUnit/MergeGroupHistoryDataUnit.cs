/*
 * Keeps a list of pending group entries, each a node id, description, version and flags, draws
 * them in a two-column grid and writes them into a history group with SaveData. The default
 * TObjectList owns its items, so Delete, Clear and Dispose free the entries.
 */
namespace MergeGroupHistoryDataUnit
{
	using DgdHistoryUnit;
	using System;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;
	using Borland.Delphi;
	using Borland.Vcl;

	[TUnitName("MergeGroupHistoryDataUnit")]
	public class TMergeGroupHistoryDataList : IDisposable
	{
		internal TObjectList FList;
		/// <summary>
		/// Only stored and returned through the Group property.
		/// </summary>
		internal TDgdHistory.TGroup FGroup;
		protected internal bool Disposed_;

		internal int GetCount()
		{
			return FList.Count;
		}

		internal TMergeGroupHistoryData GetData(int Index)
		{
			return (TMergeGroupHistoryData)FList[Index];
		}

		public TMergeGroupHistoryDataList()
			: base()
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

		public void Add(TMergeGroupHistoryData Data)
		{
			FList.Add(Data);
		}

		public void Delete(int Index)
		{
			FList.Delete(Index);
		}

		public void Clear()
		{
			FList.Clear();
		}

		/// <summary>
		/// Row 0 is the header; rows 1 to Count show entry ARow-1, and rows beyond Count are left
		/// undrawn. Columns other than 0 and 1 draw empty header text and no data.
		/// </summary>
		public void DrawCell(TDrawGrid Grid, int ACol, int ARow, TRect Rect, TGridDrawState State)
		{
			string Text = "";
			if (ARow == 0)
			{
				switch (ACol)
				{
					case 0:
						Text = "Node";
						break;

					case 1:
						Text = "Version";
						break;
				}
				Grid.Canvas.TextRect(Rect, Rect.Left + 3, Rect.Top + 2, Text);
			}
			else
			{
				if (ARow <= Count)
				{
					TMergeGroupHistoryData Data = this[ARow - 1];
					switch (ACol)
					{
						case 0:
							Grid.Canvas.TextRect(Rect, Rect.Left + 1, Rect.Top + 1, Data.Description);
							break;

						case 1:
							Grid.Canvas.TextRect(Rect, Rect.Left + 1, Rect.Top + 1, Data.Version);
							break;
					}
				}
			}
		}

		/// <summary>
		/// Clears the group's existing nodes first, then for each entry reuses the matching version
		/// or creates the node and a new version with the entry's flags, and assigns it to the
		/// group. A reused version keeps its own flags and only its GroupId changes.
		/// </summary>
		public void SaveData(TDgdHistory.TGroup aGroup, TDgdHistory NewDgdHistory)
		{
			int TempInt;
			TMergeGroupHistoryData GroupHistoryData;
			TDgdHistory.TVersion Version;

			NewDgdHistory.ClearGroupNodes(aGroup.Id);

			TempInt = Count - 1;
			int tempVar0 = 0;
			if (TempInt >= tempVar0)
			{
				TempInt++;
				do
				{
					GroupHistoryData = this[tempVar0];
					Version = NewDgdHistory.GetVersion(GroupHistoryData.NodeId, GroupHistoryData.Version, GroupHistoryData.DeletedNode);
					if (Version == null)
					{
						// The node is added before its version.
						NewDgdHistory.AddNode(GroupHistoryData.NodeId, GroupHistoryData.DeletedNode);
						Version = new TDgdHistory.TVersion(GroupHistoryData.NodeId, GroupHistoryData.Version, GroupHistoryData.DeletedNode);
						Version.UpdateRowSelection = GroupHistoryData.UpdateRowSelection;
						Version.ParentChanged = GroupHistoryData.ParentChanged;
						NewDgdHistory.AddVersion(Version);
					}
					Version.GroupId = aGroup.Id;
					tempVar0++;
				} while (tempVar0 != TempInt);
			}
		}

		[Browsable(false)]
		public TDgdHistory.TGroup Group
		{
			get
			{
				return FGroup;
			}
			set
			{
				FGroup = value;
			}
		}

		[IndexerName("Items"), Browsable(false)]
		public TMergeGroupHistoryData this[int Index]
		{
			get
			{
				return GetData(Index);
			}
		}

		[Browsable(false)]
		public int Count
		{
			get
			{
				return GetCount();
			}
		}
	}

	[TUnitName("MergeGroupHistoryDataUnit")]
	public class TMergeGroupHistoryData
	{
		public string NodeId;
		public string Description;
		public string Version;
		public bool DeletedNode;
		public bool UpdateRowSelection;
		public bool ParentChanged;

		public TMergeGroupHistoryData([In] string aNodeId, [In] string aDescription, [In] string aVersion, bool aDeletedNode, bool aUpdateRowSelection, bool aParentChanged)
			: base()
		{
			NodeId = aNodeId;
			Description = aDescription;
			Version = aVersion;
			DeletedNode = aDeletedNode;
			UpdateRowSelection = aUpdateRowSelection;
			ParentChanged = aParentChanged;
		}
	}
}
