/*
 * Keeps a shared, ordered list that maps tree-node data classes to factory delegates which build
 * the editing frame for a node. RegisterFrame appends a class and its factory, UnregisterFrame
 * removes it, and GetFrame scans the list in registration order and calls the first factory whose
 * class the given node is an instance of. FList is static state shared by all three calls and must
 * hold a list before any of them runs. TFrameParameters bundles the document kinds, style manager,
 * field format manager, stream and page-break setting that every factory receives.
 */
using Borland.Delphi;
using Borland.Vcl;
using DGDStreamUnit;
using Delphi = Borland.Delphi;
using DocumentGeneratorTypes;
using Exception = System.Exception;
using NjXMLFieldFormatManagerUnit;
using NjXMLStyleManagerUnit;
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using TreeNodeDataUnit;

namespace DgdFrameFactoryUnit
{
	[TUnitNameAttribute("DgdFrameFactoryUnit")]
	public partial class TDgdFrameFactory
	{
		/// <summary>
		/// Registration list of TFactory entries in the order they were added; GetFrame's
		/// first-match lookup depends on that order.
		/// </summary>
		internal static TObjectList FList;

		internal partial class TFactory
		{
			/// <summary>
			/// Delegate invoked with the node, owner and parameters to build the frame.
			/// </summary>
			public TDgdFrameFactoryMethod FactoryMethod;

			/// <summary>
			/// Pairs one node class with the delegate that builds frames for it; entries are only
			/// created by RegisterFrame.
			/// </summary>
			public TFactory(TreeNodeDataUnit.TTreeNodeData.MetaTTreeNodeData aNodeClass, TDgdFrameFactoryMethod aFactoryMethod)
			{
				NodeClass = aNodeClass;
				FactoryMethod = aFactoryMethod;
			}

			public void Free()
			{
				Delphi.TObjectHelper.Free(this);
			}

			[return: TAliasTypeAttribute(typeof(TClass))]
			public TClass ClassType()
			{
				return Delphi.TObjectHelper.ClassType(this);
			}

			[TMethodAttribute(4u)]
			public static string ClassName(MetaTFactory Self)
			{
				return Delphi.TObjectHelper.ClassName(Self);
			}

			[TMethodAttribute(4u)]
			public static bool ClassNameIs(MetaTFactory Self, [In] string Name)
			{
				return Delphi.TObjectHelper.ClassNameIs(Self, Name);
			}

			[TMethodAttribute(4u)]
			[return: TAliasTypeAttribute(typeof(TClass))]
			public static TClass ClassParent(MetaTFactory Self)
			{
				return Delphi.TObjectHelper.ClassParent(Self);
			}

			[TMethodAttribute(4u)]
			public static System.Type ClassInfo(MetaTFactory Self)
			{
				return Delphi.TObjectHelper.ClassInfo(Self);
			}

			[TMethodAttribute(4u)]
			public static bool InheritsFrom(MetaTFactory Self, TClass AClass)
			{
				return Delphi.TObjectHelper.InheritsFrom(Self, AClass);
			}

			[TMethodAttribute(4u)]
			public static System.Reflection.MemberInfo MethodAddress(MetaTFactory Self, [In] string AName)
			{
				return Delphi.TObjectHelper.MethodAddress(Self, AName);
			}

			[TMethodAttribute(4u)]
			public static string MethodName(MetaTFactory Self, System.Reflection.MemberInfo ACode)
			{
				return Delphi.TObjectHelper.MethodName(Self, ACode);
			}

			public object FieldAddress([In] string AName)
			{
				return Delphi.TObjectHelper.FieldAddress(this, AName);
			}

			public void Dispatch(ref object Message)
			{
				Delphi.TObjectHelper.Dispatch(this, ref Message);
			}

			static TFactory()
			{
				// Forces the unit's class constructor to run before this type is first used, so
				// unit-level initialization always precedes any TFactory use.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DgdFrameFactoryUnit.Units.DgdFrameFactoryUnit).TypeHandle);
			}
		}

		/// <summary>
		/// Returns a new frame from the first registered factory whose node class matches aNode,
		/// passing AOwner and aFrameParameters straight through; it throws if no entry matches.
		/// </summary>
		[TMethodAttribute(4u)]
		public static IDgdNodeFrame GetFrame(MetaTDgdFrameFactory Self, TreeNodeDataUnit.TTreeNodeData aNode, Component AOwner, TFrameParameters aFrameParameters)
		{
			IDgdNodeFrame Result = default(IDgdNodeFrame);
			int I = default(int);
			for (I = 0; I <= FList.Count-1; I++)
			{
				// IsInstanceOfType also matches subclasses, so with a base class registered before
				// a derived one, a derived node gets the base factory; registration order decides
				// which factory wins.
				if (((TDgdFrameFactory.TFactory)FList[I]).NodeClass.InstanceType.IsInstanceOfType(aNode))
				{
					Result = ((TDgdFrameFactory.TFactory)FList[I]).FactoryMethod(aNode, AOwner, aFrameParameters);
					return Result;
				}
			}
			// Reached when the list is empty or no registered class matches; the message carries
			// the node's runtime class name.
			throw new Exception(Borland.Vcl.Units.SysUtils.Format("TDgdFrameFactory.GetFrame: No frame for class \"%s\"", new object[]{
				Delphi.TObjectHelper.ClassName(Delphi.TObjectHelper.ClassType(aNode))}));
		}

		/// <summary>
		/// Adds a factory for aNodeClass unless that exact class is already registered; a second
		/// registration for the same class is ignored and does not replace the first delegate.
		/// </summary>
		[TMethodAttribute(4u)]
		public static void RegisterFrame(MetaTDgdFrameFactory Self, TreeNodeDataUnit.TTreeNodeData.MetaTTreeNodeData aNodeClass, TDgdFrameFactoryMethod aFactoryMethod)
		{
			int I = default(int);
			for (I = 0; I <= FList.Count-1; I++)
			{
				// Exact class equality, not inheritance, so a subclass can hold its own entry
				// beside its base class.
				if (object.Equals(((TDgdFrameFactory.TFactory)FList[I]).NodeClass, aNodeClass))
				{
					return;
				}
			}
			FList.Add(new TDgdFrameFactory.TFactory(aNodeClass, aFactoryMethod));
		}

		/// <summary>
		/// Removes the entry for exactly aNodeClass; an unregistered class leaves the list
		/// unchanged.
		/// </summary>
		[TMethodAttribute(4u)]
		public static void UnregisterFrame(MetaTDgdFrameFactory Self, TreeNodeDataUnit.TTreeNodeData.MetaTTreeNodeData aNodeClass)
		{
			int I = default(int);
			for (I = 0; I <= FList.Count-1; I++)
			{
				if (object.Equals(((TDgdFrameFactory.TFactory)FList[I]).NodeClass, aNodeClass))
				{
					// Stopping after the first removal is enough because RegisterFrame never
					// stores the same class twice, and it avoids walking shifted indices after
					// Delete.
					FList.Delete(I);
					break;
				}
			}
		}

		public void Free()
		{
			Delphi.TObjectHelper.Free(this);
		}

		[return: TAliasTypeAttribute(typeof(TClass))]
		public TClass ClassType()
		{
			return Delphi.TObjectHelper.ClassType(this);
		}

		[TMethodAttribute(4u)]
		public static string ClassName(MetaTDgdFrameFactory Self)
		{
			return Delphi.TObjectHelper.ClassName(Self);
		}

		[TMethodAttribute(4u)]
		public static bool ClassNameIs(MetaTDgdFrameFactory Self, [In] string Name)
		{
			return Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethodAttribute(4u)]
		[return: TAliasTypeAttribute(typeof(TClass))]
		public static TClass ClassParent(MetaTDgdFrameFactory Self)
		{
			return Delphi.TObjectHelper.ClassParent(Self);
		}

		[TMethodAttribute(4u)]
		public static System.Type ClassInfo(MetaTDgdFrameFactory Self)
		{
			return Delphi.TObjectHelper.ClassInfo(Self);
		}

		[TMethodAttribute(4u)]
		public static bool InheritsFrom(MetaTDgdFrameFactory Self, TClass AClass)
		{
			return Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethodAttribute(4u)]
		public static System.Reflection.MemberInfo MethodAddress(MetaTDgdFrameFactory Self, [In] string AName)
		{
			return Delphi.TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethodAttribute(4u)]
		public static string MethodName(MetaTDgdFrameFactory Self, System.Reflection.MemberInfo ACode)
		{
			return Delphi.TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress([In] string AName)
		{
			return Delphi.TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			Delphi.TObjectHelper.Dispatch(this, ref Message);
		}

		static TDgdFrameFactory()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DgdFrameFactoryUnit.Units.DgdFrameFactoryUnit).TypeHandle);
		}

		public TDgdFrameFactory()
		{
		}
	}

	[TUnitNameAttribute("DgdFrameFactoryUnit")]
	public partial class TFrameParameters
	{
		/// <summary>
		/// Document kinds taken from the top document node, passed through to the frame.
		/// </summary>
		public TStrings DocumentKinds;

		public TNjXMLStyleManager StyleManager;

		public TNjXMLFieldFormatManager FieldFormatManager;

		public TDGDStream DGDStream;

		/// <summary>
		/// Page-break display setting; callers in this document pass nbYes when saving content and
		/// nbNo while iterating addresses.
		/// </summary>
		public TShowNoPageBreak ShowNoPageBreak;

		/// <summary>
		/// Paragraph option applied by the frame; the constructor sets poNothing and only
		/// UpdateWithParagraphOption changes it.
		/// </summary>
		public TDgdParagraphOption DgdParagraphOption;

		/// <summary>
		/// Bookmark id used together with DgdParagraphOption; empty unless the caller sets it after
		/// construction.
		/// </summary>
		public string BookmarkId;

		public TXmlTableUsages TableUsages;

		/// <summary>
		/// Takes the five required inputs; the paragraph option, bookmark id and table usages start
		/// at neutral defaults and are set afterwards by callers that need them.
		/// </summary>
		public TFrameParameters(TStrings aDocumentKinds, TNjXMLStyleManager aStyleManager, TNjXMLFieldFormatManager aFieldFormatManager, TDGDStream aDGDStream, TShowNoPageBreak aShowNoPageBreak)
		{
			DocumentKinds = aDocumentKinds;
			StyleManager = aStyleManager;
			FieldFormatManager = aFieldFormatManager;
			DGDStream = aDGDStream;
			ShowNoPageBreak = aShowNoPageBreak;
			DgdParagraphOption = TDgdParagraphOption.poNothing;
			BookmarkId = "";
			TableUsages = default(TXmlTableUsages);
		}

		public void Free()
		{
			Delphi.TObjectHelper.Free(this);
		}

		[return: TAliasTypeAttribute(typeof(TClass))]
		public TClass ClassType()
		{
			return Delphi.TObjectHelper.ClassType(this);
		}

		[TMethodAttribute(4u)]
		public static string ClassName(MetaTFrameParameters Self)
		{
			return Delphi.TObjectHelper.ClassName(Self);
		}

		[TMethodAttribute(4u)]
		public static bool ClassNameIs(MetaTFrameParameters Self, [In] string Name)
		{
			return Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethodAttribute(4u)]
		[return: TAliasTypeAttribute(typeof(TClass))]
		public static TClass ClassParent(MetaTFrameParameters Self)
		{
			return Delphi.TObjectHelper.ClassParent(Self);
		}

		[TMethodAttribute(4u)]
		public static System.Type ClassInfo(MetaTFrameParameters Self)
		{
			return Delphi.TObjectHelper.ClassInfo(Self);
		}

		[TMethodAttribute(4u)]
		public static bool InheritsFrom(MetaTFrameParameters Self, TClass AClass)
		{
			return Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethodAttribute(4u)]
		public static System.Reflection.MemberInfo MethodAddress(MetaTFrameParameters Self, [In] string AName)
		{
			return Delphi.TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethodAttribute(4u)]
		public static string MethodName(MetaTFrameParameters Self, System.Reflection.MemberInfo ACode)
		{
			return Delphi.TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress([In] string AName)
		{
			return Delphi.TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			Delphi.TObjectHelper.Dispatch(this, ref Message);
		}

		static TFrameParameters()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DgdFrameFactoryUnit.Units.DgdFrameFactoryUnit).TypeHandle);
		}
	}

}
