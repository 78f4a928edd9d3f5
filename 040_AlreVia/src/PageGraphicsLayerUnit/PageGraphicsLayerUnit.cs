/*
 * Defines the drawable objects of a page graphics layer (rectangles or ellipses, text and bitmaps)
 * and the layer that holds, reads, writes and paints them. LoadContentFromStream parses a
 * page-graphics-layer XML document and reads its metadata and font list. LoadGraphics then creates
 * one object per known element of the object list, and each object reads its own child elements.
 * Text objects resolve their fonts from the layer's font list, so that list has to be filled
 * before the objects are read. SaveContentToStream writes the same structure back, and RenderPage
 * draws the objects in list order. Changing the layer's left or top through Bounds shifts every
 * object by the same offset.
 */
namespace PageGraphicsLayerUnit {
	using System;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using Borland.Vcl;
	using Borland.Delphi;
		/// <summary>
		/// A rectangle or ellipse with optional rounded corners, a pen and a brush; Draw picks the
		/// shape from ObjectType.
		/// </summary>
		[TUnitName("PageGraphicsLayerUnit")]
	public class TRectPglObject : TPglObject {
			
			/// <summary>
			/// The outline in canvas coordinates; Adjust shifts it in place through OffsetRect.
			/// </summary>
			internal Borland.Vcl.TRect FBounds;
			/// <summary>
			/// Corner rounding width and height. A zero cx makes Draw use square corners whatever
			/// cy is, and zero parts are left out of the saved XML.
			/// </summary>
			internal Borland.Vcl.TSize FCornerSize;
			internal Borland.Vcl.TColor FPenColor;
			internal Borland.Vcl.TPenStyle FPenStyle;
			internal byte FPenWidth;
			/// <summary>
			/// The fill color is kept as a plain integer and cast to TColor when saved or drawn;
			/// the constructor starts it at the same constant that Draw tests the pen color
			/// against.
			/// </summary>
			internal Int32 FBrushColor;
		/// <summary>
		/// These defaults are what remain for any element missing from loaded XML, because
		/// LoadFromXml only overwrites fields whose element is present.
		/// </summary>
		public TRectPglObject() {
			FXmlElementName = "rect";
			FObjectType = TPglObjectType.otRectangle;
			FCornerSize.cx = 0;
			FCornerSize.cy = 0;
			FPenColor = Borland.Vcl.TColor.clNone;
			FPenStyle = Borland.Vcl.TPenStyle.psSolid;
			FPenWidth = 1;
			FBrushColor = 536870911;
		}
		
		public override void LoadFromXml([In] Borland.Vcl.IXMLNode RootElement) {
			int I;
			Borland.Vcl.IXMLNode pNode;
			String S;
			int Z;
			
			// The base class reads its shared part of the element before the rectangle's own
			// children are scanned.
			base.LoadFromXml(RootElement);
			for (I = 0; I < RootElement.GetChildNodes().GetCount(); I++) {
				pNode = RootElement.GetChildNodes().GetNode(I);
				// Children may come in any order. Whitespace text nodes are kept by the layer's
				// parse options, so only element nodes are matched, and unknown names are skipped.
				if ((pNode.GetNodeType() == Borland.Vcl.TNodeType.ntElement)) {
					if ((String.CompareOrdinal(pNode.GetLocalName(), "left") == 0)) {
						FBounds.Left = ReportCommonUnit.TXml.IntegerValue(pNode, -1);
					}
					else {
						if ((String.CompareOrdinal(pNode.GetLocalName(), "top") == 0)) {
							FBounds.Top = ReportCommonUnit.TXml.IntegerValue(pNode, -1);
						}
						else {
							if ((String.CompareOrdinal(pNode.GetLocalName(), "right") == 0)) {
								FBounds.Right = ReportCommonUnit.TXml.IntegerValue(pNode, -1);
							}
							else {
								if ((String.CompareOrdinal(pNode.GetLocalName(), "bottom") == 0)) {
									FBounds.Bottom = ReportCommonUnit.TXml.IntegerValue(pNode, -1);
								}
								else {
									if ((String.CompareOrdinal(pNode.GetLocalName(), "cornersizex") == 0)) {
										FCornerSize.cx = ReportCommonUnit.TXml.IntegerValue(pNode, -1);
									}
									else {
										if ((String.CompareOrdinal(pNode.GetLocalName(), "cornersizey") == 0)) {
											FCornerSize.cy = ReportCommonUnit.TXml.IntegerValue(pNode, -1);
										}
										else {
											if ((String.CompareOrdinal(pNode.GetLocalName(), "pencolor") == 0)) {
												FPenColor = ReportCommonUnit.TXml.ColorValue(pNode, 0);
											}
											else {
												if ((String.CompareOrdinal(pNode.GetLocalName(), "penstyle") == 0)) {
													// The name is looked up in the parallel
													// PenStyleStrings and PenStyles tables over all four
													// entries; if S equals PenStyleStrings[2], FPenStyle
													// becomes PenStyles[2]. A name matching no entry
													// leaves the previous style, psSolid by default.
													S = ReportCommonUnit.TXml.TextValue(pNode, "");
													Z = 0;
													do {
														if ((String.CompareOrdinal(S, PageGraphicsLayerUnit.Units.PageGraphicsLayerUnit.PenStyleStrings[Z]) == 0)) {
															FPenStyle = PageGraphicsLayerUnit.Units.PageGraphicsLayerUnit.PenStyles[Z];
														}
														Z = (Z + 1);
													} while (Z != 4);
												}
												else {
													if ((String.CompareOrdinal(pNode.GetLocalName(), "penwidth") == 0)) {
														// The width is narrowed to a byte, so only the low
														// eight bits are kept; 300 would become 44.
														FPenWidth = (byte)ReportCommonUnit.TXml.IntegerValue(pNode, -1);
													}
													else {
														if ((String.CompareOrdinal(pNode.GetLocalName(), "brushcolor") == 0)) {
															FBrushColor = (Int32)ReportCommonUnit.TXml.ColorValue(pNode, 0);
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
		
		public override void SaveToXml(Borland.Vcl.IXMLNode ParentElement) {
			Borland.Vcl.IXMLNode Node;
			int I;
			
			// AddPglObjectChild creates this object's element under the parent, and the properties
			// are written as child elements under the same names LoadFromXml reads.
			Node = AddPglObjectChild(ParentElement);
			ReportCommonUnit.TXml.AddIntegerChild(Node, "left", Bounds.Left);
			ReportCommonUnit.TXml.AddIntegerChild(Node, "top", Bounds.Top);
			ReportCommonUnit.TXml.AddIntegerChild(Node, "right", Bounds.Right);
			ReportCommonUnit.TXml.AddIntegerChild(Node, "bottom", Bounds.Bottom);
			// Zero corner sizes are omitted; on reload the constructor's zero defaults reproduce
			// them.
			if ((CornerSize.cx != 0)) {
				ReportCommonUnit.TXml.AddIntegerChild(Node, "cornersizex", CornerSize.cx);
			}
			if ((CornerSize.cy != 0)) {
				ReportCommonUnit.TXml.AddIntegerChild(Node, "cornersizey", CornerSize.cy);
			}
			ReportCommonUnit.TXml.AddColorChild(Node, "pencolor", PenColor);
			// Writes the name of the table entry equal to the current pen style. A style outside
			// the four entries writes no penstyle element, and reloading then gives psSolid.
			I = 0;
			do {
				if ((FPenStyle == PageGraphicsLayerUnit.Units.PageGraphicsLayerUnit.PenStyles[I])) {
					ReportCommonUnit.TXml.AddStringChild(Node, "penstyle", PageGraphicsLayerUnit.Units.PageGraphicsLayerUnit.PenStyleStrings[I]);
				}
				I = (I + 1);
			} while (I != 4);
			ReportCommonUnit.TXml.AddIntegerChild(Node, "penwidth", PenWidth);
			ReportCommonUnit.TXml.AddColorChild(Node, "brushcolor", ((Borland.Vcl.TColor)(BrushColor)));
		}
		
		public override void Draw(Borland.Vcl.TCanvas Canvas, int Dpi) {
			base.Draw(Canvas, Dpi);
			// Pen and brush are set up before the branch so every shape below uses the same
			// colors, style and width.
			Canvas.Brush.Style = Borland.Vcl.TBrushStyle.bsSolid;
			Canvas.Brush.Color = ((Borland.Vcl.TColor)(BrushColor));
			Canvas.Pen.Color = PenColor;
			Canvas.Pen.Style = PenStyle;
			Canvas.Pen.Width = PenWidth;
			if ((ObjectType == TPglObjectType.otRectangle)) {
				// Square corners are drawn when cx is zero or when the report generator manager
				// reports a printing renderer; otherwise RoundRect uses cx and cy as the size of
				// the corner ellipse.
				if (((CornerSize.cx == 0) || ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().IsPrintingRenderer(PdfGeneratorUnit.TPdfGenerator.eg.rr))) {
					// A pen color equal to this constant fills the bounds with the brush and draws
					// no outline; any other color draws an outlined rectangle.
					if (((int)PenColor == 536870911)) {
						Canvas.FillRect(Bounds);
					}
					else {
						Canvas.Rectangle(Bounds);
					}
				}
				else {
					Canvas.RoundRect(Bounds.Left, Bounds.Top, Bounds.Right, Bounds.Bottom, CornerSize.cx, CornerSize.cy);
				}
			}
			else {
				// Any object type other than otRectangle draws an ellipse inscribed in the same
				// bounds.
				Canvas.Ellipse(Bounds);
			}
			// The brush is reset to clear so shapes or text drawn afterwards on the same canvas
			// are not filled with this object's color.
			Canvas.Brush.Style = Borland.Vcl.TBrushStyle.bsClear;
		}
		
		/// <summary>
		/// Moves the outline by x across and y down; bounds (10,10,50,30) with x=5 and y=-2 become
		/// (15,8,55,28).
		/// </summary>
		public override void Adjust([In] int x, [In] int y) {
			base.Adjust(x, y);
			Borland.Vcl.Units.Windows.OffsetRect(ref FBounds, x, y);
		}
		
		[Browsable(false)]
		public Borland.Vcl.TRect Bounds { 
			get { 
				
				return FBounds; 
				} 
			set { FBounds =  value;} 
		}
		
		[Browsable(false)]
		public Borland.Vcl.TSize CornerSize { 
			get { 
				
				return FCornerSize; 
				} 
			set { FCornerSize =  value;} 
		}
		
		[Browsable(false)]
		public Borland.Vcl.TColor PenColor { 
			get { 
				
				return FPenColor; 
				} 
			set { FPenColor =  value;} 
		}
		
		[Browsable(false)]
		public byte PenWidth { 
			get { 
				
				return FPenWidth; 
				} 
			set { FPenWidth =  value;} 
		}
		
		[Browsable(false)]
		public Borland.Vcl.TPenStyle PenStyle { 
			get { 
				
				return FPenStyle; 
				} 
			set { FPenStyle =  value;} 
		}
		
		[Browsable(false)]
		public Int32 BrushColor { 
			get { 
				
				return FBrushColor; 
				} 
			set { FBrushColor =  value;} 
		}
		/// <summary>
		/// Runs the unit-level type's class constructor first, so the PenStyles and PenStyleStrings
		/// tables it exposes are set up before any instance uses them.
		/// </summary>
		static TRectPglObject() {
			RuntimeHelpers.RunClassConstructor(typeof(PageGraphicsLayerUnit.Units.PageGraphicsLayerUnit).TypeHandle);
		}
	}
	/// <summary>
	/// A single line of text at a top-left point, drawn with a font item taken from the layer's
	/// font list.
	/// </summary>
	[TUnitName("PageGraphicsLayerUnit")]
	public class TTextPglObject : TPglObject {
			
			internal Borland.Vcl.TPoint FTopLeft;
			internal ReportCommonUnit.TFontItem FFont;
			internal String FText;
			/// <summary>
			/// Supplied by the creating layer and used here only to resolve font-href ids while
			/// loading.
			/// </summary>
			internal ReportCommonUnit.TFontList FFontList;
		public TTextPglObject(ReportCommonUnit.TFontList FontList) {
			FXmlElementName = "text";
			FObjectType = TPglObjectType.otText;
			FFontList = FontList;
		}
		
		public override void LoadFromXml([In] Borland.Vcl.IXMLNode RootElement) {
			int I;
			Borland.Vcl.IXMLNode pNode;
			String S;
			
			base.LoadFromXml(RootElement);
			for (I = 0; I < RootElement.GetChildNodes().GetCount(); I++) {
				pNode = RootElement.GetChildNodes().GetNode(I);
				if ((pNode.GetNodeType() == Borland.Vcl.TNodeType.ntElement)) {
					if ((String.CompareOrdinal(pNode.GetLocalName(), "left") == 0)) {
						FTopLeft.X = ReportCommonUnit.TXml.IntegerValue(pNode, -1);
					}
					else {
						if ((String.CompareOrdinal(pNode.GetLocalName(), "top") == 0)) {
							FTopLeft.Y = ReportCommonUnit.TXml.IntegerValue(pNode, -1);
						}
						else {
							// The font id has to be present in FFontList already; an unknown id
							// aborts the whole load with an exception that names the id.
							if ((String.CompareOrdinal(pNode.GetLocalName(), "font-href") == 0)) {
								S = ReportCommonUnit.TXml.TextValue(pNode, "");
								FFont = FFontList.Find(S);
								if ((FFont == null)) {
									throw new System.Exception(Borland.Vcl.Units.SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(ReportGeneratorStrings.Units.ReportGeneratorStrings), "ReportGeneratorStrings:LoadLayer_TextPglObject_ErrMsg"), new object[] {S}));
								}
							}
							else {
								if ((String.CompareOrdinal(pNode.GetLocalName(), "text") == 0)) {
									FText = ReportCommonUnit.TXml.TextValue(pNode, "");
								}
							}
						}
					}
				}
			}
		}
		
		public override void SaveToXml(Borland.Vcl.IXMLNode ParentElement) {
			Borland.Vcl.IXMLNode Node;
			
			Node = AddPglObjectChild(ParentElement);
			ReportCommonUnit.TXml.AddIntegerChild(Node, "left", TopLeft.X);
			ReportCommonUnit.TXml.AddIntegerChild(Node, "top", TopLeft.Y);
			// Only the font's Id is stored, so the same font must also be saved in the layer's
			// font list for the reload to resolve it.
			ReportCommonUnit.TXml.AddStringChild(Node, "font-href", Font.Id);
			ReportCommonUnit.TXml.AddStringChild(Node, "text", Text);
		}
		
		public override void Draw(Borland.Vcl.TCanvas Canvas, int Dpi) {
			base.Draw(Canvas, Dpi);
			// Delegates to TFormLayout.DrawText with left alignment, the object's font, its text
			// and the target DPI.
			FormLayoutUnit.TFormLayout.DrawText(FormLayoutUnit.TFormLayout.dh.qv, TopLeft.X, TopLeft.Y, 0, 0, Font, Borland.Vcl.TAlignment.taLeftJustify, Canvas, Dpi, Text);
		}
		
		public override void Adjust([In] int x, [In] int y) {
			base.Adjust(x, y);
			// The point moves the same way OffsetRect moves a rectangle: (20,30) with x=-5 and
			// y=10 becomes (15,40).
			FTopLeft.X = (FTopLeft.X + x);
			FTopLeft.Y = (FTopLeft.Y + y);
		}
		
		[Browsable(false)]
		public ReportCommonUnit.TFontItem Font { 
			get { 
				
				return FFont; 
				} 
			set { FFont =  value;} 
		}
		
		[Browsable(false)]
		public String Text { 
			get { 
				
				return FText; 
				} 
			set { FText =  value;} 
		}
		
		[Browsable(false)]
		public Borland.Vcl.TPoint TopLeft { 
			get { 
				
				return FTopLeft; 
				} 
			set { FTopLeft =  value;} 
		}
		static TTextPglObject() {
			RuntimeHelpers.RunClassConstructor(typeof(PageGraphicsLayerUnit.Units.PageGraphicsLayerUnit).TypeHandle);
		}
	}
	/// <summary>
	/// A bitmap drawn into a rectangle, either stretched or copied unscaled. The picture's bytes
	/// live in a separate stream named by HRef, which is opened through the owning layer.
	/// </summary>
	[TUnitName("PageGraphicsLayerUnit")]
	public class TImagePglObject : TPglObject, System.IDisposable {
			/// <summary>
			/// Set once Dispose has freed the image, so a second call does nothing.
			/// </summary>
			protected internal Boolean Disposed_;
			internal Borland.Vcl.TRect FBounds;
			internal String FHRef;
			internal Boolean FOriginalSize;
			/// <summary>
			/// Created in the constructor with no owner component and freed only by Dispose.
			/// </summary>
			internal Borland.Vcl.TImage FImage;
			/// <summary>
			/// The layer passed to the form layout's stream open and close calls together with
			/// HRef.
			/// </summary>
			internal PageLayerUnit.TPageLayer FOwner;
		public TImagePglObject([In] PageLayerUnit.TPageLayer Owner) {
			FXmlElementName = "image";
			FObjectType = TPglObjectType.otBitmap;
			FOriginalSize = false;
			FImage = new Borland.Vcl.TImage(null);
			FOwner = Owner;
		}
		
		public virtual void Dispose() {
			if ((!Disposed_)) {
				if ((FImage != null)) {
					FImage.Free();
				}
				Disposed_ = true;
			}
		}
		
		public override void LoadFromXml([In] Borland.Vcl.IXMLNode RootElement) {
			int I;
			Borland.Vcl.IXMLNode pNode;
			Borland.Vcl.TStream Ms;
			
			base.LoadFromXml(RootElement);
			for (I = 0; I < RootElement.GetChildNodes().GetCount(); I++) {
				pNode = RootElement.GetChildNodes().GetNode(I);
				if ((pNode.GetNodeType() == Borland.Vcl.TNodeType.ntElement)) {
					if ((String.CompareOrdinal(pNode.GetLocalName(), "left") == 0)) {
						FBounds.Left = ReportCommonUnit.TXml.IntegerValue(pNode, -1);
					}
					else {
						if ((String.CompareOrdinal(pNode.GetLocalName(), "top") == 0)) {
							FBounds.Top = ReportCommonUnit.TXml.IntegerValue(pNode, -1);
						}
						else {
							if ((String.CompareOrdinal(pNode.GetLocalName(), "right") == 0)) {
								FBounds.Right = ReportCommonUnit.TXml.IntegerValue(pNode, -1);
							}
							else {
								if ((String.CompareOrdinal(pNode.GetLocalName(), "bottom") == 0)) {
									FBounds.Bottom = ReportCommonUnit.TXml.IntegerValue(pNode, -1);
								}
								else {
									if ((String.CompareOrdinal(pNode.GetLocalName(), "href") == 0)) {
										FHRef = ReportCommonUnit.TXml.TextValue(pNode, "");
										// The bitmap is read as soon as href is seen, wherever the
										// bounds elements appear; a null stream leaves the image
										// empty.
										Ms = FormLayoutUnit.TFormLayout.OpenInputStream(FormLayoutUnit.TFormLayout.dh.qv, FOwner, FHRef);
										try {
											if (((Ms != null) && (ObjectType == TPglObjectType.otBitmap))) {
												FImage.Picture.Bitmap.LoadFromStream(Ms);
											}
										}
 finally {
											// Runs even when loading throws or the stream is null,
											// passing the same owner and name that were used to
											// open it.
											FormLayoutUnit.TFormLayout.CloseInputStream(FormLayoutUnit.TFormLayout.dh.qv, Ms, FOwner, FHRef);
										}
									}
									else {
										if ((String.CompareOrdinal(pNode.GetLocalName(), "originalsize") == 0)) {
											FOriginalSize = ReportCommonUnit.TXml.BooleanValue(pNode, false);
										}
									}
								}
							}
						}
					}
				}
			}
		}
		
		public override void SaveToXml(Borland.Vcl.IXMLNode ParentElement) {
			Borland.Vcl.IXMLNode Node;
			Borland.Vcl.TStream Ms;
			
			Node = AddPglObjectChild(ParentElement);
			ReportCommonUnit.TXml.AddIntegerChild(Node, "left", Bounds.Left);
			ReportCommonUnit.TXml.AddIntegerChild(Node, "top", Bounds.Top);
			ReportCommonUnit.TXml.AddIntegerChild(Node, "right", Bounds.Right);
			ReportCommonUnit.TXml.AddIntegerChild(Node, "bottom", Bounds.Bottom);
			// The href element is written even when empty, but the bitmap stream is written only
			// for a non-empty name.
			ReportCommonUnit.TXml.AddStringChild(Node, "href", HRef);
			ReportCommonUnit.TXml.AddBooleanChild(Node, "originalsize", OriginalSize);
			if ((!String.IsNullOrEmpty(HRef))) {
				Ms = FormLayoutUnit.TFormLayout.OpenOutputStream(FormLayoutUnit.TFormLayout.dh.qv, FOwner, FHRef);
				try {
					if (((Ms != null) && (ObjectType == TPglObjectType.otBitmap))) {
						FImage.Picture.Bitmap.SaveToStream(Ms);
					}
				}
 finally {
					FormLayoutUnit.TFormLayout.CloseOutputStream(FormLayoutUnit.TFormLayout.dh.qv, Ms, FOwner, FHRef);
				}
			}
		}
		
		public override void Draw(Borland.Vcl.TCanvas Canvas, int Dpi) {
			Borland.Vcl.TRect BmpRect = new Borland.Vcl.TRect();
			
			base.Draw(Canvas, Dpi);
			// Copies, unscaled, the bitmap's top-left area of the same size as Bounds; bounds
			// (10,20,110,70) take the source rectangle (0,0,100,50).
			if (OriginalSize) {
				BmpRect.TopLeft = Borland.Vcl.Units.Types.Point(0, 0);
				BmpRect.Right = (Bounds.Right - Bounds.Left);
				BmpRect.Bottom = (Bounds.Bottom - Bounds.Top);
				Canvas.CopyRect(Bounds, FImage.Picture.Bitmap.Canvas, BmpRect);
			}
			else {
				// Otherwise the whole bitmap is scaled to fill the bounds.
				Canvas.StretchDraw(FBounds, FImage.Picture.Bitmap);
			}
		}
		
		public override void Adjust([In] int x, [In] int y) {
			base.Adjust(x, y);
			Borland.Vcl.Units.Windows.OffsetRect(ref FBounds, x, y);
		}
		
		[Browsable(false)]
		public Borland.Vcl.TRect Bounds { 
			get { 
				
				return FBounds; 
				} 
			set { FBounds =  value;} 
		}
		
		[Browsable(false)]
		public String HRef { 
			get { 
				
				return FHRef; 
				} 
			set { FHRef =  value;} 
		}
		
		[Browsable(false)]
		public Boolean OriginalSize { 
			get { 
				
				return FOriginalSize; 
				} 
			set { FOriginalSize =  value;} 
		}
		
		[Browsable(false)]
		public Borland.Vcl.TImage Image { 
			get { 
				
				return FImage; 
				} 
		}
		/// <summary>
		/// Forces the unit-level type's static setup to run before this class is first used.
		/// </summary>
		static TImagePglObject() {
			RuntimeHelpers.RunClassConstructor(typeof(PageGraphicsLayerUnit.Units.PageGraphicsLayerUnit).TypeHandle);
		}
	}
	[TUnitName("PageGraphicsLayerUnit")]
	public partial class TPageGraphicsLayer : PageLayerUnit.TPageLayer {
			/// <summary>
			/// Holds the drawable objects in drawing order; RenderPage and SaveContentToStream walk
			/// it from first to last.
			/// </summary>
			internal Borland.Vcl.TObjectList FPglObjectList;
			/// <summary>
			/// Font items shared with every text object this layer creates, saved and loaded as the
			/// font-list element.
			/// </summary>
			internal ReportCommonUnit.TFontList FFontList;
		
		protected internal override void LoadContentFromStream(Borland.Vcl.TStream InputStream) {
			ReportCommonUnit.TFontItem Fi;
			int J;
			ReportCommonUnit.TFontList DefaultFontList;
			Borland.Vcl.IXMLDocument Doc;
			int I;
			Borland.Vcl.IXMLNode RootNode;
			Borland.Vcl.IXMLNode pNode;
			
			// A missing stream or list fails with the layer's Href and the value 2; a wrong root
			// element fails below with the value 3.
			if (((InputStream == null) || (FPglObjectList == null) || (FFontList == null))) {
				throw new System.Exception(Borland.Vcl.Units.SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(ReportGeneratorStrings.Units.ReportGeneratorStrings), "ReportGeneratorStrings:LoadLayer_ErrMsg"), new object[] {Href, ((byte)(2))}));
			}
			// The list is cleared so that loading replaces the layer's content instead of
			// appending to it.
			if ((FPglObjectList.Count > 0)) {
				FPglObjectList.Clear();
			}
			Doc = new Borland.Vcl.TXMLDocument(null);
			// No automatic document options are set and whitespace is preserved, which is why
			// every child loop filters on element nodes.
			Doc.SetOptions(0);
			Doc.SetParseOptions(Borland.Vcl.TParseOptions.poPreserveWhiteSpace);
			Doc.LoadFromStream(InputStream, Borland.Vcl.TXMLEncodingType.xetUnknown);
			RootNode = Doc.GetDocumentElement();
			if ((String.CompareOrdinal(RootNode.GetLocalName(), "page-graphics-layer") != 0)) {
				throw new System.Exception(Borland.Vcl.Units.SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(ReportGeneratorStrings.Units.ReportGeneratorStrings), "ReportGeneratorStrings:LoadLayer_ErrMsg"), new object[] {Href, ((byte)(3))}));
			}
			// Children are handled in document order, so font-list has to precede object-list for
			// text objects to find fonts from this document; SaveContentToStream writes them in
			// that order.
			for (I = 0; I < RootNode.GetChildNodes().GetCount(); I++) {
				pNode = RootNode.GetChildNodes().GetNode(I);
				if ((pNode.GetNodeType() == Borland.Vcl.TNodeType.ntElement)) {
					if ((String.CompareOrdinal(pNode.GetLocalName(), "metadata") == 0)) {
						LoadMetadata(this, pNode);
					}
					else {
						if ((String.CompareOrdinal(pNode.GetLocalName(), "font-list") == 0)) {
							FFontList.LoadFromXml(RootNode, "font-list");
							// After loading, the report generator manager is notified with the
							// list, this class's name and the method name.
							ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().DoFontListInitiatedEvent(FFontList, this.GetType().Name, "LoadContentFromStream");
							// Each font naming a DefaultFontRef that is missing from the shared
							// TFormLayout.DefaultFontList gets a copy registered there under that
							// ref, with the same name, size, style and color. The Find check keeps
							// a repeated ref from being added twice.
							for (J = 0; J < FFontList.Count; J++) {
								Fi = FFontList[J];
								DefaultFontList = FormLayoutUnit.TFormLayout.DefaultFontList;
								if (((!String.IsNullOrEmpty(Fi.DefaultFontRef)) 
											&& (DefaultFontList.Find(Fi.DefaultFontRef) == null))) {
									DefaultFontList.Add(new ReportCommonUnit.TFontItem(Fi.DefaultFontRef, Fi.Name, Fi.get_Size(), Fi.Style, Fi.Color, ""));
								}
							}
						}
						else {
							if ((String.CompareOrdinal(pNode.GetLocalName(), "object-list") == 0)) {
								LoadGraphics(this, pNode);
							}
						}
					}
				}
			}
		}
		
		protected internal override void SaveContentToStream(Borland.Vcl.TStream OutputStream) {
			Borland.Vcl.IXMLDocument Doc;
			Borland.Vcl.IXMLNode RootNode;
			Borland.Vcl.IXMLNode MetaNode;
			int I;
			
			if ((OutputStream == null)) {
				throw new System.Exception(Borland.Vcl.Units.SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(ReportGeneratorStrings.Units.ReportGeneratorStrings), "ReportGeneratorStrings:SaveLayer_ErrMsg"), new object[] {Href}));
			}
			Doc = new Borland.Vcl.TXMLDocument(null);
			Doc.SetOptions(Borland.Vcl.TXMLDocOptions.doNodeAutoIndent);
			Doc.SetParseOptions(Borland.Vcl.TParseOptions.poPreserveWhiteSpace);
			// The document is activated before nodes are added, and auto indent formats the
			// written output.
			Doc.SetActive(true);
			Doc.SetEncoding("ISO-8859-1");
			// Builds the structure LoadContentFromStream reads: metadata with form and page, then
			// the font list, then the object list with one element per object in list order.
			RootNode = Doc.AddChild("page-graphics-layer");
			MetaNode = RootNode.AddChild("metadata", -1);
			ReportCommonUnit.TXml.AddStringChild(MetaNode, "form", Form);
			ReportCommonUnit.TXml.AddIntegerChild(MetaNode, "page", Page);
			FFontList.SaveToXml(RootNode, "font-list");
			// MetaNode is reused to hold the object-list node.
			MetaNode = RootNode.AddChild("object-list", -1);
			for (I = 0; I < FPglObjectList.Count; I++) {
				(((Borland.Vcl.TList)FPglObjectList)[I] as TPglObject).SaveToXml(MetaNode);
			}
			Doc.SaveToStream(OutputStream);
		}
		
		/// <summary>
		/// Layer files use the pgl extension; both lists are created here and freed in Dispose.
		/// </summary>
		public TPageGraphicsLayer() {
			FFileExtension = "pgl";
			FPglObjectList = new Borland.Vcl.TObjectList();
			FFontList = new ReportCommonUnit.TFontList();
		}
		
		public override void Dispose() {
			// The Disposed_ guard makes repeated calls free the lists only once; the base layer is
			// disposed first.
			if ((!Disposed_)) {
				base.Dispose();
				if ((FPglObjectList != null)) {
					FPglObjectList.Free();
				}
				if ((FFontList != null)) {
					FFontList.Free();
				}
				Disposed_ = true;
			}
		}
		
		public override void RenderPage(Borland.Vcl.TCanvas Canvas, int Dpi) {
			int I;
			TPglObject Obj;
			
			// Objects are drawn in list order, so later ones paint over earlier ones; entries that
			// are not TPglObject are skipped.
			for (I = 0; I < FPglObjectList.Count; I++) {
				Obj = ((Borland.Vcl.TList)FPglObjectList)[I] as TPglObject;
				if ((Obj != null)) {
					Obj.Draw(Canvas, Dpi);
				}
			}
		}
		
		public void AddObject(TPglObject Obj) {
			// Appends to the end of the list, so the new object is drawn on top of those already
			// present.
			FPglObjectList.Add(Obj);
		}
		
		public void RemoveObject(TPglObject Obj) {
			FPglObjectList.Remove(Obj);
		}
		
		public override TRect Bounds { get { return base.Bounds; } set { TRect aBounds = value;
			int I;
			
			// When the left or top edge changes, every object is offset by the old position minus
			// the new one. For example, Left going from 100 to 40 with Top unchanged shifts each
			// object by (60, 0). Changing only the right or bottom edge moves nothing.
			if (((FBounds.Top != aBounds.Top) || (FBounds.Left != aBounds.Left))) {
				for (I = 0; I < FPglObjectList.Count; I++) {
					(((Borland.Vcl.TList)FPglObjectList)[I] as TPglObject).Adjust((FBounds.Left - aBounds.Left), (FBounds.Top - aBounds.Top));
				}
			}
			// The new bounds are stored only after the loop, because the offsets are computed from
			// the old FBounds.
			base.Bounds = aBounds;
		} }
		
		[Browsable(false)]
		public ReportCommonUnit.TFontList FontList { 
			get { 
				
				return FFontList; 
				} 
		}
		static TPageGraphicsLayer() {
			RuntimeHelpers.RunClassConstructor(typeof(PageGraphicsLayerUnit.Units.PageGraphicsLayerUnit).TypeHandle);
		}
		/// <summary>
		/// Copies form and page from the metadata element onto the layer; other children are
		/// ignored, and missing ones keep the layer's current values.
		/// </summary>
		private static void LoadMetadata([In] TPageGraphicsLayer Self, Borland.Vcl.IXMLNode RootElement) {
			int I;
			Borland.Vcl.IXMLNode pNode;
			
			for (I = 0; I < RootElement.GetChildNodes().GetCount(); I++) {
				pNode = RootElement.GetChildNodes().GetNode(I);
				if ((pNode.GetNodeType() == Borland.Vcl.TNodeType.ntElement)) {
					if ((String.CompareOrdinal(pNode.GetLocalName(), "form") == 0)) {
						Self.Form = ReportCommonUnit.TXml.TextValue(pNode, "");
					}
					else {
						if ((String.CompareOrdinal(pNode.GetLocalName(), "page") == 0)) {
							Self.Page = ReportCommonUnit.TXml.IntegerValue(pNode, -1);
						}
					}
				}
			}
		}
		/// <summary>
		/// Creates one object per recognised element name (line, rect, text or image), lets it read
		/// its own children, then appends it, so file order becomes drawing order. Text objects get
		/// the layer's font list, and images get the layer as owner for stream access.
		/// </summary>
		private static void LoadGraphics([In] TPageGraphicsLayer Self, Borland.Vcl.IXMLNode RootElement) {
			int I;
			Borland.Vcl.IXMLNode pNode;
			TPglObject Obj;
			
			for (I = 0; I < RootElement.GetChildNodes().GetCount(); I++) {
				pNode = RootElement.GetChildNodes().GetNode(I);
				// Reset on each pass so a skipped node cannot re-add the object created for the
				// previous one.
				Obj = null;
				if ((pNode.GetNodeType() == Borland.Vcl.TNodeType.ntElement)) {
					if ((String.CompareOrdinal(pNode.GetLocalName(), "line") == 0)) {
						Obj = new TLinePglObject();
					}
					else {
						if ((String.CompareOrdinal(pNode.GetLocalName(), "rect") == 0)) {
							Obj = new TRectPglObject();
						}
						else {
							if ((String.CompareOrdinal(pNode.GetLocalName(), "text") == 0)) {
								Obj = new TTextPglObject(Self.FFontList);
							}
							else {
								if ((String.CompareOrdinal(pNode.GetLocalName(), "image") == 0)) {
									Obj = new TImagePglObject(Self);
								}
							}
						}
					}
				}
				if ((Obj != null)) {
					Obj.LoadFromXml(pNode);
					Self.AddObject(Obj);
				}
			}
		}
	}
}
