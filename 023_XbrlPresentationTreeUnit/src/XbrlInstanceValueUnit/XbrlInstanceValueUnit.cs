/*
 * Holds the values collected for export to an XBRL instance and writes them as XML element nodes.
 * TXbrlInstanceValue adds a text value, a numeric value and a context reference to the base value.
 * CreateContext finds or adds a matching context and stores its ID. Export then writes one element
 * per value with contextRef, plus unitRef and decimals for numeric settings, or a wrapper element
 * with the child values for tuples. TXbrlInstanceValueList accepts only values with a setting and
 * a non-empty text, merges or removes duplicates of the same element and context after sorting,
 * and exports its items in order.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Borland.Delphi.Units;
using XbrlPackageTypes;
using XbrlValueBaseUnit;
using XbrlExportElementSettingUnit;
using XbrlContextUnit;
using XbrlInstanceUnit;
using XbrlUtilsUnit;
using CYVEVIAMessagesUnit;
using XbrlUnitUnit;
using OleVariant = System.Object;

/// <summary>XbrlInsstanceValueUnit: Elements for the instance</summary>
namespace XbrlInstanceValueUnit
{
	namespace Units
	{
		partial class XbrlInstanceValueUnit
		{
			static XbrlInstanceValueUnit()
			{
			}
			
		}
	}


	/// <seealso cref="T:XbrlValueBaseUnit.TXbrlValueBaseList"/>
	/// <summary>Class implementing a simple list of instance values</summary>
	[TUnitName("XbrlInstanceValueUnit")]
	public class TXbrlInstanceValueList : TXbrlValueBaseList
	{
		/// <summary>
		/// Casts each item, so every stored item must be a TXbrlInstanceValue.
		/// </summary>
		internal TXbrlInstanceValue GetItems([In] int Index)
		{
			return ((TXbrlInstanceValue) base[Index]);
		}
		
		
		/// <remarks>
		///This method is used for sorting before checking duplicates
		///</remarks>
		internal int CompareInstanceValue(object Item1, object Item2)
		{
			// Orders by the setting's RefName, then by context ID, both compared case-sensitively;
			// two values count as duplicates only when both match, e.g. the same RefName with
			// contexts c1 and c1, while c1 and c2 stay distinct.
			int result = 0;
			TXbrlInstanceValue V1 = default(TXbrlInstanceValue);
			TXbrlInstanceValue V2 = default(TXbrlInstanceValue);
			V1 = (TXbrlInstanceValue) Item1;
			V2 = (TXbrlInstanceValue) Item2;
			result = SysUtils.WideCompareStr(V1.ExportElementSetting.RefName, V2.ExportElementSetting.RefName);
			if (result == 0)
			{
				result = SysUtils.WideCompareStr(V1.FContextRef, V2.FContextRef);
			}
			return result;
		}
		
		
		
		/// <seealso cref="M:XbrlValueBaseUnit.TXbrlValueBaseList.CreateChildOnLoad(Borland.Vcl.IXMLNode)"/>
		/// <remarks>
		///Has to be overridden for each special descendant class
		///</remarks>
		protected internal override TXbrlValueBase CreateChildOnLoad([In] IXMLNode aNode)
		{
			// Values read back from XML are built through the load constructor with default
			// creation functions.
			return new TXbrlInstanceValue(aNode, default(TXbrlValueBase.df));
		}
		
		
		
		/// <remarks>
		///Checks duplicates on WideString level,
		///joins or deletes them if selected by the user per HandleDuplicates.
		///
		///The list is sorted.
		///</remarks>
		public void CheckDuplicates(TXbrlHandleDuplicates HandleDuplicates)
		{
			// Holds the sum of a joined numeric pair, which is checked for infinity or NaN before
			// it replaces the earlier item's value.
			double CombinedValue = 0;
			// Sorting uses this comparer, so values with the same RefName and context end up next
			// to each other.
			this.CompareEvent = CompareInstanceValue;
			// assure sorted list
			this.Sorted = true;
			try
			{
				{
					int stop32 = this.Count - 1;
					// Walks from the end back to index 1, comparing each item with its
					// predecessor. Going backwards lets Delete(I) remove the current item without
					// shifting items not yet visited. The surviving earlier item takes part in the
					// next comparison, so three equal items A, A, A at 0 to 2 fold into one: 2
					// merges into 1, then 1 into 0.
					for (int I = stop32; I >= 1; --I)
					{
						TXbrlInstanceValue Item = this[I];
						TXbrlInstanceValue PrevItem = this[I - 1];
						// sorted: look for duplicates between neighbour items
						if (CompareInstanceValue(Item, PrevItem) == 0)
						{
							// numeric value
							if (Item.ExportElementSetting.IsNumeric && Item.JoinDuplicates && PrevItem.JoinDuplicates)
							{
								// numeric value
								CombinedValue = PrevItem.NumericValue + Item.NumericValue;
								// Example: two values of 1E308 sum to infinity, which raises
								// OverflowException instead of being stored.
								if (Double.IsInfinity(CombinedValue) || Double.IsNaN(CombinedValue))
								{
									throw (new OverflowException());
								}
								else
								{
									PrevItem.NumericValue = CombinedValue;
								}
								// The text is rebuilt from the new sum, e.g. 100 and 250 give the
								// text of 350 as FloatToString formats it, and the later item is
								// dropped.
								PrevItem.Value = PrevItem.FloatToString(PrevItem.NumericValue);
								Delete(I);
							}
							else
							{
								// alpanumeric
								// identical values: always delete the second one
								if (SysUtils.WideSameStr(Item.FValue, PrevItem.FValue))
								{
									// Texts equal under a case-sensitive comparison: the later
									// item is dropped whatever JoinDuplicates says.
									Delete(I);
								}
								else
								{
									// join duplicates or handle duplicates generally
									if (Item.JoinDuplicates && PrevItem.JoinDuplicates)
									{
										// Both items allow joining, so the texts are concatenated
										// in sorted order, e.g. "A" and "B" give "A, B".
										PrevItem.Value = PrevItem.Value + ", " + Item.Value;
										Delete(I);
									}
									else
									{
										// Neither pair allows joining, so the caller's option
										// decides: abort throws, join and delete first report an
										// error message and then act, and any other value throws.
										switch (HandleDuplicates)
										{
											case XbrlPackageTypes.TXbrlHandleDuplicates.xhdAbort:
												// Throwing here leaves the pairs after this index
												// already merged or removed, while the finally block
												// still switches sorting off.
												throw new Exception(SysUtils.Format(XbrlInstanceValueUnit.Units.XbrlInstanceValueUnit.TXbrlInstanceValueList_CheckDuplicates_DuplicateMsgAbort, new object[]{Item.ExportElementSetting.Caption, Item.ExportElementSetting.RefName}));
											case XbrlPackageTypes.TXbrlHandleDuplicates.xhdJoin:
												TMEPMessages.ErrMsg(TErrMsgKind.emError, 4500, SysUtils.Format(XbrlInstanceValueUnit.Units.XbrlInstanceValueUnit.TXbrlInstanceValueList_CheckDuplicates_DuplicateMsgJoin, new object[]{Item.ExportElementSetting.Caption, Item.ExportElementSetting.RefName}), "", "");
												PrevItem.Value = PrevItem.Value + ", " + Item.Value;
												Delete(I);
												break;
											case XbrlPackageTypes.TXbrlHandleDuplicates.xhdDelete:
												TMEPMessages.ErrMsg(TErrMsgKind.emError, 4501, SysUtils.Format(XbrlInstanceValueUnit.Units.XbrlInstanceValueUnit.TXbrlInstanceValueList_CheckDuplicates_DuplicateMsgDelete, new object[]{Item.ExportElementSetting.Caption, Item.ExportElementSetting.RefName}), "", "");
												Delete(I);
												break;
											default:
												throw (new Exception("TXbrlInstanceValueList.CheckDuplicates: Invalid option HandleDuplicates."));
										}
									}
								}
							}
						}
					}
				}
			}
		finally
			{
				// de-assure sorted list
				this.Sorted = false;
			}
		}
		
		
		/// <summary>
		/// Writes each item under ParentNode in the current list order.
		/// </summary>
		public void Export(IXMLNode ParentNode)
		{
			{
				int stop33 = this.Count - 1;
				for (int I = 0; I <= stop33; I++)
				{
					this[I].Export(ParentNode);
				}
			}
		}
		
		
		/// <summary>
		/// Items without a setting or with an empty text are freed instead of added, so a caller
		/// must not use an item after passing it in unless it ended up in the list.
		/// </summary>
		public void Add(TXbrlInstanceValue Item)
		{
			/*
			The ExportElementSetting must be assigned
			in order to find out which element to export the value for.
			Items without a value are not exported either.
			*/
			if (Item.ExportElementSetting != null && !String.IsNullOrEmpty(Item.FValue))
			{
				base.Add(Item);
			}
			else
			{
				// Item without ESettings not inserted in list
				Item.Free();
			}
		}
		
		static TXbrlInstanceValueList()
		{
			RuntimeHelpers.RunClassConstructor(typeof(XbrlInstanceValueUnit.Units.XbrlInstanceValueUnit).TypeHandle);
		}
		
		
		[Browsable(false)]
		[IndexerName("Items")]
		public TXbrlInstanceValue this[[In] int Index]
		{
			get
			{
				return this.GetItems(Index);
			}
		}
	}

	
	/// <seealso cref="T:XbrlValueBaseUnit.TXbrlValueBase"/>
	/// <summary>Class implementing a value (result from an XbrlExportElementSetting request)</summary>
	[TUnitName("XbrlInstanceValueUnit")]
	public partial class TXbrlInstanceValue : TXbrlValueBase
	{
		/// <summary>
		/// Text written as the element's content; Add tests it for emptiness and CheckDuplicates
		/// compares and concatenates it.
		/// </summary>
		internal string FValue;
		/// <summary>
		/// Added together when numeric duplicates are joined.
		/// </summary>
		internal double FNumericValue;
		/// <summary>
		/// ID of the context found by CreateContext, or empty when there was none.
		/// </summary>
		internal string FContextRef;
		
		/// <summary>
		/// Creates the child list on first access as a TXbrlInstanceValueList, so Export can cast
		/// the children back to TXbrlInstanceValue.
		/// </summary>
		protected internal override TXbrlValueBaseList GetChildValues()
		{
			TXbrlValueBaseList result = default(TXbrlValueBaseList);
			if (FChildValues == null)
			{
				FChildValues = new TXbrlInstanceValueList();
			}
			result = FChildValues;
			return result;
		}
		
		
		
		protected internal override TXbrlValueBase CreateChild(TXbrlExportElementSetting aElementSetting)
		{
			return new TXbrlInstanceValue(aElementSetting);
		}
		
		
		
		/// <summary>
		/// Copies the base fields, then the three fields of this type only when Source is also an
		/// instance value; otherwise they keep their current contents.
		/// </summary>
		public override void Assign(TXbrlValueBase Source)
		{
			base.Assign(Source);
			if (Source is TXbrlInstanceValue)
			{
				TXbrlInstanceValue S = (TXbrlInstanceValue) Source;
				FValue = S.FValue;
				FNumericValue = S.FNumericValue;
				FContextRef = S.FContextRef;
			}
		}
		
		
		/// <summary>
		/// A setting with a PrimaryItem gets a context keyed by that item's UniqueId and the
		/// dimension values. Without one, default elements get a plain period context, dimension
		/// elements get one keyed by the setting's own UniqueId, and every other kind gets none.
		/// </summary>
		public void CreateContext([In] IXbrlInstance Instance, TXbrlContextList ContextList)
		{
			TXbrlContext Context = default(TXbrlContext);
			if (ExportElementSetting.PrimaryItem != null)
			{
				Context = ContextList.FindOrAdd(ExportElementSetting.PeriodType, Period, StartPeriod, ExportElementSetting.PrimaryItem.UniqueId, DimensionValues);
			}
			else
			{
				switch (ExportElementSetting.Kind)
				{
					case XbrlExportElementSettingUnit.TXbrlExportElementKind.eekDefault:
						Context = ContextList.FindOrAdd(ExportElementSetting.PeriodType, Period, StartPeriod);
						break;
					case XbrlExportElementSettingUnit.TXbrlExportElementKind.eekDimension:
						Context = ContextList.FindOrAdd(ExportElementSetting.PeriodType, Period, StartPeriod, ExportElementSetting.UniqueId, DimensionValues);
						break;
					default:
						Context = null;
						break;
				}
			}
			if (Context != null)
			{
				FContextRef = Context.ID;
			}
			else
			{
				// An empty reference marks that there is no context; Export throws when it meets
				// one on a default or dimension element.
				FContextRef = "";
			}
		}
		
		
		
		public void Export(IXMLNode ParentNode)
		{
			// Only default and dimension kinds become value elements; tuples become a wrapper
			// element around their children, and any other kind writes nothing.
			if (ExportElementSetting.Kind == XbrlExportElementSettingUnit.TXbrlExportElementKind.eekDefault || ExportElementSetting.Kind == XbrlExportElementSettingUnit.TXbrlExportElementKind.eekDimension)
			{
				if (String.IsNullOrEmpty(FContextRef))
				{
					throw (new Exception("TXbrlInstanceValue.Export: Missing ContextRef for element id \"" + ExportElementSetting.RefName + "\"."));
				}
				IXMLNode ConceptNode = ParentNode.AddChild(ExportElementSetting.RefName, -1);
				ConceptNode.SetAttribute("contextRef", FContextRef);
				if (ExportElementSetting.IsNumeric)
				{
					// Numeric elements require a unit reference, and decimals is written from
					// Decimals through DecimalsToStr.
					if (String.IsNullOrEmpty(UnitRef))
					{
						throw (new Exception("TXbrlInstanceValue.Export: No Unit Ref set for element id \"" + ExportElementSetting.RefName + "\"."));
					}
					ConceptNode.SetAttribute("unitRef", UnitRef);
					ConceptNode.SetAttribute("decimals", TXbrlUtils.DecimalsToStr(Decimals));
				}
				ConceptNode.SetNodeValue(FValue);
			}
			else
			{
				if (ExportElementSetting.Kind == XbrlExportElementSettingUnit.TXbrlExportElementKind.eekTuple)
				{
					IXMLNode TupleNode = ParentNode.AddChild(ExportElementSetting.RefName, -1);
					{
						// Children are written in list order by the same method, so a child tuple
						// nests another wrapper element.
						int stop34 = ChildValues.Count - 1;
						for (int I = 0; I <= stop34; I++)
						{
							((TXbrlInstanceValue) ChildValues[I]).Export(TupleNode);
						}
					}
				}
			}
		}
		
		
		[Browsable(false)]
		public string Value
		{
			get
			{
				return FValue;
			}
			set
			{
				FValue = value;
			}
		}
		
		
		[Extended]
		[Browsable(false)]
		public double NumericValue
		{
			[return: Extended]
			get
			{
				return FNumericValue;
			}
			[param: Extended]
			set
			{
				FNumericValue = value;
			}
		}
		
		
		static TXbrlInstanceValue()
		{
			RuntimeHelpers.RunClassConstructor(typeof(XbrlInstanceValueUnit.Units.XbrlInstanceValueUnit).TypeHandle);
		}
		public TXbrlInstanceValue(TXbrlExportElementSetting aElementSetting) : base(aElementSetting)
		{
		}
		
		
		/// <summary>
		/// Load constructor used by CreateChildOnLoad.
		/// </summary>
		[TIdentifier("CreateOnLoad")]
		public TXbrlInstanceValue([In] IXMLNode aNode, [In, DefaultParameterValue(default(TXbrlValueBase.df))] TXbrlValueBase.df DefaultCreationFunctions) : base(aNode, DefaultCreationFunctions)
		{
		}
	}
}
