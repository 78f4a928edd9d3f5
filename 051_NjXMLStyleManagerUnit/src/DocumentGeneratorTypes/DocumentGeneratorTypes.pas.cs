/*
 * Defines shared types for groups fed from outside the document: a notifier that passes change
 * commands to registered observers, settings interfaces that prepare, load, locate and open
 * external or imported group sources, and small byte enums plus a flag set. Nodes, group nodes and
 * data-provider events are passed as object, so implementations cast them to the types they
 * expect.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using NjXMLPictureManagerUnit;

namespace DocumentGeneratorTypes
{
    [TUnitName("DocumentGeneratorTypes")]
    [Guid("01F55DFE-725C-43E2-952C-60EDB5D714FB")]
    public interface IDGDExternalNodeNotifier
    {
        /// <summary>
        /// Command names whether the main or the external node was modified or destroyed, and Node
        /// is the node concerned, typed as object.
        /// </summary>
        void DGDNotify([In] TDGDExternalNotifyCommand Command, [In] object Node);
        void AddObserver([In] TDGDExternalNotifyEvent Event);
        void RemoveObserver([In] TDGDExternalNotifyEvent Event);
    }

    [TUnitName("DocumentGeneratorTypes")]
    [Guid("D81B641C-3770-43B4-8636-16097EB8B0C8")]
    public interface IExternalGroupSettings
    {
        void PrepareExternalSource([In] object GroupNode, uint Language);
        /// <summary>
        /// GetPictureManager is an out parameter, so every normal return path of an implementation
        /// must assign it, even when Load returns false.
        /// </summary>
        bool Load([In] object GroupNode, uint Language, [In] IDGDExternalNodeNotifier Notifier, out TGetPictureManagerEvent GetPictureManager);
        void GetDataProviderEvents([In] string Address, [In] object DataProviderEvents);
        string GetTemplateDgdFile([In] string Address, ref bool DeleteDgdFile);
        bool HasTemplateDgdFile([In] string Address);
        void GotoExternalSource([In] string Address);
    }

    [TUnitName("DocumentGeneratorTypes")]
    [Guid("0832C90F-AD1B-42C3-9397-1AB29E5F848B")]
    public interface IImportGroupSettings
    {
        object GetDGDStream([In] object GroupNode, [In] string FileName);
        void GotoImportSource([In] object GroupNode, [In] string FileName);
    }

    [TUnitName("DocumentGeneratorTypes")]
    public enum TDGDExternalNotifyCommand : byte
    {
        dncMainNodeModified,
        dncMainNodeDestroyed,
        dncExternalNodeModified,
        dncExternalNodeDestroyed
    }

    [TUnitName("DocumentGeneratorTypes")]
    public delegate void TDGDExternalNotifyEvent(IDGDExternalNodeNotifier Sender, TDGDExternalNotifyCommand Command, object Node);

    [TUnitName("DocumentGeneratorTypes")]
    public enum TDgdData : byte
    {
        ddText,
        ddTable
    }

    [TUnitName("DocumentGeneratorTypes")]
    public enum TDgdParagraphOption : byte
    {
        poNothing,
        poAddEmptyLine,
        poRemoveEmptyline,
        poAddEmptyLineBefore
    }

    [TUnitName("DocumentGeneratorTypes")]
    public enum TDgdViewCommand : byte
    {
        dgdvcFieldValuesUpdated,
        dgdvcInsertText,
        dgdvcSave
    }

    [TUnitName("DocumentGeneratorTypes")]
    public delegate TNjXMLPictureManager TGetPictureManagerEvent(string aManagerId);

    [TUnitName("DocumentGeneratorTypes")]
    public enum TNoPageBreak : byte
    {
        npbYes,
        npbNo,
        npbParentYes
    }

    [TUnitName("DocumentGeneratorTypes")]
    public enum TShowNoPageBreak : byte
    {
        nbYes,
        nbNo,
        nbIfChecked
    }

    [TUnitName("DocumentGeneratorTypes")]
    public enum TXmlTableUsage : byte
    {
        xtuCreateNew,
        xtuIsInvisible
    }

    /// <summary>
    /// Flag form of TXmlTableUsage, where each element's bit is 1 shifted left by its ordinal:
    /// xtuCreateNew (0) is 1, xtuIsInvisible (1) is 2, and a set holding both is 3.
    /// </summary>
    [Serializable]
    [FlagsAttribute]
    [TUnitName("DocumentGeneratorTypes")]
    [TSetElementType(typeof(TXmlTableUsage))]
    public enum TXmlTableUsages : byte
    {
        xtuCreateNew = 1,
        xtuIsInvisible = 2
    }
}
