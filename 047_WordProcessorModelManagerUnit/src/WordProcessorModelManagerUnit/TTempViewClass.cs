/*
 * Gives a word processor model a hidden view for a short time. The constructor either inserts a
 * new model under aIdentifier (when aDeleteModel is true) or looks up an existing one, then
 * creates, connects and opens a hidden view on it. Dispose closes and releases that view and, for
 * an inserted model, deletes the model from the manager again.
 */
namespace WordProcessorModelManagerUnit {
    using System;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using DataModelTypes;
    using WordProcessorModelUnit;
    using WordProcessorViewOptionsUnit;

    // Implementation

    [TUnitName("WordProcessorModelManagerUnit")]
    public class TTempViewClass : System.IDisposable {
        internal TWordProcessorModelManager Manager;

        internal TWordProcessorModel Model;

        internal IMEPView IView;

        /// <summary>
        /// True means this object inserted the model itself and removes it in Dispose; false means
        /// an existing model is only borrowed and is left in the manager.
        /// </summary>
        internal bool DeleteModel;

        public object View;

        protected internal bool Disposed_;

        // Methods//  

        // constructor

        public TTempViewClass([In] TWordProcessorModelManager aManager, [In] int aIdentifier, [In] bool aDeleteModel)                                                                 
        {
            TWordProcessorViewOptions ViewOptions;

            Manager = aManager;
            DeleteModel = aDeleteModel;

            if (DeleteModel) {
                Model = Manager.InsertModel(aIdentifier);

            }
            else {
                Model = Manager.FindModel(aIdentifier);

            }
            // If no model exists for the identifier, IView and View stay null and Dispose skips
            // the whole view teardown.
            if (Model != null) {
                ViewOptions = new TWordProcessorViewOptions();

                // Hidden is set before CreateView so the view is created without being shown.
                ViewOptions.Hidden = true;
                IView = WpViewFactoryUnit.TWpViewFactory.CreateView(Model, ViewOptions, null);

                View = IView.GetInstance();
                IView.SetModel(Model, ViewOptions);
                IView.ViewOpen();
            }
        }




        public virtual void Dispose()                                             
        {
            object obj = null;

            // Disposed_ turns repeated calls into no-ops.
            if (!Disposed_) {

                if (IView != null) {
                    // The view is closed before its interface is released, and the instance handed
                    // back through obj is freed only after IView has been cleared.
                    IView.ViewClose(TViewResult.vrNone);
                    IView.FreeInterface(out obj);
                    IView = null;
                    TObjectHelper.Free(obj);
                }
                if (DeleteModel) {
                    if (Manager != null) {
                        Manager.DeleteModel(Model.Identifier);
                    }
                }
                Disposed_ = true;
            }
        }


        public void Free()
        {
            Borland.Delphi.TObjectHelper.Free(this);
        }
    }
}
