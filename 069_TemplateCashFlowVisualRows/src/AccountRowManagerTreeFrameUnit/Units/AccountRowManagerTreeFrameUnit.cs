/*
 * Initializes, in a fixed order, every unit the row-manager tree frame relies on. These are the
 * Windows, messaging, forms, grids, menus and image-list units of the VCL, plus the model-view
 * control units. They also include the row, attribute and drag-object units, the cash-flow and
 * template visual-row units, settings, XML and the screen-cursor stack. The static constructor
 * forces each dependency's class constructor through the runtime and then calls the empty
 * __init__. No field or method holds state here; the only effect is the order in which those units
 * come up the first time this type is touched.
 */
using System;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using RowUnit;
using RowUnit.Units;
using CustomVisualRows;
using CustomVisualRows.Units;
using CustomDataRows;
using CustomDataRows.Units;
using RowAttributeUnit;
using RowAttributeUnit.Units;
using AccountRowManagerTypes;
using AccountRowManagerTypes.Units;
using AccountRowManagerImagesUnit;
using AccountRowManagerImagesUnit.Units;
using MvEndlessControlUnit;
using MvEndlessControlUnit.Units;
using MvViewUnit;
using MvViewUnit.Units;
using MvModelUnit;
using MvModelUnit.Units;
using MvModelViewControlsUnit;
using MvModelViewControlsUnit.Units;
using ChooseRowZoneFormUnit;
using ChooseRowZoneFormUnit.Units;
using RowAttributeFactoryUnit;
using RowAttributeFactoryUnit.Units;
using AccountRows;
using AccountRows.Units;
using AccountVisualRows;
using AccountVisualRows.Units;
using AccountRowManagerDragObjectUnit;
using AccountRowManagerDragObjectUnit.Units;
using CYVEVIAMessagesUnit;
using CYVEVIAMessagesUnit.Units;
using AccountRowManagerStrings;
using AccountRowManagerStrings.Units;
using AttributeMenuItems;
using AttributeMenuItems.Units;
using CustomTemplateVisualRows;
using CustomTemplateVisualRows.Units;
using CashFlowVisualRows;
using CashFlowVisualRows.Units;
using CashFlowRows;
using CashFlowRows.Units;
using CYVEVIASettingsUnit;
using CYVEVIASettingsUnit.Units;
using AccountRowManagerXml;
using AccountRowManagerXml.Units;
using ScreenCursorStackUnit;
using ScreenCursorStackUnit.Units;
using CustomRuntimeVisualRows;
using CustomRuntimeVisualRows.Units;
using RowAccountUnit;
using RowAccountUnit.Units;

namespace AccountRowManagerTreeFrameUnit.Units {
	/// <summary>
	/// Unit AccountRowManagerTreeFrameUnit
	/// </summary>
	public sealed class AccountRowManagerTreeFrameUnit {
		/// <summary>
		/// Triggered by the first access to this type. Each RunClassConstructor call below finishes
		/// that unit's initialization before the next call starts, including any units that unit
		/// pulls in itself, so units higher in the list are ready before later ones begin.
		/// </summary>
		static AccountRowManagerTreeFrameUnit()
		{
			// The class constructor for this type is already running on this thread, so the
			// runtime returns without running it again.
			RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerTreeFrameUnit).TypeHandle);
			// The base System unit comes first, so every later unit starts with it initialized.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			// Forms and Dialogs finish initializing here, before any of the row units listed next
			// start.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(RowUnit.Units.RowUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CustomVisualRows.Units.CustomVisualRows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CustomDataRows.Units.CustomDataRows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Menus).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(RowAttributeUnit.Units.RowAttributeUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ImgList).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerTypes.Units.AccountRowManagerTypes).TypeHandle);
			// If this unit has not already been initialized elsewhere, its constructor calls
			// TAccountRowManagerImages.Init here, before the grid and model-view units below.
			RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerImagesUnit.Units.AccountRowManagerImagesUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Grids).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(MvEndlessControlUnit.Units.MvEndlessControlUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(MvViewUnit.Units.MvViewUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
			// StdCtrls sits between MvModelUnit and MvModelViewControlsUnit, so the model-view
			// controls unit finds the standard controls unit already initialized.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(MvModelViewControlsUnit.Units.MvModelViewControlsUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ChooseRowZoneFormUnit.Units.ChooseRowZoneFormUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(RowAttributeFactoryUnit.Units.RowAttributeFactoryUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountRows.Units.AccountRows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountVisualRows.Units.AccountVisualRows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerDragObjectUnit.Units.AccountRowManagerDragObjectUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerStrings.Units.AccountRowManagerStrings).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AttributeMenuItems.Units.AttributeMenuItems).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CustomTemplateVisualRows.Units.CustomTemplateVisualRows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CashFlowVisualRows.Units.CashFlowVisualRows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CashFlowRows.Units.CashFlowRows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CYVEVIASettingsUnit.Units.CYVEVIASettingsUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StrUtils).TypeHandle);
			// AccountRowManagerXml's constructor fills ARMKindXmlStr and initializes the XML units
			// it lists; if it has already run through another unit, this call does nothing.
			RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerXml.Units.AccountRowManagerXml).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ScreenCursorStackUnit.Units.ScreenCursorStackUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CustomRuntimeVisualRows.Units.CustomRuntimeVisualRows).TypeHandle);
			// On first use of RowAccountUnit, its own dependency list runs here, including the
			// accounts manager interface and event observer units.
			RuntimeHelpers.RunClassConstructor(typeof(RowAccountUnit.Units.RowAccountUnit).TypeHandle);
			// Reached only after every dependency above has returned, so code added to __init__
			// can use any of them.
			__init__();
		}
		/// <summary>Unit initialization.</summary>
		public static void __init__()
		{
		}
	}
}
