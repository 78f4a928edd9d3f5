/*
 * Keeps an ordered list of period values, each an amount plus a defined flag, and answers whether
 * any of them is defined. Add wraps each amount and flag in a new TPeriodValue and appends it to
 * an interface list created in the constructor. GetCount and GetItem read that list back, both
 * directly and through explicit IPeriodValues members that forward to them. Dispose frees the list
 * once, and the other members pass object and class queries to TObjectHelper with the instance or
 * a TPeriodValuesMeta as Self.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace AMPeriodValueUnit
{
		[Borland.Delphi.TUnitNameAttribute("AMPeriodValueUnit")]
		public partial class TPeriodValues : IPeriodValues, System.IDisposable
		{
				/// <summary>
				/// Empty nested type that serves only as the Self parameter type of the static
				/// class-level methods.
				/// </summary>
				public class TPeriodValuesMeta : Borland.Delphi.__na21253d601aa31a4612b438b
				{
				}

				/// <summary>
				/// Backing list of period values, created in the constructor and freed in Dispose.
				/// Entries appended by Add keep their insertion order and are indexed from 0 to
				/// GetCount() - 1.
				/// </summary>
				internal Borland.Vcl.TInterfaceList FList;
				/// <summary>
				/// Set once Dispose has freed FList, so a second Dispose call skips freeing the
				/// list again.
				/// </summary>
				protected internal bool Disposed_;

				internal int GetCount()
				{
						var Result = default(int);
						Result = FList.Count;
						return Result;
				} // function TPeriodValues.GetCount

				/// <summary>
				/// The explicit interface members forward to the internal methods, so callers using
				/// IPeriodValues and code inside this assembly share one implementation.
				/// </summary>
				int IPeriodValues.GetCount()
				{
					return this.GetCount();
				}

				internal IPeriodValue GetItem(int I)
				{
						var Result = default(IPeriodValue);
						// The list stores items without their type, hence the cast. Every item
						// added through Add is a TPeriodValue, which implements IPeriodValue, so
						// the cast holds for those items.
						Result = (IPeriodValue)FList.get_Items(I);
						return Result;
				} // function TPeriodValues.GetItem

				IPeriodValue IPeriodValues.GetItem(int I)
				{
					 return this.GetItem(I);
				}

				public TPeriodValues() : base()
				{
						FList = new Borland.Vcl.TInterfaceList();
				} // constructor TPeriodValues.Create

				/// <summary>
				/// Virtual, so a subclass can extend cleanup by overriding and then calling this
				/// method.
				/// </summary>
				public virtual void Dispose()
				{
						if (!Disposed_)
						{
								FList.Free();
								Disposed_ = true;
						}
				} // destructor TPeriodValues.Destroy

				/// <summary>
				/// Creates a new TPeriodValue on each call, so adding equal amounts twice produces
				/// two separate entries.
				/// </summary>
				public void Add(Borland.Delphi.Currency Value, bool Defined)
				{
						FList.Add(new TPeriodValue(Value, Defined));
				} // procedure TPeriodValues.Add

				/// <summary>
				/// Linear scan that stops at the first defined item. Example: flags false, true,
				/// false give Max = 2, and the loop returns true at Index 1 without reading Index
				/// 2. An empty list gives Max = -1, the loop never runs and the result stays false.
				/// </summary>
				public bool DefinedValuesExists()
				{
						var Result = default(bool);
						var Max = default(int);
						Result = false;
						Max = GetCount() - 1;
						for (int Index = 0; Index <= Max; Index++)
						{
								if (GetItem(Index).Defined)
								{
										Result = true;
										break;
								}
						}
						return Result;
				} // function TPeriodValues.DefinedValuesExists

				/// <summary>
				/// Goes through TObjectHelper, while the list held in FList is released by this
				/// class's Dispose.
				/// </summary>
				public void Free()
				{
						TObjectHelper.Free(this);
				} // procedure TObject.Free

				[return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
				public Borland.Delphi.__na21253d601aa31a4612b438b ClassType()
				{
						var Result = default(Borland.Delphi.__na21253d601aa31a4612b438b);
						Result = TObjectHelper.ClassType(this);
						return Result;
				} // function TObject.ClassType

				[TMethodAttribute(4u)]
				public static string ClassName(TPeriodValuesMeta Self)
				{
						var Result = default(string);
						Result = TObjectHelper.ClassName(Self);
						return Result;
				} // function TObject.ClassName

				[TMethodAttribute(4u)]
				public static bool ClassNameIs(TPeriodValuesMeta Self, [In] string Name)
				{
						var Result = default(bool);
						Result = TObjectHelper.ClassNameIs(Self, Name);
						return Result;
				} // function TObject.ClassNameIs

				[TMethodAttribute(4u)]
				[return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
				public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(TPeriodValuesMeta Self)
				{
						var Result = default(Borland.Delphi.__na21253d601aa31a4612b438b);
						Result = TObjectHelper.ClassParent(Self);
						return Result;
				} // function TObject.ClassParent

				[TMethodAttribute(4u)]
				public static System.Type ClassInfo(TPeriodValuesMeta Self)
				{
						var Result = default(System.Type);
						Result = TObjectHelper.ClassInfo(Self);
						return Result;
				} // function TObject.ClassInfo

				[TMethodAttribute(4u)]
				public static bool InheritsFrom(TPeriodValuesMeta Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass)
				{
						var Result = default(bool);
						Result = TObjectHelper.InheritsFrom(Self, AClass);
						return Result;
				} // function TObject.InheritsFrom

				[TMethodAttribute(4u)]
				public static MemberInfo MethodAddress(TPeriodValuesMeta Self, [In] string AName)
				{
						var Result = default(MemberInfo);
						Result = TObjectHelper.MethodAddress(Self, AName);
						return Result;
				} // function TObject.MethodAddress

				[TMethodAttribute(4u)]
				public static string MethodName(TPeriodValuesMeta Self, MemberInfo ACode)
				{
						var Result = default(string);
						Result = TObjectHelper.MethodName(Self, ACode);
						return Result;
				} // function TObject.MethodName

				public object FieldAddress([In] string AName)
				{
						var Result = default(object);
						Result = TObjectHelper.FieldAddress(this, AName);
						return Result;
				} // function TObject.FieldAddress

				/// <summary>
				/// Passes Message by reference, so any change TObjectHelper makes to it reaches the
				/// caller.
				/// </summary>
				public void Dispatch(ref object Message)
				{
						TObjectHelper.Dispatch(this, ref Message);
				} // procedure TObject.Dispatch
		}
}
