/*
 * Creates, loads and saves TPageGraphicsLayer pages for the IPageLayerFactory interface, holding
 * an input and an output archive. LoadLayer accepts only XML whose type element names
 * TPageGraphicsLayer and requires an input archive. It then builds the layer and loads its
 * metadata, form id and content in that order. SaveLayer writes metadata under a parent node and
 * then the content. CreateLayer and HandlesLayer decide by comparing a metaclass with
 * TPageGraphicsLayer's.
 */
using System;

using Borland.Delphi;
using ReportTypesUnit;
using Borland.Vcl;
using FileArchiveInterface;
using ReportCommonUnit;
using PageLayerUnit;
using PageLayerFactoryInterface;
using ReportGeneratorStrings.Units;
using System.Runtime.InteropServices;


namespace PageGraphicsLayerUnit
{
		[TUnitNameAttribute("PageGraphicsLayerUnit")]
		public partial class TPageGraphicsLayerFactory: IPageLayerFactory
		{
			/// <summary>
			/// Must be set before LoadLayer meets a graphics layer, or that call raises an
			/// exception.
			/// </summary>
			internal IFileArchive FInputArchive;
			/// <summary>
			/// Exposed through OutputArchive; SaveLayer itself does not read it.
			/// </summary>
			internal IFileArchive FOutputArchive;
			
			//* TPageGraphicsLayerFactory Method: TPageGraphicsLayerFactory
			//: constructor TPageGraphicsLayerFactory  Create(InputArchive: IFileArchive; OutputArchive: IFileArchive);		

			public TPageGraphicsLayerFactory(
				IFileArchive InputArchive,
				IFileArchive OutputArchive) : base()
			{
				FInputArchive = InputArchive;
				FOutputArchive = OutputArchive;
			}

			//* IPageLayerFactory Method: GetAsObject
			public object GetAsObject()
			{
				// Returns the factory itself, typed through the interface.
				IPageLayerFactory Result = this;
				return Result;
			}


			//* TPageGraphicsLayerFactory Method: CreateLayer
			//: function  TPageGraphicsLayerFactory.CreateLayer: TPageLayer;
			public TPageLayer CreateLayer() //* TPageGraphicsLayerFactory Method: CreateLayer
			{
				// Always returns a new graphics layer, with no type check.
				return new TPageGraphicsLayer();
			}

			//* TPageGraphicsLayerFactory Method: CreateLayer
			public TPageLayer CreateLayer(
				[In, TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))] __na21253d601aa31a4612b438b LayerType)
			{
				TPageLayer Result;
				// Only TPageGraphicsLayer's own metaclass is accepted; any other value yields
				// null.
				if (object.Equals(LayerType, TPageGraphicsLayer.MetaClass.Instance))
				{
					Result = new TPageGraphicsLayer();
				}
				else
				{
					Result = null;
				}
				return Result;
			}

			//* TPageGraphicsLayerFactory Method: LoadLayer
			//: function  TPageGraphicsLayerFactory.LoadLayer(const FormId: string; RootElement: IXMLNode): TPageLayer;
			public TPageLayer LoadLayer(
				[In] string FormId,
				[In] IXMLNode RootElement)
			{
				TPageLayer Result = null;
				// Tests the text of the root's type child against TPageGraphicsLayer's class name.
				// A nonzero result means another layer type, and the method returns null.
				if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(RootElement.GetChildNodes().FindNode("type").GetText(), TPageLayer.ClassName(TPageGraphicsLayer.MetaClass.Instance)) == 0)
				{
					// Checked before anything is created, so a missing input archive leaves no
					// partly loaded layer behind.
					if (FInputArchive == null)
					{
						__na21253d601aa31a4612b438b exceptionClass = Borland.Delphi.Units.System.__nd4cd7ea24a2e75b168225417(typeof(System.Exception).TypeHandle);
						// The message comes from the LoadLayer_ErrMsg resource string and is
						// formatted with two arguments, an empty string and a zero byte.
						string message = Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(ReportGeneratorStrings.Units.ReportGeneratorStrings), "ReportGeneratorStrings:LoadLayer_ErrMsg");
						object[] args = new object[2];
						args[0] = "";
						args[1] = (Byte)0;
						throw ExceptionHelper.CreateFmt(exceptionClass,
							message,
							args);
					}
					// Runs in order: metadata from the element, then the form id, then content
					// from the stream.
					Result = CreateLayer();
					Result.LoadFromMetadata(RootElement);
					Result.Form = FormId;
					Result.LoadContentFromStream();
				}
				return Result;
			}
			
			//* TPageGraphicsLayerFactory Method: SaveLayer
			//: function  TPageGraphicsLayerFactory.SaveLayer(ParentElement: IXMLNode; Layer: TPageLayer): IXMLNode;
			public IXMLNode SaveLayer(
				IXMLNode ParentElement,
				[In] TPageLayer Layer)
			{
				// Metadata is written under ParentElement first and its node is returned; content
				// is saved afterwards.
				IXMLNode Result = Layer.SaveToMetadata(ParentElement);
				Layer.SaveContentToStream();
				return Result;
			}

			//* TPageGraphicsLayerFactory Method: HandlesLayer
			public bool HandlesLayer( //* TPageGraphicsLayerFactory Method: HandlesLayer
				[In, TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))] __na21253d601aa31a4612b438b LayerType)
			{
				// Uses the same metaclass test as CreateLayer(LayerType), so true here means that
				// call returns a layer.
				return object.Equals(LayerType, TPageGraphicsLayer.MetaClass.Instance);
			}
			
			//* TPageGraphicsLayerFactory Property: InputArchive
			public IFileArchive InputArchive
			{
				get
				{
					return FInputArchive;
				}
				set
				{
					// Can be replaced after construction; LoadLayer reads the current value on
					// each call.
					FInputArchive = value;
				}
			}
			//* TPageGraphicsLayerFactory Property: OutputArchive
			public IFileArchive OutputArchive
			{
				get
				{
					return FOutputArchive;
				}
				set
				{
					FOutputArchive = value;
				}
			}
			
			public void Free()
			{
				// This and the TObject-style members below forward to TObjectHelper.
				TObjectHelper.Free(this);
			}
			
			[return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
			public __na21253d601aa31a4612b438b ClassType()
			{
				return TObjectHelper.ClassType(this);
			}
			
			#region Class methods
			
			[TMethodAttribute(4)]
			public new static string ClassName(
				MetaClass Self)
			{
				return TObjectHelper.ClassName(Self);
			}
			
			[TMethodAttribute(4)]
			public new static bool ClassNameIs(
				MetaClass Self,
				[In] string Name)
			{
				return TObjectHelper.ClassNameIs(Self, Name);
			}
			
			[TMethodAttribute(4)]
			[return: 
				TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
			public new static __na21253d601aa31a4612b438b ClassParent(
				MetaClass Self)
			{
				return TObjectHelper.ClassParent(Self);
			}
			
			[TMethodAttribute(4)]
			public new static Type ClassInfo(
				MetaClass Self)
			{
				return TObjectHelper.ClassInfo(Self);
			}
			
			[TMethodAttribute(4)]
			public new static bool InheritsFrom(
				MetaClass Self,
				__na21253d601aa31a4612b438b AClass)
			{
				return TObjectHelper.InheritsFrom(Self, AClass);
			}
			
			[TMethodAttribute(4)]
			public new static System.Reflection.MemberInfo MethodAddress(
				MetaClass Self,
				[In] string AName)
			{
				return TObjectHelper.MethodAddress(Self, AName);
			}
			
			[TMethodAttribute(4)]
			public new static string MethodName(
				MetaClass Self,
				System.Reflection.MemberInfo ACode)
			{
				return TObjectHelper.MethodName(Self, ACode);
			}
			
			#endregion
			
			public object FieldAddress([In] string AName)
			{
				return TObjectHelper.FieldAddress(this,AName);
			}
			
			public void Dispatch(ref object Message)
			{
				TObjectHelper.Dispatch(this, ref Message);
			}
			
			static TPageGraphicsLayerFactory()
			{
				// Runs the class constructor of PageGraphicsLayerUnit.Units.PageGraphicsLayerUnit
				// before this type is first used.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::PageGraphicsLayerUnit.Units.PageGraphicsLayerUnit).TypeHandle);
			}
			
		} //* class TPageGraphicsLayerFactory

} //* namespace PageGraphicsLayerUnit
