/*
 * Sets up the model unit when it is first touched: it runs the constructor of every unit it
 * depends on, registers a finalizer, and fills the model registry with the built-in model classes.
 * QuickSortTreeGridRows sorts a list of integer objects and repeats every swap on a TTreeGridMd,
 * so the grid's row order follows the sorted list. CompareIntegerObject is a comparer for such
 * lists. Finalization frees the registry field when the runtime's finalize procedures run.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using MvModelUnit;
using MvModelUnit.Units;
using SortedObjectListUnit;
using SortedObjectListUnit.Units;
using CYVEVIAMessagesUnit.Units;
using IxreVo.Units;
using RowUnit.Units;
using Borland.Vcl.Units;
using SimpleObjects.Units;
using Borland.Vcl.Units;
using CYVEVIALogUnit.Units;

namespace MvModelUnit.Units
{
	//
	//  MvModelUnit
	//

	public sealed partial class MvModelUnit
	{
		/// <summary>
		/// RegisterdModels and the selection option names are set before the dependent units start.
		/// InitializeModels runs last, so registration happens only after those units are fully
		/// initialized.
		/// </summary>
		static MvModelUnit()
		{
			RegisterdModels = null;
			TreeGridSelectionOptionStrArr = new string[] { "none", "multi", "ext-multi" };
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDoc).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDom).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IxreVo.Units.IxreVo).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(RowUnit.Units.RowUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SortedObjectListUnit.Units.SortedObjectListUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StrUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SimpleObjects.Units.SimpleObjects).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CYVEVIALogUnit.Units.CYVEVIALogUnit).TypeHandle);
			// Hands Finalization to the runtime's finalize list, so the registry field is released
			// at shutdown without any caller having to do it.
			Borland.Delphi.Units.System.AddFinalizeProc(new Borland.Delphi._FinalizeHandler(Finalization));
			InitializeModels();
		}

		public static void Finalization()
		{
			{
				// FreeAndNil takes a ref object, so the typed field is copied into an object
				// variable, which is freed and cleared. The cleared value is then cast back,
				// leaving the field null.
				object TClass_ = RegisterdModels;
				SysUtils.FreeAndNil(ref TClass_);
				RegisterdModels = TClass_ as TRegisteredModels;
			}
		}

		/// <summary>
		/// Orders by the difference of the two Value fields: 3 against 7 gives -4, so 3 sorts
		/// first.
		/// </summary>
		internal static int CompareIntegerObject(object Item1, object Item2)
		{
			return ((SimpleObjects.TIntegerObject)Item1).Value - ((SimpleObjects.TIntegerObject)Item2).Value;
		}

		/// <summary>
		/// Hoare-style quicksort over positions L to R of SortList, whose items must be
		/// TIntegerObject. After each list swap, the Values of the two items are passed to
		/// Grid.ExchangeRows so the grid makes the same exchange. The left part is sorted by
		/// recursion and the right part by looping again with L moved to I.
		/// </summary>
		internal static void QuickSortTreeGridRows(TObjectList SortList, int L, int R, TListSortCompare SCompare, TTreeGridMd Grid)
		{
			int I, J;
			do {
				I = L;
				J = R;
				// The pivot is the middle item, held as an object; for L 0 and R 5 it sits at
				// position 2. The unsigned shift keeps the midpoint correct even if L + R exceeds
				// the int range.
				object P = ((TList)SortList)[(int)((uint)(L + R) >> 1)];
				do {
					while (SCompare(((TList)SortList)[I], P) < 0)
						I++;
					while (SCompare(((TList)SortList)[J], P) > 0)
						J--;
					if (I <= J) {
						SortList.Exchange(I, J);
						{
							SimpleObjects.TIntegerObject Int1 = ((SimpleObjects.TIntegerObject)((TList)SortList)[I]);
							SimpleObjects.TIntegerObject Int2 = ((SimpleObjects.TIntegerObject)((TList)SortList)[J]);
							Grid.ExchangeRows(Int1.Value, Int2.Value);
						}
						I++;
						J--;
					}
				} while (!(I > J));
				if (L < J)
					QuickSortTreeGridRows(SortList, L, J, SCompare, Grid);
				L = I;
			} while (!(I >= R));
		}

		/// <summary>
		/// Installs the read filter, registers the eleven built-in model classes in the registry,
		/// and clears the last read path.
		/// </summary>
		public static void InitializeModels()
		{
			TModelManager.ReadMdFilter = new TReadMdFilter();
			TRegisteredModels.GetInstance(TRegisteredModels.i.dm).RegisterModel(TMd.j.dn);
			TRegisteredModels.GetInstance(TRegisteredModels.i.dm).RegisterModel(TIndLstMd.p.du);
			TRegisteredModels.GetInstance(TRegisteredModels.i.dm).RegisterModel(TGridMd.x.ed);
			TRegisteredModels.GetInstance(TRegisteredModels.i.dm).RegisterModel(TTreeGridMd.ab.eh);
			TRegisteredModels.GetInstance(TRegisteredModels.i.dm).RegisterModel(TColMd.aa.eg);
			TRegisteredModels.GetInstance(TRegisteredModels.i.dm).RegisterModel(TFldMd.z.ef);
			TRegisteredModels.GetInstance(TRegisteredModels.i.dm).RegisterModel(TStrMd.ae.ek);
			TRegisteredModels.GetInstance(TRegisteredModels.i.dm).RegisterModel(TIntMd.af.el);
			TRegisteredModels.GetInstance(TRegisteredModels.i.dm).RegisterModel(TFloatMd.ag.em);
			TRegisteredModels.GetInstance(TRegisteredModels.i.dm).RegisterModel(TDateMd.ah.en);
			TRegisteredModels.GetInstance(TRegisteredModels.i.dm).RegisterModel(TBoolMd.ai.eo);
			TModelManager.FLastReadPath = null;
		}

		/// <summary>
		/// Constants for the model XML files: a version string and a period as the decimal symbol.
		/// </summary>
		public const string cFileVersion = "1.01";
		public const char DecimalSymbolInXmlFiles = '.';
		internal static TRegisteredModels RegisterdModels;
		/// <summary>
		/// Fields marked TResourceKeyString hold a key made of the unit name and an identifier, not
		/// the message text itself.
		/// </summary>
		[TResourceKeyString()]
		public const string cCanNotFindParentModel = "MvModelUnit:cCanNotFindParentModel";
		[TResourceKeyString()]
		public const string cCanNotAddModel = "MvModelUnit:cCanNotAddModel";
		/// <summary>
		/// Three selection option names in fixed order, assigned in the static constructor.
		/// </summary>
		internal static readonly string[] TreeGridSelectionOptionStrArr;
	}
}
