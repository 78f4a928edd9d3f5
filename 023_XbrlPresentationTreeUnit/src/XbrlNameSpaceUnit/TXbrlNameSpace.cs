/*
 * Holds one namespace prefix and URI pair, reads and writes it as an XML element whose "prefix"
 * attribute is the prefix and whose text is the URI, and declares that namespace on another node.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Classes;

using Borland.Vcl;


namespace XbrlNameSpaceUnit {
	[TUnitName("XbrlNameSpaceUnit")]
	public class TXbrlNameSpace {
		internal string FPrefix;
		internal string FURI;
		
		internal TXbrlNameSpace([In] Borland.Vcl.IXMLNode Node) {
			Load(Node);
		}
		
		public TXbrlNameSpace([In] string aPrefix,  [In] string aURI) {
			FPrefix = aPrefix;
			FURI = aURI;
		}
		
		/// <summary>
		/// Mirrors Save, so an element written by Save loads back into the same prefix and URI.
		/// </summary>
		public void Load([In] Borland.Vcl.IXMLNode Node) {
			FPrefix = Convert.ToString(Node.GetAttribute("prefix"));
			FURI = Convert.ToString(Node.GetNodeValue());
		}
		
		public void Save([In] Borland.Vcl.IXMLNode Node) {
			Node.SetAttribute("prefix", (FPrefix));
			Node.SetNodeValue((FURI));
		}
		
		/// <summary>
		/// Adds the prefix-to-URI declaration to Node, so Node and the elements under it can use
		/// the prefix.
		/// </summary>
		public void SetNameSpaces([In] Borland.Vcl.IXMLNode Node) {
			Node.DeclareNamespace(FPrefix, FURI);
		}
		#region Base class support
		/// <summary>
		/// These members forward TObject-style operations to TObjectHelper.
		/// </summary>
		public void Free() {
			TObjectHelper.Free(this);
		}

		[return: TAliasType(typeof(TClass))]
		public TClass ClassType() {
			return TObjectHelper.ClassType(this);
		}

		[TMethod(TMethodKind.Static)]
		public static string ClassName(TClass Self) {
			return TObjectHelper.ClassName(Self);
		}

		[TMethod(TMethodKind.Static)]
		public static bool ClassNameIs(TClass Self, [In] string Name) {
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethod(TMethodKind.Static)]
		[return: TAliasType(typeof(TClass))]
		public static TClass ClassParent(TClass Self) {
			return TObjectHelper.ClassParent(Self);
		}

		[TMethod(TMethodKind.Static)]
		public static Type ClassInfo(TClass Self) {
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethod(TMethodKind.Static)]
		public static bool InheritsFrom(TClass Self, TClass AClass) {
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethod(TMethodKind.Static)]
		public static MemberInfo MethodAddress(TClass Self, [In] string AName) {
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethod(TMethodKind.Static)]
		public static string MethodName(TClass Self, MemberInfo ACode) {
			return TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress([In] string AName) {

			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message) {
			TObjectHelper.Dispatch(this, ref Message);
		}

		#endregion
	}
}
