/*
 * Declares typed XML node interfaces for a row-manager document, each extending the VCL IXMLNode
 * so that element data is read and written through properties. The root, IXMLDataRowManagerType,
 * holds document flags and settings plus DataRows. DataRows is a collection whose IXMLDataRowType
 * items each carry their own DataRows, so rows nest to any depth. Each collection interface also
 * extends IXMLNodeCollection and pairs Add and Insert with a read-only indexer that returns the
 * typed item. Row attributes, charts of accounts, account intervals, attribute metadata, menu
 * items and visual settings hang off the root or the rows in the same pattern.
 */
using System;

namespace AccountRowManagerXml
{
    /// <summary>
    /// One account interval, holding its own RowAttributes collection and IntervalInfos.
    /// IntervalInfos is exposed only as a plain IXMLNode, so its children are reached through the
    /// generic node API and not through a typed collection.
    /// </summary>
    [System.Runtime.InteropServices.Guid("093E9744-93FC-4691-98FE-6EB4C25DF32A")]
    [Borland.Delphi.TUnitName("AccountRowManagerXml")]
    public interface IXMLAccountIntervalType : Borland.Vcl.IXMLNode
    {
        #region Properties
        /// <summary>
        /// Browsable(false) hides the property from designer property browsers, as it does on every
        /// property in this file.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        IXMLRowAttributesType RowAttributes { get; }
        [System.ComponentModel.Browsable(false)]
        Borland.Vcl.IXMLNode IntervalInfos { get; }
        #endregion Properties
    }
    /// <summary>
    /// Collection of account intervals, reached from IXMLCOAType and IXMLDataRowType.
    /// DefaultRowAttributes sits beside the items as a separate row attribute collection and is not
    /// one of the indexed items.
    /// </summary>
    [Borland.Delphi.TUnitName("AccountRowManagerXml")]
    [System.Runtime.InteropServices.Guid("87722116-275E-443E-8E87-82F07BC3CC1E")]
    public interface IXMLAccountIntervalsType : Borland.Vcl.IXMLNodeCollection, Borland.Vcl.IXMLNode
    {
        #region Methods
        /// <summary>
        /// Add and Insert(Index) both return the item typed as IXMLAccountIntervalType, so the
        /// caller can fill it in at once.
        /// </summary>
        IXMLAccountIntervalType Add();
        IXMLAccountIntervalType Insert([System.Runtime.InteropServices.In] int Index);
        #endregion Methods

        #region Properties
        /// <summary>
        /// IndexerName changes the indexer's compiled property name from Item to AccountInterval,
        /// so languages without indexer syntax call it by that name. Each collection below does the
        /// same with its own item name.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("AccountInterval")]
        [System.ComponentModel.Browsable(false)]
        IXMLAccountIntervalType this[int Index] { get; }
        /// <summary>
        /// Has no setter, like every node-typed property here, so callers change the contents
        /// through the returned collection and never replace it.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        IXMLRowAttributesType DefaultRowAttributes { get; }
        #endregion Properties
    }
    /// <summary>
    /// A menu entry that ties a MenuName to an AttributeId, with a separate Used flag.
    /// </summary>
    [System.Runtime.InteropServices.Guid("1899CF85-2B13-4129-AE51-5440EE269667")]
    [Borland.Delphi.TUnitName("AccountRowManagerXml")]
    public interface IXMLAttributeMenuItem : Borland.Vcl.IXMLNode
    {
        #region Properties
        [System.ComponentModel.Browsable(false)]
        string MenuName { get; set; }
        [System.ComponentModel.Browsable(false)]
        string AttributeId { get; set; }
        [System.ComponentModel.Browsable(false)]
        bool Used { get; set; }
        #endregion Properties
    }
    [Borland.Delphi.TUnitName("AccountRowManagerXml")]
    [System.Runtime.InteropServices.Guid("75D67734-0AFB-4612-9CA9-768D983D1449")]
    public interface IXMLAttributeMenuItems : Borland.Vcl.IXMLNodeCollection, Borland.Vcl.IXMLNode
    {
        #region Methods
        IXMLAttributeMenuItem Add();
        IXMLAttributeMenuItem Insert([System.Runtime.InteropServices.In] int Index);
        #endregion Methods

        #region Properties
        [System.Runtime.CompilerServices.IndexerName("AttributeMenuItem")]
        [System.ComponentModel.Browsable(false)]
        IXMLAttributeMenuItem this[int Index] { get; }
        #endregion Properties
    }
    /// <summary>
    /// Metadata for one attribute, with an Id and a Visible flag. GetInstance returns an untyped
    /// object, so callers must cast it to the type they expect.
    /// </summary>
    [System.Runtime.InteropServices.Guid("E348D819-54A1-4C3C-93C5-9C58A6F500EA")]
    [Borland.Delphi.TUnitName("AccountRowManagerXml")]
    public interface IXMLAttributeMetaData : Borland.Vcl.IXMLNode
    {
        #region Methods
        object GetInstance();
        #endregion Methods

        #region Properties
        [System.ComponentModel.Browsable(false)]
        string Id { get; set; }
        [System.ComponentModel.Browsable(false)]
        bool Visible { get; set; }
        #endregion Properties
    }
    /// <summary>
    /// Has the same Id and Visible pair as IXMLAttributeMetaData but no GetInstance. It is the item
    /// type of the AttributeSettings collection under IXMLVisualSettings.
    /// </summary>
    [System.Runtime.InteropServices.Guid("45E5A032-7D2B-40EE-A362-9F877C89E620")]
    [Borland.Delphi.TUnitName("AccountRowManagerXml")]
    public interface IXMLAttributeSetting : Borland.Vcl.IXMLNode
    {
        #region Properties
        [System.ComponentModel.Browsable(false)]
        string Id { get; set; }
        [System.ComponentModel.Browsable(false)]
        bool Visible { get; set; }
        #endregion Properties
    }
    [System.Runtime.InteropServices.Guid("72398F5B-A783-408D-84D7-9EA383740A73")]
    [Borland.Delphi.TUnitName("AccountRowManagerXml")]
    public interface IXMLAttributeSettings : Borland.Vcl.IXMLNodeCollection, Borland.Vcl.IXMLNode
    {
        #region Methods
        IXMLAttributeSetting Add();
        IXMLAttributeSetting Insert([System.Runtime.InteropServices.In] int Index);
        #endregion Methods

        #region Properties
        [System.Runtime.CompilerServices.IndexerName("AttributeSetting")]
        [System.ComponentModel.Browsable(false)]
        IXMLAttributeSetting this[int Index] { get; }
        #endregion Properties
    }
    /// <summary>
    /// Collection of attribute metadata, reached through IXMLDataRowManagerType.AttributesMetaData.
    /// </summary>
    [System.Runtime.InteropServices.Guid("8831177F-BF9C-4D17-9A81-8516605EF6E1")]
    [Borland.Delphi.TUnitName("AccountRowManagerXml")]
    public interface IXMLAttributesMetaData : Borland.Vcl.IXMLNodeCollection, Borland.Vcl.IXMLNode
    {
        #region Methods
        IXMLAttributeMetaData Add();
        IXMLAttributeMetaData Insert([System.Runtime.InteropServices.In] int Index);
        #endregion Methods

        #region Properties
        [System.Runtime.CompilerServices.IndexerName("AttributeMetaData")]
        [System.ComponentModel.Browsable(false)]
        IXMLAttributeMetaData this[int Index] { get; }
        #endregion Properties
    }
    /// <summary>
    /// A named chart of accounts with its own AccountIntervals collection. Through
    /// DataRow.ChartOfAccounts this gives the nesting row, then chart, then interval, then row
    /// attributes.
    /// </summary>
    [Borland.Delphi.TUnitName("AccountRowManagerXml")]
    [System.Runtime.InteropServices.Guid("57BFF62C-5A24-4E1D-823C-6E140E1CFDE3")]
    public interface IXMLCOAType : Borland.Vcl.IXMLNode
    {
        #region Properties
        [System.ComponentModel.Browsable(false)]
        string Name { get; set; }
        [System.ComponentModel.Browsable(false)]
        IXMLAccountIntervalsType AccountIntervals { get; }
        #endregion Properties
    }
    /// <summary>
    /// The items are IXMLCOAType, and the indexer is exposed under the name COA.
    /// </summary>
    [Borland.Delphi.TUnitName("AccountRowManagerXml")]
    [System.Runtime.InteropServices.Guid("0A53B288-9D4A-48CB-BD19-4F8BB9C20A93")]
    public interface IXMLChartOfAccountsType : Borland.Vcl.IXMLNodeCollection, Borland.Vcl.IXMLNode
    {
        #region Methods
        IXMLCOAType Add();
        IXMLCOAType Insert([System.Runtime.InteropServices.In] int Index);
        #endregion Methods

        #region Properties
        [System.Runtime.CompilerServices.IndexerName("COA")]
        [System.ComponentModel.Browsable(false)]
        IXMLCOAType this[int Index] { get; }
        #endregion Properties
    }
    /// <summary>
    /// Root node of the document. Every interface in this file is reached from here, either through
    /// DataRows or through the settings collections.
    /// </summary>
    [System.Runtime.InteropServices.Guid("E7151301-1B84-47A8-93DD-91549B214167")]
    [Borland.Delphi.TUnitName("AccountRowManagerXml")]
    public interface IXMLDataRowManagerType : Borland.Vcl.IXMLNode
    {
        #region Properties
        /// <summary>
        /// [In] on this setter and the other root setters only marks the value as input for interop
        /// marshalling; C# callers assign the property as usual.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        string XmlVersion { get; [param: System.Runtime.InteropServices.In] set; }
        /// <summary>
        /// Top-level rows. Child rows hang off each IXMLDataRowType.DataRows, not off this
        /// collection.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        IXMLDataRowsType DataRows { get; }
        [System.ComponentModel.Browsable(false)]
        bool Template { get; [param: System.Runtime.InteropServices.In] set; }
        [System.ComponentModel.Browsable(false)]
        string RoundRow { get; [param: System.Runtime.InteropServices.In] set; }
        [System.ComponentModel.Browsable(false)]
        bool UseRoundRow { get; [param: System.Runtime.InteropServices.In] set; }
        [System.ComponentModel.Browsable(false)]
        bool SameRoundRow { get; [param: System.Runtime.InteropServices.In] set; }
        [System.ComponentModel.Browsable(false)]
        string YearNetProfitLossRow { get; [param: System.Runtime.InteropServices.In] set; }
        [System.ComponentModel.Browsable(false)]
        bool UseYearNetProfitLossRow { get; [param: System.Runtime.InteropServices.In] set; }
        /// <summary>
        /// UsedCOA and UsedCOAId are string-valued collections, unlike the node-valued collections
        /// elsewhere in this file.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        IXMLUsedCOAType UsedCOA { get; }
        [System.ComponentModel.Browsable(false)]
        IXMLUsedCOAIdType UsedCOAId { get; }
        [System.ComponentModel.Browsable(false)]
        IXMLRowAttributesType UsedRowAttribute { get; }
        [System.ComponentModel.Browsable(false)]
        IXMLAttributesMetaData AttributesMetaData { get; }
        [System.ComponentModel.Browsable(false)]
        IXMLAttributeMenuItems AttributeMenuItems { get; }
        [System.ComponentModel.Browsable(false)]
        string Languages { get; [param: System.Runtime.InteropServices.In] set; }
        /// <summary>
        /// A single IXMLVisualSettings node holding the decimals, scale, sign and display flags
        /// plus the per-attribute settings.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        IXMLVisualSettings DefaultVisualSettings { get; }
        [System.ComponentModel.Browsable(false)]
        string Caption { get; [param: System.Runtime.InteropServices.In] set; }
        [System.ComponentModel.Browsable(false)]
        AccountRowManagerTypes.TARMKind AccountRowManagerKind { get; set; }
        [System.ComponentModel.Browsable(false)]
        string Kind { get; [param: System.Runtime.InteropServices.In] set; }
        #endregion Properties
    }
    /// <summary>
    /// One row with an Id and a Caption. It can carry row attributes, charts of accounts, account
    /// intervals and child DataRows, so the tree recurses through IXMLDataRowsType.
    /// </summary>
    [Borland.Delphi.TUnitName("AccountRowManagerXml")]
    [System.Runtime.InteropServices.Guid("E39783A5-4569-44C3-A5CC-EB2C3BB5F6FA")]
    public interface IXMLDataRowType : Borland.Vcl.IXMLNode
    {
        #region Properties
        [System.ComponentModel.Browsable(false)]
        string Id { get; set; }
        [System.ComponentModel.Browsable(false)]
        string Caption { get; set; }
        [System.ComponentModel.Browsable(false)]
        IXMLRowAttributesType RowAttributes { get; }
        [System.ComponentModel.Browsable(false)]
        IXMLChartOfAccountsType ChartOfAccounts { get; }
        [System.ComponentModel.Browsable(false)]
        IXMLAccountIntervalsType AccountIntervals { get; }
        [System.ComponentModel.Browsable(false)]
        IXMLDataRowsType DataRows { get; }
        /// <summary>
        /// HasSum and HasTotalSum each pair with their own caption and row attribute collection. A
        /// row therefore carries up to three caption and attribute sets: its own, the sum's and the
        /// total sum's.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        bool HasSum { get; set; }
        [System.ComponentModel.Browsable(false)]
        string SumCaption { get; set; }
        [System.ComponentModel.Browsable(false)]
        IXMLRowAttributesType SumRowAttributes { get; }
        [System.ComponentModel.Browsable(false)]
        bool HasTotalSum { get; set; }
        [System.ComponentModel.Browsable(false)]
        string TotalSumCaption { get; set; }
        [System.ComponentModel.Browsable(false)]
        IXMLRowAttributesType TotalSumRowAttributes { get; }
        [System.ComponentModel.Browsable(false)]
        bool IsSubRow { get; set; }
        /// <summary>
        /// Each Additional…Captions property is a single string, one for each of the three caption
        /// sets.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        string AdditionalCaptions { get; set; }
        [System.ComponentModel.Browsable(false)]
        string AdditionalSumCaptions { get; set; }
        [System.ComponentModel.Browsable(false)]
        string AdditionalTotalSumCaptions { get; set; }
        #endregion Properties
    }
    [System.Runtime.InteropServices.Guid("435D6B11-19D5-4505-B4A0-1AE7AAEAA910")]
    [Borland.Delphi.TUnitName("AccountRowManagerXml")]
    public interface IXMLDataRowsType : Borland.Vcl.IXMLNodeCollection, Borland.Vcl.IXMLNode
    {
        #region Methods
        IXMLDataRowType Add();
        IXMLDataRowType Insert([System.Runtime.InteropServices.In] int Index);
        #endregion Methods

        #region Properties
        [System.Runtime.CompilerServices.IndexerName("DataRow")]
        [System.ComponentModel.Browsable(false)]
        IXMLDataRowType this[int Index] { get; }
        #endregion Properties
    }
    /// <summary>
    /// Kind uses TRowAttributeKind, which runs from rakUnknown (0) to rakSum (4). The alias
    /// araDynamicNavigation shares 0, so such a value reads back as rakUnknown. The nested
    /// RowAttributes lets attributes hold further attributes.
    /// </summary>
    [System.Runtime.InteropServices.Guid("39E53091-566D-4445-B04E-4040C5B4AE1D")]
    [Borland.Delphi.TUnitName("AccountRowManagerXml")]
    public interface IXMLRowAttributeType : Borland.Vcl.IXMLNode
    {
        #region Properties
        [System.ComponentModel.Browsable(false)]
        string Id { get; set; }
        [System.ComponentModel.Browsable(false)]
        string EqualString { get; set; }
        [System.ComponentModel.Browsable(false)]
        string AccountId { get; set; }
        [System.ComponentModel.Browsable(false)]
        string Description { get; set; }
        [System.ComponentModel.Browsable(false)]
        string Options { get; set; }
        [System.ComponentModel.Browsable(false)]
        AccountRowManagerTypes.TRowAttributeKind Kind { get; set; }
        [System.ComponentModel.Browsable(false)]
        IXMLRowAttributesType RowAttributes { get; }
        #endregion Properties
    }
    [System.Runtime.InteropServices.Guid("BF14B0F7-FBEE-4CAD-BF32-CFC1A939BB6E")]
    [Borland.Delphi.TUnitName("AccountRowManagerXml")]
    public interface IXMLRowAttributesType : Borland.Vcl.IXMLNodeCollection, Borland.Vcl.IXMLNode
    {
        #region Methods
        IXMLRowAttributeType Add();
        IXMLRowAttributeType Insert([System.Runtime.InteropServices.In] int Index);
        #endregion Methods

        #region Properties
        [System.Runtime.CompilerServices.IndexerName("RowAttribute")]
        [System.ComponentModel.Browsable(false)]
        IXMLRowAttributeType this[int Index] { get; }
        #endregion Properties
    }
    /// <summary>
    /// Holds plain strings. Add and Insert take the Id text and return a generic IXMLNode, and the
    /// indexer returns the string itself, not a node.
    /// </summary>
    [Borland.Delphi.TUnitName("AccountRowManagerXml")]
    [System.Runtime.InteropServices.Guid("F3E33C89-5348-4D84-AF20-AB33895674C0")]
    public interface IXMLUsedCOAIdType : Borland.Vcl.IXMLNodeCollection, Borland.Vcl.IXMLNode
    {
        #region Methods
        Borland.Vcl.IXMLNode Add([System.Runtime.InteropServices.In] string Id);
        Borland.Vcl.IXMLNode Insert([System.Runtime.InteropServices.In] int Index, [System.Runtime.InteropServices.In] string Id);
        #endregion Methods

        #region Properties
        [System.Runtime.CompilerServices.IndexerName("Id")]
        [System.ComponentModel.Browsable(false)]
        string this[int Index] { get; }
        #endregion Properties
    }
    /// <summary>
    /// Same string-valued shape as IXMLUsedCOAIdType, except that each value is a Caption.
    /// </summary>
    [Borland.Delphi.TUnitName("AccountRowManagerXml")]
    [System.Runtime.InteropServices.Guid("30D181AB-B70E-4FD3-BA28-3190B4CC1047")]
    public interface IXMLUsedCOAType : Borland.Vcl.IXMLNodeCollection, Borland.Vcl.IXMLNode
    {
        #region Methods
        Borland.Vcl.IXMLNode Add([System.Runtime.InteropServices.In] string Caption);
        Borland.Vcl.IXMLNode Insert([System.Runtime.InteropServices.In] int Index, [System.Runtime.InteropServices.In] string Caption);
        #endregion Methods

        #region Properties
        [System.Runtime.CompilerServices.IndexerName("Caption")]
        [System.ComponentModel.Browsable(false)]
        string this[int Index] { get; }
        #endregion Properties
    }
    /// <summary>
    /// Decimals takes the TDecimals values 0, -1 and -2 for none, one and two decimals. With
    /// ValueScale set to vsThousend, values are divided by 1000 for display, so a stored 1234567 is
    /// shown from 1234.567.
    /// </summary>
    [Borland.Delphi.TUnitName("AccountRowManagerXml")]
    [System.Runtime.InteropServices.Guid("31069DE3-4ABC-4026-A124-C06736E29606")]
    public interface IXMLVisualSettings : Borland.Vcl.IXMLNode
    {
        #region Properties
        [System.ComponentModel.Browsable(false)]
        AccountRowManagerTypes.TDecimals Decimals { get; [param: System.Runtime.InteropServices.In] set; }
        [System.ComponentModel.Browsable(false)]
        AccountRowManagerTypes.TValueScale ValueScale { get; [param: System.Runtime.InteropServices.In] set; }
        [System.ComponentModel.Browsable(false)]
        bool ChangeSign { get; [param: System.Runtime.InteropServices.In] set; }
        [System.ComponentModel.Browsable(false)]
        bool ShowValues { get; [param: System.Runtime.InteropServices.In] set; }
        [System.ComponentModel.Browsable(false)]
        bool ShowSubRows { get; [param: System.Runtime.InteropServices.In] set; }
        /// <summary>
        /// A per-attribute list of Id and Visible pairs, one IXMLAttributeSetting each.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        IXMLAttributeSettings AttributeSettings { get; }
        #endregion Properties
    }
}
