/*
 * Declares TSectionDataEvent, a callback that receives the IDataProviderItem raising it, a section
 * string and an Init flag.
 */
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Vcl;
using MvModelUnit;
using RowUnit;
using MvViewUnit;
using MvLoopIteratorUnit;
using MvModelViewControlsUnit;
using DataProviderItemInterfaceUnit;

namespace MvDataProviderItemUnit
{
[Borland.Delphi.TUnitNameAttribute("MvDataProviderItemUnit")]
public delegate void TSectionDataEvent(IDataProviderItem Sender, string SectionData, bool Init);
}
