/*
 * Lets a user pick a row from income-statement or balance-sheet trees and turns its id and caption
 * into a row-to-account address, answers value requests for such addresses, and draws a graph into
 * an image. The row frame's Init loads an existing address into two edits, then asks each callback
 * for a row manager and fills the matching tree recursively, storing each row in its node's Data.
 * The data provider item forwards each typed value request to the static handler, adding the
 * storage unit it was built with. The graph frame redraws whenever its data carrier is assigned,
 * going through a temporary PNG.
 */
namespace ARM_RowToAddressFrameUnit
{
	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using Borland.Vcl;
	[TUnitName("ARM_RowToAddressFrameUnit")]
	public partial class TARM_RowToAccountIdAddressFrame : TFrame, AddressFrameInterfaceUnit.IAddressFrame
	{
		/// <summary>
		/// Holds the chosen row's caption; get_Address copies it into the address Caption, and Init
		/// fills it from an existing address.
		/// </summary>
		public  TEdit CaptionOfRowEdit;
		public  TLabel CaptionOfRowLabel;
		/// <summary>
		/// Holds the row id. When this edit is empty, get_Address returns null even if a caption is
		/// present, so it decides whether the frame yields any address.
		/// </summary>
		public  TEdit RowUniqueIdEdit;
		public  TPageControl PageControl;
		public  TTabSheet IncomeStatementTabSheet;
		public  TTabSheet BalanceSheetTabSheet;
		public  TLabel RowGuidLabel;
		public  TTreeView BalanceTreeView;
		public  TTreeView IncomeTreeView;
		public  TButton SelectActiveRowButton;
		/// <summary>
		/// Callback that supplies the income-statement row manager; Init calls it on each run and
		/// skips IncomeTreeView when it is null.
		/// </summary>
		internal ARM_RowToAddressFactoryUnit.TOnGetVisualRowManager FGetIncomeStatement;
		/// <summary>
		/// Callback that supplies the balance-sheet row manager; Init calls it on each run and
		/// skips BalanceTreeView when it is null.
		/// </summary>
		internal ARM_RowToAddressFactoryUnit.TOnGetVisualRowManager FGetBalanceSheet;
		/// <summary>
		/// Reads the selection only from the tree on the active tab. If another page is active or
		/// that tree has nothing selected, found is false and both edits keep their current text.
		/// </summary>
		public  void SelectActiveRowButtonClick(object Sender)
		{
			bool found;
			string rowId = default;
			string rowCaption = default;
			// The conditional yields false on a page mismatch, so Selected is read only for the
			// tree on the visible tab.
			if (System.Object.Equals(PageControl.ActivePage, IncomeStatementTabSheet) ? !(IncomeTreeView.Selected is null) : false)
				found = GetActiveRow(IncomeTreeView.Selected.Data as CustomVisualRows.TCustomVisualRow, out rowId, out rowCaption);
			else
				if (System.Object.Equals(PageControl.ActivePage, BalanceSheetTabSheet) ? !(BalanceTreeView.Selected is null) : false)
					found = GetActiveRow(BalanceTreeView.Selected.Data as CustomVisualRows.TCustomVisualRow, out rowId, out rowCaption);
				else
					found = false;
			// A node whose Data is not a row makes the as-cast null, so GetActiveRow returns false
			// and the edits are left unchanged.
			if (found)
			{
				CaptionOfRowEdit.Text = rowCaption;
				RowUniqueIdEdit.Text = rowId;
			}
		}
		/// <summary>
		/// Clears the tree first so that repeated Init calls don't add duplicate nodes. A null
		/// manager or a null Root leaves the tree empty.
		/// </summary>
		internal  void InitTree(TTreeView Tree, AccountVisualRows.TVisualRowManager ARM)
		{
			Tree.Items.Clear();
			if ((!(ARM is null) ? !(ARM.Root is null) : false))
				FillTree(Tree, null, ARM, (CustomVisualRows.TCustomVisualRow) ARM.Root);
			// Expands every node after filling, so the whole hierarchy is visible at once.
			Tree.FullExpand();
		}
		/// <summary>
		/// Builds a new address object on each call from the two edits. Example: id "R1" with
		/// caption "Sales" gives RowUniqueId R1 and Caption Sales, while an empty id gives null.
		/// </summary>
		internal  IxreVo.ICyveviaAddress get_Address()
		{
			if (string.IsNullOrEmpty(RowUniqueIdEdit.Text))
			{
				return null;
			}
			ARM_RowToAccountAddressUnit.TARM_RowToAccountIdAddress address = new ARM_RowToAccountAddressUnit.TARM_RowToAccountIdAddress();
			address.RowUniqueId = RowUniqueIdEdit.Text;
			address.Caption = CaptionOfRowEdit.Text;
			return address;
		}
		internal  void ActivateRow([In] string RowUniqueId)
		{
		}
		/// <summary>
		/// Maps a row to the id and caption that the edits hold. A null row sets both outputs to
		/// null and returns false, so callers can test the result before using the outputs.
		/// </summary>
		internal  bool GetActiveRow(CustomVisualRows.TCustomVisualRow Row, out string GuidId, out string RowCaption)
		{
			if ((!(Row is null)))
			{
				GuidId = Row.DataRowId;
				RowCaption = Row.Caption;
				return true;
			}
			GuidId = null;
			RowCaption = null;
			return false;
		}
		/// <summary>
		/// Adds Row as a top-level node when ParentNode is null, or as a child of ParentNode
		/// otherwise. Row is kept as the node's Data, which SelectActiveRowButtonClick reads back.
		/// The method then recurses into each child, giving a depth-first, pre-order fill. ARM is
		/// passed down unchanged.
		/// </summary>
		internal  void FillTree(TTreeView Tree, TTreeNode ParentNode, AccountVisualRows.TVisualRowManager ARM, CustomVisualRows.TCustomVisualRow Row)
		{
			TTreeNode node;
			if ((!(ParentNode is null)))
				node = Tree.Items.AddChildObject(ParentNode, Row.Caption, Row);
			else
				node = Tree.Items.AddChildObject(default, Row.Caption, Row);
			// Children are added in index order from 0 to ChildCount-1, so the tree keeps the
			// manager's order. A row with ChildCount 0 ends that branch of the recursion.
			for (int childIndex = 0; childIndex < Row.ChildCount; childIndex++)
				FillTree(Tree, node, ARM, (CustomVisualRows.TCustomVisualRow) Row.get_Children(childIndex));
		}
		/// <summary>
		/// Only stores the two callbacks; the trees stay empty until Init runs.
		/// </summary>
		public TARM_RowToAccountIdAddressFrame(Component AOwner, ARM_RowToAddressFactoryUnit.TOnGetVisualRowManager GetIncomeStatement, ARM_RowToAddressFactoryUnit.TOnGetVisualRowManager GetBalanceSheet) : base(AOwner)
		{
			FGetIncomeStatement = GetIncomeStatement;
			FGetBalanceSheet = GetBalanceSheet;
		}
		/// <summary>
		/// A non-null Address must wrap a TARM_RowToAccountIdAddress, because the cast throws on
		/// any other type. A null Address leaves the edits as they are and only refreshes the
		/// trees.
		/// </summary>
		public  void Init(IxreVo.ICyveviaAddress Address, bool IsLoopAddress)
		{
			if ((!(Address is null)))
			{
				ARM_RowToAccountAddressUnit.TARM_RowToAccountIdAddress rowAddress = (ARM_RowToAccountAddressUnit.TARM_RowToAccountIdAddress) Address.GetAsObject();
				RowUniqueIdEdit.Text = rowAddress.RowUniqueId;
				CaptionOfRowEdit.Text = rowAddress.Caption;
			}
			// Both callbacks are called again on every Init, so the trees show the managers as
			// they are at that moment.
			if ((!(FGetIncomeStatement is null)))
				InitTree(IncomeTreeView, FGetIncomeStatement());
			if ((!(FGetBalanceSheet is null)))
				InitTree(BalanceTreeView, FGetBalanceSheet());
			ActivateRow(RowUniqueIdEdit.Text);
			// Above 96 DPI the frame is scaled by PixelsPerInch/96. For example, at 144 DPI the
			// scale factor is 1.5. At 96 DPI or lower the frame keeps its designed size.
			if ((Borland.Vcl.Units.Forms.Screen.PixelsPerInch > 96))
				ChangeScale(Borland.Vcl.Units.Forms.Screen.PixelsPerInch, 96);
		}
	}
}
namespace ARM_DataProviderItem
{
	using System;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	/// <summary>
	/// Provider for row-to-account addresses. It keeps the storage unit and passes it, together
	/// with each request's arguments, to TARM_RowToAccountAddressHandler.
	/// </summary>
	[TUnitName("ARM_DataProviderItem")]
	public class TARM_DataProviderItem : DataProviderItemInterfaceUnit.IDataProviderItem
	{
		/// <summary>
		/// Storage unit passed unchanged to every handler call; the handler's string lookup needs
		/// it to be an audit storage unit.
		/// </summary>
		internal BaseAppStorageUnit.TBaseAppStorageUnit FAppStorageUnit;
		public TARM_DataProviderItem(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
		{
			FAppStorageUnit = AppStorageUnit;
		}
		public object GetAsObject()
		{
			return this;
		}
		public  bool InitSectionData([In] string SectionData)
		{
			return false;
		}
		public  bool DoneSectionData([In] string SectionData)
		{
			return false;
		}
		/// <summary>
		/// Claims an address only when its factory id equals the row-to-account factory's id. The
		/// comparison is ordinal, so an id that differs only in letter case is rejected.
		/// </summary>
		public  bool HandleFactoryId([In] string FactoryId)
		{
			return string.Equals(ARM_RowToAddressFactoryUnit.TARM_RowToAccountIdAddressFactory.FactoryId(), FactoryId, StringComparison.Ordinal);
		}
		public  IxreVo.TAddressType ValueType(LoopIteratorStackUnit.TLoopIteratorStack PrevLoopIterators, ProviderDefaultListUnit.TProviderDefaultList ProviderDefaultList, IxreVo.ICyveviaAddress Address)
		{
			return ARM_RowToAccountAddressHandlerUnit.TARM_RowToAccountAddressHandler.ValueType(FAppStorageUnit, PrevLoopIterators, ProviderDefaultList, Address);
		}
		public  bool ValueAsBoolean(LoopIteratorStackUnit.TLoopIteratorStack PrevLoopIterators, ProviderDefaultListUnit.TProviderDefaultList ProviderDefaultList, IxreVo.ICyveviaAddress Address)
		{
			return ARM_RowToAccountAddressHandlerUnit.TARM_RowToAccountAddressHandler.ValueAsBoolean(FAppStorageUnit, PrevLoopIterators, ProviderDefaultList, Address);
		}
		public  int ValueAsInteger(LoopIteratorStackUnit.TLoopIteratorStack PrevLoopIterators, ProviderDefaultListUnit.TProviderDefaultList ProviderDefaultList, IxreVo.ICyveviaAddress Address)
		{
			return ARM_RowToAccountAddressHandlerUnit.TARM_RowToAccountAddressHandler.ValueAsInteger(FAppStorageUnit, PrevLoopIterators, ProviderDefaultList, Address);
		}
		public  double ValueAsFloat(LoopIteratorStackUnit.TLoopIteratorStack PrevLoopIterators, ProviderDefaultListUnit.TProviderDefaultList ProviderDefaultList, IxreVo.ICyveviaAddress Address)
		{
			return ARM_RowToAccountAddressHandlerUnit.TARM_RowToAccountAddressHandler.ValueAsFloat(FAppStorageUnit, PrevLoopIterators, ProviderDefaultList, Address);
		}
		public  string ValueAsString(LoopIteratorStackUnit.TLoopIteratorStack PrevLoopIterators, ProviderDefaultListUnit.TProviderDefaultList ProviderDefaultList, IxreVo.ICyveviaAddress Address)
		{
			return ARM_RowToAccountAddressHandlerUnit.TARM_RowToAccountAddressHandler.ValueAsString(FAppStorageUnit, PrevLoopIterators, ProviderDefaultList, Address);
		}
		public  TDateTime ValueAsDateTime(LoopIteratorStackUnit.TLoopIteratorStack PrevLoopIterators, ProviderDefaultListUnit.TProviderDefaultList ProviderDefaultList, IxreVo.ICyveviaAddress Address)
		{
			return ARM_RowToAccountAddressHandlerUnit.TARM_RowToAccountAddressHandler.ValueAsDateTime(FAppStorageUnit, PrevLoopIterators, ProviderDefaultList, Address);
		}
		public  bool AnythingIn(LoopIteratorStackUnit.TLoopIteratorStack PrevLoopIterators, ProviderDefaultListUnit.TProviderDefaultList ProviderDefaultList, IxreVo.ICyveviaAddress Address, [DefaultParameterValue(false)] bool EmptyIsAnything)
		{
			return default;
		}
		public  LoopIteratorInterfaceUnit.ILoopIterator GetLoopIterator(LoopIteratorStackUnit.TLoopIteratorStack PrevLoopIterators, ProviderDefaultListUnit.TProviderDefaultList ProviderDefaultList, IxreVo.ICyveviaAddress LoopAddress)
		{
			return default;
		}
	}
}
namespace ARM_RowToAccountAddressHandlerUnit
{
	using System;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	/// <summary>
	/// Stateless static handler: the storage unit arrives as an argument. Only ValueAsString
	/// derives anything from the address; the other accessors return fixed values.
	/// </summary>
	[TUnitName("ARM_RowToAccountAddressHandlerUnit")]
	public class TARM_RowToAccountAddressHandler
	{
		/// <summary>
		/// Reads RowUniqueId from the address payload and passes it, with the storage unit, to the
		/// account manager. The payload must be a TARM_RowToAccountIdAddress or the cast throws.
		/// </summary>
		internal static string GetAccountList(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, IxreVo.ICyveviaAddress Address)
		{
			string rowUniqueId = ((ARM_RowToAccountAddressUnit.TARM_RowToAccountIdAddress) Address.GetAsObject()).RowUniqueId;
			return AccountUnit.TAccountManager.GetTaAccountListFromAccountRowManager(AccountUnit.TAccountManager.hp.bov, AppStorageUnit, rowUniqueId);
		}
		public static void PatchAddress(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, LoopIteratorStackUnit.TLoopIteratorStack PrevLoopIterators, ProviderDefaultListUnit.TProviderDefaultList ProviderDefaultList, NaNorteRen.TNaCyveviaAddress Address)
		{
		}
		/// <summary>
		/// Reports string for every address, so the meaningful value is read through ValueAsString.
		/// </summary>
		public static IxreVo.TAddressType ValueType(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, LoopIteratorStackUnit.TLoopIteratorStack PrevLoopIterators, ProviderDefaultListUnit.TProviderDefaultList ProviderDefaultList, IxreVo.ICyveviaAddress Address)
		{
			return IxreVo.TAddressType.atString;
		}
		/// <summary>
		/// Returns false for any address, as do the integer, float and date accessors with their
		/// zero values.
		/// </summary>
		public static bool ValueAsBoolean(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, LoopIteratorStackUnit.TLoopIteratorStack PrevLoopIterators, ProviderDefaultListUnit.TProviderDefaultList ProviderDefaultList, IxreVo.ICyveviaAddress Address)
		{
			return false;
		}
		public static int ValueAsInteger(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, LoopIteratorStackUnit.TLoopIteratorStack PrevLoopIterators, ProviderDefaultListUnit.TProviderDefaultList ProviderDefaultList, IxreVo.ICyveviaAddress Address)
		{
			return 0;
		}
		public static double ValueAsFloat(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, LoopIteratorStackUnit.TLoopIteratorStack PrevLoopIterators, ProviderDefaultListUnit.TProviderDefaultList ProviderDefaultList, IxreVo.ICyveviaAddress Address)
		{
			return 0.0;
		}
		public static string ValueAsString(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, LoopIteratorStackUnit.TLoopIteratorStack PrevLoopIterators, ProviderDefaultListUnit.TProviderDefaultList ProviderDefaultList, IxreVo.ICyveviaAddress Address)
		{
			// Requires the storage unit to be an audit storage unit; any other type throws
			// InvalidCastException before the account lookup runs.
			AuditStorageUnit.TAuditStorageUnit auditStorage = (AuditStorageUnit.TAuditStorageUnit) AppStorageUnit;
			return GetAccountList(AppStorageUnit, Address);
		}
		public static TDateTime ValueAsDateTime(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, LoopIteratorStackUnit.TLoopIteratorStack PrevLoopIterators, ProviderDefaultListUnit.TProviderDefaultList ProviderDefaultList, IxreVo.ICyveviaAddress Address)
		{
			return (TDateTime) 0.0;
		}
		public static bool AnythingIn(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, LoopIteratorStackUnit.TLoopIteratorStack PrevLoopIterators, ProviderDefaultListUnit.TProviderDefaultList ProviderDefaultList, IxreVo.ICyveviaAddress Address, [DefaultParameterValue(false)] bool EmptyIsAnything)
		{
			return default;
		}
		public static LoopIteratorInterfaceUnit.ILoopIterator GetLoopIterator(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, LoopIteratorStackUnit.TLoopIteratorStack PrevLoopIterators, ProviderDefaultListUnit.TProviderDefaultList ProviderDefaultList, IxreVo.ICyveviaAddress LoopAddress)
		{
			return null;
		}
	}
}
namespace NetGraphFrameUnit
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using Borland.Vcl;
	/// <summary>
	/// Frame that shows a graph rendered from a data carrier, with a button panel, actions and a
	/// popup menu.
	/// </summary>
	[TUnitName("NetGraphFrameUnit")]
	public class TNetGraphFrame : TFrame
	{
		public  TPanel ButtonPanel;
		public  TBevel Bevel2;
		public  TButton OKButton;
		public  TButton HelpButton;
		public  TButton SaveButton;
		public  TButton AdvancedButton;
		public  TButton CopyButton;
		public  TActionList ActionList;
		public  TAction AdvancedDlgAction;
		public  TAction CopyAction;
		public  TAction SaveAction;
		public  TAction CloseAction;
		public  TAction HelpAction;
		public  TPopupMenu PopupMenu;
		public  TMenuItem CopyAction1;
		public  TMenuItem Save1;
		public  TMenuItem N1;
		public  TMenuItem Advanced1;
		public  TSavePictureDialog SavePictureDialog;
		public  TImage GraphImage;
		/// <summary>
		/// Assigned through DataCarrier or SetDataCarrier, and every assignment triggers a redraw.
		/// </summary>
		internal GraphDataCarrierBaseUnit.TDataCarrierForGraph FDataCarrier;
		internal TNotifyEvent FOnClose;
		internal string FHelpTopicId;
		/// <summary>
		/// Stores the carrier and then redraws. Assigning null draws nothing, so the image keeps
		/// whatever picture it already had.
		/// </summary>
		internal void SetDataCarrier([In] GraphDataCarrierBaseUnit.TDataCarrierForGraph Value)
		{
			FDataCarrier = Value;
			FillTheChartWithDataFromCarrier();
		}
		internal  void FillTheChartWithDataFromCarrier()
		{
			GraphDotNetImplementationAssembly.GraphModule graphModule;
			string fileName = null;
			if ((!(FDataCarrier is null)))
			{
				graphModule = new GraphDotNetImplementationAssembly.GraphModule();
				graphModule.Init();
				// Converts the image size to 96-DPI units. For example, a 300-pixel-wide image at
				// 144 DPI gives round(300/144*96) = 200. The checked cast throws instead of
				// wrapping if the result does not fit in an int.
				DataCarrier.GraphWidth = checked((int) System.Math.Round((double) GraphImage.Width / Borland.Vcl.Units.Forms.Screen.PixelsPerInch * 96.0));
				DataCarrier.GraphHeight = checked((int) System.Math.Round((double) GraphImage.Height / Borland.Vcl.Units.Forms.Screen.PixelsPerInch * 96.0));
				// These writes change the carrier object the caller assigned, because DataCarrier
				// returns the stored reference. They are made before SetDataCarrier so that this
				// render uses them.
				DataCarrier.ShowLegend = false;
				DataCarrier.TitleColor = global::System.Drawing.Color.Black;
				DataCarrier.TitleColorTo = global::System.Drawing.Color.Black;
				DataCarrier.TitleTitleFont = new Font("Times New Roman", 12f);
				graphModule.SetDataCarrier(DataCarrier, true);
				try
				{
					// A new GUID file name in the temp folder keeps repeated renders from
					// overwriting each other's files. IncludeTrailingBackslash makes sure the
					// separator is present before the name.
					fileName = Borland.Vcl.Units.SysUtils.IncludeTrailingBackslash(CyveviaSystemUtils.TFileUtils.GetTempPath()) + AuditBasicUnit.TAuditBasic.CreateGUID(true) + ".png";
					graphModule.GetGraphAsFile(fileName);
					GraphImage.Picture.LoadFromFile(fileName);
				}
				finally
				{
					// Runs even when GetGraphAsFile or LoadFromFile throws, so the temporary PNG
					// is removed either way.
					Borland.Vcl.Units.SysUtils.DeleteFile(fileName);
				}
			}
		}
		public string GetHelpTopicId()
		{
			return FHelpTopicId;
		}
		/// <summary>
		/// True only when both the advanced action and the button panel are visible. Hiding the
		/// panel makes this false even though the action itself stays visible.
		/// </summary>
		public  bool GetShowAdvancedButton()
		{
			int visibleFlag;
			if ((!AdvancedDlgAction.Visible ? true : !ButtonPanel.Visible))
				visibleFlag = 0;
			else
				visibleFlag = 1;
			return visibleFlag != 0;
		}
		public  bool GetShowButtons()
		{
			return ButtonPanel.Visible;
		}
		public  void SetHelpTopicId([In] string Value)
		{
			FHelpTopicId = Value;
		}
		/// <summary>
		/// Changes only the action's visibility, so reading ShowAdvancedButton back can still give
		/// false while the panel is hidden.
		/// </summary>
		public  void SetShowAdvancedButton([In] bool Value)
		{
			AdvancedDlgAction.Visible = Value;
		}
		public  void SetShowButtons([In] bool Value)
		{
			ButtonPanel.Visible = Value;
		}
		[Browsable(false)]
		public GraphDataCarrierBaseUnit.TDataCarrierForGraph DataCarrier
		{
			get { return FDataCarrier; }
			[param: In] set { SetDataCarrier(value); }
		}
		[Browsable(false)]
		public bool ShowButtons
		{
			get { return GetShowButtons(); }
			[param: In] set { SetShowButtons(value); }
		}
		[Browsable(false)]
		public bool ShowAdvancedButton
		{
			get { return GetShowAdvancedButton(); }
			[param: In] set { SetShowAdvancedButton(value); }
		}
		[Browsable(false)]
		public string HelpTopicId
		{
			get { return GetHelpTopicId(); }
			[param: In] set { SetHelpTopicId(value); }
		}
		/// <summary>
		/// Synchronized locks on this instance, so reads and writes of FOnClose are serialized with
		/// the event accessors.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnClose()
		{
			return FOnClose;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnClose(TNotifyEvent Value)
		{
			FOnClose = Value;
		}
		/// <summary>
		/// Holds at most one handler: add replaces any earlier handler, and remove clears the field
		/// whichever handler is passed.
		/// </summary>
		[Browsable(false)]
		public event TNotifyEvent OnClose
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnClose(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				set_OnClose(null);
			}
		}
		/// <summary>
		/// Draws nothing at construction; the image is filled only once DataCarrier is assigned a
		/// non-null carrier.
		/// </summary>
		public TNetGraphFrame(Component AOwner) : base(AOwner)
		{
		}
	}
}
