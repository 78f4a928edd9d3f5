/*
 * Declares the shared merge types: a callback that turns an id string into a description, a byte
 * enum of per-node merge states, and an interface an owning frame implements so merge code can
 * fill a version model, refresh state counts and select tree nodes.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;
using DgdHistoryUnit;

namespace MergeFileDataUnit
{
    #region Delphi type TGetNodeDescriptionEvent

    [TUnitName("MergeFileDataUnit")]
    public delegate System.String TGetNodeDescriptionEvent(
      System.String aId);

    #endregion

    #region Delphi type TMergeNodeDataState

    [TUnitName("MergeFileDataUnit")]
    public enum TMergeNodeDataState : byte
    {
      /// <summary>
      /// mndsNothing has value 0, so a zeroed byte reads as this state.
      /// </summary>
      mndsNothing,
      mndsAdded,
      mndsChanged,
      mndsDeleted,
      mndsUpToDate
    }

    #endregion

    #region Delphi interface IOwnerFrame

    [TUnitName("MergeFileDataUnit")]
    [Guid("6A1D1EB5-E912-4DB6-9D69-E74C72ACD7AB")]
    public interface IOwnerFrame
    {
        void FillVersionModel(TDgdHistory aDgdHistory, TGetNodeDescriptionEvent OnGetNodeDescription);
        void UpdateStateCount();
        string GetDefaultAppVersion();
        void SelectNodesInTreeView(Borland.Vcl.TStringList Nodes);
        void SelectNodeOnFrame(Borland.Vcl.TTreeNode Node);
    }

    #endregion

}
