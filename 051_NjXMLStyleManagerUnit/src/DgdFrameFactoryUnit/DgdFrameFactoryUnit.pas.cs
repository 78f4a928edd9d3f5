/*
 * Defines the contract for node editor frames and a factory delegate that builds one from a
 * TTreeNodeData, an owning component and TFrameParameters. Every frame exposes its TFrame, passes
 * its addresses through an address converter and saves its data. The rich-text variant adds RTF
 * import from a stream, and the table variant adds row, column, width, cell-text and cell-style
 * editing.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using System.ComponentModel;
using NjXMLAddressManagerUnit;
using NjXMLStyleManagerUnit;
using TreeNodeDataUnit;

namespace DgdFrameFactoryUnit
{
    [TUnitName("DgdFrameFactoryUnit")]
    [Guid("73F3AB97-9BA6-4DA7-BD84-1A1C0A4FD94E")]
    public interface IDgdNodeFrame
    {
        TFrame GetInstance();
        void IterateAddressesEx(TNjXmlAddressConverter AddressConverter, TAddressKinds AddressKinds);
        void SaveData();
    }

    [TUnitName("DgdFrameFactoryUnit")]
    [Guid("C2D1CFF6-2DFD-4639-B395-EE2EF00B5D3A")]
    public interface IWpToolNodeFrame : IDgdNodeFrame
    {
        void ImportRTF(TStream Stream);
    }

    [TUnitName("DgdFrameFactoryUnit")]
    [Guid("015FFFC0-583E-41B4-9890-C21DB8CF79A7")]
    public interface IXmlTableNodeFrame : IDgdNodeFrame
    {
        /// <summary>
        /// aModifyHeader, like the aHeader flags below, carries false as its declared default
        /// value.
        /// </summary>
        bool ModifyColumns([DefaultParameterValue(false)] bool aModifyHeader);
        void InsertRowEx(int Row);
        void DeleteRowEx(int Row);
        void AddRow();
        void SetTableWidth(int aWidth);
        void AddTab(int aPos);
        void AddTextInCell(int aRow, int aCol, [In] string aText, [In] string aStyle);
        void AddTextInCell(int aRow, int aCol, [In] string aText, [In] string aBaseParagraphStyle, TXMLParagraphStyle aStyle);
        void SetCellStyle(int aRow, int aCol, string aStyle);
        void SetCellStyle(int aRow, int aCol, TXMLCellStyle aStyle);
        void ClearTable();
        /// <summary>
        /// The count, read-width and write-width members share the aHeader flag, so a width read
        /// with one setting of it should be written back with the same setting.
        /// </summary>
        int GetColumnCount([DefaultParameterValue(false)] bool aHeader);
        double GetColumnWidth(int Index, [DefaultParameterValue(false)] bool aHeader);
        void SetColumnWidth(int Index, double Value, [DefaultParameterValue(false)] bool aHeader);
    }

    [TUnitName("DgdFrameFactoryUnit")]
    public delegate IDgdNodeFrame TDgdFrameFactoryMethod(TTreeNodeData aNode, System.ComponentModel.Component AOwner, TFrameParameters aFrameParameters);
}
