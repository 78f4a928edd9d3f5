/*
 * Shows a tree of topics, each with an assigned user, plus a user drop-down that sits over the
 * selected row so the user can be changed in place. TMultiUserFrame owns the tree view and the
 * combo box. TUserList keeps user names in the combo box items and their GUIDs in a parallel
 * string list at the same indexes, and TTopicList adds and finds nodes in the tree. The tree
 * creates TTopicTreeNode objects, whose user setters copy a new user down to children that shared
 * the old one. A node's GUID change travels through TTopicList to the frame's OnUserChanged
 * handler, and ReadOnly keeps the drop-down hidden and draws the user column as text.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using Math = System.Math; // Borland.Vcl.Units.Math, imported above, has the same name
using ColorStyleUnit;

namespace ReMultiUserUnit
{
    namespace Units
    {
        public partial class ReMultiUserUnit
        {
        }
    }

    /// <summary>
    /// Raised with the frame as sender and the topic node whose user GUID changed.
    /// </summary>
    public delegate void TUserChanged(object Sender, TTopicTreeNode Topic);
    [TUnitName("ReMultiUserUnit")]
    public class TMultiUserFrame : TFrame
    {
        #region Designer Fields
        public TPanel LockPanel = default;
        public TTreeView TopicsTreeView = default;
        public TPanel HeaderPanel = default;
        public TPanel TopicHeaderPanel = default;
        public TPanel UserHeaderPanel = default;
        public TComboBox UserComboBox = default;
        #endregion

        /// <summary>
        /// Names live in UserComboBox.Items; this list pairs each of them with a GUID by index.
        /// </summary>
        internal TUserList FUsers;

        internal TTopicList FTopics;

        /// <summary>
        /// Top visible node at the last paint; a different value means the tree scrolled and the
        /// combo box must follow the selected row.
        /// </summary>
        internal TTreeNode FLastTopItem;

        /// <summary>
        /// When true the combo box is never shown or dropped down, and the drawing code paints the
        /// user column as text on every row.
        /// </summary>
        internal bool FReadOnly;
        #region Event Fields
        internal TUserChanged FOnUserChanged;
        #endregion

        /// <summary>
        /// Last M/D ratio passed to ChangeScale; starts at 1.
        /// </summary>
        internal double FScaleRatio;
        internal int FRowHeight;

        #region Event Handlers
        /// <summary>
        /// Repaints the combo box after a click so it stays drawn over the tree that is its parent.
        /// </summary>
        public void TopicsTreeViewMouseUp(object Sender, TMouseButton Button, TShiftState Shift, int X, int Y)
        {
            if (UserComboBox.Visible)
            {
                UserComboBox.Invalidate();
            }
        }

        /// <summary>
        /// Toggles expansion only when the double-click lands right of the node's text and left of
        /// the fixed 450-pixel limit; clicks on the text itself are not handled here.
        /// </summary>
        public void TopicsTreeViewDblClick(object Sender)
        {
            TTreeNode Node;
            TPoint LocalPoint;
            // The double-click event carries no coordinates, so the cursor's screen position is
            // read and mapped into the tree's client area.
            LocalPoint = Borland.Vcl.Units.Controls.Mouse.CursorPos;
            LocalPoint = TopicsTreeView.ScreenToClient(LocalPoint);
            Node = TopicsTreeView.GetNodeAt(LocalPoint.X, LocalPoint.Y);
            if (Node != null)
            {
                TRect R = Node.DisplayRect(true);
                if (LocalPoint.X > R.Right && LocalPoint.X < 450)
                {
                    Node.Expanded = ! Node.Expanded;
                }
            }
        }

        /// <summary>
        /// Runs on each tree paint. Scrolling moves rows without changing the selection, and
        /// comparing TopItem is how that is caught so the combo box can be moved.
        /// </summary>
        public void TopicsTreeViewAdvancedCustomDraw(TCustomTreeView Sender, [In] TRect ARect, TCustomDrawStage Stage, ref bool DefaultDraw)
        {
            if (!object.Equals(FLastTopItem, TopicsTreeView.TopItem))
            {
                FLastTopItem = TopicsTreeView.TopItem;
                MoveComboBox();
            }
        }

        public void TopicsTreeViewEnter(object Sender)
        {
            if (! FReadOnly)
                UserComboBox.Show();
        }

        /// <summary>
        /// While focus passes between the tree and the combo box, the combo box stays visible. It
        /// hides only when neither holds focus, and the tree is repainted so the user column is
        /// drawn as text again.
        /// </summary>
        public void TopicsTreeViewExit(object Sender)
        {
            if (! UserComboBox.Focused() && ! TopicsTreeView.Focused())
            {
                UserComboBox.Hide();
                TopicsTreeView.Invalidate();
            }
        }

        /// <summary>
        /// Moves the combo box to the new row and selects that node's user in it; the cast relies
        /// on TopicsTreeViewCreateNodeClass. An unknown GUID leaves no combo entry selected.
        /// </summary>
        public void TopicsTreeViewChange(object Sender, TTreeNode Node)
        {
            MoveComboBox();
            Users.SelectUser((Node as TTopicTreeNode).UserGuid);
            if (! FReadOnly)
                UserComboBox.Show();
        }

        public void TopicsTreeViewChanging(object Sender, TTreeNode Node, ref bool AllowChange)
        {

        }

        /// <summary>
        /// Makes the tree create a TTopicTreeNode for every node, which the casts in this frame and
        /// in TTopicList depend on.
        /// </summary>
        public void TopicsTreeViewCreateNodeClass(TCustomTreeView Sender, ref TTreeNode.MetaTTreeNode NodeClass)
        {
            NodeClass = TTopicTreeNode.MetaTTopicTreeNode.Instance;
        }

        /// <summary>
        /// Copies the combo box choice into the selected node. Index 0 is the placeholder entry and
        /// clears the node's user, and -1 (no choice) changes nothing. The name is set before the
        /// GUID, and the GUID setter cascades to matching children and raises OnUserChanged.
        /// </summary>
        public void UserComboBoxChange(object Sender)
        {
            if (TopicsTreeView.Selected != null)
            {
                TTopicTreeNode TN = TopicsTreeView.Selected as TTopicTreeNode;
                if (Users.ItemIndex == 0)
                {
                    TN.UserName = "";
                    TN.UserGuid = "";
                } else
                    if (Users.ItemIndex > 0)
                    {
                        TN.UserName = Users.get_Names(Users.ItemIndex);
                        TN.UserGuid = Users[Users.ItemIndex];
                    }
            }
        }

        /// <summary>
        /// A click left of the user column's right edge selects the row at that height, because
        /// GetNodeAt is asked for x = 0 rather than X. A click inside the user column also opens
        /// the drop-down when the frame is editable.
        /// </summary>
        public void TopicsTreeViewMouseDown(object Sender, TMouseButton Button, TShiftState Shift, int X, int Y)
        {
            if (X < UserHeaderPanel.Left + UserHeaderPanel.Width)
            {
                TTreeNode Node = TopicsTreeView.GetNodeAt(0, Y);
                if (Node != null)
                {
                    Node.Selected = true;
                }
                if (X > UserHeaderPanel.Left && !FReadOnly)
                {
                    UserComboBox.DroppedDown = true;
                }
            }
        }

        /// <summary>
        /// The default drawing runs in the prepaint stage only. In later stages this handler paints
        /// the row itself: background, topic text and user column.
        /// </summary>
        public void TopicsTreeViewAdvancedCustomDrawItem(TCustomTreeView Sender, TTreeNode Node, TCustomDrawState State, TCustomDrawStage Stage, ref bool PaintImages, ref bool DefaultDraw)
        {
            TCanvas Canvas = TopicsTreeView.Canvas;
            DefaultDraw = Stage == TCustomDrawStage.cdsPrePaint;
            if (!DefaultDraw)
            {
                TRect R = Node.DisplayRect(true);
                // Editable rows stop the topic area at the user column, which the combo box covers
                // on the selected row; on read-only rows the fill runs across the user column too.
                if (FReadOnly)
                    R.Right = UserHeaderPanel.Left + UserHeaderPanel.Width;
                else
                    R.Right = UserHeaderPanel.Left + 1;
                // The selected row is highlighted only while the tree or its combo box has focus;
                // otherwise it takes the tree's background.
                if (Node.Selected && (object.Equals(Borland.Vcl.Units.Forms.Screen.ActiveControl, TopicsTreeView) || object.Equals(Borland.Vcl.Units.Forms.Screen.ActiveControl, UserComboBox)))
                {
                    Canvas.Brush.Color = TColorStyle.GetEndlessActiveRowColor(TColorStyle.MetaTColorStyle.Instance);
                    Canvas.Font.Color = TColor.clWindowText;
                } else
                {
                    Canvas.Brush.Color = TopicsTreeView.Color;
                    Canvas.Font.Color = TColor.clWindowText;
                }
                Canvas.FillRect(R);
                TRect TempR = R;
                Windows.InflateRect(ref TempR, -4, -1);
                // Win32 DrawText flags: DT_END_ELLIPSIS (32768), DT_VCENTER (4) and DT_SINGLELINE
                // (32), with DT_LEFT being 0.
                int DT_LEFT_VCENTER_SINGLELINE_END_ELLIPSIS = 32768 + 4 + 32;
                string S = Node.Text;
                // A null text is passed with length 0 so DrawText gets a valid count.
                Windows.DrawText(Sender.Canvas.Handle, S, (S != null)?S.Length:0, ref TempR, (uint) DT_LEFT_VCENTER_SINGLELINE_END_ELLIPSIS);
                // When read-only, the user column is painted as text on every row; when editable,
                // only on unselected rows, because the combo box covers the selected one.
                if (FReadOnly || (State & TCustomDrawState.cdsSelected) == 0)
                {
                    TempR = R;
                    TempR.Left = UserHeaderPanel.Left + 1;
                    TempR.Right = UserHeaderPanel.Left + UserHeaderPanel.Width;

                    Canvas.FillRect(TempR);
                    Windows.InflateRect(ref TempR, -4, -1);
                    S = (Node as TTopicTreeNode).UserName;
                    Windows.DrawText(Sender.Canvas.Handle, S, (S != null)?S.Length:0, ref TempR, (uint) DT_LEFT_VCENTER_SINGLELINE_END_ELLIPSIS);
                }
                // The focus rectangle follows the same focus rule as the highlight above.
                if (Node.Selected)
                    if (object.Equals(Borland.Vcl.Units.Forms.Screen.ActiveControl, TopicsTreeView) || object.Equals(Borland.Vcl.Units.Forms.Screen.ActiveControl, UserComboBox))
                        Canvas.DrawFocusRect(R);
            }
        }
        #endregion

        /// <summary>
        /// Places the combo box over the user column of the selected row. The combo box is a child
        /// of the tree, so the row's Top from DisplayRect is already in its coordinates. Nothing
        /// moves when no node is selected.
        /// </summary>
        protected internal void MoveComboBox()
        {
            if (TopicsTreeView.Selected != null)
            {
                int Y = TopicsTreeView.Selected.DisplayRect(false).Top;
                UserComboBox.SetBounds(UserHeaderPanel.Left, Y, UserHeaderPanel.Width, UserComboBox.Height);
            }
        }

        /// <summary>
        /// Reached from a node through TTopicList.DoUserChanged.
        /// </summary>
        protected internal void DoUserChanged(TTopicTreeNode Topic)
        {
            if (FOnUserChanged != null)
                FOnUserChanged(this, Topic);
        }

        /// <summary>
        /// Scales the combo box and rows by M/D. Example: M = 144, D = 96 gives 1.5, and the height
        /// 19 * 1.5 = 28.5 rounds to 28, because Math.Round rounds halves to even. D = 0 yields
        /// infinity or NaN and throws before FScaleRatio changes.
        /// </summary>
        protected internal override void ChangeScale(int M, int D)
        {
            double LValue = M / (double) D;
            if (Double.IsInfinity(LValue) || Double.IsNaN(LValue))
                throw new OverflowException();
            FScaleRatio = LValue;

            base.ChangeScale(M, D);

            // ItemHeight is scaled from its current value, so each call multiplies it again by
            // that call's ratio.
            UserComboBox.ItemHeight = (int) checked((long) (Math.Round(UserComboBox.ItemHeight * FScaleRatio)));
            UserComboBox.Height = (int) checked((long) (Math.Round(19 * FScaleRatio)));

            // Only on enlargement are tree rows set to the new combo box height, so the combo box
            // fits inside a row.
            if (FScaleRatio > 1)
            {
                FRowHeight = CalcMinRowHeightFromFont();
                TopicsTreeView.Perform(CommCtrl.TVM_SETITEMHEIGHT, new IntPtr(FRowHeight), IntPtr.Zero);
            }

			// Keeps the combo box horizontally matched to the user column header after scaling.
			UserComboBox.Left = UserHeaderPanel.Left;
			UserComboBox.Width = UserHeaderPanel.Width;
        }

        /// <summary>
        /// Row height is taken from the combo box height so that one row holds the combo box.
        /// </summary>
        protected internal int CalcMinRowHeightFromFont()
        {
            return UserComboBox.Height;
        }

        /// <summary>
        /// csAcceptsControls lets the tree hold the combo box as a child, so the combo box is
        /// positioned in the tree's client coordinates. The user list starts with its placeholder
        /// entry.
        /// </summary>
        public TMultiUserFrame(Component AOwner) : base(AOwner)
        {
            FScaleRatio = 1;
            FUsers = new TUserList(this);
            FTopics = new TTopicList(this);
            TopicsTreeView.ControlStyle |= TControlStyle.csAcceptsControls;
            UserComboBox.Parent = TopicsTreeView;
        }
        /// <summary>
        /// Frees both helper lists before base destruction; Disposed_ makes repeated calls do
        /// nothing.
        /// </summary>
        public override void Destroy()
        {
            if (! Disposed_)
            {
                FUsers.Free();
                FTopics.Free();
                base.Destroy();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Sets tree rows to a fixed 22 pixels and applies the TColorStyle colours. Both header
        /// panels get one colour, and the tree and combo box get another.
        /// </summary>
        public void Init()
        {
            FRowHeight = CalcMinRowHeightFromFont();
            CommCtrl.TreeView_SetItemHeight(TopicsTreeView.Handle, 22);

            TopicHeaderPanel.Color = TColorStyle.GetTopPanelColor(TColorStyle.MetaTColorStyle.Instance);
            UserHeaderPanel.Color = TColorStyle.GetTopPanelColor(TColorStyle.MetaTColorStyle.Instance);
            TopicsTreeView.Color = TColorStyle.GetMainEndlessColor(TColorStyle.MetaTColorStyle.Instance);
            UserComboBox.Color = TColorStyle.GetMainEndlessColor(TColorStyle.MetaTColorStyle.Instance);
        }
        [Browsable(false)]
        public TUserList Users
        {
            get
            {
                return FUsers;
            }
        }

        [Browsable(false)]
        public TTopicList Topics
        {
            get
            {
                return FTopics;
            }
        }

        /// <summary>
        /// Read at paint, focus and click time only; the setter does not hide a combo box that is
        /// already shown and does not repaint.
        /// </summary>
        [Browsable(false)]
        public bool ReadOnly
        {
            get
            {
                return FReadOnly;
            }
            set
            {
                FReadOnly = value;
            }
        }
        #region Event Properties
        /// <summary>
        /// Stores the handler in FOnUserChanged through set_OnUserChanged; DoUserChanged reads the
        /// same field.
        /// </summary>
        [Browsable(false)]
        public event TUserChanged OnUserChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnUserChanged(value);
            }
            remove
            {
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TUserChanged get_OnUserChanged()
        {
            return FOnUserChanged;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnUserChanged(TUserChanged Value)
        {
            FOnUserChanged = Value;
        }
        #endregion
        /// <summary>
        /// Forces the unit class's static constructor to run before this type is used.
        /// </summary>
        static TMultiUserFrame()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.ReMultiUserUnit).TypeHandle);
        }
    }
    /// <summary>
    /// Keeps two parallel lists: names in the frame's combo box items and GUIDs in FGuidList, with
    /// index i of one belonging to index i of the other. Add appends to both, which keeps the
    /// indexes in step; the Guids indexer and set_Names each write one side only.
    /// </summary>
    [TUnitName("ReMultiUserUnit")]
    public class TUserList : IDisposable
    {
        internal TStringList FGuidList;

        internal TMultiUserFrame FOwner;

        protected internal bool Disposed_;

        /// <summary>
        /// The combo box selection is the list's selection, so -1 means nothing is chosen.
        /// </summary>
        internal int GetItemIndex()
        {
            return FOwner.UserComboBox.ItemIndex;
        }

        internal int GetCount()
        {
            return FGuidList.Count;
        }

        internal string GetGuid(int Index)
        {
            return FGuidList.get_Strings(Index);
        }

        internal string GetName(int Index)
        {
            return FOwner.UserComboBox.Items.get_Strings(Index);
        }

        internal void SetGuid(int Index, [In] string Value)
        {
            FGuidList.set_Strings(Index, Value);
        }

        internal void SetName(int Index, [In] string Value)
        {
            FOwner.UserComboBox.Items.set_Strings(Index, Value);
        }

        internal void SetItemIndex([In] int Value)
        {
            FOwner.UserComboBox.ItemIndex = Value;
        }

        /// <summary>
        /// Resets both lists to a single placeholder entry at index 0 with an empty GUID. Real
        /// users therefore start at index 1, and UserComboBoxChange treats 0 as no user.
        /// </summary>
        protected internal void AddDefaultContent()
        {
            FOwner.UserComboBox.Items.Clear();
            FGuidList.Clear();
            Add("(Ingen)", "");
        }

        public TUserList(TMultiUserFrame AOwner)
        {
            FOwner = AOwner;
            FGuidList = new TStringList();
            AddDefaultContent();
        }
        public virtual void Dispose()
        {
            if (! Disposed_)
            {
                FGuidList.Free();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Returns the combo box index of the new name, which equals the GUID's index while the two
        /// lists are in step.
        /// </summary>
        public int Add(string AName, string AGuid)
        {
            int result = default;
            result = FOwner.UserComboBox.Items.Add(AName);
            FGuidList.Add(AGuid);

            return result;
        }

        /// <summary>
        /// Pair with EndUpdate to hold back combo box repaints during bulk adds.
        /// </summary>
        public void BeginUpdate()
        {
            FOwner.UserComboBox.Items.BeginUpdate();
        }

        /// <summary>
        /// Clearing keeps the placeholder entry, so Count is 1 afterwards, not 0.
        /// </summary>
        public void Clear()
        {
            AddDefaultContent();
        }

        public void EndUpdate()
        {
            FOwner.UserComboBox.Items.EndUpdate();
        }

        /// <summary>
        /// Selects the combo entry for a GUID. The fixed GUID literal selects the placeholder at 0;
        /// any other value selects its position in FGuidList, or no entry when it is absent.
        /// Returns whether an entry ended up selected.
        /// </summary>
        public bool SelectUser(string AGuid)
        {
            bool result = default;
            if (string.CompareOrdinal(AGuid ?? "", "{00000000-0000-0000-0000-000000000000}") == 0)
            FOwner.UserComboBox.ItemIndex = 0;
            else
            FOwner.UserComboBox.ItemIndex = FGuidList.IndexOf(AGuid);

            result = FOwner.UserComboBox.ItemIndex >= 0;

            return result;
        }
        [Browsable(false)]
        public int Count
        {
            get
            {
                return GetCount();
            }
        }

        /// <summary>
        /// GUID at an index; it matches the name at the same index in get_Names.
        /// </summary>
        [IndexerName("Guids")]
        [Browsable(false)]
        public string this[int Index]
        {
            get
            {
                return GetGuid(Index);
            }
            set
            {
                SetGuid(Index, value);
            }
        }

        [Browsable(false)]
        public int ItemIndex
        {
            get
            {
                return GetItemIndex();
            }
            set
            {
                SetItemIndex(value);
            }
        }

        public string get_Names(int Index)
        {
            return GetName(Index);
        }

        public void set_Names(int Index, [In] string Value)
        {
            SetName(Index, Value);
        }

        public void Free()
        {
            TObjectHelper.Free(this);
        }

        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
        static TUserList()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.ReMultiUserUnit).TypeHandle);
        }
    }
    /// <summary>
    /// Wraps the frame's tree view items: it counts, indexes and adds nodes, and casts them to
    /// TTopicTreeNode.
    /// </summary>
    [TUnitName("ReMultiUserUnit")]
    public class TTopicList
    {
        internal TMultiUserFrame FOwner;

        internal TTopicTreeNode GetItem(int Index)
        {
            return FOwner.TopicsTreeView.Items[Index] as TTopicTreeNode;
        }

        internal int GetCount()
        {
            return FOwner.TopicsTreeView.Items.Count;
        }

        /// <summary>
        /// Hands a node's user change on to the frame's OnUserChanged.
        /// </summary>
        protected internal void DoUserChanged(TTopicTreeNode ANode)
        {
            FOwner.DoUserChanged(ANode);
        }

        public TTopicList(TMultiUserFrame AOwner)
        {
            FOwner = AOwner;
        }

        /// <summary>
        /// Appends a top-level node with empty text; the null sibling places it at the root.
        /// </summary>
        public TTopicTreeNode Add()
        {
            return FOwner.TopicsTreeView.Items.Add(null, "") as TTopicTreeNode;
        }

        /// <summary>
        /// Sets the node text first, then the fields. The new node's user fields start null, so a
        /// non-empty AUserGuid makes SetUserGuid raise OnUserChanged during creation, while an
        /// empty one raises nothing.
        /// </summary>
        public TTopicTreeNode Add(string ATopicName, string ATopicGuid, string AUserName, string AUserGuid)
        {
            TTopicTreeNode result = default;
            result = Add();
            result.TopicName = ATopicName;
            result.TopicGuid = ATopicGuid;
            result.UserName = AUserName;
            result.UserGuid = AUserGuid;

            return result;
        }

        /// <summary>
        /// Appends the new node as the last child of AParent.
        /// </summary>
        public TTopicTreeNode Add(TTopicTreeNode AParent)
        {
            TTopicTreeNode result = default;
            result = FOwner.TopicsTreeView.Items.AddChild(AParent, "") as TTopicTreeNode;

            return result;
        }

        /// <summary>
        /// Same order as the root overload, so the user change event can fire here too; the new
        /// child has no children, so nothing cascades.
        /// </summary>
        public TTopicTreeNode Add(TTopicTreeNode AParent, string ATopicName, string ATopicGuid, string AUserName, string AUserGuid)
        {
            TTopicTreeNode result = default;
            result = Add(AParent);
            result.TopicName = ATopicName;
            result.TopicGuid = ATopicGuid;
            result.UserName = AUserName;
            result.UserGuid = AUserGuid;

            return result;
        }

        public void BeginUpdate()
        {
            FOwner.TopicsTreeView.Items.BeginUpdate();
        }

        /// <summary>
        /// Removes every node; the user list is left as it is.
        /// </summary>
        public void Clear()
        {
            FOwner.TopicsTreeView.Items.Clear();
        }

        public void EndUpdate()
        {
            FOwner.TopicsTreeView.Items.EndUpdate();
        }

        /// <summary>
        /// Walks the whole tree depth-first through GetNext and returns the first node whose GUID
        /// matches ordinally, with null and empty comparing equal. Returns null when no node
        /// matches.
        /// </summary>
        public TTopicTreeNode FindByTopicGuid(string AGuid)
        {
            TTopicTreeNode result = default;
            result = FOwner.TopicsTreeView.Items.GetFirstNode() as TTopicTreeNode;
            while (result != null)
            {
                if (string.CompareOrdinal(result.TopicGuid ?? "", AGuid ?? "") == 0)
                    break;
                result = result.GetNext();
            }

            return result;
        }

        public TTopicTreeNode GetFirstNode()
        {
            return FOwner.TopicsTreeView.Items.GetFirstNode() as TTopicTreeNode;
        }
        [Browsable(false)]
        public int Count
        {
            get
            {
                return GetCount();
            }
        }

        [IndexerName("Items")]
        [Browsable(false)]
        public TTopicTreeNode this[int Index]
        {
            get
            {
                return GetItem(Index);
            }
        }

        public void Free()
        {
            TObjectHelper.Free(this);
        }

        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
        static TTopicList()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.ReMultiUserUnit).TypeHandle);
        }
    }
    [TUnitName("ReMultiUserUnit")]
    public partial class TTopicTreeNode : TTreeNode
    {
        /// <summary>
        /// User fields are kept here; the topic name is the node's Text.
        /// </summary>
        internal string FUserGuid;

        internal string FUserName;

        internal string FTopicGuid;

        /// <summary>
        /// When the GUID really changes, children whose GUID equals this node's old GUID take the
        /// new one first. Each child's setter repeats this for its own children, so the change
        /// spreads down every branch that shared the old user. Example: parent A with children A
        /// and B, set to C, leaves children C and B. The children raise their events before this
        /// node does.
        /// </summary>
        internal void SetUserGuid([In] string Value)
        {
            if (string.CompareOrdinal(FUserGuid ?? "", Value ?? "") != 0)
            {
                for (int B = 0; B <= base.Count - 1; B++)
                {
                    // FUserGuid still holds the old value here, and that is what lets the
                    // comparison find the children that shared it.
                    if (string.CompareOrdinal(this[B].UserGuid ?? "", FUserGuid ?? "") == 0)
                        this[B].UserGuid = Value;
                }
                FUserGuid = Value;
                DoUserChanged();
            }
        }

        internal TTopicTreeNode GetItem(int Index)
        {
            return base[Index] as TTopicTreeNode;
        }

        internal TTopicTreeNode GetParent()
        {
            return base.Parent as TTopicTreeNode;
        }

        internal string GetTopicName()
        {
            return base.Text;
        }

        internal void SetTopicName([In] string Value)
        {
            base.Text = Value;
        }

        /// <summary>
        /// Spreads down to the children the same way as SetUserGuid, keyed on the old name, but it
        /// only repaints the tree and raises no event.
        /// </summary>
        internal void SetUserName([In] string Value)
        {
            if (string.CompareOrdinal(FUserName ?? "", Value ?? "") != 0)
            {
                for (int B = 0; B <= base.Count - 1; B++)
                {
                    if (string.CompareOrdinal(this[B].UserName ?? "", FUserName ?? "") == 0)
                        this[B].UserName = Value;
                }
                FUserName = Value;
                base.TreeView.Invalidate();
            }
        }

        internal void SetItem(int Index, [In] TTopicTreeNode Value)
        {
            base[Index] = Value;
        }

        /// <summary>
        /// Reaches the frame through the tree view's owner; when that owner is not a
        /// TMultiUserFrame, no event is raised.
        /// </summary>
        protected internal void DoUserChanged()
        {
            if (TComponentHelper.get_Owner(base.TreeView) is TMultiUserFrame)
                ((TComponentHelper.get_Owner(base.TreeView) as TMultiUserFrame).Topics).DoUserChanged(this);
        }

        /// <summary>
        /// The navigation methods below return the base results cast to TTopicTreeNode, giving null
        /// where the base returns null or a node of another class.
        /// </summary>
        public TTopicTreeNode getFirstChild()
        {
            return base.getFirstChild() as TTopicTreeNode;
        }

        public TTopicTreeNode GetLastChild()
        {
            return base.GetLastChild() as TTopicTreeNode;
        }

        public TTopicTreeNode GetNext()
        {
            return base.GetNext() as TTopicTreeNode;
        }

        public TTopicTreeNode GetNextChild(TTopicTreeNode Value)
        {
            return base.GetNextChild(Value) as TTopicTreeNode;
        }

        public TTopicTreeNode getNextSibling()
        {
            return base.getNextSibling() as TTopicTreeNode;
        }

        public TTopicTreeNode GetNextVisible()
        {
            return base.GetNextVisible() as TTopicTreeNode;
        }

        public TTopicTreeNode GetPrev()
        {
            return base.GetPrev() as TTopicTreeNode;
        }

        public TTopicTreeNode GetPrevChild(TTopicTreeNode Value)
        {
            return base.GetPrevChild(Value) as TTopicTreeNode;
        }

        public TTopicTreeNode getPrevSibling()
        {
            return base.getPrevSibling() as TTopicTreeNode;
        }

        public TTopicTreeNode GetPrevVisible()
        {
            return base.GetPrevVisible() as TTopicTreeNode;
        }
        /// <summary>
        /// Indexes this node's direct children.
        /// </summary>
        [Browsable(false)]
        new public TTopicTreeNode this[int Index]
        {
            get
            {
                return GetItem(Index);
            }
            set
            {
                SetItem(Index, value);
            }
        }

        [Browsable(false)]
        new public TTopicTreeNode Parent
        {
            get
            {
                return GetParent();
            }
        }

        [Browsable(false)]
        public string TopicName
        {
            get
            {
                return GetTopicName();
            }
            set
            {
                SetTopicName(value);
            }
        }

        [Browsable(false)]
        public string TopicGuid
        {
            get
            {
                return FTopicGuid;
            }
            set
            {
                FTopicGuid = value;
            }
        }

        [Browsable(false)]
        public string UserGuid
        {
            get
            {
                return FUserGuid;
            }
            set
            {
                SetUserGuid(value);
            }
        }

        [Browsable(false)]
        public string UserName
        {
            get
            {
                return FUserName;
            }
            set
            {
                SetUserName(value);
            }
        }
        /// <summary>
        /// As in the other types, forces the unit class constructor to run first.
        /// </summary>
        static TTopicTreeNode()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.ReMultiUserUnit).TypeHandle);
        }

        public TTopicTreeNode(TTreeNodes AOwner) : base(AOwner)
        {
        }
    }
}
