/*
 * Hosts one model view at a time inside a windowed control, swapping, embedding and closing views
 * as models are shown, and can also run a model in its own modal form. ShowView asks the model's
 * manager for a view, retires the previous one and opens the new one, while CloseView tears the
 * current view down. ShowViewModal creates a host form, defers building the view until the form's
 * OnShow fires, and keeps a class-wide stack of the managers now showing modally, which
 * ModalModel, ModalView and ModalCount read. Views report back through DoCommand, global events
 * arrive through EventReceived, and navigation history is delegated to a navigator list.
 */
namespace ValsaRen {
    using System;
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using DataModelTypes;
    using CYVEVIAEventUnit;
    using SimpleObjects;
    using ViewNavigatorUnit;
    [Borland.Delphi.TUnitNameAttribute("ValsaRen")]
    public partial class TMEPViewManager : Borland.Vcl.TWinControl, DataModelTypes.IViewManager, CYVEVIAEventUnit.IMEPEventListener, DataModelTypes.IMEPViewObserver {
        /// <summary>
        /// Class-wide stack of managers currently inside ShowViewModal, innermost on top. It is
        /// pushed just before ShowModal and popped in a finally block, so nested modal calls unwind
        /// in order.
        /// </summary>
        internal static Borland.Vcl.TStack FModalStack;
        /// <summary>
        /// Written only by SetScale.
        /// </summary>
        internal static double FScaleRatio;
        /// <summary>
        /// Holds the TViewNavigatorList created in the constructor. It is typed as object, so every
        /// use casts it back, and Destroy frees it.
        /// </summary>
        internal object FViewNavigators;
        /// <summary>
        /// The view currently embedded, or null when none is shown; ShowView replaces it and
        /// CloseView clears it.
        /// </summary>
        internal DataModelTypes.IMEPView FView;
        /// <summary>
        /// These three fields carry state from ShowViewModal to ModalFormShow: the form's original
        /// OnShow handler, plus the model and options to show once the form appears.
        /// </summary>
        internal Borland.Vcl.TNotifyEvent FSaveOnShow;
        internal DataModelTypes.IMEPModel FModalModel;
        internal object FModalOptions;
        internal TCloseModal FOnCloseModal;
        internal TUpdateTitle FOnUpdateTitle;
        internal TViewClosed FOnViewClosed;
        internal TOnShowView FOnShowView;
        /// <summary>
        /// Re-entry guard for CloseView, true only while a close is in progress.
        /// </summary>
        internal bool FIsClosing;
        /// <summary>
        /// Set at the end of Destroy so that a second call does nothing.
        /// </summary>
        protected internal bool Disposed_;
        /// <summary>
        /// Reads the model through the current view. It returns null when no view is embedded, and
        /// also when the view's model does not implement IMEPModel, since the cast uses as.
        /// </summary>
        internal DataModelTypes.IMEPModel GetModel() {
            DataModelTypes.IMEPModel x;
            if ((this.FView != null)) {
                x = (this.FView.GetModel() as DataModelTypes.IMEPModel);
            }
            else {
                x = null;
            }
            return x;
        }
        
        DataModelTypes.IMEPModel DataModelTypes.IViewManager.GetModel() {
            return this.GetModel();
        }
        
        /// <summary>
        /// Builds a 31-character name from Random(25)+65, which yields codes 65 to 89, so only the
        /// letters A to Y. The do-while loop runs once for each value of i from 31 down to 1.
        /// Randomize reseeds the generator on every call before any letters are drawn.
        /// </summary>
        internal string CreateRandomName() {
            Borland.Delphi.Units.System.Randomize();
            int i;
            string result = "";
            i = 31;
            do {
                result = (result + ((char)(Borland.Delphi.Units.System.Random(25)+65)).ToString());
                i = (i - 1);
            }
            while ((i != 0));
            return result;
        }
        
        /// <summary>
        /// eReset with a null value closes any current view; with a value, the view closes only
        /// when that value equals the current model's instance. eUpdateElements makes the view
        /// write its edits back into the model. Any other event is ignored, and the constructor
        /// subscribes to just these two.
        /// </summary>
        internal void EventReceived(CYVEVIAEventUnit.TMEPEvent Event, object Value) {
            switch (Event) {
                case CYVEVIAEventUnit.TMEPEvent.eReset:
                    if (((Value == null) 
                                || (((this.Model != null) 
                                    && object.Equals(this.Model.GetInstance(), Value))))) {
                        this.CloseView(DataModelTypes.TViewResult.vrOk);
                    }
                    break;
                case CYVEVIAEventUnit.TMEPEvent.eUpdateElements:
                    if ((this.FView != null)) {
                        this.FView.SaveDataToModel();
                    }
                    break;
            }
        }
        
        void CYVEVIAEventUnit.IMEPEventListener.EventReceived(CYVEVIAEventUnit.TMEPEvent Event, object Value) {
            this.EventReceived(Event, Value);
        }
        
        /// <summary>
        /// Handles commands raised by the observed view, and Param must match the command.
        /// mvcCloseModal needs a TIntegerObject whose value is cast to TViewResult, mvcUpdateTitle
        /// needs a TStringObject, and mvcAddViewNavigator needs a TViewNavigator; a wrong type
        /// fails in the cast. Close and title commands are dropped when no handler is assigned.
        /// </summary>
        internal void DoCommand(DataModelTypes.TMEPViewCommand aCommand, object Param) {
            switch (aCommand) {
                case DataModelTypes.TMEPViewCommand.mvcCloseModal:
                    if ((this.FOnCloseModal != null)) {
                        this.FOnCloseModal(this, ((DataModelTypes.TViewResult)(((SimpleObjects.TIntegerObject)(Param)).Value)));
                    }
                    break;
                case DataModelTypes.TMEPViewCommand.mvcUpdateTitle:
                    if ((this.FOnUpdateTitle != null)) {
                        this.FOnUpdateTitle(this, ((SimpleObjects.TStringObject)(Param)).Value);
                    }
                    break;
                case DataModelTypes.TMEPViewCommand.mvcAddViewNavigator:
                    ((TViewNavigatorList)(this.FViewNavigators)).InsertItem(((TViewNavigator)(Param)));
                    break;
                default:
                    // Unknown commands throw, with the command's ordinal formatted into the
                    // message.
                    throw new System.Exception(Borland.Vcl.Units.SysUtils.Format("TMEPViewManager.DoCommand: Command %d not implemented.", new object[] {
                                ((byte)(aCommand))}));
            }
        }
        
        void DataModelTypes.IMEPViewObserver.DoCommand(DataModelTypes.TMEPViewCommand aCommand, object Param) {
            this.DoCommand(aCommand, Param);
        }
        
        /// <summary>
        /// Installed as the modal form's OnShow by ShowViewModal. The form's own handler runs
        /// first, then the stored model is shown in this manager. Clearing FModalModel afterwards
        /// drops that reference, while FModalOptions keeps its value.
        /// </summary>
        internal void ModalFormShow(object Sender) {
            if ((this.FSaveOnShow != null)) {
                this.FSaveOnShow(Sender);
            }
            this.ShowView(this.FModalModel, this.FModalOptions);
            this.FModalModel = null;
        }
        
        internal DataModelTypes.IMEPView GetView() {
            DataModelTypes.IMEPView x;
            if ((this.FView != null)) {
                x = this.FView;
            }
            else {
                x = null;
            }
            return x;
        }
        
        DataModelTypes.IMEPView DataModelTypes.IViewManager.GetView() {
            return this.GetView();
        }
        
        /// <summary>
        /// True when the focused control of the parent form is this manager or lies inside it. The
        /// loop climbs Parent links from ActiveControl until it reaches this control or runs out.
        /// With no parent form, or no active control, the result is false.
        /// </summary>
        internal bool GetActive() {
            Borland.Vcl.TWinControl x;
            Borland.Vcl.TCustomForm f = Borland.Vcl.Units.Forms.GetParentForm(this, true);
            bool result;
            if ((f != null)) {
                x = f.ActiveControl;
                for (; ((x != null) 
                            && (object.Equals(x, this) != true)); x = x.Parent) {
                }
                result = (x != null);
            }
            else {
                result = false;
            }
            return result;
        }
        
        bool DataModelTypes.IViewManager.GetActive() {
            return this.GetActive();
        }
        
        /// <summary>
        /// Handles WM_WINDOWPOSCHANGED. Only when the reported position or size differs from the
        /// current bounds does it refresh the bounds and post the message that CMDoRealign handles.
        /// The children are therefore realigned later, when the message queue delivers that
        /// message, rather than inside this notification.
        /// </summary>
        [Borland.Delphi.MessageMethodAttribute(71)]
        public virtual void WMWindowPosChanged(ref Borland.Vcl.TWMWindowPosMsg Message) {
            Borland.Vcl.tagWINDOWPOS Window;
            Window = Message.WindowPos;
            if (((Window.x != base.Left) 
                        || ((Window.y != base.Top) 
                            || ((Window.cx != base.Width) 
                                || (Window.cy != base.Height))))) {
                base.UpdateBounds();
                Borland.Vcl.Units.Windows.PostMessage(base.Handle, 21504, new System.IntPtr(0), new System.IntPtr(0));
            }
        }
        
        /// <summary>
        /// Receives the message posted by WMWindowPosChanged and lays out the child controls again.
        /// </summary>
        [Borland.Delphi.MessageMethodAttribute(21504)]
        public virtual void CMDoRealign(ref Borland.Vcl.TWMWindowPosMsg Message) {
            base.Realign();
        }
        
        internal bool GetIsDelphiView() {
            return true;
        }
        
        bool DataModelTypes.IViewManager.GetIsDelphiView() {
            return this.GetIsDelphiView();
        }
        
        /// <summary>
        /// Sets the control up as a container for a view: it accepts child controls and is opaque,
        /// except that with themes enabled it draws the parent background instead. It also creates
        /// the navigator list and subscribes to reset and update events, both of which Destroy
        /// undoes.
        /// </summary>
        public TMEPViewManager(System.ComponentModel.Component AOwner) : 
                base(AOwner) {
            base.ControlStyle = ((Borland.Vcl.TControlStyle.csAcceptsControls | (Borland.Vcl.TControlStyle.csCaptureMouse | (Borland.Vcl.TControlStyle.csClickEvents | (Borland.Vcl.TControlStyle.csSetCaption | (Borland.Vcl.TControlStyle.csOpaque | Borland.Vcl.TControlStyle.csDoubleClicks))))));
            if (Borland.Vcl.Units.Themes.ThemeServices().ThemesEnabled) {
                base.ControlStyle = ((base.ControlStyle | (Borland.Vcl.TControlStyle.csParentBackground)) 
                            & ~(Borland.Vcl.TControlStyle.csOpaque));
            }
            base.BevelOuter = Borland.Vcl.TBevelCut.bvNone;
            this.FViewNavigators = new ViewNavigatorUnit.TViewNavigatorList(this);
            CYVEVIAEventUnit.TMEPEventManager.GetInstance().AddListeners((CYVEVIAEventUnit.TMEPEvents.eReset | CYVEVIAEventUnit.TMEPEvents.eUpdateElements), this);
            this.FIsClosing = false;
        }
        
        /// <summary>
        /// The teardown runs only once, guarded by Disposed_. It closes the current view with vrOk,
        /// removes the event subscription and frees the navigator list before the inherited destroy
        /// runs.
        /// </summary>
        public override void Destroy() {
            if (!this.Disposed_) {
                this.CloseView(DataModelTypes.TViewResult.vrOk);
                CYVEVIAEventUnit.TMEPEventManager.GetInstance().RemoveListener(this);
                // FreeAndNil takes a reference, so the field goes through a local and receives the
                // cleared value back.
                object viewnavs = this.FViewNavigators;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref viewnavs);
                this.FViewNavigators = viewnavs;
                base.Destroy();
                this.Disposed_ = true;
            }
        }
        
        /// <summary>
        /// The model's manager builds the next view and is given the current one, so it may return
        /// that same view object. A returned component is given a random name. When a view comes
        /// back, the current view is closed first. A different view is embedded and observed in
        /// place of the old one, which is detached and freed, while the same view is simply kept.
        /// In both cases the model instance and options are set and the view is opened.
        /// </summary>
        public void ShowView(DataModelTypes.IMEPModel Model, object Options) {
            object Instance;
            int PixInch;
            bool ViewChanged;
            DataModelTypes.IMEPView NextView = Model.GetModelManagerInterface().CreateView(this, Model, Options, this.FView);
            Instance = NextView.GetInstance();
            if ((Instance is System.ComponentModel.Component)) {
                Borland.Vcl.TComponentHelper.set_Name((Instance as System.ComponentModel.Component), this.CreateRandomName());
            }
            if ((NextView != null)) {
                if ((this.FOnShowView != null)) {
                    this.FOnShowView(Model, Options);
                }
                if ((this.FView != null)) {
                    // A view that is on top of the modal stack closes with vrCancel when replaced;
                    // any other view closes with vrOk. For example, calling ShowView on a manager
                    // whose form is inside ShowViewModal cancels its current view.
                    if (((ModalCount() > 0) 
                                && object.Equals(ModalView(), this.FView.GetInstance()))) {
                        this.FView.ViewClose(DataModelTypes.TViewResult.vrCancel);
                    }
                    else {
                        this.FView.ViewClose(DataModelTypes.TViewResult.vrOk);
                    }
                }
                // Recorded before FView is reassigned, because it decides the DPI scaling below.
                ViewChanged = (this.FView != NextView);
                if ((this.FView != NextView)) {
                    // The new view is embedded before the old one is disembedded. The old view is
                    // also removed as an observer, so its later commands no longer reach this
                    // manager.
                    NextView.Embed(this);
                    if ((this.FView != null)) {
                        this.FView.RemoveObserver(this);
                        this.FView.Disembed();
                        object I;
                        this.FView.FreeInterface(out I);
                        this.FView = null;
                        Borland.Delphi.TObjectHelper.Free(I);
                    }
                    NextView.AddObserver(this);
                }
                NextView.SetModel(Model.GetInstance(), Options);
                this.FView = NextView;
                this.FView.ViewOpen();
                PixInch = Borland.Vcl.Units.Forms.Screen.PixelsPerInch;
                // A newly embedded view is scaled up only above 96 pixels per inch; for example, at 120 it
                // scales by 120/96 = 1.25. Lower densities are left unscaled, and FScaleRatio is
                // not used here.
                if (((PixInch > 96) 
                            && ViewChanged)) {
                    this.ChangeScale(PixInch, 96);
                }
            }
        }
        
        /// <summary>
        /// Does nothing when no view is shown or a close is already running, so a nested call
        /// returns at once; for example, an eReset event arriving during ViewClose triggers such a
        /// call. The view is closed with the given result, disembedded and freed before
        /// OnViewClosed fires. The finally block resets the guard even if a step throws.
        /// </summary>
        public void CloseView(DataModelTypes.TViewResult ModalViewResult) {
            if (((this.FIsClosing == false) 
                        && (this.FView != null))) {
                this.FIsClosing = true;
                try {
                    this.FView.ViewClose(ModalViewResult);
                    this.FView.Disembed();
                    object I;
                    this.FView.FreeInterface(out I);
                    this.FView = null;
                    Borland.Delphi.TObjectHelper.Free(I);
                    if ((this.FOnViewClosed != null)) {
                        this.FOnViewClosed(this);
                    }
                }
                finally {
                    this.FIsClosing = false;
                }
            }
        }
        
        /// <summary>
        /// The navigator methods forward to the list in FViewNavigators, and both enabled checks
        /// prune invalid entries first.
        /// </summary>
        public bool ViewNavigatorNextEnabled() {
            return ((TViewNavigatorList)(this.FViewNavigators)).NextEnabled;
        }
        
        public bool ViewNavigatorPrevEnabled() {
            return ((TViewNavigatorList)(this.FViewNavigators)).PrevEnabled;
        }
        
        public void ViewNavigatorGoNext() {
            ((TViewNavigatorList)(this.FViewNavigators)).Next();
        }
        
        public void ViewNavigatorGoPrev() {
            ((TViewNavigatorList)(this.FViewNavigators)).Prev();
        }
        
        /// <summary>
        /// Runs the model in its own modal form and returns the converted modal result. The form
        /// class comes from the model's manager, with a fallback held on TMEPModalViewForm when
        /// none is given. The created form must implement IMEPViewManagerForm and hand back a
        /// TMEPViewManager, otherwise an exception is raised. The view itself is built later, in
        /// ModalFormShow, once the form is shown.
        /// </summary>
        public DataModelTypes.TViewResult ShowViewModal(DataModelTypes.IMEPModel Model, object Options) {
            TMEPViewManager aView;
            Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3 xmodalFormClass;
            DataModelTypes.TViewResult x;
            x = DataModelTypes.TViewResult.vrNone;
            xmodalFormClass = Model.GetModelManagerInterface().GetModalFormClass(Model, Options);
            if ((((object)(xmodalFormClass)) == null)) {
                xmodalFormClass = CyreRia.TMEPModalViewForm.k.az;
            }
            Borland.Vcl.TApplication forApplication = Borland.Vcl.Units.Forms.Application;
            Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3 C = xmodalFormClass;
            Borland.Vcl.TForm aForm = null;
            object formRef = aForm;
            forApplication.CreateForm(C, ref formRef);
            aForm = (formRef as Borland.Vcl.TForm);
            try {
                DataModelTypes.IMEPViewManagerForm V;
                object supported;
                Borland.Vcl.Units.SysUtils.Supports(aForm, typeof(DataModelTypes.IMEPViewManagerForm).TypeHandle, out supported);
                V = (supported as DataModelTypes.IMEPViewManagerForm);
                if ((V == null)) {
                    throw new System.Exception(Borland.Vcl.Units.SysUtils.Format("Class %s must implement interface IMEPViewManagerForm.\r\n Error in TMEPViewManager." +
                            "ShowViewModal.", new object[] {
                                Borland.Vcl.TControl.ClassName(xmodalFormClass)}));
                }
                aView = ((TMEPViewManager)(V.GetViewManager()));
                // The form's original OnShow is saved so that ModalFormShow can still call it
                // after taking its place.
                aView.FSaveOnShow = aForm.OnShow;
                aView.FModalModel = Model;
                aView.FModalOptions = Options;
                aForm.OnShow = new Borland.Vcl.TNotifyEvent(aView.ModalFormShow);
                // While ShowModal runs, this manager is on top of FModalStack, so ModalModel and
                // ModalView report it.
                FModalStack.Push(aView);
                try {
                    x = DataModelTypes.TViewResultConverter.Cnv(((Borland.Vcl.TModalResult)(aForm.ShowModal())));
                }
                finally {
                    FModalStack.Pop();
                    aView.CloseView(x);
                }
            }
            finally {
                // The form is freed even when the interface check throws.
                aForm.Free();
            }
            return x;
        }
        
        /// <summary>
        /// Returns the model instance of the innermost modal manager, or null when no modal call is
        /// running.
        /// </summary>
        public static object ModalModel() {
            object result;
            if (FModalStack.AtLeast(1)) {
                TMEPViewManager aView = (TMEPViewManager)(FModalStack.Peek());
                result = aView.Model.GetInstance();
            }
            else {
                result = null;
            }
            return result;
        }
        
        /// <summary>
        /// Returns the view instance of the innermost modal manager, or null when the stack is
        /// empty.
        /// </summary>
        public static object ModalView() {
            object result;
            if (FModalStack.AtLeast(1)) {
                TMEPViewManager aView = (TMEPViewManager)(FModalStack.Peek());
                result = aView.View.GetInstance();
            }
            else {
                result = null;
            }
            return result;
        }
        
        public static int ModalCount() {
            return FModalStack.Count();
        }
        
        public static void SetScale(double Ratio) {
            FScaleRatio = Ratio;
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public DataModelTypes.IMEPModel Model {
            get {
                return this.GetModel();
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public DataModelTypes.IMEPView View {
            get {
                return this.GetView();
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public bool Active {
            get {
                return this.GetActive();
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public bool IsDelphiView {
            get {
                return this.GetIsDelphiView();
            }
        }
        
        /// <summary>
        /// Re-exposes the inherited Align as a browsable property.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(true)]
        [System.ComponentModel.DefaultValueAttribute(((short)(0)))]
        public new Borland.Vcl.TAlign Align {
            get {
                return base.Align;
            }
            set {
                base.Align = value;
            }
        }
        
        /// <summary>
        /// These accessors re-expose the inherited Anchors and Visible members and their stored
        /// checks without change.
        /// </summary>
        public new Borland.Vcl.TAnchors get_Anchors() {
            return base.Anchors;
        }
        
        public new void set_Anchors(Borland.Vcl.TAnchors Value) {
            base.Anchors = Value;
        }
        
        public new bool stored_Anchors() {
            return base.stored_Anchors();
        }
        
        public new bool get_Visible() {
            return base.Visible;
        }
        
        public new void set_Visible(bool Value) {
            base.Visible = Value;
        }
        
        public new bool stored_Visible() {
            return base.stored_Visible();
        }
        
        /// <summary>
        /// Each event below holds a single handler: add replaces whatever was assigned, and remove
        /// clears the field only when given the handler now stored. The accessors are synchronized
        /// on the instance.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TCloseModal get_OnCloseModal() {
            return this.FOnCloseModal;
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnCloseModal(TCloseModal Value) {
            this.FOnCloseModal = Value;
        }
        
        /// <summary>
        /// Adding handler A and then handler B keeps only B. Removing A afterwards leaves B in
        /// place.
        /// </summary>
        public event TCloseModal OnCloseModal {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.set_OnCloseModal(value);
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                if ((this.FOnCloseModal == value)) {
                    this.set_OnCloseModal(null);
                }
            }
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TUpdateTitle get_OnUpdateTitle() {
            return this.FOnUpdateTitle;
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnUpdateTitle(TUpdateTitle Value) {
            this.FOnUpdateTitle = Value;
        }
        
        public event TUpdateTitle OnUpdateTitle {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.set_OnUpdateTitle(value);
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                if ((this.FOnUpdateTitle == value)) {
                    this.set_OnUpdateTitle(null);
                }
            }
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TViewClosed get_OnViewClosed() {
            return this.FOnViewClosed;
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnViewClosed(TViewClosed Value) {
            this.FOnViewClosed = Value;
        }
        
        public event TViewClosed OnViewClosed {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.set_OnViewClosed(value);
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                if ((this.FOnViewClosed == value)) {
                    this.set_OnViewClosed(null);
                }
            }
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TOnShowView get_OnShowView() {
            return this.FOnShowView;
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnShowView(TOnShowView Value) {
            this.FOnShowView = Value;
        }
        
        public event TOnShowView OnShowView {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.set_OnShowView(value);
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                if ((this.FOnShowView == value)) {
                    this.set_OnShowView(null);
                }
            }
        }
        
        /// <summary>
        /// Forces the unit's class constructor to run before this type is used.
        /// </summary>
        static TMEPViewManager() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ValsaRen.Units.ValsaRen).TypeHandle);
        }
    }
}
