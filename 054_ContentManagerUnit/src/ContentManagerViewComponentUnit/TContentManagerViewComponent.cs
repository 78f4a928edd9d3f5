/*
 * Wraps TContentManagerFrame in a window control so it can be placed as a single component. The
 * constructor creates the frame as a child that fills the control. OnNewDocument and
 * ExpandValidModule pass straight through to the frame. Focus received by the control is handed to
 * the frame, which in turn hands it to its code edit box.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using ContentManagerFrameUnit;

namespace ContentManagerViewComponentUnit
{
    [TUnitNameAttribute("ContentManagerViewComponentUnit")]
    public partial class TContentManagerViewComponent : TWinControl
    {
        internal TContentManagerFrame FFrame;

        internal void SetOnNewDocument(TNewDocumentEvent OnNewDocument)
        {
            FFrame.set_OnNewDocument(OnNewDocument);
        }

        internal TNewDocumentEvent GetOnNewDocument()
        {
            return FFrame.get_OnNewDocument();
        }

        internal bool GetExpandValidModule()
        {
            return FFrame.ExpandValidModule;
        }

        internal void SetExpandValidModule(bool value)
        {
            FFrame.ExpandValidModule = value;
        }

        protected internal override void WndProc(ref TMessage Message)
        {
            switch (Message.Msg)
            {
                case Messages.WM_SETFOCUS:
                    if (FFrame.CanFocus())
                        FFrame.SetFocus();
                    break;
            }
            base.WndProc(ref Message);
        }

        public TContentManagerViewComponent(Component AOwner) : base(AOwner)
        {
            ControlStyle |= TControlStyle.csAcceptsControls;
            // The frame's constructor already runs Init and builds the tree, so the
            // ExpandValidModule value set afterward does not change the initial expansion.
            // DoExpandValidModule can apply it later.
            FFrame = new ContentManagerFrameUnit.TContentManagerFrame(this);
            FFrame.ExpandValidModule = false;
            // Takes the frame's own bounds as this control's size before the frame is parented and
            // aligned.
            BoundsRect = FFrame.BoundsRect;
            FFrame.Parent = this;
            FFrame.Align = TAlign.alClient;
            FFrame.TabStop = false;
        }

        public void DoExpandValidModule()
        {
            // Does nothing when no frame exists.
            if (FFrame != null)
            {
                FFrame.DoExpandValidAppModule();
            }
        }

        [DefaultValue((short)0)]
        [Browsable(true)]
        public TAlign Align
        {
            get { return base.Align; }
            set { base.Align = value; }
        }
        public TAnchors Anchors
        {
            get { return base.Anchors; }
            set { base.Anchors = value; }
        }

        public bool stored_Anchors()
        {
            // Forwards the stored check for Anchors to the base control.
            return base.stored_Anchors();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TNewDocumentEvent get_OnNewDocument()
        {
            return GetOnNewDocument();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnNewDocument(TNewDocumentEvent OnNewDocument)
        {
            SetOnNewDocument(OnNewDocument);
        }

        /// <summary>
        /// Adding a handler replaces the frame's stored one, and removing does nothing.
        /// </summary>
        public event TNewDocumentEvent OnNewDocument
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { set_OnNewDocument(value); }
            remove { }
        }
        [Browsable(true)]
        public bool ExpandValidModule
        {
            get
            {
                return GetExpandValidModule();
            }

            set { SetExpandValidModule(value); }
        }
    }
}
