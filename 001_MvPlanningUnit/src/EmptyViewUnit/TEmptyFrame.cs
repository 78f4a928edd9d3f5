/*
 * Empty view frame that implements the view and model-notification contracts but has no content of
 * its own. Each explicit interface member forwards to an internal method of the same name, and
 * most of those internal methods are empty. The frame holds one model and a list of view
 * observers. The constructor creates the list, SetModel swaps the model through TMEPView, and
 * Destroy detaches the model before freeing the list.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;
using Borland.Delphi.Classes;
using Borland.Delphi.SysUtils;
using DataModelTypes;
using RenmeNo;
using MvEmptyDocUnit;

namespace EmptyViewUnit
{
    #region TEmptyFrame
    /// <summary>
    /// Tom vy som kan användas av andra produkter som basvy för vyramverket.
    /// </summary>
    [TUnitName("EmptyViewUnit")]
    public partial class TEmptyFrame : TFrame, IMEPView, IMEPModelNotification
    {
        /// <summary>
        /// Current model. It is null until SetModel receives one, and null again after Destroy.
        /// </summary>
        internal TEmptyModel FModel;
        /// <summary>
        /// Observers added through AddObserver. The list is created in the constructor and freed in
        /// Destroy, so AddObserver and RemoveObserver must not be called after Destroy.
        /// </summary>
        internal TInterfaceList FViewObserverList;

        #region IMEPView Members

        internal object GetInstance()
        {
            return this;
        }
        object IMEPView.GetInstance()
        {
            return GetInstance();
        }
        internal void Embed(TWinControl Container) => TMEPView.Embed(this, Container);
        void IMEPView.Embed(TWinControl Container)
        {
           Embed(Container);
        }
        internal void Disembed() => TMEPView.Disembed(this);
        void IMEPView.Disembed()
        {
            Disembed();
        }
        internal object GetModel() => FModel;
        object IMEPView.GetModel()
        {
            return GetModel();
        }
        /// <summary>
        /// TMEPView.SetModel receives both the old and the new model before the field is
        /// overwritten. A null aModel clears the field. An object that is not a TEmptyModel throws
        /// InvalidCastException, but only after that call has run. aOptions is ignored.
        /// </summary>
        internal void SetModel([In] object aModel, [In] object aOptions)
        {
            TMEPView.SetModel(this, FModel, aModel);
            FModel = (TEmptyModel)aModel;
        }
        void IMEPView.SetModel(object aModel, object aOptions)
        {
            SetModel(aModel, aOptions);
        }
        internal void ViewOpen()
        {
        }
        void IMEPView.ViewOpen()
        {
            ViewOpen();
        }
        internal void SaveDataToModel()
        {
        }
        void IMEPView.SaveDataToModel()
        {
            SaveDataToModel();
        }
        internal void ViewClose(TViewResult ModalViewResult)
        {
        }
        void IMEPView.ViewClose(TViewResult ModalViewResult)
        {
            ViewClose(ModalViewResult);
        }
        #endregion

        #region IMEPModelNotification Members
        internal void ModelNotification(object Sender, int Command, object Value)
        {
        }
        void IMEPModelNotification.ModelNotification(object Sender, int Command, object Value)
        {
            ModelNotification(Sender, Command, Value);
        }
        #endregion

        #region IMEPView Observer Members
        internal void AddObserver(IMEPViewObserver Observer) => FViewObserverList.Add(Observer);
        void IMEPView.AddObserver(IMEPViewObserver Observer)
        {
            AddObserver(Observer);
        }
        internal void RemoveObserver(IMEPViewObserver Observer) => FViewObserverList.Remove(Observer);
        void IMEPView.RemoveObserver(IMEPViewObserver Observer)
        {
            RemoveObserver(Observer);
        }
        #endregion

        #region IInterface Members
        /// <summary>
        /// Hands back this frame itself as the object reference.
        /// </summary>
        public void FreeInterface(out object ObjectReference)
        {
            ObjectReference = this;
        }
        #endregion

        public TEmptyFrame(System.ComponentModel.Component AOwner) : base(AOwner)
        {
            FViewObserverList = new TInterfaceList();
            FModel = null;
        }

        /// <summary>
        /// The Disposed_ flag makes repeat calls do nothing. The model is released first, then the
        /// observer list is freed, and then the base frame is destroyed.
        /// </summary>
        public override void Destroy()
        {
            if (!Disposed_)
            {
                SetModel(null, null);
                FViewObserverList.Free();
                base.Destroy();
                Disposed_ = true;
            }
        }

        static TEmptyFrame() => RuntimeHelpers.RunClassConstructor(typeof(Units.EmptyViewUnit).TypeHandle);
    }

    #endregion
}
