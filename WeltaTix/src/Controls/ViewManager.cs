// WeltaTix.Controls.ViewManager (073's main window, WP dialogs and view models name it; Controls/ViewManager.cs holds
// only its delegates): the WPF element showing the current model's view. The model's manager makes the view: a VCL
// view (HasDelphiView) is embedded in a VclFormsHost and freed when closed, a WPF view is shown as it is.
using System;
using System.Windows;
using System.Windows.Controls;
using Cyvevia.Kernel.VclFormsWpfIntegration;
using DataModelTypes;

namespace WeltaTix.Controls
{
    public class ViewManager : ContentControl, IViewManager, IMEPViewObserver
    {
        IMEPModel model; IMEPView view; bool isDelphiView;
        public event ViewClosedDelegate ViewClosedEvent;

        public IMEPModel Model => model;
        public IMEPView View => view;
        public bool Active => view != null;
        public bool IsDelphiView => isDelphiView;
        public IMEPModel GetModel() => model;
        public IMEPView GetView() => view;
        public bool GetActive() => Active;
        public bool GetIsDelphiView() => isDelphiView;

        public void ShowView(IMEPModel model, object options)
        {
            if (view != null) CloseView(TViewResult.vrNone);
            if (model == null) return;
            IMEPModelManager manager = model.GetModelManagerInterface();
            isDelphiView = manager.HasDelphiView(model);
            if (isDelphiView)
            {
                var host = new VclFormsHost();
                view = manager.CreateView(null, model, options, null);
                if (view != null) { view.Embed(host.Container); Content = host; }
            }
            else
            {
                view = manager.CreateWpfView(model, options);
                Content = view as UIElement;
            }
            if (view == null) return;
            this.model = model;
            view.SetModel(model, options);
            view.AddObserver(this);
            view.ViewOpen();
        }

        public void CloseView(TViewResult modalViewResult)
        {
            if (view == null) return;
            view.ViewClose(modalViewResult);
            view.RemoveObserver(this);
            ViewClosedEvent?.Invoke(this);
            if (isDelphiView) { view.Disembed(); view.FreeInterface(out object o); Borland.Delphi.TObjectHelper.Free(o); } // freed, as 057's TMEPViewManager frees it
            Content = null; view = null; model = null; isDelphiView = false;
        }

        public void DoCommand(TMEPViewCommand aCommand, object Param)
        {
            if (aCommand == TMEPViewCommand.mvcCloseModal) CloseView(Param is TViewResult r ? r : TViewResult.vrNone);
        }
    }
}
