/*
 * Bundles the state shared during a pre-compile pass. It holds the source stream and the field
 * format, address and bookmark managers. It also holds the content and styles XML documents with
 * their style managers, plus a current document, style manager and parent element. Only PageStyles
 * and ImageFileNames are created here; every other field stays null until a caller sets it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Borland.Delphi;
using Borland.Vcl;

namespace DGDStreamUnit
{
	[TUnitName("DGDStreamUnit")]
	public class TPreCompileData : IDisposable
	{
		static TPreCompileData()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.DGDStreamUnit).TypeHandle);
		}

		public TDGDStream DGDStream;
		public NjXMLFieldFormatManagerUnit.TNjXMLFieldFormatManager FieldFormatManager;

		public NjXMLStyleManagerUnit.TXMLPageMasterStyle DefaultPageStyle;
		/// <summary>
		/// As an object list it frees the TPreCompilePageStyle entries it holds when it is freed.
		/// </summary>
		public TObjectList /* TList<TPreCompilePageStyle> */ PageStyles;
		public Boolean NewHeadFootParagraph;
		public Boolean HeadFootGroupIsFirst;

		public NjXMLAddressManagerUnit.TNjXMLAddressManager AddressManager;

		public Borland.Vcl.IXMLDocument ContentDomDocument;
		public NjXMLStyleManagerUnit.TNjXMLStyleManager ContentStyleManager;
		public Borland.Vcl.IXMLNode BodyElement;

		public Borland.Vcl.IXMLDocument StylesDomDocument;
		public NjXMLStyleManagerUnit.TNjXMLStyleManager StylesStyleManager;
		public Borland.Vcl.TStrings ImageFileNames;

		/// <summary>
		/// The three current fields are separate references; assigning them changes none of the
		/// content or styles fields above.
		/// </summary>
		public Borland.Vcl.IXMLDocument CurrentDomDocument;
		public NjXMLStyleManagerUnit.TNjXMLStyleManager CurrentStyleManager;
		public Borland.Vcl.IXMLNode CurrentParentElement;

		public BookmarkManagerUnit.TBookmarkManager BookmarkManager;

		public TPreCompileData()
		{
			PageStyles = new TObjectList();
			ImageFileNames = new TStringList();
		}
		protected internal Boolean Disposed_;
		/// <summary>
		/// Frees only the two lists made in the constructor; the managers and documents in the
		/// other fields are not released here.
		/// </summary>
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				PageStyles.Free();
				ImageFileNames.Free();
				Disposed_ = true;
			}
		}
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		#region VCL.NET Component Model Support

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
