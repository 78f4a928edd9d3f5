/*
 * Declares tree node data types: enums for node content type, a three-state template override,
 * version comparison results and node kinds, a notification interface that receives the
 * TTreeNodeData sender, and internal records holding a match flag, pre-compile data with a
 * recursion flag and a picture manager, two node id strings, and an address iteration callback.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace TreeNodeDataUnit
{
    #region Delphi type TTreeNodeDataType

    [TUnitName("TreeNodeDataUnit")]
    public enum TTreeNodeDataType : byte { tndtText, tndtTable, tndtTOC }

    #endregion

    #region Delphi type TOverrideSystemTemplate

    /// <summary>
    /// ossNone is 0, so a zeroed value is neither ossTrue nor ossFalse but a third state beside
    /// them.
    /// </summary>
    [TUnitName("TreeNodeDataUnit")]
    public enum TOverrideSystemTemplate : byte { ossNone, ossTrue, ossFalse }

    #endregion

    #region Delphi type TNodeCompareVersion

    [TUnitName("TreeNodeDataUnit")]
    public enum TNodeCompareVersion : byte { ncvNodeHasHigherVersion, ncvNodeHasLowerVersion, ncvEqual }

    #endregion

    #region Delphi type TNodeKind

    [TUnitName("TreeNodeDataUnit")]
    public enum TNodeKind : byte { nkDocumentInfo, nkGroup, nkTOC, nkXMLTable, nkWpTool }

    #endregion

    #region Delphi interface ITreeNodeDataNotification

    [TUnitName("TreeNodeDataUnit")]
    [Guid("C92B0AB1-7992-48EE-938F-842EBF0807B0")]
    public interface ITreeNodeDataNotification
    {
        void TreeNodeDataNotification(TTreeNodeData Sender);
    }

    #endregion


    #region Delphi record MustMatchFrame

    [StructLayout(LayoutKind.Auto)]
    internal struct MustMatchFrame
    {
      public System.Boolean MustMatch;
    }

    #endregion

    #region Delphi record PreCompileFrame

    [StructLayout(LayoutKind.Auto)]
    internal struct PreCompileFrame
    {
      public DGDStreamUnit.TPreCompileData PreCompileData;
      public System.Boolean InRecursion;
      public NjXMLPictureManagerUnit.TNjXMLPictureManager PictureManager;
    }

    #endregion

    #region Delphi record NodeIdFrame

    [StructLayout(LayoutKind.Auto)]
    internal struct NodeIdFrame
    {
      /// <summary>
      /// SkipNodeId and aNodeId are separate strings, both null in a default instance.
      /// </summary>
      public System.String SkipNodeId;
      public System.String aNodeId;
    }

    #endregion

    #region Delphi record AddressCallbackFrame

    [StructLayout(LayoutKind.Auto)]
    internal struct AddressCallbackFrame
    {
      public NjXMLAddressManagerUnit.TIterateAddressesCallback Callback;
    }

    #endregion

}
