/*
 * Wraps a hosted ActiveX text editor so it can serve as a document-tree node frame, translating
 * between the node's XML data and the string-based calls the control accepts. InitOCX must run
 * first: it creates the container and sets Frame, which every other member uses. Init then
 * serializes the node element, styles, field formats and pictures into XML strings for the
 * control, and SaveData parses the control's XML output back into the node. Change tracking
 * combines the base flag with the control's Modified flag, and the style manager observer and the
 * address-iteration callback field carry state between the control's events and this class.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi.Units;
namespace WpToolOCXFrameUnit
{
	[TUnitName("WpToolOCXFrameUnit")]
	public partial class TWpToolOCXFrame : IdBaseFrameUnit.TIdBaseFrame, DgdFrameFactoryUnit.IWpToolNodeFrame, DgdFrameFactoryUnit.IDgdNodeFrame
	{
		/// <summary>
		/// Owns the hosted control; Frame below is taken from Container.OCX and is null until
		/// InitOCX has run.
		/// </summary>
		internal WpToolNetOCXFrameUnit.TWpToolNetOCXFrame Container;
		internal AxDocumentGeneratorOCX.AxWpToolFrameOCX Frame;
		internal TreeNodeWpToolDataUnit.TTreeNodeWpToolData FWpToolData;
		internal NjXMLStyleManagerUnit.TNjXMLStyleManager FStyleManager;
		/// <summary>
		/// Holds the converter's callback only while IterateAddressesEx runs; the control's
		/// callback event reads it, and null means no iteration is in progress.
		/// </summary>
		internal NjXMLAddressManagerUnit.TIterateAddressesExCallback FCurrentIterateAddressesExCallback;

		internal void OCX_SetAnythingChanged(object ASender, AxDocumentGeneratorOCX.IWpToolFrameOCXEvents_OnSetAnythingChangedEvent e)
		{
			SetAnythingChanged(e.value);
		}

		/// <summary>
		/// Raised by the control once per address during IterateAddressesEx. The address string is
		/// parsed into a TXMLAddress and handed to the stored callback, and only when the callback
		/// returns true is the changed address serialized back into e.addressStr; on false the
		/// string is left as the control sent it.
		/// </summary>
		internal void OCX_IterateAddressesExCallbackEvent(object ASender,
		  AxDocumentGeneratorOCX.IWpToolFrameOCXEvents_OnIterateAddressesExCallbackEvent e)
		{
			Borland.Vcl.TStringStream Stream;
			NjXMLAddressManagerUnit.TXMLAddress Address = new NjXMLAddressManagerUnit.TXMLAddress();
			Stream = new Borland.Vcl.TStringStream(e.addressStr);
			Address.Read(Stream);
			Stream.Free();
			e.result = FCurrentIterateAddressesExCallback(NjXMLAddressManagerUnit.Units.NjXMLAddressManagerUnit.StringAsAddressKinds(e.kindsStr), Address);
			if(e.result)
			{
				Stream = new Borland.Vcl.TStringStream("");
				Address.Write(Stream);
				e.addressStr = Stream.DataString;
				Stream.Free();
			}
			Address.Free();
		}

		
		internal TWPLayoutMode GetWPLayoutMode()
		{
			// The control reports the mode as a number, so it is narrowed to byte before the enum
			// cast.
			return (TWPLayoutMode)(byte)Frame.WPLayoutMode;
		}

		internal void SetWPLayoutMode([In]TWPLayoutMode Value)
		{
			Frame.WPLayoutMode = (short)Value;
		}

		/// <summary>
		/// Before the styles dialog opens, pending edits are saved so the node data is current;
		/// after it closes, the whole style set is serialized and pushed to the control so it can
		/// reflect style changes.
		/// </summary>
		internal void DGDStyleEvent(NjXMLStyleManagerUnit.TNjXMLStyleManager Sender, NjXMLStyleManagerUnit.TDGDStyleCommand Command, object Data)
		{
			switch(Command)
			{
				case NjXMLStyleManagerUnit.TDGDStyleCommand.dscBeforeShowStyles:
					if(AnythingChanged)
					{
						SaveData();
						AnythingChanged = false;
					}

					break;
				
				case NjXMLStyleManagerUnit.TDGDStyleCommand.dscAfterShowStyles:
					Borland.Vcl.TStringStream Stream = new Borland.Vcl.TStringStream("");
					FStyleManager.WriteXMLToStream(Stream);
					Frame.StylesChanged(Stream.DataString);
					Stream.Free();
					break;
				
			}

		}

		/// <summary>
		/// Reports a change if either the base flag or the control's Modified flag is set: base
		/// false and Modified true gives Tmp_1 = 1, so true.
		/// </summary>
		protected internal override bool GetAnythingChanged()
		{
			bool Result;
			int Tmp_1;
			if(!base.GetAnythingChanged() && !Frame.Modified)
			{
				Tmp_1 = 0;
			}
			else
			{
				Tmp_1 = 1;
			}

			Result = (Tmp_1) != 0;
			return Result;
		}

		/// <summary>
		/// Only clearing is passed to the control; setting true leaves Modified alone, which still
		/// reads as changed because the getter ORs both flags.
		/// </summary>
		protected internal override void SetAnythingChanged([In]bool Value)
		{
			base.SetAnythingChanged(Value);
			if(!Value)
			{
				Frame.Modified = Value;
			}
		}

		protected internal override void SetShowAddFieldButton([In]bool Value)
		{
			// The base stores the value first, and the control is then given the value read back
			// through the property.
			base.SetShowAddFieldButton(Value);
			Frame.ShowAddFieldButton = ShowAddFieldButton;
		}

		/// <summary>
		/// The address manager is saved to XML, the control may rewrite that string in place while
		/// raising one callback event per address, and the result is loaded back into the manager.
		/// </summary>
		protected internal override void IterateAddressesEx(NjXMLAddressManagerUnit.TNjXmlAddressConverter AddressConverter, NjXMLAddressManagerUnit.TAddressKinds AddressKinds)
		{
			// A nested call would overwrite the single callback field, so it is refused.
			if(FCurrentIterateAddressesExCallback != null)
			{
				throw new Exception("TWpToolOCXFrame.IterateAddressesEx: Recursive call.");
			}

			FCurrentIterateAddressesExCallback = AddressConverter.Callback;
			try
			{
				Borland.Vcl.TStringStream Stream = new Borland.Vcl.TStringStream("");
				AddressConverter.AddressManager.Save(Stream);
				string AddressesXML = Stream.DataString;
				Stream.Free();
				Frame.IterateAddressesEx(ref AddressesXML, NjXMLAddressManagerUnit.Units.NjXMLAddressManagerUnit.AddressKindsAsString(AddressKinds));
				Stream = new Borland.Vcl.TStringStream(AddressesXML);
				AddressConverter.AddressManager.Load(Stream);
				Stream.Free();
			}
			finally
			{
				// Cleared in finally so a failed iteration does not block the next call.
				FCurrentIterateAddressesExCallback = null;
			}

		}

		protected internal void ImportRTF(Borland.Vcl.TStream Stream)
		{
			Borland.Vcl.TStringStream StringStream = new Borland.Vcl.TStringStream("");
			try
			{
				// In the VCL, a count of 0 makes CopyFrom rewind the source and copy all of it, so
				// the whole RTF is sent whatever the stream's position.
				StringStream.CopyFrom(Stream, 0);
				Frame.ImportRtf(StringStream.DataString);
			}
			finally
			{
				StringStream.Free();
			}
		}

		void DgdFrameFactoryUnit.IWpToolNodeFrame.ImportRTF(Borland.Vcl.TStream Stream)
		{
			ImportRTF(Stream);
		}

		/// <summary>
		/// After the base action update, the control is asked to refresh its own actions.
		/// </summary>
		public override void InitiateAction()
		{
			base.InitiateAction();
			Frame.DoUpdateActions();
		}
		
		/// <summary>
		/// Factory entry point: InitOCX must come before Init because Init calls into Frame; if
		/// either fails, the half-built frame is freed and the exception rethrown.
		/// </summary>
		[TMethod(4)]
		public static DgdFrameFactoryUnit.IDgdNodeFrame GetFrame(TWpToolOCXFrame.g Self, TreeNodeDataUnit.TTreeNodeData aNode, System.ComponentModel.Component AOwner, DgdFrameFactoryUnit.TFrameParameters aFrameParameters)
		{
			TWpToolOCXFrame Result = new TWpToolOCXFrame(AOwner);
			try
			{
				Result.InitOCX();
				Result.Init((TreeNodeWpToolDataUnit.TTreeNodeWpToolData)aNode, aFrameParameters.DocumentKinds, aFrameParameters.StyleManager, aFrameParameters.FieldFormatManager, aFrameParameters.DGDStream, aFrameParameters.BookmarkId, aFrameParameters.DgdParagraphOption);
				return Result;
			}
			catch
			{
				Result.Free();
				throw;
			}

		}

		public TWpToolOCXFrame(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			// csActionClient lets the frame take part in action updates, which drives
			// InitiateAction.
			ControlStyle = ControlStyle | TControlStyle.csActionClient;
		}

		public override void Destroy()
		{
			// Disposed_ makes repeated Destroy calls no-ops.
			if(!Disposed_)
			{
				// Detaching the observer stops the style manager from calling DGDStyleEvent on a
				// destroyed frame.
				if(FStyleManager != null)
				{
					FStyleManager.RemoveObserver(DGDStyleEvent);
				}

				base.Destroy();
				Disposed_ = true;
			}

		}

		public void InitOCX()
		{
			Container = new WpToolNetOCXFrameUnit.TWpToolNetOCXFrame(this);
			try
			{
				// If the control cannot be created the container is freed here, leaving Frame
				// unset.
				Container.CreateOCX();
			}
			catch
			{
				Container.Free();
				throw;
			}

			Container.BoundsRect = ClientRect;
			Container.Align = TAlign.alClient;
			Container.Parent = this;
			Frame = Container.OCX;
			// The application window handle is passed to the control as an int.
			Frame.InitOCX((int)Borland.Vcl.THandleHelper.op_Implicit(Borland.Vcl.Units.Forms.Application.Handle));
			Frame.OnSetAnythingChanged += OCX_SetAnythingChanged;
			Frame.OnIterateAddressesExCallback += OCX_IterateAddressesExCallbackEvent;
		}

		public void Init(TreeNodeWpToolDataUnit.TTreeNodeWpToolData aWpToolData, TStrings aDocumentKinds, NjXMLStyleManagerUnit.TNjXMLStyleManager aStyleManager, NjXMLFieldFormatManagerUnit.TNjXMLFieldFormatManager aFieldFormatManager, DGDStreamUnit.TDGDStream aDGDStream, [In]string aParagraphBookMarkId, DocumentGeneratorTypes.TDgdParagraphOption aParagraphBookMarkOption)
		{
			IXMLDocument Doc;
			Borland.Vcl.TStringStream Stream;
			TreeNodeDocumentInfoDataUnit.TTreeNodeDocumentInfoData DocumentInfo;
			NjXMLPictureManagerUnit.TNjXMLPictureManager Pictures;

			// Detaching from any earlier style manager keeps a repeated Init from leaving a second
			// registration.
			if(FStyleManager != null)
			{
				FStyleManager.RemoveObserver(DGDStyleEvent);
			}

			FWpToolData = aWpToolData;
			FStyleManager = aStyleManager;
			// The node element is deep-imported under a new root element with the shared
			// namespaces and preserved whitespace, and the document is serialized to a string;
			// SaveData relies on this same wrapper, taking the root's first child.
			Doc = Borland.Vcl.Units.XmlDoc.NewXMLDocument("1.0");
			Doc.SetParseOptions(Doc.GetParseOptions() | Borland.Vcl.TParseOptions.poPreserveWhiteSpace);
			((Borland.Vcl.IDOMParseOptions)Doc.GetDOMDocument()).preserveWhiteSpace = true;
			IXMLNode RootNode = Doc.AddChild("root");
			DGDStreamUnit.TDGDStream.SetNameSpaces(Doc);
			IDOMNode WpToolNode = Doc.GetDOMDocument().importNode(aWpToolData.NodeElement.GetDOMNode(), (Borland.Delphi.WordBool)true);
			RootNode.GetDOMNode().appendChild(WpToolNode);
			Stream = new Borland.Vcl.TStringStream("");
			Doc.SaveToStream(Stream);
			string InContentXML = Stream.DataString;
			Stream.Free();
			Stream = new Borland.Vcl.TStringStream("");
			aStyleManager.WriteXMLToStream(Stream);
			string InStylesXML = Stream.DataString;
			Stream.Free();
			Stream = new Borland.Vcl.TStringStream("");
			aFieldFormatManager.SaveToStream(Stream);
			string InFieldFormatsXML = Stream.DataString;
			Stream.Free();
			Stream = new Borland.Vcl.TStringStream("");
			// The picture manager obtained here is freed as soon as it has been written to the
			// stream.
			Pictures = aWpToolData.GetPictureManager();
			Pictures.SaveToStream(Stream);
			Pictures.Free();
			string InPicturesXML = Stream.DataString;
			Stream.Free();
			DocumentInfo = (TreeNodeDocumentInfoDataUnit.TTreeNodeDocumentInfoData)aWpToolData.TopNode;
			// Margins are stored in centimetres and converted to twips for the control.
			Frame.Init(InContentXML, aDocumentKinds.CommaText, InStylesXML, InFieldFormatsXML, InPicturesXML, aParagraphBookMarkId, (short)(int)aParagraphBookMarkOption, aDGDStream.ExtendedEdit, aDGDStream.SystemTemplate, Units.WpToolOCXFrameUnit.WPCentimeterToTwips(DocumentInfo.LeftMarginAsCM), Units.WpToolOCXFrameUnit.WPCentimeterToTwips(DocumentInfo.TopMarginAsCM), Units.WpToolOCXFrameUnit.WPCentimeterToTwips(DocumentInfo.RightMarginAsCM), Units.WpToolOCXFrameUnit.WPCentimeterToTwips(DocumentInfo.BottomMarginAsCM));
			// Registered last, so style events reach this frame only once the control has been
			// initialised.
			FStyleManager.AddObserver(DGDStyleEvent);
		}

		public void SetFocusHere()
		{
			Frame.SetFocusHere();
		}

		public override void SaveData()
		{
			string OutContentXML = "";
			// The control returns 0 on success together with the content XML; any other value
			// turns the control's message into an exception.
			if(Frame.SaveData(ref OutContentXML) == 0)
			{
				Borland.Vcl.TStringStream Stream = new Borland.Vcl.TStringStream(OutContentXML);
				try
				{
					IXMLDocument Doc = Borland.Vcl.Units.XmlDoc.NewXMLDocument("1.0");
					Doc.SetParseOptions(Doc.GetParseOptions() | Borland.Vcl.TParseOptions.poPreserveWhiteSpace);
					((Borland.Vcl.IDOMParseOptions)Doc.GetDOMDocument()).preserveWhiteSpace = true;
					Doc.LoadFromStream(Stream, Borland.Vcl.TXMLEncodingType.xetUnknown);
					// The first child of the returned root is imported into the node's own owner
					// document before it replaces the node's element, after which the node and its
					// observers are notified.
					IDOMNode WpToolNode = FWpToolData.NodeElement.GetOwnerDocument().GetDOMDocument().importNode(Doc.GetDocumentElement().GetChildNodes().First().GetDOMNode(), (Borland.Delphi.WordBool)true);
					FWpToolData.SetDomNodeElement(WpToolNode);
					FWpToolData.NotifyNodeModified();
					FWpToolData.UpdateObservers();
				}
				finally
				{
					Stream.Free();
				}

			}
			else
			{
				throw new Exception(Frame.GetExceptionMsg());
			}

		}

		public override bool ShowHelp()
		{
			// Always reports the help request as handled.
			HelpSystemUnit.THelpSystem.ShowHelp("TextNode");
			return true;
		}

		/// <summary>
		/// The editing commands below are numeric ids passed unchanged to ExecuteCommand, with
		/// matching Can methods querying CanExecuteCommand; InsertField is the only one that also
		/// runs the base implementation first.
		/// </summary>
		public override void InsertField()
		{
			base.InsertField();
			Frame.ExecuteCommand(1);
		}

		public override bool CanInsertField()
		{
			return Frame.CanExecuteCommand(1);
		}

		public override void InsertTOCField()
		{
			Frame.ExecuteCommand(5);
		}

		public override bool CanInsertTOCField()
		{
			return Frame.CanExecuteCommand(5);
		}

		public override void ModifyTOCField()
		{
			Frame.ExecuteCommand(9);
		}

		public override bool CanModifyTOCField()
		{
			return Frame.CanExecuteCommand(9);
		}

		public override bool CanInsertSection()
		{
			return Frame.CanExecuteCommand(11);
		}

		public override void InsertSection()
		{
			Frame.ExecuteCommand(11);
		}

		public override void ModifyField()
		{
			Frame.ExecuteCommand(7);
		}

		public override bool CanModifyField()
		{
			return Frame.CanExecuteCommand(7);
		}

		public override void DeleteField()
		{
			Frame.ExecuteCommand(10);
		}

		public override bool CanDeleteField()
		{
			return Frame.CanExecuteCommand(10);
		}

		public override void ModifySection()
		{
			Frame.ExecuteCommand(12);
		}

		public override bool CanModifySection()
		{
			return Frame.CanExecuteCommand(12);
		}

		public override void DeleteSection()
		{
			Frame.ExecuteCommand(13);
		}

		public override bool CanDeleteSection()
		{
			return Frame.CanExecuteCommand(13);
		}

		public override void EditNodeSettings()
		{
			Frame.ExecuteCommand(14);
		}

		public override bool CanEditNodeSettings()
		{
			return Frame.CanExecuteCommand(14);
		}

		public override void InsertEnumeratField()
		{
			Frame.ExecuteCommand(2);
		}

		public override bool CanInsertEnumeratField()
		{
			return Frame.CanExecuteCommand(2);
		}

		public override void ModifyEnumeratField()
		{
			Frame.ExecuteCommand(8);
		}

		public override bool CanModifyEnumeratField()
		{
			return Frame.CanExecuteCommand(8);
		}

		public override void ShowFontDialog()
		{
			Frame.ExecuteCommand(23);
		}

		public override bool CanShowFontDialog()
		{
			return Frame.CanExecuteCommand(23);
		}

		public override void ShowParagraphDialog()
		{
			Frame.ExecuteCommand(24);
		}

		public override bool CanShowParagraphDialog()
		{
			return Frame.CanExecuteCommand(24);
		}

		public override void ShowTabDialog()
		{
			Frame.ExecuteCommand(25);
		}

		public override bool CanShowTabDialog()
		{
			return Frame.CanExecuteCommand(25);
		}

		public override void ToggleUsePageBreakNode()
		{
			Frame.ExecuteCommand(28);
		}

		/// <summary>
		/// The caller's Checked value is handed to the control, which reports availability as the
		/// result and writes the checked state back through the ref.
		/// </summary>
		public override bool CanUsePageBreakNode(ref bool Checked)
		{
			bool Result;
			bool CheckedValue = Checked;
			Result = Frame.CanExecuteCheckedCommand(27, ref CheckedValue);
			Checked = CheckedValue;
			return Result;
		}

		public override void InsertPageBreak()
		{
			Frame.ExecuteCommand(19);
		}

		public override bool CanInsertPageBreak()
		{
			return Frame.CanExecuteCommand(19);
		}

		public override void InsertPageNumberField()
		{
			Frame.ExecuteCommand(6);
		}

		public override void InsertPicture()
		{
			Frame.ExecuteCommand(20);
		}



		public override bool CanInsertPicture()
		{
			return Frame.CanExecuteCommand(20);
		}

		public override void Cut()
		{
			Frame.ExecuteCommand(32);
		}

		public override void Copy()
		{
			Frame.ExecuteCommand(33);
		}

		public override void Paste()
		{
			Frame.ExecuteCommand(34);
		}

		public void SetStartWithPageBreak(bool Value)
		{
			Frame.StartWithPageBreak = Value;
		}

		public bool GetStartWithPageBreak()
		{
			return Frame.StartWithPageBreak;
		}

		[Browsable(false)]
		public TWPLayoutMode WPLayoutMode { get { return GetWPLayoutMode(); } [param: In]set { SetWPLayoutMode(value); } }

		/// <summary>
		/// Forces the unit's class constructor to run so unit-level initialization is done before
		/// this type is used.
		/// </summary>
		static TWpToolOCXFrame()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(WpToolOCXFrameUnit.Units.WpToolOCXFrameUnit).TypeHandle);
		}

		protected internal TFrame GetInstance()
		{
			return base.GetInstance();
		}

		TFrame DgdFrameFactoryUnit.IDgdNodeFrame.GetInstance()
		{
			return  GetInstance();
		}


	}
}
