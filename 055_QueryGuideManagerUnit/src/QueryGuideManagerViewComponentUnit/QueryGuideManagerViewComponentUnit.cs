namespace QueryGuideManagerViewComponentUnit
{
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using QueryGuideManagerViewUnit;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// A windowed control that wraps TQueryGuideManagerView so it can be dropped on a form. Every
    /// event and the popup setting forward straight to the inner frame, which holds the real state.
    /// </summary>
    [TUnitName("QueryGuideManagerViewComponentUnit")]
    public partial class TQueryGuideManagerViewComponent : TWinControl
    {
        internal TQueryGuideManagerView FFrame;

        /// <summary>
        /// FFrame is assigned in the constructor, so these accessors must not be reached before
        /// construction has finished.
        /// </summary>
        internal TNotifyEvent GetOnSave()
        {
            return this.FFrame.get_OnSave();
        }

        internal void SetOnSave(TNotifyEvent Value)
        {
            this.FFrame.set_OnSave(Value);
        }

        internal TNotifyEvent GetOnSaveAs()
        {
            return this.FFrame.get_OnSaveAs();
        }

        internal void SetOnSaveAs(TNotifyEvent Value)
        {
            this.FFrame.set_OnSaveAs(Value);
        }

        internal TNotifyEvent GetOnClose()
        {
            return this.FFrame.get_OnClose();
        }

        internal void SetOnClose(TNotifyEvent Value)
        {
            this.FFrame.set_OnClose(Value);
        }

        internal TNotifyEvent GetOnPrint()
        {
            return this.FFrame.get_OnPrint();
        }

        internal void SetOnPrint(TNotifyEvent Value)
        {
            this.FFrame.set_OnPrint(Value);
        }

        internal TNotifyEvent GetOnOpen()
        {
            return this.FFrame.get_OnOpen();
        }

        internal void SetOnOpen(TNotifyEvent Value)
        {
            this.FFrame.set_OnOpen(Value);
        }

        internal bool GetPopUpMenuEnabled()
        {
            return this.FFrame.PopUpMenuEnabled;
        }

        internal void SetPopUpMenuEnabled(bool Value)
        {
            this.FFrame.PopUpMenuEnabled = Value;
        }

        public TQueryGuideManagerViewComponent(Component AOwner)
            : base(AOwner)
        {
            // These control-style flags make the wrapper behave as a plain container.
            this.ControlStyle = TControlStyle.csAcceptsControls | TControlStyle.csCaptureMouse | TControlStyle.csClickEvents | TControlStyle.csSetCaption | TControlStyle.csOpaque | TControlStyle.csDoubleClicks;
            // With themes on, the control is made transparent to its parent's background. csOpaque
            // is removed because it would contradict csParentBackground.
            if (Themes.ThemeServices().ThemesEnabled)
            {
                this.ControlStyle = (this.ControlStyle | TControlStyle.csParentBackground) & ~TControlStyle.csOpaque;
            }
            // The frame is owned by this control, so it is freed along with it. Its
            // construction-time design check sees this control as owner.
            this.FFrame = new TQueryGuideManagerView(this);
            // The control first takes on the frame's designed size. Only then does the frame
            // become a child aligned to client, so it does not collapse the control to a default
            // size.
            this.BoundsRect = this.FFrame.BoundsRect;
            this.FFrame.Parent = this;
            this.FFrame.Align = TAlign.alClient;
            // TabStop is off so keyboard focus moves past the frame into its tree view.
            this.FFrame.TabStop = false;
        }

        /// <summary>
        /// Republishes Align to the designer. The default of 0 stands for the first TAlign value,
        /// so that value is not stored in the form file.
        /// </summary>
        [Browsable(true), DefaultValue((short)0)]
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

        [SpecialName]
        public TAnchors get_Anchors()
        {
            return base.Anchors;
        }

        [SpecialName]
        public void set_Anchors(TAnchors Value)
        {
            base.Anchors = Value;
        }

        public bool stored_Anchors()
        {
            return base.stored_Anchors();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnSave()
        {
            return this.GetOnSave();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnSave(TNotifyEvent Value)
        {
            this.SetOnSave(Value);
        }

        /// <summary>
        /// Single-handler event like the frame's: add replaces the handler and remove does nothing.
        /// </summary>
        public event TNotifyEvent OnSave
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { set_OnSave(value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnSaveAs()
        {
            return this.GetOnSaveAs();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnSaveAs(TNotifyEvent Value)
        {
            this.SetOnSaveAs(Value);
        }

        public event TNotifyEvent OnSaveAs
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { set_OnSaveAs(value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnClose()
        {
            return this.GetOnClose();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnClose(TNotifyEvent Value)
        {
            this.SetOnClose(Value);
        }

        public event TNotifyEvent OnClose
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { set_OnClose(value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnPrint()
        {
            return this.GetOnPrint();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnPrint(TNotifyEvent Value)
        {
            this.SetOnPrint(Value);
        }

        public event TNotifyEvent OnPrint
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { set_OnPrint(value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnOpen()
        {
            return this.GetOnOpen();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnOpen(TNotifyEvent Value)
        {
            this.SetOnOpen(Value);
        }

        public event TNotifyEvent OnOpen
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { set_OnOpen(value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { }
        }

        /// <summary>
        /// Browsable here, unlike on the frame. Because the frame reads the flag only in its
        /// constructor, a value set afterwards does not reach AutoPopup.
        /// </summary>
        [Browsable(true)]
        public bool PopUpMenuEnabled
        {
            get
            {
                return this.GetPopUpMenuEnabled();
            }
            set
            {
                this.SetPopUpMenuEnabled(value);
            }
        }

        static TQueryGuideManagerViewComponent()
        {
            RuntimeHelpers.RunClassConstructor(typeof(QueryGuideManagerViewComponentUnit.Units.QueryGuideManagerViewComponentUnit).TypeHandle);
        }
    }
}

#if WIN32_UNIT_REPEAT // repeat of 004_Flyweigh/src/Borland/Vcl/Units/Windows.cs
namespace Borland.Vcl.Units
{
    using System.Runtime.CompilerServices;

    internal sealed class Windows
    {
        static Windows()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
            InitializeUnit();
        }

        internal static void InitializeUnit()
        {
        }
    }
}
#endif
