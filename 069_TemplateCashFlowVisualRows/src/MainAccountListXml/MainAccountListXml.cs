/*
 * Declares typed XML node interfaces for a main account list document. The root has an XmlVersion
 * and an Accounts collection, and each account item holds an Id and an ErrorValidation flag.
 */
using System;

namespace MainAccountListXml
{
    [Borland.Delphi.TUnitName("MainAccountListXml")]
    [System.Runtime.InteropServices.Guid("E03DB51C-B1BA-457B-8355-2046B12CF2F9")]
    public interface IXMLAccountType : Borland.Vcl.IXMLNode
    {
        #region Properties
        [System.ComponentModel.Browsable(false)]
        string Id { get; set; }
        [System.ComponentModel.Browsable(false)]
        bool ErrorValidation { get; set; }
        #endregion Properties
    }

    [System.Runtime.InteropServices.Guid("02DCB72E-3C98-4977-B170-304E48DE695A")]
    [Borland.Delphi.TUnitName("MainAccountListXml")]
    public interface IXMLAccountsType : Borland.Vcl.IXMLNodeCollection, Borland.Vcl.IXMLNode
    {
        #region Methods
        /// <summary>
        /// Add and Insert(Index) return the item as IXMLAccountType, and IndexerName exposes the
        /// indexer under the name Account.
        /// </summary>
        IXMLAccountType Add();
        IXMLAccountType Insert([System.Runtime.InteropServices.In] int Index);
        #endregion Methods

        #region Properties
        [System.Runtime.CompilerServices.IndexerName("Account")]
        [System.ComponentModel.Browsable(false)]
        IXMLAccountType this[int Index] { get; }
        #endregion Properties
    }

    [System.Runtime.InteropServices.Guid("D8C57921-E4C7-4499-9627-B8F501298B7F")]
    [Borland.Delphi.TUnitName("MainAccountListXml")]
    public interface IXMLMainAccountListType : Borland.Vcl.IXMLNode
    {
        #region Properties
        /// <summary>
        /// XmlVersion's setter marks its value [In]. Accounts has no setter, so accounts are
        /// changed through the collection's Add and Insert.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        string XmlVersion { get; [param: System.Runtime.InteropServices.In] set; }
        [System.ComponentModel.Browsable(false)]
        IXMLAccountsType Accounts { get; }
        #endregion Properties
    }
}
