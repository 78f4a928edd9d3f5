/*
 * Applies XML conversion commands to the model tree held by a TModelManager. ConvertTag loads a
 * file and picks the root's child named by TagName. ConvertElement then walks that element's
 * element children in document order, sending each one by its local name to a tag handler, or to
 * the OnConversionTag event if no handler matches. Handlers build every address from FBaseAddress,
 * which only a base-address command changes and ConvertTag never resets, so each command acts
 * relative to the last base-address seen, even one from an earlier call. When the model at the
 * base address is a TIndLstMd, a handler repeats its work for each item of that list. The rest of
 * the class forwards component, persistence and object services to the VCL helper classes.
 */
using System;
using Borland.Delphi;
using Borland.Delphi.Units;
using MvConversionUnit.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using MvModelUnit;

namespace MvConversionUnit
{
	[Borland.Delphi.TUnitNameAttribute("MvConversionUnit")]
	public partial class TConversionManager : System.ComponentModel.Component, System.IDisposable, Borland.Vcl.__n540d45434920155a96117943, Borland.Vcl.__n55dcf512b8b3d981086a5e3e
	{
		/// <summary>
		/// Runs the unit class constructor of MvConversionUnit.Units.MvConversionUnit before any
		/// static or instance member of this class is used, so that unit-level setup comes first.
		/// </summary>
		static TConversionManager()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvConversionUnit.Units.MvConversionUnit).TypeHandle);
		}

		/// <summary>
		/// Class-reference type for TConversionManager. It lets the VCL streaming and class-helper
		/// code name this class and create instances through a virtual call.
		/// </summary>
		[System.CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
		public class MetaTConversionManager : Borland.Delphi.__na21253d601aa31a4612b438b
		{
			/// <summary>
			/// Stores the type handle of TConversionManager so the base class can tell which class
			/// this reference stands for.
			/// </summary>
			public MetaTConversionManager(): base()
			{
				FInstanceTypeHandle = typeof(TConversionManager).TypeHandle;
			}
			
			/// <summary>
			/// Creates the single shared instance in ev, then forces TConversionManager's static
			/// constructor to run, so the unit's setup has happened before that instance is used.
			/// </summary>
			static MetaTConversionManager()
			{
				ev = new TConversionManager.MetaTConversionManager();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TConversionManager).TypeHandle);
			}
			
			/// <summary>
			/// Creates a new TConversionManager with the given owner, through the public
			/// constructor.
			/// </summary>
			public virtual object __n44d8890f883820620ec58307(System.ComponentModel.Component Owner)
			{
				return new TConversionManager(Owner);
			}
			
			/// <summary>
			/// Forwards registry updates to TComponentHelper, passing this class reference with the
			/// Register flag, ClassID and ProgID unchanged.
			/// </summary>
			protected internal virtual void UpdateRegistry(bool Register, [System.Runtime.InteropServices.In] string ClassID, [System.Runtime.InteropServices.In] string ProgID)
			{
				Borland.Vcl.TComponentHelper.UpdateRegistry(this, Register, ClassID, ProgID);
			}
		}
		
		/// <summary>
		/// Bundles the state that CopyTag shares with CopyModel. It is passed by ref, so each call
		/// for a list item reads the same Id and DestElem.
		/// </summary>
		private struct CopyModelFrame
		{
			public TModelManager Data;
			public string Id;
			public IXMLNode DestElem;
		}
		
		/// <summary>
		/// Same layout as CopyModelFrame, used by MoveTag and MoveModel.
		/// </summary>
		private struct MoveModelFrame
		{
			public TModelManager Data;
			public string Id;
			public IXMLNode DestElem;
		}
		
		/// <summary>
		/// State that ClearTag shares with ClearModel. Node is the current id element and moves
		/// forward as ClearTag walks the siblings.
		/// </summary>
		private struct ClearModelFrame
		{
			public IXMLNode Node;
			public TModelManager Data;
		}
		
		/// <summary>
		/// State for SetTag and SetXmlValue. Node is the whole set element, and Addr and DestModel
		/// are rewritten for each list item.
		/// </summary>
		private struct SetXmlValueFrame
		{
			public IXMLNode Node;
			public TModelManager Data;
			public string Id;
			public IAddress Addr;
			public TMd DestModel;
		}
		
		/// <summary>
		/// State for CreateTag and AddModel. ChildModelElement and ClassElement are read once and
		/// reused for each list item.
		/// </summary>
		private struct AddModelFrame
		{
			public TModelManager Data;
			public string Id;
			public IXMLNode ChildModelElement;
			public IXMLNode ClassElement;
			public IAddress Addr;
			public TMd DestModel;
		}
		
		/// <summary>
		/// Copies the model at BaseAddress plus Id to BaseAddress plus the dest element's text.
		/// Both addresses use the same base, so with an indexed list the copy stays inside each
		/// item.
		/// </summary>
		private static void CopyModel(ref CopyModelFrame V, string BaseAddress)
		{
			V.Data.CopyModel(new TAddress(BaseAddress, V.Id, 0), new TAddress(BaseAddress, OleVariantHelper.op_Implicit(V.DestElem.GetNodeValue()), 0));
		}
		
		/// <summary>
		/// Finds the parent model at BaseAddress plus Id and adds a new child model to it. The
		/// child is built from the registered model type named by the class element, reading its
		/// content from the model element with version "1.0".
		/// </summary>
		private static void AddModel(ref AddModelFrame V, string BaseAddress)
		{
			V.Addr = new TAddress(BaseAddress, V.Id, 0);
			// No null check here, unlike ClearModel and SetXmlValue. The address must resolve to a
			// model, or the next line fails.
			V.DestModel = V.Data.GetModelWithAddress(V.Addr);
			V.DestModel.AddModel(TRegisteredModels.GetInstance(TRegisteredModels.i.dm).FindRegisterdModel(OleVariantHelper.op_Implicit(V.ClassElement.GetNodeValue())).__n566f5a29dca06cb94da5635f(V.ChildModelElement, "1.0", 0) as TMd, true);
		}
		
		/// <summary>
		/// Moves the model at BaseAddress plus Id to BaseAddress plus the dest element's text; same
		/// address rules as CopyModel.
		/// </summary>
		private static void MoveModel(ref MoveModelFrame V, string BaseAddress)
		{
			V.Data.MoveModel(new TAddress(BaseAddress, V.Id, 0), new TAddress(BaseAddress, OleVariantHelper.op_Implicit(V.DestElem.GetNodeValue()), 0));
		}
		
		/// <summary>
		/// Clears the field model named by the current id element under BaseAddress. Addresses that
		/// find no model are skipped.
		/// </summary>
		private static void ClearModel(ref ClearModelFrame V, string BaseAddress)
		{
			IAddress Addr = new TAddress(BaseAddress, OleVariantHelper.op_Implicit(V.Node.GetNodeValue()), 0);
			TMd Model = V.Data.GetModelWithAddress(Addr);
			// A model that is found must be a TFldMd, or the cast below throws
			// InvalidCastException.
			if (Model != null)
			{
				((TFldMd)Model).Clear();
			}
		}
		
		/// <summary>
		/// Resolves BaseAddress plus Id and hands the whole set element to the field model, which
		/// reads its new value from it. A missing model is skipped; a found one must be a TFldMd.
		/// </summary>
		private static void SetXmlValue(ref SetXmlValueFrame V, string BaseAddress)
		{
			V.Addr = new TAddress(BaseAddress, V.Id, 0);
			V.DestModel = V.Data.GetModelWithAddress(V.Addr);
			if (V.DestModel != null)
			{
				((TFldMd)V.DestModel).SetXmlValue(V.Node);
			}
		}
		
		/// <summary>
		/// Fallback for unrecognised command elements. A user message is shown when no handler is
		/// assigned or the handler returns false, so a handler returns true to mark the command as
		/// handled.
		/// </summary>
		internal virtual void DoOnConversionTag(TModelManager Data, IXMLNode Node)
		{
			if (FOnConversionTag == null || !FOnConversionTag(this, Data, Node))
			{
				Borland.Vcl.Units.Dialogs.ShowMessage(Borland.Vcl.Units.SysUtils.Format("Can not recognize conversion command (%s)", new object[] { Node.GetLocalName() }));
			}
		}
		
		/// <summary>
		/// Raises OnAdditionalConversion with the two version strings. With no handler assigned,
		/// nothing happens.
		/// </summary>
		internal virtual void DoOnAdditionalConversion(TModelManager Data, [System.Runtime.InteropServices.In] string FromVersion, [System.Runtime.InteropServices.In] string ToVersion)
		{
			if (FOnAdditionalConversion != null)
			{
				FOnAdditionalConversion(this, Data, FromVersion, ToVersion);
			}
		}
		
		/// <summary>
		/// Returns the position of the first TCnvVersion in FCnvList whose FFromVersion, compared
		/// with Version, gives 0 or more. Returns -1 if no entry does. With an empty list, v2 is
		/// -1, the loop is skipped and the result is -1.
		/// </summary>
		internal int GetVersionIndex(string Version)
		{
			int Result = 0;
			int v = -1;
			int v2 = FCnvList.Count - 1;
			int v3 = 0;
			if (v2 >= v3)
			{
				// v2 becomes Count, so the do-while runs for v3 = 0 .. Count-1 and stops after the
				// last entry.
				v2++;
				do
				{
					// Each entry must be a TCnvVersion; for any other object the as-cast yields
					// null and reading FFromVersion throws.
					if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747((FCnvList.get_Items(v3) as TCnvVersion).FFromVersion, Version) >= 0)
					{
						v = v3;
						break;
					}
					v3++;
				}
				while (v3 != v2);
			}
			Result = v;
			return Result;
		}
		
		/// <summary>
		/// Processes the command elements in the order they appear. Order matters: a base-address
		/// element changes the address used by every command after it.
		/// </summary>
		internal void ConvertElement(TModelManager Data, IXMLNode Node)
		{
			IXMLNode v = Node.GetChildNodes().First();
			if (v != null)
			{
				do
				{
					string ElementName = v.GetLocalName();
					// Text, whitespace and comment nodes are skipped. They appear because
					// ConvertTag loads with whitespace preserved.
					if (v.GetNodeType() == TNodeType.ntElement)
					{
						// A name matches when the comparison returns 0. The first match in this
						// chain wins.
						if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(ElementName, "clear") == 0)
						{
							ClearTag(Data, v);
						}
						else if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(ElementName, "del") == 0)
						{
							DelTag(Data, v);
						}
						else if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(ElementName, "copy") == 0)
						{
							CopyTag(Data, v);
						}
						else if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(ElementName, "move") == 0)
						{
							MoveTag(Data, v);
						}
						else if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(ElementName, "set") == 0)
						{
							SetTag(Data, v);
						}
						else if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(ElementName, "create") == 0)
						{
							CreateTag(Data, v);
						}
						else if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(ElementName, "pastetext") == 0)
						{
							PasteText(Data, v);
						}
						else if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(ElementName, "base-address") == 0)
						{
							// Changes FBaseAddress for the following siblings and for later
							// ConvertTag calls.
							BaseAddressTag(v);
						}
						else
						{
							// Any other element name, such as an application-specific command, is
							// offered to OnConversionTag.
							DoOnConversionTag(Data, v);
						}
					}
					// Advances to the next sibling; the loop ends when NextSibling returns null.
					v = v.NextSibling();
				}
				while (v != null);
			}
		}
		
		/// <summary>
		/// Deletes models named by id elements under FBaseAddress. The walk starts at the first
		/// "id" child and continues through all its following siblings, taking the value of each
		/// element node as a relative id.
		/// </summary>
		internal void DelTag(TModelManager Data, IXMLNode Node)
		{
			Node = Node.GetChildNodes().GetNode(OleVariantHelper.op_Implicit("id"));
			if (Node != null)
			{
				do
				{
					if (Node.GetNodeType() == TNodeType.ntElement)
					{
						string El = OleVariantHelper.op_Implicit(Node.GetNodeValue());
						// For an indexed list at the base, each id is deleted inside each item.
						// For example, base "L" with 3 items deletes "L[1]" id, "L[2]" id and
						// "L[3]" id. A list with 0 items leaves v2 = 0 below v3 = 1, so nothing is
						// deleted.
						if (Data.GetModelWithAddress(FBaseAddress) is TIndLstMd)
						{
							int v = 1;
							// ModelCount is read once before the loop, so the item count is fixed
							// for this id.
							int v2 = Data.GetModelWithAddress(FBaseAddress).ModelCount();
							int v3 = v;
							if (v2 >= v3)
							{
								v2++;
								do
								{
									Data.DeleteModel(new TAddress(FBaseAddress + "[" + Borland.Vcl.Units.SysUtils.IntToStr(v3) + "]", El, 0));
									v3++;
								}
								while (v3 != v2);
							}
						}
						else
						{
							// With no indexed list at the base, the id is deleted once, relative
							// to the base itself.
							Data.DeleteModel(new TAddress(FBaseAddress, El, 0));
						}
					}
					// Moves to the next sibling, which also covers further id elements.
					Node = Node.NextSibling();
				}
				while (Node != null);
			}
		}
		
		/// <summary>
		/// Copies one model, from the "id" child's value to the "dest" child's value, both relative
		/// to FBaseAddress. If either child is missing, nothing is done.
		/// </summary>
		internal void CopyTag(TModelManager Data, IXMLNode Node)
		{
			CopyModelFrame V = new CopyModelFrame();
			V.Data = Data;
			int v;
			int v2;
			IXMLNode IdElement = Node.GetChildNodes().GetNode(OleVariantHelper.op_Implicit("id"));
			if (IdElement != null)
			{
				V.Id = OleVariantHelper.op_Implicit(IdElement.GetNodeValue());
				V.DestElem = Node.GetChildNodes().GetNode(OleVariantHelper.op_Implicit("dest"));
				if (V.DestElem != null)
				{
					// With an indexed list at the base, the copy is repeated inside each item,
					// using base "[1]" through base "[ModelCount]". An empty list copies nothing.
					if (V.Data.GetModelWithAddress(FBaseAddress) is TIndLstMd)
					{
						int v3 = 1;
						v = V.Data.GetModelWithAddress(FBaseAddress).ModelCount();
						v2 = v3;
						if (v >= v2)
						{
							v++;
							do
							{
								CopyModel(ref V, FBaseAddress + "[" + Borland.Vcl.Units.SysUtils.IntToStr(v2) + "]");
								v2++;
							}
							while (v2 != v);
						}
					}
					else
					{
						// With no indexed list, one copy is made relative to the base itself.
						CopyModel(ref V, FBaseAddress);
					}
				}
			}
		}
		
		/// <summary>
		/// Same structure as CopyTag, but calls MoveModel: id and dest children are both required,
		/// and the move repeats for each item of an indexed list at the base.
		/// </summary>
		internal void MoveTag(TModelManager Data, IXMLNode Node)
		{
			MoveModelFrame V = new MoveModelFrame();
			V.Data = Data;
			int v;
			int v2;
			IXMLNode IdElement = Node.GetChildNodes().GetNode(OleVariantHelper.op_Implicit("id"));
			if (IdElement != null)
			{
				V.Id = OleVariantHelper.op_Implicit(IdElement.GetNodeValue());
				V.DestElem = Node.GetChildNodes().GetNode(OleVariantHelper.op_Implicit("dest"));
				if (V.DestElem != null)
				{
					if (V.Data.GetModelWithAddress(FBaseAddress) is TIndLstMd)
					{
						int v3 = 1;
						v = V.Data.GetModelWithAddress(FBaseAddress).ModelCount();
						v2 = v3;
						if (v >= v2)
						{
							v++;
							do
							{
								MoveModel(ref V, FBaseAddress + "[" + Borland.Vcl.Units.SysUtils.IntToStr(v2) + "]");
								v2++;
							}
							while (v2 != v);
						}
					}
					else
					{
						MoveModel(ref V, FBaseAddress);
					}
				}
			}
		}
		
		/// <summary>
		/// Clears the field models named by the "id" child and all its following element siblings,
		/// under FBaseAddress or under each item of an indexed list at it.
		/// </summary>
		internal void ClearTag(TModelManager Data, IXMLNode Node)
		{
			ClearModelFrame V = new ClearModelFrame();
			V.Node = Node;
			V.Data = Data;
			// V.Node is reused as the cursor, so ClearModel reads the value of the current id
			// element through the frame.
			V.Node = V.Node.GetChildNodes().GetNode(OleVariantHelper.op_Implicit("id"));
			if (V.Node != null)
			{
				do
				{
					if (V.Node.GetNodeType() == TNodeType.ntElement)
					{
						// Whether the base is an indexed list is checked again for each id
						// element, and the item count is read once per id.
						if (V.Data.GetModelWithAddress(FBaseAddress) is TIndLstMd)
						{
							int v = 1;
							int v2 = V.Data.GetModelWithAddress(FBaseAddress).ModelCount();
							int v3 = v;
							if (v2 >= v3)
							{
								v2++;
								do
								{
									ClearModel(ref V, FBaseAddress + "[" + Borland.Vcl.Units.SysUtils.IntToStr(v3) + "]");
									v3++;
								}
								while (v3 != v2);
							}
						}
						else
						{
							ClearModel(ref V, FBaseAddress);
						}
					}
					V.Node = V.Node.NextSibling();
				}
				while (V.Node != null);
			}
		}
		
		/// <summary>
		/// Sets field values from a set element. The "id" child gives the relative address, and the
		/// whole element is passed on so the field model can read its value from it.
		/// </summary>
		internal void SetTag(TModelManager Data, IXMLNode Node)
		{
			SetXmlValueFrame V = default(SetXmlValueFrame);
			V.Node = Node;
			V.Data = Data;
			// The "id" child's value is read at once, without checking that the child exists,
			// unlike CopyTag and MoveTag.
			V.Id = OleVariantHelper.op_Implicit(V.Node.GetChildNodes().GetNode(OleVariantHelper.op_Implicit("id")).GetNodeValue());
			// With an indexed list at the base, each item from "[1]" to "[ModelCount]" gets the
			// value. Otherwise only base plus id is set.
			if (V.Data.GetModelWithAddress(FBaseAddress) is TIndLstMd)
			{
				int v = 1;
				int v2 = V.Data.GetModelWithAddress(FBaseAddress).ModelCount();
				int v3 = v;
				if (v2 >= v3)
				{
					v2++;
					do
					{
						SetXmlValue(ref V, FBaseAddress + "[" + Borland.Vcl.Units.SysUtils.IntToStr(v3) + "]");
						v3++;
					}
					while (v3 != v2);
				}
			}
			else
			{
				SetXmlValue(ref V, FBaseAddress);
			}
		}
		
		/// <summary>
		/// Adds a new child model under base plus id. The "class" child names the registered model
		/// type and the "model" child carries its content.
		/// </summary>
		internal void CreateTag(TModelManager Data, IXMLNode ModelNode)
		{
			AddModelFrame V = default(AddModelFrame);
			V.Data = Data;
			// The "id" and "class" children are read without a null check. A missing "model" child
			// is passed on as it is.
			V.Id = OleVariantHelper.op_Implicit(ModelNode.GetChildNodes().GetNode(OleVariantHelper.op_Implicit("id")).GetNodeValue());
			V.ChildModelElement = ModelNode.GetChildNodes().GetNode(OleVariantHelper.op_Implicit("model"));
			V.ClassElement = ModelNode.GetChildNodes().GetNode(OleVariantHelper.op_Implicit("class"));
			// With an indexed list at the base, a separate new child is created in each item, so 3
			// items give 3 new models.
			if (V.Data.GetModelWithAddress(FBaseAddress) is TIndLstMd)
			{
				int v = 1;
				int v2 = V.Data.GetModelWithAddress(FBaseAddress).ModelCount();
				int v3 = v;
				if (v2 >= v3)
				{
					v2++;
					do
					{
						AddModel(ref V, FBaseAddress + "[" + Borland.Vcl.Units.SysUtils.IntToStr(v3) + "]");
						v3++;
					}
					while (v3 != v2);
				}
			}
			else
			{
				AddModel(ref V, FBaseAddress);
			}
		}
		
		/// <summary>
		/// Replaces FBaseAddress with the value of the "address" child, which is read without a
		/// null check. All commands that follow use it.
		/// </summary>
		internal void BaseAddressTag(IXMLNode Node)
		{
			FBaseAddress = OleVariantHelper.op_Implicit(Node.GetChildNodes().GetNode(OleVariantHelper.op_Implicit("address")).GetNodeValue());
		}
		
		/// <summary>
		/// Registers the component with its owner first, then starts with an empty base address and
		/// an empty version list.
		/// </summary>
		public TConversionManager(System.ComponentModel.Component Owner): base()
		{
			TComponentHelper.Create(this, Owner);
			// An empty base means addresses are built from the id alone until a base-address
			// command sets one.
			FBaseAddress = "";
			FCnvList = new TObjectList();
		}
		
		/// <summary>
		/// The Disposed_ flag makes repeat calls do nothing. FCnvList is freed before the base
		/// component is disposed.
		/// </summary>
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				FCnvList.Free();
				base.Dispose();
				Disposed_ = true;
			}
		}
		
		/// <summary>
		/// Entry point for a conversion. A missing file, or a missing child named TagName under the
		/// root, quietly does nothing.
		/// </summary>
		public void ConvertTag(TModelManager Data, string FileName, string TagName)
		{
			if (Borland.Vcl.Units.SysUtils.FileExists(FileName))
			{
				IXMLDocument XmlDocument = new TXMLDocument(null);
				// Whitespace is kept, which is why ConvertElement must skip nodes that are not
				// elements.
				XmlDocument.SetParseOptions(TParseOptions.poPreserveWhiteSpace);
				XmlDocument.LoadFromFile(FileName);
				IXMLNode RootNode = XmlDocument.GetDocumentElement();
				// FindNode looks only at the root's direct children, so the conversion element
				// must sit at the first level.
				IXMLNode ConversionNode = RootNode.GetChildNodes().FindNode(TagName);
				if (ConversionNode != null)
				{
					ConvertElement(Data, ConversionNode);
				}
			}
		}
		
		/// <summary>
		/// The reader and writer of the handler field lock on this instance. The event accessors
		/// below take the same lock, and the nested lock is fine because a Monitor lock can be
		/// re-entered by the thread that holds it.
		/// </summary>
		public TOnConversionTag get_OnConversionTag()
		{
			TOnConversionTag Result = default(TOnConversionTag);
			lock (this)
			{
				Result = FOnConversionTag;
			}
			return Result;
		}
		
		public void set_OnConversionTag(TOnConversionTag Value)
		{
			lock (this)
			{
				FOnConversionTag = Value;
			}
		}
		
		/// <summary>
		/// Holds only one handler: add replaces any handler already assigned instead of chaining to
		/// it.
		/// </summary>
		public event TOnConversionTag OnConversionTag
		{
			add
			{
				lock (this)
				{
					set_OnConversionTag(value);
				}
			}
			// Clears the handler only if it is the one currently assigned. Removing some other
			// delegate leaves it in place.
			remove
			{
				lock (this)
				{
					if (get_OnConversionTag() == value)
					{
						set_OnConversionTag(null);
					}
				}
			}
		}
		
		/// <summary>
		/// Same locking pattern as get_OnConversionTag, for the additional-conversion handler.
		/// </summary>
		public TOnAdditionalConversion get_OnAdditionalConversion()
		{
			TOnAdditionalConversion Result = default(TOnAdditionalConversion);
			lock (this)
			{
				Result = FOnAdditionalConversion;
			}
			return Result;
		}
		
		public void set_OnAdditionalConversion(TOnAdditionalConversion Value)
		{
			lock (this)
			{
				FOnAdditionalConversion = Value;
			}
		}
		
		/// <summary>
		/// Single-handler event like OnConversionTag: add replaces the handler, and remove clears
		/// it only on an exact match.
		/// </summary>
		public event TOnAdditionalConversion OnAdditionalConversion
		{
			add
			{
				lock (this)
				{
					set_OnAdditionalConversion(value);
				}
			}
			remove
			{
				lock (this)
				{
					if (get_OnAdditionalConversion() == value)
					{
						set_OnAdditionalConversion(null);
					}
				}
			}
		}
		
		/// <summary>
		/// Component name support. These members forward to TComponentHelper, which holds the name.
		/// </summary>
		[return: TComponentName()]
		protected internal string GetName()
		{
			return TComponentHelper.GetName(this);
		}
		
		[return: TComponentName()]
		public string get_Name()
		{
			return GetName();
		}
		
		/// <summary>
		/// Virtual, so a subclass can check or change renaming. The interface and property setters
		/// below both route through it.
		/// </summary>
		protected internal virtual void SetName([System.Runtime.InteropServices.In, TComponentName()] string NewName)
		{
			TComponentHelper.SetName(this, NewName);
		}
		
		/// <summary>
		/// The explicit interface members forward to the protected virtual methods, so calls
		/// through the interface also reach overrides.
		/// </summary>
		void Borland.Vcl.__n540d45434920155a96117943.SetName(string NewName)
		{
			SetName(NewName);
		}
		
		public void set_Name([System.Runtime.InteropServices.In, TComponentName()] string NewName)
		{
			SetName(NewName);
		}
		
		/// <summary>
		/// Reports whether the Name property is streamed, as decided by TComponentHelper.
		/// </summary>
		public bool stored_Name()
		{
			return TComponentHelper.stored_Name(this);
		}
		
		protected internal void ChangeName([System.Runtime.InteropServices.In, TComponentName()] string NewName)
		{
			TComponentHelper.ChangeName(this, NewName);
		}
		
		/// <summary>
		/// Streaming hook: defining extra properties is left to TComponentHelper.
		/// </summary>
		protected internal virtual void DefineProperties(Borland.Vcl.TFiler Filer)
		{
			TComponentHelper.DefineProperties(this, Filer);
		}
		
		void Borland.Vcl.__n55dcf512b8b3d981086a5e3e.DefineProperties(Borland.Vcl.TFiler Filer)
		{
			DefineProperties(Filer);
		}
		
		protected internal virtual void GetChildren(Borland.Vcl.TGetChildProc Proc, System.ComponentModel.Component Root)
		{
			TComponentHelper.GetChildren(this, Proc, Root);
		}
		
		void Borland.Vcl.__n540d45434920155a96117943.GetChildren(Borland.Vcl.TGetChildProc Proc, System.ComponentModel.Component Root)
		{
			GetChildren(Proc, Root);
		}
		
		protected internal virtual System.ComponentModel.Component GetChildOwner()
		{
			return TComponentHelper.GetChildOwner(this);
		}
		
		System.ComponentModel.Component Borland.Vcl.__n540d45434920155a96117943.GetChildOwner()
		{
			return GetChildOwner();
		}
		
		protected internal virtual System.ComponentModel.Component GetChildParent()
		{
			return TComponentHelper.GetChildParent(this);
		}
		
		System.ComponentModel.Component Borland.Vcl.__n540d45434920155a96117943.GetChildParent()
		{
			return GetChildParent();
		}
		
		protected internal virtual System.MarshalByRefObject GetOwner()
		{
			return TComponentHelper.GetOwner(this);
		}
		
		System.MarshalByRefObject Borland.Vcl.__n55dcf512b8b3d981086a5e3e.GetOwner()
		{
			return GetOwner();
		}
		
		protected internal TComponentSite GetSiteObject()
		{
			return TComponentHelper.GetSiteObject(this);
		}
		
		/// <summary>
		/// Handler for disposal notices from other components, forwarded to TComponentHelper.
		/// </summary>
		protected internal void HandleDisposed(object Sender, System.EventArgs Args)
		{
			TComponentHelper.HandleDisposed(this, Sender, Args);
		}
		
		protected internal virtual void Loaded()
		{
			TComponentHelper.Loaded(this);
		}
		
		void Borland.Vcl.__n540d45434920155a96117943.Loaded()
		{
			Loaded();
		}
		
		protected internal virtual void Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation Operation)
		{
			TComponentHelper.Notification(this, AComponent, Operation);
		}
		
		void Borland.Vcl.__n540d45434920155a96117943.Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation Operation)
		{
			Notification(AComponent, Operation);
		}
		
		protected internal virtual void PaletteCreated()
		{
			TComponentHelper.PaletteCreated(this);
		}
		
		void Borland.Vcl.__n540d45434920155a96117943.PaletteCreated()
		{
			PaletteCreated();
		}
		
		protected internal virtual void ReadState(Borland.Vcl.TReader Reader)
		{
			TComponentHelper.ReadState(this, Reader);
		}
		
		void Borland.Vcl.__n540d45434920155a96117943.ReadState(Borland.Vcl.TReader Reader)
		{
			ReadState(Reader);
		}
		
		protected internal void SetAncestor(bool Value)
		{
			TComponentHelper.SetAncestor(this, Value);
		}
		
		/// <summary>
		/// SetChildren defaults to true, so the design flag is passed on to child components unless
		/// told otherwise.
		/// </summary>
		protected internal void SetDesigning(bool Value, [System.Runtime.InteropServices.DefaultParameterValue(true)] bool SetChildren)
		{
			TComponentHelper.SetDesigning(this, Value, SetChildren);
		}
		
		protected internal void SetInline(bool Value)
		{
			TComponentHelper.SetInline(this, Value);
		}
		
		protected internal void SetDesignInstance(bool Value)
		{
			TComponentHelper.SetDesignInstance(this, Value);
		}
		
		protected internal virtual void SetChildOrder(System.ComponentModel.Component Child, int Order)
		{
			TComponentHelper.SetChildOrder(this, Child, Order);
		}
		
		void Borland.Vcl.__n540d45434920155a96117943.SetChildOrder(System.ComponentModel.Component Child, int Order)
		{
			SetChildOrder(Child, Order);
		}
		
		protected internal virtual void Updating()
		{
			TComponentHelper.Updating(this);
		}
		
		void Borland.Vcl.__n540d45434920155a96117943.Updating()
		{
			Updating();
		}
		
		protected internal virtual void Updated()
		{
			TComponentHelper.Updated(this);
		}
		
		void Borland.Vcl.__n540d45434920155a96117943.Updated()
		{
			Updated();
		}
		
		protected internal virtual void ValidateRename(System.ComponentModel.Component AComponent, [System.Runtime.InteropServices.In] string CurName, [System.Runtime.InteropServices.In] string NewName)
		{
			TComponentHelper.ValidateRename(this, AComponent, CurName, NewName);
		}
		
		void Borland.Vcl.__n540d45434920155a96117943.ValidateRename(System.ComponentModel.Component AComponent, string CurName, string NewName)
		{
			ValidateRename(AComponent, CurName, NewName);
		}
		
		protected internal virtual void ValidateContainer(System.ComponentModel.Component AComponent)
		{
			TComponentHelper.ValidateContainer(this, AComponent);
		}
		
		void Borland.Vcl.__n540d45434920155a96117943.ValidateContainer(System.ComponentModel.Component AComponent)
		{
			ValidateContainer(AComponent);
		}
		
		protected internal virtual void ValidateInsert(System.ComponentModel.Component AComponent)
		{
			TComponentHelper.ValidateInsert(this, AComponent);
		}
		
		void Borland.Vcl.__n540d45434920155a96117943.ValidateInsert(System.ComponentModel.Component AComponent)
		{
			ValidateInsert(AComponent);
		}
		
		protected internal virtual void WriteState(Borland.Vcl.TWriter Writer)
		{
			TComponentHelper.WriteState(this, Writer);
		}
		
		void Borland.Vcl.__n540d45434920155a96117943.WriteState(Borland.Vcl.TWriter Writer)
		{
			WriteState(Writer);
		}
		
		/// <summary>
		/// Ownership operations are delegated to TComponentHelper, which keeps the list of owned
		/// components.
		/// </summary>
		public void DestroyComponents()
		{
			TComponentHelper.DestroyComponents(this);
		}
		
		public void Destroying()
		{
			TComponentHelper.Destroying(this);
		}
		
		public virtual bool ExecuteAction(TBasicAction Action)
		{
			return TComponentHelper.ExecuteAction(this, Action);
		}
		
		public System.ComponentModel.Component FindComponent([System.Runtime.InteropServices.In] string AName)
		{
			return TComponentHelper.FindComponent(this, AName);
		}
		
		public void FreeNotification(System.ComponentModel.Component AComponent)
		{
			TComponentHelper.FreeNotification(this, AComponent);
		}
		
		public void RemoveFreeNotification(System.ComponentModel.Component AComponent)
		{
			TComponentHelper.RemoveFreeNotification(this, AComponent);
		}
		
		public TComponentEnumerator GetEnumerator()
		{
			return TComponentHelper.GetEnumerator(this);
		}
		
		public virtual System.ComponentModel.Component GetParentComponent()
		{
			return TComponentHelper.GetParentComponent(this);
		}
		
		public virtual string GetNamePath()
		{
			return TComponentHelper.GetNamePath(this);
		}
		
		public virtual bool HasParent()
		{
			return TComponentHelper.HasParent(this);
		}
		
		public void InsertComponent(System.ComponentModel.Component AComponent)
		{
			TComponentHelper.InsertComponent(this, AComponent);
		}
		
		public void RemoveComponent(System.ComponentModel.Component AComponent)
		{
			TComponentHelper.RemoveComponent(this, AComponent);
		}
		
		public virtual void SetParentComponent(System.ComponentModel.Component Value)
		{
			TComponentHelper.SetParentComponent(this, Value);
		}
		
		public void SetSubComponent(bool IsSubComponent)
		{
			TComponentHelper.SetSubComponent(this, IsSubComponent);
		}
		
		public virtual bool UpdateAction(TBasicAction Action)
		{
			return TComponentHelper.UpdateAction(this, Action);
		}
		
		public bool IsImplementorOf([System.Runtime.InteropServices.In, Borland.Delphi.IInterface()] object I)
		{
			return TComponentHelper.IsImplementorOf(this, I);
		}
		
		public bool ReferenceInterface([System.Runtime.InteropServices.In, Borland.Delphi.IInterface()] object I, Borland.Vcl.TOperation Operation)
		{
			return TComponentHelper.ReferenceInterface(this, I, Operation);
		}
		
		/// <summary>
		/// Static helpers that act on any component instance, not only on this one.
		/// </summary>
		public static void ChangeComponentName(System.ComponentModel.Component Instance, [System.Runtime.InteropServices.In] string NewName)
		{
			TComponentHelper.ChangeComponentName(Instance, NewName);
		}
		
		public static void SetComponentParent(System.ComponentModel.Component Instance, System.ComponentModel.Component Parent)
		{
			TComponentHelper.SetComponentParent(Instance, Parent);
		}
		
		/// <summary>
		/// Assignment between persistent objects is delegated to TPersistentHelper.
		/// </summary>
		protected internal virtual void AssignTo(System.MarshalByRefObject Dest)
		{
			TPersistentHelper.AssignTo(this, Dest);
		}
		
		void Borland.Vcl.__n55dcf512b8b3d981086a5e3e.AssignTo(System.MarshalByRefObject Dest)
		{
			AssignTo(Dest);
		}
		
		public virtual void Assign(System.MarshalByRefObject Source)
		{
			TPersistentHelper.Assign(this, Source);
		}
		
		public virtual IDesignerNotify GetRootDesigner()
		{
			return TPersistentHelper.GetRootDesigner(this);
		}
		
		/// <summary>
		/// Object-level services from here on are delegated to TObjectHelper.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		
		/// <summary>
		/// Returns the class reference of this instance, not the TConversionManager class itself.
		/// </summary>
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		
		/// <summary>
		/// Class-level methods take the class reference as Self, in place of an instance.
		/// </summary>
		[TMethod(4u)]
		public static string ClassName(MetaTConversionManager Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		
		[TMethod(4u)]
		public static bool ClassNameIs(MetaTConversionManager Self, [System.Runtime.InteropServices.In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[TMethod(4u)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(MetaTConversionManager Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		
		[TMethod(4u)]
		public static System.Type ClassInfo(MetaTConversionManager Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		
		[TMethod(4u)]
		public static bool InheritsFrom(MetaTConversionManager Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(MetaTConversionManager Self, [System.Runtime.InteropServices.In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		
		[TMethod(4u)]
		public static string MethodName(MetaTConversionManager Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		
		/// <summary>
		/// Looks up a field by name through TObjectHelper.
		/// </summary>
		public object FieldAddress([System.Runtime.InteropServices.In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		/// <summary>
		/// Message dispatch is handled by TObjectHelper; Message is passed by ref, so the helper
		/// can change it.
		/// </summary>
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
	}
}
