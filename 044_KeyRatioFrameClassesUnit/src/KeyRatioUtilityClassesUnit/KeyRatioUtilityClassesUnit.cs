/*
 * Declares types shared by key-ratio frames: callback delegates for generating files, listing
 * files to import, looking up a code and jumping to comparative values by year, plus the
 * report-type and comparative-value enums. The second namespace describes an XML key-ratio
 * document as interfaces. A root collection holds key-ratio nodes. Each node has text, boolean and
 * double properties plus Names and Definitions collections of language nodes, each with an Id and
 * a Value. Only signatures are declared, so storage and conversion belong to the implementing
 * classes.
 */
using System;
using System.ComponentModel;
using Borland.Vcl.Design.DesignIntf;
using Borland.Vcl.Design.DesignEditors;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Delphi.Types;
using Borland.Delphi.Classes;
using Borland.Delphi.System;
using MvModelUnit;
using Borland.Vcl.Samples;
using DataProviderInterfaceUnit;
using CyveviaSystemTypes;
using Borland.VclRtl;
using Borland.Vcl.SysUtils;
using System.Windows.Forms.Design;
using Borland.Vcl.Db;
using KeyRatioUtilityClassesUnit;

namespace KeyRatioUtilityClassesUnit
{
	/// <summary>
	/// Frame is typed as object, so a handler must cast it to the frame type it expects.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("KeyRatioUtilityClassesUnit")]
	public delegate void TGenerateStaFiles(object Frame);

	[Borland.Delphi.TUnitNameAttribute("KeyRatioUtilityClassesUnit")]
	public delegate Borland.Vcl.TStringList TGetFileNamesToImport();

	[Borland.Delphi.TUnitNameAttribute("KeyRatioUtilityClassesUnit")]
	public delegate string TGetSNICode(string aCurrentString);

	[Borland.Delphi.TUnitNameAttribute("KeyRatioUtilityClassesUnit")]
	public delegate void TGoToSelectedValues(int aYear, TTypeOfComparativeValues aTypeOfComparativeValues);

	/// <summary>
	/// The type is backed by a byte, so a cast from any value 0 to 255 compiles, though only 0 to 2
	/// are named. The two aliases below share 0 with krtStandard, so they compare equal to it and
	/// cannot sit beside it as separate case labels in one switch. Enum.ToString on 0 may return
	/// any of the three names.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("KeyRatioUtilityClassesUnit")]
	public enum TKeyRatioReportType : byte
	{
		krtStandard = 0,
		krtDetailed = 1,
		krtSummaryReport = 2,
		// 001's names: the plain report, and the whole key-ratio report whose option form may turn it detailed
		rtNormal = krtStandard, TheWholeEnchilada_KeyRatios = krtStandard,
	}

	[Borland.Delphi.TUnitNameAttribute("KeyRatioUtilityClassesUnit")]
	public enum TTypeOfComparativeValues : byte
	{
		/// <summary>
		/// Zero is also what an unassigned field of this type holds, so an uninitialised value
		/// reads as tcvNotSpecified.
		/// </summary>
		tcvNotSpecified = 0,
		tcvCountry = 1,
		tcvRegion = 2,
		tvcCompetitor = 3,
	}
}

namespace KeyRatioXml
{
	/// <summary>
	/// Each Guid attribute gives its interface a fixed identity for COM interop, so changing one
	/// breaks anything bound to the old value.
	/// </summary>
	[System.Runtime.InteropServices.Guid("C3520904-BE11-442E-B72C-178B9C6F5024")]
	[Borland.Delphi.TUnitNameAttribute("KeyRatioXml")]
    public interface IXMLDefinitionsType : Borland.Vcl.IXMLNodeCollection, Borland.Vcl.IXMLNode
    {
        /// <summary>
        /// IndexerName makes this indexer show as a property named Lang rather than Item to other
        /// .NET languages and to reflection.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("Lang")]
		[System.ComponentModel.Browsable(false)]
		IXMLLangType this[int Index] { get ; }
        IXMLLangType Add();
		/// <summary>
		/// In marks Index as input-only for marshalling. Add and Insert hand back an IXMLLangType,
		/// and callers set Id and Value on that returned node.
		/// </summary>
		IXMLLangType Insert([System.Runtime.InteropServices.In] int Index);
	}

	[Borland.Delphi.TUnitNameAttribute("KeyRatioXml")]
	[System.Runtime.InteropServices.Guid("444145E3-9E1E-46B5-AF4A-AC67161AC306")]
    public interface IXMLKeyRatioType : Borland.Vcl.IXMLNode
    {
        [System.ComponentModel.Browsable(false)]
        string Term { get ; set; }
		[System.ComponentModel.Browsable(false)]
		string Name { get ; set; }
		[System.ComponentModel.Browsable(false)]
		IXMLNamesType Names { get ; }
		[System.ComponentModel.Browsable(false)]
		string Formula { get ; set; }
		[System.ComponentModel.Browsable(false)]
		string Units { get ; set; }
		[System.ComponentModel.Browsable(false)]
		string TypeOfUnit { get ; set; }
		[System.ComponentModel.Browsable(false)]
		string Definition { get ; set; }
		[System.ComponentModel.Browsable(false)]
		string AverageFormula { get ; set; }
		[System.ComponentModel.Browsable(false)]
		IXMLDefinitionsType Definitions { get ; }
		[System.ComponentModel.Browsable(false)]
		string Meaning { get ; set; }
		[System.ComponentModel.Browsable(false)]
		string Comments { get ; set; }
		[System.ComponentModel.Browsable(false)]
		string OurComments { get ; set; }
		/// <summary>
		/// These three flags are bool and DefaultValue and Divider are double, unlike the string
		/// members, so turning node content into these types is left to the implementing class.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		bool IncreasePositive { get ; set; }
		[System.ComponentModel.Browsable(false)]
		string AltFormula { get ; set; }
		[System.ComponentModel.Browsable(false)]
		bool HigherThanMedianPositive { get ; set; }
		[System.ComponentModel.Browsable(false)]
		bool AlwaysReadOnly { get ; set; }
		[System.ComponentModel.Browsable(false)]
		double DefaultValue { get ; set; }
		[System.ComponentModel.Browsable(false)]
		double Divider { get ; set; }
	}

	[Borland.Delphi.TUnitNameAttribute("KeyRatioXml")]
	[System.Runtime.InteropServices.Guid("A4A1ACE6-D111-4B3B-B791-6AE0D331F8F5")]
    public interface IXMLKeyRatioDefaultType : Borland.Vcl.IXMLNodeCollection, Borland.Vcl.IXMLNode
    {
        [System.ComponentModel.Browsable(false)]
		string Version { get ; set; }
		[System.Runtime.CompilerServices.IndexerName("KeyRatio")]
		[System.ComponentModel.Browsable(false)]
		IXMLKeyRatioType this[int Index] { get ; }
        IXMLKeyRatioType Add();
		IXMLKeyRatioType Insert([System.Runtime.InteropServices.In] int Index);
    }

	[Borland.Delphi.TUnitNameAttribute("KeyRatioXml")]
	[System.Runtime.InteropServices.Guid("3E34D3F5-E71B-40B3-8F96-5ECC6A0D3FAA")]
    public interface IXMLLangType : Borland.Vcl.IXMLNode
    {
        [System.ComponentModel.Browsable(false)]
		string Id { get ; set; }
		[System.ComponentModel.Browsable(false)]
		string Value { get ; set; }
	}

	[System.Runtime.InteropServices.Guid("AEEE1E5C-2214-4DAD-862B-948988ED989F")]
	[Borland.Delphi.TUnitNameAttribute("KeyRatioXml")]
    public interface IXMLNamesType : Borland.Vcl.IXMLNodeCollection, Borland.Vcl.IXMLNode
    {
        [System.Runtime.CompilerServices.IndexerName("Lang")]
		[System.ComponentModel.Browsable(false)]
		IXMLLangType this[int Index] { get ; }
        IXMLLangType Add();
		IXMLLangType Insert([System.Runtime.InteropServices.In] int Index);
	}

}
