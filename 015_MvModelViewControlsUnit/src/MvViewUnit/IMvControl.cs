/*
 * Defines what a view-bound control implements: taking model change messages, writing its value to
 * the model, ending an edit, reporting focus and reconnecting to another view.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using MvModelUnit;

namespace MvViewUnit
{
[Borland.Delphi.TUnitNameAttribute("MvViewUnit")]
[Guid("A4CFE8AF-8DB7-43C2-BF2E-C354407B34C0")]
public interface IMvControl
{
    void ModelChanged(IObserverMessage Msg);
    void SetValueToModel();
    void StopEditing();
    void ReconnectToView(TView aView);
    bool Focused();
}
}
