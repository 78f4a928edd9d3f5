/*
 * Declares four delegate signatures: one shows a view from a model with untyped options, and three
 * let a ViewManager report closing, title changes or a modal result.
 */
using DataModelTypes;
using System;
using System.Windows.Controls;

namespace WeltaTix.Controls
{
    public delegate void ShowViewDelegate(IMEPModel model, Object options);
    public delegate void ViewClosedDelegate(ViewManager sender);
    public delegate void UpdateTitleDelegate(ViewManager sender, string title);
    public delegate void CloseModalDelegate(ViewManager sender, TViewResult viewResult);
}
