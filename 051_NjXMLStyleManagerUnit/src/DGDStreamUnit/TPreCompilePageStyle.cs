/*
 * A plain record for one page style. It holds the master page style name, the style object, and
 * the header and footer XML elements. It has no constructor and no Dispose, so all four fields
 * start null and nothing in this class releases them.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Borland.Delphi;
using Borland.Vcl;

namespace DGDStreamUnit
{
	[TUnitName("DGDStreamUnit")]
	public class TPreCompilePageStyle
	{
		static TPreCompilePageStyle()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.DGDStreamUnit).TypeHandle);
		}

		/// <summary>
		/// The name is stored separately from PageStyle, and nothing here checks that the two
		/// agree.
		/// </summary>
		public String MasterPageStyleName;
		public NjXMLStyleManagerUnit.TXMLPageMasterStyle PageStyle;
		/// <summary>
		/// The header and footer nodes are references into an XML document held elsewhere; freeing
		/// this object does not remove them from that document.
		/// </summary>
		public IXMLNode HeaderElement;
		public IXMLNode FooterElement;
		#region VCL.NET Component Model Support

		/// <summary>
		/// Free and the helpers below hand object operations to TObjectHelper, the same way as the
		/// other DGDStreamUnit classes.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this);
		}


		public TClass ClassType()
		{
			return TObjectHelper.ClassType(this);
		}


		[TMethod(4u)]
		public static String ClassName(TClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}


		[TMethod(4u)]
		public static Boolean ClassNameIs(TClass Self, [In] String Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}


		[TMethod(4u)]
		public static TClass ClassParent(TClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}


		[TMethod(4u)]
		public static System.Type ClassInfo(TClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}


		[TMethod(4u)]
		public static Boolean InheritsFrom(TClass Self, TClass AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}


		[TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(TClass Self, [In] String AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}


		[TMethod(4u)]
		public static String MethodName(TClass Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}


		public Object FieldAddress([In] String AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}


		public void Dispatch(ref Object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		#endregion
	}
}
