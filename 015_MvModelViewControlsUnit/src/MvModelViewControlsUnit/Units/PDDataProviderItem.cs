/*
 * Holds the shared state of the model-view controls unit: checkbox bitmaps, a date handler, a
 * default picker-button width, and a helper that builds a control's full model address. The static
 * constructor forces the static constructors of the units it depends on, in the listed order. It
 * then registers Finalization as an exit procedure and runs Initialization. Initialization
 * registers the base endless-grid column handler and creates the bitmaps and date handler that
 * Finalization later frees.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using MvModelUnit;
using MvModelViewControlsUnit;
using MvViewUnit;

namespace MvModelViewControlsUnit.Units
{
public sealed class MvModelViewControlsUnit
{
/// <summary>
/// A resource key string, not the message text itself.
/// </summary>
[TResourceKeyStringAttribute]
public const string ConvertTextToDateError = "MvModelViewControlsUnit:ConvertTextToDateError";
public const byte MvStrPickerButtonDefaultWidth = 20;
/// <summary>
/// Shared by everything in this assembly; it is null until Initialization assigns a
/// TDateFormatHandler.
/// </summary>
internal static IDateFormatHandler DateFormatHandler;
/// <summary>
/// The three bitmaps are created and loaded in Initialization and freed in Finalization, so code
/// that reads them must run between those two calls.
/// </summary>
internal static TBitmap Check_CheckBox;
internal static TBitmap Uncheck_CheckBox;
internal static TBitmap Grayed_CheckBox;
static MvModelViewControlsUnit()
{
    // This type's own static constructor is already running on this thread, so this first call
    // returns at once. The calls after it make each dependency unit finish its static setup before
    // Initialization uses the registry and bitmap types.
    RuntimeHelpers.RunClassConstructor(typeof(MvModelViewControlsUnit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(MvViewUnit.Units.MvViewUnit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.NJSpin).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Menus).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(MvEndlessControlUnit.Units.MvEndlessControlUnit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(MvMemoEditFormUnit.Units.MvMemoEditFormUnit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StrUtils).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(CyveviaFormattingUnit.Units.CyveviaFormattingUnit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Grids).TypeHandle);
    // Finalization is added to the exit list before Initialization creates the bitmaps it frees.
    Borland.Delphi.Units.System.AddExitProc(new _FinalizeHandler(Finalization));
    Initialization();
}
/// <summary>
/// Reads the control's own address by checking its type against TBaseMvEdit, TBaseMvComboBox,
/// TMvCheckBox, TMvDateTimePicker, TMvEndless and TMvMemo in that order; any other control, or
/// null, yields "". A non-empty address gets the base address of the control's view from
/// TView.FindView as a prefix: base "Order" and address "Name" give "Order/Name". When no view is
/// found, the relative address is returned unchanged.
/// </summary>
public static string GetMVAddressFromControl(TControl aControl)
{
    TView v;
    string @as;
    if (aControl is TBaseMvEdit)
    {
        @as = (aControl as TBaseMvEdit).Address;
    }
    else if (aControl is TBaseMvComboBox)
    {
        @as = (aControl as TBaseMvComboBox).Address;
    }
    else if (aControl is TMvCheckBox)
    {
        @as = (aControl as TMvCheckBox).Address;
    }
    else if (aControl is TMvDateTimePicker)
    {
        @as = (aControl as TMvDateTimePicker).Address;
    }
    else if (aControl is MvEndlessControlUnit.TMvEndless)
    {
        @as = (aControl as MvEndlessControlUnit.TMvEndless).Address;
    }
    else if (aControl is TMvMemo)
    {
        @as = (aControl as TMvMemo).Address;
    }
    else 
    {
        @as = "";
    }
    if (!string.IsNullOrEmpty(@as))
    {
        v = TView.FindView(TView.Meta.Instance, aControl);
        if (v != null)
        {
            @as = v.BaseAddress + "/" + @as;
        }
    }
    return @as;
}
/// <summary>
/// Runs through the exit procedure registered in the static constructor and frees the three bitmaps
/// created by Initialization.
/// </summary>
public static void Finalization()
{
    Check_CheckBox.Free();
    Uncheck_CheckBox.Free();
    Grayed_CheckBox.Free();
}
public static void Initialization()
{
    // Registers a single TBaseEndlessColumn instance with the singleton handler registry. That one
    // object serves every column control it accepts.
    MvEndlessControlUnit.TRegisteredEndlessColumnHandlers.GetInstance(MvEndlessControlUnit.TRegisteredEndlessColumnHandlers.Meta.Instance).RegisterHandler(new TBaseEndlessColumn());
    Check_CheckBox = new TBitmap();
    Uncheck_CheckBox = new TBitmap();
    Grayed_CheckBox = new TBitmap();
    // Assembly.GetCallingAssembly() is the assembly of the method that called Initialization, so
    // the named resources are searched for in that caller's assembly.
    Check_CheckBox.LoadFromResourceName("CHECKED", "MvModelViewControlsUnit", Assembly.GetCallingAssembly(), null);
    Uncheck_CheckBox.LoadFromResourceName("UNCHECKED", "MvModelViewControlsUnit", Assembly.GetCallingAssembly(), null);
    Grayed_CheckBox.LoadFromResourceName("GRAYED", "MvModelViewControlsUnit", Assembly.GetCallingAssembly(), null);
    // Created after the bitmaps, as the last step; DateFormatHandler stays null until this line
    // has run.
    DateFormatHandler = new TDateFormatHandler();
}
}
}

namespace MvModelViewControlsUnit
{
/// <summary>
/// The unit-wide instance is the TDateFormatHandler held in DateFormatHandler; GetDate turns a date
/// string into a Delphi TDateTime.
/// </summary>
[Guid("2BB847D6-EB60-400C-BBD8-AA9EBE89BC75")]
[Borland.Delphi.TUnitNameAttribute("MvModelViewControlsUnit")]
public interface IDateFormatHandler
{
    Borland.Delphi.TDateTime GetDate(string DateString);
}

/// <summary>
/// Converts model text into display text. TConvertUiTextToMdTextEvent below is its counterpart for
/// the reverse direction.
/// </summary>
[Borland.Delphi.TUnitNameAttribute("MvModelViewControlsUnit")]
public delegate string TConvertMdTextToUiTextEvent(string ModelText);

[Borland.Delphi.TUnitNameAttribute("MvModelViewControlsUnit")]
public delegate string TConvertUiTextToMdTextEvent(string UiText);

[Borland.Delphi.TUnitNameAttribute("MvModelViewControlsUnit")]
public delegate void TDateMvEditError(object Sender, MvModelUnit.TDateMd Md);

[Borland.Delphi.TUnitNameAttribute("MvModelViewControlsUnit")]
public enum TMemoOption : byte
{
    moDblClickShowEditForm,
}

/// <summary>
/// There is only one option, so a TMemoOptions value is either 0 or 1.
/// </summary>
[Serializable]
[Flags]
[Borland.Delphi.TUnitNameAttribute("MvModelViewControlsUnit")]
[Borland.Delphi.TSetElementTypeAttribute(typeof(TMemoOption))]
public enum TMemoOptions : byte
{
    moDblClickShowEditForm = 1,
}

[Borland.Delphi.TUnitNameAttribute("MvModelViewControlsUnit")]
public delegate void TMvStrPickerBtnClick(object Sender, MvModelUnit.TStrMd Md);
}
