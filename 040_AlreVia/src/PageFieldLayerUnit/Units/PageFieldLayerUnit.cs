/*
 * Initializes the page field layer unit and registers its layer factory. The static constructor
 * runs the class constructors of many units, including the VCL, XML, data provider, expression
 * evaluation, formatting and memo text splitting units, in a fixed order. It then calls Clinit,
 * which registers a new TPageFieldLayerFactory with TFormLayout and sets TPageFieldLayer's
 * class-level OnInitDefaultFormatListEvent to null. After initialization no handler is set until
 * other code assigns one, so code that raises the event has to allow for a null handler.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using DataProviderInterfaceUnit.Units;
using DataProviderItemInterfaceUnit.Units;
using DataProviderTypesUnit.Units;
using DataProviderUnit.Units;
using FileArchiveInterface.Units;
using FormatListUnit.Units;
using FormLayoutUnit.Units;
using IdAddressListUnit.Units;
using IxreVo.Units;
using NorvaTor.Units;
using CyveviaExprEvalUnit.Units;
using CyveviaFormattingUnit.Units;
using MemoTextSplitUnit.Units;
using PageLayerFactoryInterface.Units;
using PageLayerUnit.Units;
using PsEval.Units;
using ReportCommonUnit.Units;
using ReportGeneratorManagerUnit.Units;
using ReportGeneratorStrings.Units;
using ReportTypesUnit.Units;
using SortedIdObjectListUnit.Units;

namespace PageFieldLayerUnit.Units
{
    public sealed class PageFieldLayerUnit
    {
        static PageFieldLayerUnit()
        {
            #region Class constructor
            // The runtime does not start this class's static constructor a second time while it is
            // running on this thread. The later calls initialize each dependency once, in the
            // listed order.
            RuntimeHelpers.RunClassConstructor(typeof(PageFieldLayerUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(PageLayerUnit.Units.PageLayerUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(PageLayerFactoryInterface.Units.PageLayerFactoryInterface).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(FileArchiveInterface.Units.FileArchiveInterface).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDoc).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ReportCommonUnit.Units.ReportCommonUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ReportTypesUnit.Units.ReportTypesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(NorvaTor.Units.NorvaTor).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IxreVo.Units.IxreVo).TypeHandle);
            // The data provider units come before the expression evaluator and formatting units in
            // this order. Reordering matters only where one unit's initialization reaches into
            // another.
            RuntimeHelpers.RunClassConstructor(typeof(DataProviderUnit.Units.DataProviderUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(DataProviderItemInterfaceUnit.Units.DataProviderItemInterfaceUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(DataProviderInterfaceUnit.Units.DataProviderInterfaceUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CyveviaExprEvalUnit.Units.CyveviaExprEvalUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SortedIdObjectListUnit.Units.SortedIdObjectListUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IdAddressListUnit.Units.IdAddressListUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(FormatListUnit.Units.FormatListUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(DataProviderTypesUnit.Units.DataProviderTypesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StrUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(PsEval.Units.PsEval).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ReportGeneratorManagerUnit.Units.ReportGeneratorManagerUnit).TypeHandle);
            // FormLayoutUnit has to be initialized before Clinit, because Clinit calls
            // TFormLayout.RegisterLayerFactory and sets state on TPageFieldLayer.
            RuntimeHelpers.RunClassConstructor(typeof(FormLayoutUnit.Units.FormLayoutUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CyveviaFormattingUnit.Units.CyveviaFormattingUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MemoTextSplitUnit.Units.MemoTextSplitUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ReportGeneratorStrings.Units.ReportGeneratorStrings).TypeHandle);
            #endregion Class constructor
			// Called after every dependency above, so the registration and the event reset see
			// fully initialized units.
			PageFieldLayerUnit.Clinit();
        }

        public static void Clinit()
        {
            // Same pattern as the other layer units: a new factory with both constructor arguments
            // null is registered against the TFormLayout metaclass instance. A direct call to the
            // public Clinit registers a further factory object.
            FormLayoutUnit.TFormLayout.RegisterLayerFactory(FormLayoutUnit.TFormLayout.MetaTFormLayout.Instance, new TPageFieldLayerFactory(null, null));
            // Assigning null drops any handler present at this point. Calling Clinit again after a
            // handler has been assigned would clear that handler, and with it the hook for
            // building the default format list.
            TPageFieldLayer.set_OnInitDefaultFormatListEvent(null);
        }

        private class FieldsBlock0
        {
			private TDrawObject TDrawObject;
			private TDrawSection TDrawSection;
			private TDrawDataItem TDrawDataItem;
			private TDrawFieldDataItem TDrawFieldDataItem;
			private TDrawExternalFunctionDataItem TDrawExternalFunctionDataItem;
			private TDrawDataEventItem TDrawDataEventItem;
			private TDrawExprItem TDrawExprItem;
			private TDrawDataList TDrawDataList;
			private TInitDefaultFormatListEvent TInitDefaultFormatListEvent;
			private TPageFieldLayer TPageFieldLayer;
			private TPageFieldLayerFactory TPageFieldLayerFactory;
        }
    }
}
