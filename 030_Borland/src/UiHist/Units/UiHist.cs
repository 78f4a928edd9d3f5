/*
 * Keeps a per-Id input history. AddHistory finds the THistItem for an Id in the shared
 * _UiVar.HistList collection, creates and adds one when the Id is new, and appends the string to
 * that item's TransRec.Strings. UiInput.HelpInputBox calls it after a dialog closes with OK and
 * the entered text is not yet in the list.
 */
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using _UiVar.Units;

namespace UiHist.Units
{
    /// <summary>methods for editing the Input History for InputBox, intended</summary>
    public sealed class UiHist
    {
        /// <summary>Each Id has its own history group. Used with InputBox Id.</summary>
        public static void AddHistory(byte Id, [In] string Str)
        {
            // Relies on _UiVar.HistList holding a collection; _UiVar's static constructor starts
            // it as null.
            _UiVar.THistItem MyItem = _UiVar.Units._UiVar.HistList.GetHistItem(Id);
            // if Id is not found (new Id) Create a New Id.
            if (MyItem == null)
            {
                MyItem = new _UiVar.THistItem(Id);
                _UiVar.Units._UiVar.HistList.Add(MyItem);
            }
            // The group has already been created when Str is tested below, so an Id can end up
            // with a history item that holds no strings.
            if (MyItem != null)
                if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Str, "") != 0)
                    MyItem.TransRec.Strings.Add(Str);
        }

        public static void Initialization()
        {
        }

        static UiHist()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(UiHist).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(_UiVar.Units._UiVar).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SortedObjectListUnit.Units.SortedObjectListUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            Initialization();
        }
    }

}
