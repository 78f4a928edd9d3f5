/*
 * Forces the static constructors of the Delphi System unit, the VCL Forms, Graphics, Controls,
 * Printers, SysUtils and Windows units, and a set of report, data provider, word processor,
 * storage, navigation tree, audit word-processing, print and country-specific unit classes before
 * this class initializes. The class has no members beyond this static constructor, so using it
 * only guarantees those units have started, in the listed order.
 */
namespace WpReportUnit.Units
{
  using System.Drawing;
  using System.Drawing.Drawing2D;
  using System.Drawing.Printing;
  using System.Runtime.CompilerServices;
  using System.Windows.Forms;
  using Borland.Delphi;
  using Borland.Delphi.Classes;
  using Borland.Delphi.Exceptions;
  using Borland.Vcl.Classes;
  using Borland.Vcl.Controls;
  using Borland.Vcl.Forms;
  using Borland.Vcl.Dialogs;
  using Borland.Vcl.Clipbrd;
  using Borland.Vcl.SysUtils;
  using Borland.Vcl.StrUtils;
  using Borland.Vcl.Printers;
  using Borland.Vcl.Graphics;
  using Borland.Vcl.Contnrs;


  public sealed class WpReportUnit
  {
    static WpReportUnit()
    {
      // The framework units come first, Forms before Graphics and Controls. ReportTypesUnit and
      // RendableReportUnit follow and have started before the word processor model and data
      // provider units run.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ReportTypesUnit.Units.ReportTypesUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RendableReportUnit.Units.RendableReportUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(WordProcessorModelUnit.Units.WordProcessorModelUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ValsaRen.Units.ValsaRen).TypeHandle);
      // DataProviderUnit starts before DataProviderInterfaceUnit here; swapping the two lines
      // changes which static constructor runs first.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DataProviderUnit.Units.DataProviderUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DataProviderInterfaceUnit.Units.DataProviderInterfaceUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(WordProcessorModelManagerUnit.Units.WordProcessorModelManagerUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvNavigationTreeUnit.Units.MvNavigationTreeUnit).TypeHandle);
      // Printers starts only after the storage and navigation tree units, not with the other
      // framework units at the top.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Printers).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(WordProcessorViewOptionsUnit.Units.WordProcessorViewOptionsUnit).TypeHandle);
      // The audit word-processing utility, attribute, storage and routines units start one after
      // another, with AuditStorageUnit between the attribute and routines units.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditWpUtilsUnit.Units.AuditWpUtilsUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditWpAttributeUnit.Units.AuditWpAttributeUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditWpRoutinesUnit.Units.AuditWpRoutinesUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
      // AuditPrint and then CountrySpecificBaseUnit close the list, after SysUtils and Windows, so
      // every other listed unit has started before theirs run.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditPrint.Units.AuditPrint).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CountrySpecificBaseUnit.Units.CountrySpecificBaseUnit).TypeHandle);
}
  }
}
