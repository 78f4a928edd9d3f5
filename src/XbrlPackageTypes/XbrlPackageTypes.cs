// The product's XBRL package types (unit XbrlPackageTypes), written from their callers and implementers in 023.
using System;
using Borland.Vcl;

namespace XbrlPackageTypes
{
	public enum TXbrlPeriodType : byte { ptInstant, ptDuration, ptForever }
	public enum TXbrlPeriod : byte { pThisYear, pPreviousYear, pTwoYearsAgo, pThreeYearsAgo, pFourYearsAgo, pFiveYearsAgo }
	public enum TXbrlDecimals : byte { dINF, d0, d1, d2, d3, d4, d5, d6, d7, d8, d9 }
	public enum TXbrlValueHideOption : byte { vhoPeriod }
	/// <summary>Set of TXbrlValueHideOption: one byte of bit flags.</summary>
	[Flags] public enum TXbrlValueHideOptions : byte { vhoPeriod = 1 << TXbrlValueHideOption.vhoPeriod }
	public enum TXbrlHandleDuplicates : byte { xhdAbort, xhdDelete, xhdJoin }
	public enum TXbrlIterateOver : byte { ioRoleType, ioLinkBase, ioElement, ioComplexType }
	/// <summary>Set of TXbrlIterateOver: one byte of bit flags.</summary>
	[Flags] public enum TXbrlIterateOverSet : byte { ioRoleType = 1, ioLinkBase = 2, ioElement = 4, ioComplexType = 8 }

	/// <summary>Base of the XBRL objects that stand behind the package interfaces; GetInstance gives the object itself.</summary>
	public class TXbrlBaseObject
	{
		protected internal object GetInstance() { return this; }
	}

	/// <summary>Callbacks of the IterateAll walks; each does nothing unless overridden.</summary>
	public class TXbrlIterateCallbacks
	{
		public virtual void HandleSchema(IXbrlSchema Schema) { }
		public virtual void HandleRoleType(IXbrlRoleType RoleType) { }
		public virtual void HandleLinkbase(IXbrlLinkBase LinkBase) { }
		public virtual void HandleLinkbaseContent(IXbrlLinkbaseContent LinkbaseContent) { }
		public virtual void HandleLinkbaseItem(IXbrlLinkbaseItem LinkbaseItem) { }
		public virtual void HandleArc(IXbrlArc Arc) { }
		public virtual void HandleRoleRef(IXbrlRoleRef RoleRef) { }
		public virtual void HandleArcRoleRef(IXbrlArcRoleRef ArcRoleRef) { }
		public virtual void HandleElement(IXbrlElement Element) { }
		public virtual void HandleComplexType(IXbrlComplexType ComplexType) { }
	}

	public interface IXbrlTaxonomy
	{
		object GetInstance();
		IXbrlSchema ImportSchema(string BasePath, IXMLNode Node);
		IXbrlSchema ImportSchema(string FullPath);
		IXbrlLinkbaseContent FindLinkbaseContent(string SchemaFileName, string Role);
		IXbrlComplexType FindType(string aRefName);
		IXbrlElement FindElement(string aRefName);
	}
	public interface IXbrlSchema
	{
		object GetInstance();
		void Load();
		string GetFilename();
		string GetRefFileName();
		IXbrlTaxonomy GetTaxonomy();
		IXbrlRoleType FindRoleType(string FullPath, string ID);
		IXbrlElement FindElement(string FullPath, string ID);
		bool FindLabel(string FullPath, string Id, string Language, out string Caption);
		IXbrlLinkbaseContent FindLinkbaseContent(string Role);
	}
	public interface IXbrlLinkBase { object GetInstance(); string GetRoleRef(string Role); }
	public interface IXbrlLinkbaseContent { object GetInstance(); }
	public interface IXbrlLinkbaseItem { object GetInstance(); }
	public interface IXbrlArcRoleRef { object GetInstance(); }
	public interface IXbrlArc { object GetInstance(); }
	public interface IXbrlElement { object GetInstance(); string GetId(); string GetName(); string GetRefName(); }
	public interface IXbrlRoleType { object GetInstance(); string GetDefinition(); }
	public interface IXbrlRoleRef { object GetInstance(); }
	public interface IXbrlComplexType { object GetInstance(); bool IsNumericItem(); }
	public interface IXbrlExportElementSetting { object GetInstance(); }
	public interface IXbrlInstance { object GetInstance(); void AddNameSpace(string Prefix, string URI); }
	public interface IXbrlExportSettings { object GetInstance(); }
	public interface IXbrlValueBase { object GetInstance(); }
	public interface IXbrlValueBaseView
	{
		TFrame GetInstance();
		void Init(IXbrlExportSettings aSettings, IXbrlValueBase aValue, IXbrlTaxonomy aTaxonomy, TXbrlValueHideOptions HideOptions);
		void SaveData();
	}
}
