/*
 * Wraps one TJournalEntryFormFrame2 in a borderless panel. The frame fills the panel, and the
 * panel exposes the frame's operations and values as members of its own. Callers use the same
 * order as with the frame: Init first, then an Init2 overload to fill the journal list, and
 * Validate before saving. Apart from that, the class republishes inherited panel properties,
 * events and streaming checks that pass straight through to the base panel.
 */
namespace JournalEntryFormFrame2ViewerUnit
{
    using System.ComponentModel;
    using System.Configuration.Assemblies;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using JournalEntryFormFrame2Unit;

    [TUnitName("JournalEntryFormFrame2ViewerUnit")]
    public partial class TJournalEntryFormFrame2Viewer : TCustomPanel
    {
        /// <summary>
        /// Created once in the constructor and never replaced. Every forwarding member relies on it
        /// being set.
        /// </summary>
        internal TJournalEntryFormFrame2 FFrame;

        // Methods
        public TJournalEntryFormFrame2Viewer(Component AOwner) : base(AOwner)
        {
            // Removes the outer bevel so only the frame shows, and sets a starting size of 88 by
            // 733 pixels before any owner layout changes it.
            base.BevelOuter = TBevelCut.bvNone;
            base.Height = 0x58;
            base.Width = 0x2dd;
            // The panel is both the owner and the parent. The owner lets VCL free the frame
            // together with the panel, and the parent makes it draw inside the panel. Setting
            // Align to alClient after the parent lets it fill the panel's client area.
            this.FFrame = new TJournalEntryFormFrame2(this);
            this.FFrame.Parent = this;
            this.FFrame.Align = TAlign.alClient;
        }

        /// <summary>
        /// The methods from here on pass each call to the frame unchanged, so the rules and side
        /// effects are the frame's own.
        /// </summary>
        public void Clear(object MainFrame)
        {
            this.FFrame.Clear(MainFrame);
        }

        public void EnableControls(bool Enable)
        {
            this.FFrame.EnableControls(Enable);
        }

        [return: TDate]
        internal TDateTime GetJournalEntryDate()
        {
            return this.FFrame.JournalEntryDate;
        }

        internal string GetJournalEntryId()
        {
            return this.FFrame.JournalEntryId;
        }

        internal string GetJournalEntryText()
        {
            return this.FFrame.JournalEntryText;
        }

        internal string GetJournalId()
        {
            return this.FFrame.JournalId;
        }

        /// <summary>
        /// Gives the raw combo index, which is -1 when no journal is selected, without looking it
        /// up in the journal list.
        /// </summary>
        internal int GetJournalIdComboBoxItemIndex()
        {
            return this.FFrame.JournalIdStrMvComboBox.ItemIndex;
        }

        internal int GetJournalUniqueId()
        {
            return this.FFrame.JournalUniqueId;
        }

        internal bool GetDoValidateDate()
        {
            return this.FFrame.DoValidateDate;
        }

        internal void SetDoValidateDate([In] bool Value)
        {
            this.FFrame.DoValidateDate = Value;
        }

        internal void SetJournalEntryDate([In, TDate] TDateTime Value)
        {
            this.FFrame.JournalEntryDate = Value;
        }

        public void Init(object MainFrame)
        {
            this.FFrame.Init(MainFrame);
        }

        /// <summary>
        /// Calls PopulateJournalComboBox directly rather than the frame's Init2, which has the same
        /// effect: select by unique id, with an empty id text as the fallback.
        /// </summary>
        public void Init2(int JournalUniqueId)
        {
            this.FFrame.PopulateJournalComboBox(JournalUniqueId, "");
        }

        /// <summary>
        /// -1 turns off the unique-id search, so the journal is chosen by its id text alone.
        /// </summary>
        public void Init2([In] string JournalId)
        {
            this.FFrame.PopulateJournalComboBox(-1, JournalId);
        }

        public void UpdateFrame(object MainFrame, int JournalEntryUniqueId)
        {
            this.FFrame.UpdateFrame(MainFrame, JournalEntryUniqueId);
        }

        /// <summary>
        /// These get_ and set_ pairs read and write the inherited panel values directly, with no
        /// link to the inner frame's own settings.
        /// </summary>
        [SpecialName]
        public TAnchors get_Anchors()
        {
            return base.Anchors;
        }

        [SpecialName]
        public TColor get_Color()
        {
            return base.Color;
        }

        [SpecialName]
        public bool get_Ctl3D()
        {
            return base.Ctl3D;
        }

        [SpecialName]
        public bool get_Enabled()
        {
            return base.Enabled;
        }

        [SpecialName]
        public TFont get_Font()
        {
            return base.Font;
        }

        [SpecialName]
        public bool get_ShowHint()
        {
            return base.ShowHint;
        }

        /// <summary>
        /// Synchronized makes the runtime lock on this instance for the call. The three event
        /// accessors and their setters are the only members marked this way.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnEnter()
        {
            return base.OnEnter;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnExit()
        {
            return base.OnExit;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnResize()
        {
            return base.OnResize;
        }

        [SpecialName]
        public bool get_Visible()
        {
            return base.Visible;
        }

        internal void SetCompanyName([In] string Value)
        {
            this.FFrame.CompanyName = Value;
        }

        /// <summary>
        /// Reaches into the frame's date edit to give it focus. This does not run the date checks
        /// that happen when the edit is left.
        /// </summary>
        public void SetFocusToJournalEntryDateField()
        {
            this.FFrame.JournalEntryDateMvEdit.SetFocus();
        }

        /// <summary>
        /// Focuses the frame's text edit, whose exit handler reports changes to the main frame.
        /// </summary>
        public void SetFocusToJournalEntryTextField()
        {
            this.FFrame.JournalEntryTextStrMvEdit.SetFocus();
        }

        [SpecialName]
        public void set_Anchors(TAnchors Value)
        {
            base.Anchors = Value;
        }

        [SpecialName]
        public void set_Color(TColor Value)
        {
            base.Color = Value;
        }

        [SpecialName]
        public void set_Ctl3D(bool Value)
        {
            base.Ctl3D = Value;
        }

        [SpecialName]
        public void set_Enabled(bool Value)
        {
            base.Enabled = Value;
        }

        [SpecialName]
        public void set_Font(TFont Value)
        {
            base.Font = Value;
        }

        [SpecialName]
        public void set_ShowHint(bool Value)
        {
            base.ShowHint = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnEnter(TNotifyEvent Value)
        {
            base.OnEnter = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnExit(TNotifyEvent Value)
        {
            base.OnExit = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnResize(TNotifyEvent Value)
        {
            base.OnResize = Value;
        }

        [SpecialName]
        public void set_Visible(bool Value)
        {
            base.Visible = Value;
        }

        /// <summary>
        /// Each stored_ method returns the base panel's decision on whether to write that property
        /// when the form is saved.
        /// </summary>
        public bool stored_Anchors()
        {
            return base.stored_Anchors();
        }

        public bool stored_Color()
        {
            return base.stored_Color();
        }

        public bool stored_Ctl3D()
        {
            return base.stored_Ctl3D();
        }

        public bool stored_Enabled()
        {
            return base.stored_Enabled();
        }

        public bool stored_Font()
        {
            return base.stored_Font();
        }

        public bool stored_ShowHint()
        {
            return base.stored_ShowHint();
        }

        public bool stored_Visible()
        {
            return base.stored_Visible();
        }

        public void StopEditing()
        {
            this.FFrame.StopEditing();
        }

        /// <summary>
        /// The frame shows any date message itself, so callers only need the result: false means do
        /// not save.
        /// </summary>
        public bool Validate()
        {
            return this.FFrame.Validate();
        }

        /// <summary>
        /// A chain of members: the property calls the Get or Set method, which uses the frame
        /// property, which calls the frame's Get or Set method, which uses the date edit's Value.
        /// </summary>
        [Browsable(false), TDate]
        public TDateTime JournalEntryDate
        {
            [return: TDate]
            get
            {
                return this.GetJournalEntryDate();
            }
            [param: In, TDate]
            set
            {
                this.SetJournalEntryDate(value);
            }
        }

        /// <summary>
        /// Turning this off disables only the financial-year range check in the frame's Validate.
        /// The zero-date check stays in effect.
        /// </summary>
        [Browsable(false)]
        public bool DoValidateDate
        {
            get
            {
                return this.GetDoValidateDate();
            }
            [param: In]
            set
            {
                this.SetDoValidateDate(value);
            }
        }

        [Browsable(false)]
        public string JournalEntryId
        {
            get
            {
                return this.GetJournalEntryId();
            }
        }

        [Browsable(false)]
        public string JournalEntryText
        {
            get
            {
                return this.GetJournalEntryText();
            }
        }

        [Browsable(false)]
        public string JournalId
        {
            get
            {
                return this.GetJournalId();
            }
        }

        /// <summary>
        /// Exposes the combo index so callers can tell that no journal is selected before reading
        /// JournalId or JournalUniqueId, which index the journal list with it.
        /// </summary>
        [Browsable(false)]
        public int JournalIdComboBoxItemIndex
        {
            get
            {
                return this.GetJournalIdComboBoxItemIndex();
            }
        }

        [Browsable(false)]
        public int JournalUniqueId
        {
            get
            {
                return this.GetJournalUniqueId();
            }
        }

        /// <summary>
        /// Write-only, like the frame's CompanyName, because nothing reads the company name back.
        /// </summary>
        [Browsable(false)]
        public string CompanyName
        {
            [param: In]
            set
            {
                this.SetCompanyName(value);
            }
        }

        /// <summary>
        /// Republished inherited layout and appearance properties, marked Browsable(true) so they
        /// show in the designer. Each one reads and writes the base panel value directly.
        /// </summary>
        [DefaultValue((short)0), Browsable(true)]
        public TAlign Align
        {
            get
            {
                return base.Align;
            }
            set
            {
                base.Align = value;
            }
        }

        [DefaultValue((short)0), Browsable(true)]
        public bool AlignWithMargins
        {
            get
            {
                return base.AlignWithMargins;
            }
            set
            {
                base.AlignWithMargins = value;
            }
        }

        [Browsable(true)]
        public TMargins Margins
        {
            get
            {
                return base.Margins;
            }
            [param: In]
            set
            {
                base.Margins = value;
            }
        }

        [DefaultValue((short)15), Browsable(true)]
        public TBevelEdges BevelEdges
        {
            get
            {
                return base.BevelEdges;
            }
            [param: In]
            set
            {
                base.BevelEdges = value;
            }
        }

        [DefaultValue((short)0), Browsable(true)]
        public TBevelCut BevelInner
        {
            get
            {
                return base.BevelInner;
            }
            set
            {
                base.BevelInner = value;
            }
        }

        [DefaultValue((short)0), Browsable(true)]
        public TBevelKind BevelKind
        {
            get
            {
                return base.BevelKind;
            }
            [param: In]
            set
            {
                base.BevelKind = value;
            }
        }

        /// <summary>
        /// The constructor sets this to bvNone, and this property reads and changes that same base
        /// value.
        /// </summary>
        [DefaultValue((short)2), Browsable(true)]
        public TBevelCut BevelOuter
        {
            get
            {
                return base.BevelOuter;
            }
            set
            {
                base.BevelOuter = value;
            }
        }

        [DefaultValue(1), Browsable(true)]
        public TBevelWidth BevelWidth
        {
            get
            {
                return base.BevelWidth;
            }
            set
            {
                base.BevelWidth = value;
            }
        }

        [DefaultValue((short)0), Browsable(true)]
        public TBorderStyle BorderStyle
        {
            get
            {
                return base.BorderStyle;
            }
            set
            {
                base.BorderStyle = value;
            }
        }

        [DefaultValue(0), Browsable(true)]
        public TBorderWidth BorderWidth
        {
            get
            {
                return base.BorderWidth;
            }
            set
            {
                base.BorderWidth = value;
            }
        }

        [Browsable(true)]
        public TSizeConstraints Constraints
        {
            get
            {
                return base.Constraints;
            }
            [param: In]
            set
            {
                base.Constraints = value;
            }
        }

        [DefaultValue((short)0), Browsable(true)]
        public bool ParentColor
        {
            get
            {
                return base.ParentColor;
            }
            set
            {
                base.ParentColor = value;
            }
        }

        [DefaultValue((short)(-1)), Browsable(true)]
        public bool ParentCtl3D
        {
            get
            {
                return base.ParentCtl3D;
            }
            set
            {
                base.ParentCtl3D = value;
            }
        }

        [DefaultValue((short)(-1)), Browsable(true)]
        public bool ParentFont
        {
            get
            {
                return base.ParentFont;
            }
            set
            {
                base.ParentFont = value;
            }
        }

        [DefaultValue((short)(-1)), Browsable(true)]
        public bool ParentShowHint
        {
            get
            {
                return base.ParentShowHint;
            }
            set
            {
                base.ParentShowHint = value;
            }
        }

        [Browsable(true)]
        public TPopupMenu PopupMenu
        {
            get
            {
                return base.PopupMenu;
            }
            set
            {
                base.PopupMenu = value;
            }
        }

        [DefaultValue((short)(-1)), Browsable(true)]
        public TTabOrder TabOrder
        {
            get
            {
                return base.TabOrder;
            }
            set
            {
                base.TabOrder = value;
            }
        }

        /// <summary>
        /// This is the panel's own tab stop. The frame's Init separately turns off TabStop on the
        /// inner frame.
        /// </summary>
        [DefaultValue((short)0), Browsable(true)]
        public bool TabStop
        {
            get
            {
                return base.TabStop;
            }
            set
            {
                base.TabStop = value;
            }
        }
    }
}
