/*
 * Represents one page layer whose id, href, description, flag list, dpi, pixel bounds and group
 * references are read from and written to a "layer" XML element. The content itself goes through
 * streams that FormLayoutUnit.TFormLayout opens and closes by href. Subclasses supply the drawing
 * through RenderPage and the content format through the two stream-taking virtual methods, which
 * do nothing here. CalculateBounds renders the layer onto a temporary image and shrinks a
 * rectangle to the drawn pixels, and GetPageMargins turns the pixel bounds into millimetre margins
 * using the layer's dpi. Dispose frees the property and group-reference lists.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using DataProviderInterfaceUnit;
namespace PageLayerUnit.Units
{
	[TUnitName("PageLayerUnit")]
	public partial class PageLayerUnit
	{
	}
}
namespace PageLayerUnit
{
	using Units;
	
	[TUnitName("PageLayerUnit")]
	public class TPageLayer : System.IDisposable
	{
		#region Fields
		
		internal string FId;
		
		internal string FHref;
		
		internal string FForm;
		
		internal int FPage;
		
		/// <summary>
		/// Pixels per inch used to interpret FBounds; GetPageMargins divides by it, and the
		/// constructor sets 300.
		/// </summary>
		internal int FDpi;
		
		internal ReportCommonUnit.TBooleanPropertyList FProperties;
		
		internal string FDescription;
		
		internal DataProviderInterfaceUnit.IDataProvider FDataProvider;
		
		internal TStringList FLayerGroupRefList;
		
		protected internal string FFileExtension;
		
		/// <summary>
		/// When true, LoadBounds moves negative left and top edges to zero; the property has no
		/// setter, so only code with access to the field can turn it on.
		/// </summary>
		protected internal bool FAutoAdjustBounds;
		
		/// <summary>
		/// Layer rectangle in pixels at FDpi; LoadBounds fills it, and CalculateBounds replaces it
		/// through Bounds only while rendering.
		/// </summary>
		protected internal TRect FBounds;
		
		/// <summary>
		/// Guards Dispose so a second call does not free the lists again.
		/// </summary>
		protected internal bool Disposed_;
		#endregion
		
		#region Methods
		
		#region Virtual
		
		/// <summary>
		/// Hook for subclasses to read layer content; the parameterless LoadContentFromStream calls
		/// it with the stream it opened, and the base reads nothing.
		/// </summary>
		protected internal virtual void LoadContentFromStream(TStream InputStream)
		{
		}
		
		protected internal virtual void SaveContentToStream(TStream OutputStream)
		{
		}
		#endregion
		
		public TPageLayer()
		:
			base()
		{
			FProperties = new ReportCommonUnit.TBooleanPropertyList();
			FLayerGroupRefList = new TStringList();
			FHref = "";
			FDescription = "";
			FDataProvider = null;
			FDpi = 300;
			FForm = "";
			FPage = -1;
			FAutoAdjustBounds = false;
			FBounds = Borland.Vcl.Units.Types.Rect(0, 0, 0, 0);
		}

		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				FProperties.Free();
				FLayerGroupRefList.Free();
				Disposed_ = true;
			}
		}

		public virtual void LoadFromMetadata(IXMLNode RootElement)
		{
			// The root must be an element named exactly "layer", compared case-sensitively;
			// otherwise an exception formatted from LoadLayer_ErrMsg is thrown before any field is
			// touched.
			if (System.String.Compare(RootElement.GetNodeName(), "layer") != 0)
			{
				throw Borland.Vcl.ExceptionHelper.CreateFmt(typeof(Exception), ReportGeneratorStrings.Units.ReportGeneratorStrings.LoadLayer_ErrMsg, new object[] { "", 1 });
			}
			
			Id = OleVariantHelper.op_Implicit(RootElement.GetAttribute("id"));
			// Children are matched by local name, and unrecognised ones are skipped, including the
			// "type" element SaveToMetadata writes. A missing child leaves its field at its
			// current value.
			for (int i = 0; i <= RootElement.GetChildNodes().GetCount() - 1; i++)
			{
				IXMLNode ChildElement = RootElement.GetChildNodes().GetNode(OleVariantHelper.op_Implicit(i));
				
				if (ChildElement.GetNodeType() == TNodeType.ntElement)
				{
					if (System.String.Compare(ChildElement.GetLocalName(), "href") == 0)
					{
						Href = ReportCommonUnit.TXml.TextValue(ChildElement, "");
					}
					else if (System.String.Compare(ChildElement.GetLocalName(), "bounds") == 0)
					{
						LoadBounds(ChildElement);
					}
					else if (System.String.Compare(ChildElement.GetLocalName(), "description") == 0)
					{
						Description = ReportCommonUnit.TXml.TextValue(ChildElement, "");
					}
					else if (System.String.Compare(ChildElement.GetLocalName(), "properties") == 0)
					{
						// Reads back the comma-separated text that SaveToMetadata writes from
						// FProperties.CommaText.
						Properties.CommaText = ReportCommonUnit.TXml.TextValue(ChildElement, "");
					}
					else if (System.String.Compare(ChildElement.GetLocalName(), "dpi") == 0)
					{
						FDpi = ReportCommonUnit.TXml.IntegerValue(ChildElement, -1);
					}
					else if (System.String.Compare(ChildElement.GetLocalName(), "layer-group-ref-list") == 0)
					{
						// References are appended and the list is not cleared first, so any
						// entries the layer already holds stay in front of the loaded ones.
						LoadLayerGroupRefList(ChildElement);
					}
				}
			}
		}

		/// <summary>
		/// Each of left, top, right and bottom is optional; an absent one keeps its previous
		/// FBounds value.
		/// </summary>
		private void LoadBounds(IXMLNode RootElement)
		{
			for (int i = 0; i <= RootElement.GetChildNodes().GetCount() - 1; i++)
			{
				IXMLNode ChildElement = RootElement.GetChildNodes().GetNode(OleVariantHelper.op_Implicit(i));
				
				if (ChildElement.GetNodeType() == TNodeType.ntElement)
				{
					if (System.String.Compare(ChildElement.GetLocalName(), "left") == 0)
					{
						FBounds.Left = ReportCommonUnit.TXml.IntegerValue(ChildElement, -1);
					}
					else if (System.String.Compare(ChildElement.GetLocalName(), "top") == 0)
					{
						FBounds.Top = ReportCommonUnit.TXml.IntegerValue(ChildElement, -1);
					}
					else if (System.String.Compare(ChildElement.GetLocalName(), "right") == 0)
					{
						FBounds.Right = ReportCommonUnit.TXml.IntegerValue(ChildElement, -1);
					}
					else if (System.String.Compare(ChildElement.GetLocalName(), "bottom") == 0)
					{
						FBounds.Bottom = ReportCommonUnit.TXml.IntegerValue(ChildElement, -1);
					}
				}
			}
			// With auto-adjust on, a negative edge moves to 0 and the opposite edge is pushed out
			// by the same amount, keeping the size: left -10, right 90 becomes left 0, right 100.
			if (FAutoAdjustBounds)
			{
				if (FBounds.Left < 0)
				{
					FBounds.Right = FBounds.Right + System.Math.Abs(FBounds.Left);
					FBounds.Left = 0;
				}
				if (FBounds.Top < 0)
				{
					FBounds.Bottom = FBounds.Bottom + System.Math.Abs(FBounds.Top);
					FBounds.Top = 0;
				}
			}
		}

		private void LoadLayerGroupRefList(IXMLNode RootElement)
		{
			for (int i = 0; i <= RootElement.GetChildNodes().GetCount() - 1; i++)
			{
				IXMLNode ChildElement = RootElement.GetChildNodes().GetNode(OleVariantHelper.op_Implicit(i));
				
				// Only element children named layer-group-ref count, and their text is stored as
				// it stands.
				if (ChildElement.GetNodeType() == TNodeType.ntElement
				    && System.String.Compare(ChildElement.GetLocalName(), "layer-group-ref") == 0)
				{
					FLayerGroupRefList.Add(ChildElement.GetText());
				}
			}
		}

		public virtual IXMLNode SaveToMetadata(IXMLNode ParentElement)
		{
			// Writes the children LoadFromMetadata reads, plus a "type" element holding the
			// runtime class name.
			IXMLNode Result = ParentElement.AddChild("layer", -1);
			Result.SetAttributeNS("id", "", OleVariantHelper.op_Implicit(Id));
			ReportCommonUnit.TXml.AddStringChild(Result, "href", Href);
			ReportCommonUnit.TXml.AddStringChild(Result, "type", ClassName(ClassType()));
			ReportCommonUnit.TXml.AddStringChild(Result, "description", Description);
			ReportCommonUnit.TXml.AddStringChild(Result, "properties", FProperties.CommaText);
			IXMLNode BoundsNode = Result.AddChild("bounds", -1);
			ReportCommonUnit.TXml.AddIntegerChild(BoundsNode, "left", FBounds.Left);
			ReportCommonUnit.TXml.AddIntegerChild(BoundsNode, "top", FBounds.Top);
			ReportCommonUnit.TXml.AddIntegerChild(BoundsNode, "right", FBounds.Right);
			ReportCommonUnit.TXml.AddIntegerChild(BoundsNode, "bottom", FBounds.Bottom);
			ReportCommonUnit.TXml.AddIntegerChild(Result, "dpi", FDpi);
			// The reference list element is left out when empty; loading copes with its absence.
			if (FLayerGroupRefList.Count > 0)
			{
				IXMLNode RefListNode = Result.AddChild("layer-group-ref-list", -1);
				
				for (int i = 0; i <= FLayerGroupRefList.Count - 1; i++)
				{
					ReportCommonUnit.TXml.AddStringChild(RefListNode, "layer-group-ref", FLayerGroupRefList.get_Strings(i));
				}
			}
			// Returns the new layer element so callers or overrides can add more children to it.
			return Result;
		}

		/// <summary>
		/// Drawing hook for subclasses; CalculateBounds calls it with a temporary image canvas and
		/// the layer's Dpi.
		/// </summary>
		public virtual void RenderPage(TCanvas Canvas, int Dpi)
		{
		}

		/// <summary>
		/// Renders into a throwaway TImage sized to OuterBounds, then scans in from each side for
		/// content. Columns run from pixel 0 to OuterBounds.Right - 1 and rows from 0 to
		/// OuterBounds.Bottom - 1. The returned Right and Bottom are the last matching pixel
		/// indices, not one past them.
		/// </summary>
		public TRect CalculateBounds(TRect OuterBounds, TColor MatchColor = TColor.clNone)
		{
			int i;
			int j;
			TImage ImageComponent = new TImage(null);
			
			ImageComponent.BoundsRect = OuterBounds;
			TCanvas ImageCanvas = ImageComponent.Canvas;
			
			// Bounds is swapped through the virtual property so overrides draw into the outer
			// rectangle, then restored; SaveBounds is afterwards reused as the result.
			TRect SaveBounds = Bounds;
			Bounds = OuterBounds;
			
			RenderPage(ImageCanvas, Dpi);
			Bounds = SaveBounds;
			// With the default colour, any pixel other than 0xFFFFFF and 0x1FFFFFFF counts as
			// content; otherwise only pixels equal to MatchColor do.
			if ((int)MatchColor == 0x1FFFFFFF)
			{
				bool Found = false;
				int tmpWith = OuterBounds.Right - 1;
				for (i = 0; i <= tmpWith; i++)
				{
					int tmpWith1 = OuterBounds.Bottom - 1;
					for (j = 0; j <= tmpWith1; j++)
					{
						if ((int)ImageCanvas.get_Pixels(i, j) != 0xFFFFFF 
						    && (int)ImageCanvas.get_Pixels(i, j) != 0x1FFFFFFF)
						{
							Found = true;
							break;
						}
					}
					if (Found)
					{
						break;
					}
				}
				// If no column holds content, the loop ends with i equal to OuterBounds.Right, so
				// Left becomes that width.
				SaveBounds.Left = i;
				
				Found = false;
				int tmpWith2 = OuterBounds.Bottom - 1;
				for (i = 0; i <= tmpWith2; i++)
				{
					int tmpWith3 = OuterBounds.Right - 1;
					for (j = 0; j <= tmpWith3; j++)
					{
						if ((int)ImageCanvas.get_Pixels(j, i) != 0xFFFFFF 
						    && (int)ImageCanvas.get_Pixels(j, i) != 0x1FFFFFFF)
						{
							Found = true;
							break;
						}
					}
					if (Found)
					{
						break;
					}
				}
				SaveBounds.Top = i;
				
				Found = false;
				int tmpFor = SaveBounds.Left;
				int tmpForDir = OuterBounds.Right - 1;
				
				// The right-edge scan stops at the Left already found; with no content it ends at
				// Left - 1.
				for (i = tmpForDir; i >= tmpFor; i--)
				{
					int tmpWith4 = OuterBounds.Bottom - 1;
					for (j = 0; j <= tmpWith4; j++)
					{
						if ((int)ImageCanvas.get_Pixels(i, j) != 0xFFFFFF 
						    && (int)ImageCanvas.get_Pixels(i, j) != 0x1FFFFFFF)
						{
							Found = true;
							break;
						}
					}
					if (Found)
					{
						break;
					}
				}
				SaveBounds.Right = i;
				
				Found = false;
				int tmpFor1 = SaveBounds.Top;
				int tmpForDir1 = OuterBounds.Bottom - 1;
				
				for (i = tmpForDir1; i >= tmpFor1; i--)
				{
					int tmpWith5 = OuterBounds.Right - 1;
					for (j = 0; j <= tmpWith5; j++)
					{
						if ((int)ImageCanvas.get_Pixels(j, i) != 0xFFFFFF 
						    && (int)ImageCanvas.get_Pixels(j, i) != 0x1FFFFFFF)
						{
							Found = true;
							break;
						}
					}
					if (Found)
					{
						break;
					}
				}
				// Example: OuterBounds (0,0,100,50) with content in columns 10 to 20 and rows 5 to
				// 8 gives (10,5,20,8); with no content it gives (100,50,99,49).
				SaveBounds.Bottom = i;
			}
			else
			{
				bool Found = false;
				int tmpWith6 = OuterBounds.Right - 1;
				for (i = 0; i <= tmpWith6; i++)
				{
					int tmpWith7 = OuterBounds.Bottom - 1;
					for (j = 0; j <= tmpWith7; j++)
					{
						// Exact TColor equality: a pixel counts only when its value equals
						// MatchColor.
						if (ImageCanvas.get_Pixels(i, j) == MatchColor)
						{
							Found = true;
							break;
						}
					}
					if (Found)
					{
						break;
					}
				}
				SaveBounds.Left = i;
				
				Found = false;
				int tmpWith8 = OuterBounds.Bottom - 1;
				for (i = 0; i <= tmpWith8; i++)
				{
					int tmpWith9 = OuterBounds.Right - 1;
					for (j = 0; j <= tmpWith9; j++)
					{
						if (ImageCanvas.get_Pixels(j, i) == MatchColor)
						{
							Found = true;
							break;
						}
					}
					if (Found)
					{
						break;
					}
				}
				SaveBounds.Top = i;
				
				Found = false;
				int tmpFor2 = SaveBounds.Left;
				int tmpForDir2 = OuterBounds.Right - 1;
				
				for (i = tmpForDir2; i >= tmpFor2; i--)
				{
					int tmpWith10 = OuterBounds.Bottom - 1;
					for (j = 0; j <= tmpWith10; j++)
					{
						if (ImageCanvas.get_Pixels(i, j) == MatchColor)
						{
							Found = true;
							break;
						}
					}
					if (Found)
					{
						break;
					}
				}
				SaveBounds.Right = i;
				
				Found = false;
				int tmpFor3 = SaveBounds.Top;
				int tmpForDir3 = OuterBounds.Bottom - 1;
				
				for (i = tmpForDir3; i >= tmpFor3; i--)
				{
					int tmpWith11 = OuterBounds.Right - 1;
					for (j = 0; j <= tmpWith11; j++)
					{
						if (ImageCanvas.get_Pixels(j, i) == MatchColor)
						{
							Found = true;
							break;
						}
					}
					if (Found)
					{
						break;
					}
				}
				SaveBounds.Bottom = i;
			}
			
			// The temporary image is freed before the result is returned.
			ImageComponent.Free();
			return SaveBounds;
		}

		public void LoadContentFromStream()
		{
			// TFormLayout locates the rtLayer resource for FHref; a null stream means nothing is
			// read and the virtual reader is not called.
			TStream InputStream = FormLayoutUnit.TFormLayout.OpenInputStream(FormLayoutUnit.TFormLayout.TResourceType.rtLayer, this, FHref);
			if (InputStream != null)
			{
				LoadContentFromStream(InputStream);
				// The stream goes back to TFormLayout to close rather than being freed here.
				FormLayoutUnit.TFormLayout.CloseInputStream(FormLayoutUnit.TFormLayout.TResourceType.rtLayer, InputStream, this, FHref);
			}
		}

		public void SaveContentToStream()
		{
			// Same pattern for writing: with no output stream from TFormLayout, the virtual writer
			// is skipped.
			TStream OutputStream = FormLayoutUnit.TFormLayout.OpenOutputStream(FormLayoutUnit.TFormLayout.TResourceType.rtLayer, this, FHref);
			if (OutputStream != null)
			{
				SaveContentToStream(OutputStream);
				FormLayoutUnit.TFormLayout.CloseOutputStream(FormLayoutUnit.TFormLayout.TResourceType.rtLayer, OutputStream, this, FHref);
			}
		}

		public void Free()
		{
			TObjectHelper.Free(this);
		}
		#endregion
		
		#region Properties
		[System.ComponentModel.Browsable(false)]
		public bool Active
		{
			get
			{
				bool Result;
				// The property list stores "inactive", so Active is its negation. An unset flag
				// is not in the list, so a new layer reads as active.
				Result = !FProperties.IsSet(ReportTypesUnit.Units.ReportTypesUnit.cPropertyInactive, true);
				return Result;
			}
			
			[param: In]
			set
			{
				// Stores the inverse, so setting Active to false sets the inactive flag to true.
				FProperties.SetProperty(ReportTypesUnit.Units.ReportTypesUnit.cPropertyInactive, !value);
			}
		}

		[System.ComponentModel.Browsable(false)]
		public virtual TRect Bounds
		{
			get
			{
				return FBounds;
			}
			
			set
			{
				FBounds = value;
			}
		}

		/// <summary>
		/// Converts the pixel bounds to millimetres with 25.4 / Dpi and measures the right and
		/// bottom margins from the far page edge. Landscape swaps the table's width and height.
		/// Example at 300 dpi on a page 210 wide: Bounds.Left 300 gives 25.4, and Bounds.Right 2100
		/// gives 210 - 177.8 = 32.2.
		/// </summary>
		public virtual ReportTypesUnit.TPageMarginsMM GetPageMargins(ReportTypesUnit.TPaperSize PageSize, TPrinterOrientation Orientation)
		{
			ReportTypesUnit.TPageMarginsMM Result;
			double PageHeight;
			double PageWidth;
			
			if (Orientation == TPrinterOrientation.poPortrait)
			{
				PageWidth = ReportTypesUnit.Units.ReportTypesUnit.cPageSizeMetricsArray[(int)PageSize, 0];
				PageHeight = ReportTypesUnit.Units.ReportTypesUnit.cPageSizeMetricsArray[(int)PageSize, 1];
			}
			else
			{
				PageHeight = ReportTypesUnit.Units.ReportTypesUnit.cPageSizeMetricsArray[(int)PageSize, 0];
				PageWidth = ReportTypesUnit.Units.ReportTypesUnit.cPageSizeMetricsArray[(int)PageSize, 1];
			}
			Result.Left = (25.4 * Bounds.Left / Dpi);
			Result.Top = (25.4 * Bounds.Top / Dpi);
			Result.Right = PageWidth - (25.4 * Bounds.Right / Dpi);
			Result.Bottom = PageHeight - (25.4 * Bounds.Bottom / Dpi);
			return Result;
		}

		[System.ComponentModel.Browsable(false)]
		public string Id
		{
			get
			{
				return FId;
			}
			
			set
			{
				FId = value;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public string Href
		{
			get
			{
				return FHref;
			}
			
			set
			{
				FHref = value;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public string Form
		{
			get
			{
				return FForm;
			}
			
			set
			{
				FForm = value;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public int Page
		{
			get
			{
				return FPage;
			}
			
			set
			{
				FPage = value;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public int Dpi
		{
			get
			{
				return FDpi;
			}
			
			set
			{
				FDpi = value;
			}
		}

		/// <summary>
		/// The live flag list; Active reads and writes the inactive flag in it.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public ReportCommonUnit.TBooleanPropertyList Properties
		{
			get
			{
				return FProperties;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public string FileExtension
		{
			get
			{
				return FFileExtension;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public string Description
		{
			get
			{
				return FDescription;
			}
			
			set
			{
				FDescription = value;
			}
		}

		/// <summary>
		/// Read-only; only the field changes it.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public bool AutoAdjustBounds
		{
			get
			{
				return FAutoAdjustBounds;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public IDataProvider DataProvider
		{
			get
			{
				return FDataProvider;
			}
			
			set
			{
				FDataProvider = value;
			}
		}

		/// <summary>
		/// Returns the live list, so callers' edits are what SaveToMetadata writes.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public TStringList LayerGroupRefList
		{
			get
			{
				return FLayerGroupRefList;
			}
		}

		#endregion
		
		#region Class methods
		/// <summary>
		/// These static helpers, like the instance ones below, forward to TObjectHelper with the
		/// class reference or the instance.
		/// </summary>
		[TMethod(4u)]
		public static System.String ClassName(TClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethod(4u)]
		public static System.Boolean ClassNameIs(TClass Self, [In] System.String Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethod(4u)]
		[return: TAliasType(typeof(TClass))]
		public static TClass ClassParent(TClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethod(4u)]
		public static Type ClassInfo(TClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethod(4u)]
		public static System.Boolean InheritsFrom(TClass Self, TClass AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(TClass Self, [In] System.String AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethod(4u)]
		public static System.String MethodName(TClass Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		#endregion
		
		#region Instance methods
		[return: TAliasType(typeof(TClass))]
		public TClass ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		public System.Object FieldAddress([In] System.String AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref System.Object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		#endregion
	}
}
