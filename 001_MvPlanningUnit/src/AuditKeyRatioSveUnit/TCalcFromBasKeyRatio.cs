/*
 * Computes one key ratio for a year from values stored per financial year and term. Calc resolves
 * the financial-year date ranges for Year + 1 and Year + 2 into a TCalcFrame. It then maps the
 * ratio id either to one term read through the storage unit's KeyRatioManager or to a small
 * formula over several terms. CalcThisYear and CalcLastYear do the reads, while CheckFinite and
 * SaveDiv guard the arithmetic. The remaining members forward class and object services to
 * TObjectHelper.
 */
using System;
using System.Runtime.InteropServices;
using AuditKeyRatioSveUnit.Units;
using Borland.Delphi;

namespace AuditKeyRatioSveUnit
{
	[TUnitName("AuditKeyRatioSveUnit")]
	public partial class TCalcFromBasKeyRatio
	{
		#region unit AuditKeyRatioSveUnit
		/// <summary>
		/// Ids are tested in a fixed chain from A1 to A37, with A9.1 and A9.2 between A8 and A10,
		/// and an id matching none of them returns 0. Most ids return one term's value for the Year
		/// + 1 range; A5, A6, A17, A36 and A37 combine terms instead.
		/// </summary>
		[TMethod(4u)]
		public static double Calc(TMeta Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, [In] string Id, int Year)
		{
			// Frame holds the storage unit and both date ranges and is passed by reference, so
			// every helper call reads the same ranges.
			TCalcFrame Frame = new TCalcFrame();

			Frame.AppStorageUnit = AppStorageUnit;
			// Financial year Year + 1 gives the range CalcThisYear reads, and Year + 2 gives the
			// range CalcLastYear reads. A zero date from either lookup makes the matching helper
			// return 0 instead of querying.
			Frame.StartDate = CompDataUnit.TCompData.GetStartFinancialYearTDateTime(Frame.AppStorageUnit, Year + 1);
			Frame.EndDate = CompDataUnit.TCompData.GetEndFinancialYearTDateTime(Frame.AppStorageUnit, Year + 1);
			Frame.StartDateLastYear = CompDataUnit.TCompData.GetStartFinancialYearTDateTime(Frame.AppStorageUnit, Year + 2);
			Frame.EndDateLastYear = CompDataUnit.TCompData.GetEndFinancialYearTDateTime(Frame.AppStorageUnit, Year + 2);
			if (0 == Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Id, "A1"))
			{
				return CalcThisYear(ref Frame, "T1");
			}
			else
				if (0 == Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Id, "A2"))
				{
					return CalcThisYear(ref Frame, "R12");
				}
				else
					if (0 == Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Id, "A3"))
					{
						return CalcThisYear(ref Frame, "B11");
					}
					else
						if (0 == Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Id, "A4"))
						{
							return CalcThisYear(ref Frame, "B12");
						}
						else
							if (0 == Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Id, "A5"))
							{
								// Two-year average of B7 scaled by 365, divided by R1 times 1.25.
								// With B7 at 100 and 200 and R1 at 1000, D1 = 150 * 365 = 54750,
								// D2 = 1250 and the result is 43.8. CheckFinite runs on both
								// operands before SaveDiv, so a non-finite operand throws
								// OverflowException out of Calc rather than becoming 0.
								double D1 = 0.5 * (CalcLastYear(ref Frame, "B7") + CalcThisYear(ref Frame, "B7")) * 365;
								double D2 = CalcThisYear(ref Frame, "R1") * 1.25;

								return SaveDiv(CheckFinite(D1), CheckFinite(D2));
							}
							else
								if (0 == Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Id, "A6"))
								{
									// R1 over the two-year average of B6: R1 600 with B6 at 100
									// and 200 gives 600 / 150 = 4. Only the average is checked
									// before dividing, and the quotient is checked inside SaveDiv.
									double D2 = 0.5 * (CalcLastYear(ref Frame, "B6") + CalcThisYear(ref Frame, "B6"));

									return SaveDiv(CalcThisYear(ref Frame, "R1"), CheckFinite(D2));
								}
								else
									if (0 == Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Id, "A7"))
									{
										return CalcThisYear(ref Frame, "T42");
									}
									else
										if (0 == Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Id, "A8"))
										{
											return CalcThisYear(ref Frame, "R1");
										}
										else
											if (0 == Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Id, "A9.1"))
											{
												return CalcThisYear(ref Frame, "R20");
											}
											else
												if (0 == Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Id, "A9.2"))
												{
													return CalcThisYear(ref Frame, "R22");
												}
												else
													if (0 == Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Id, "A10"))
													{
														return CalcThisYear(ref Frame, "R17");
													}
													else
														if (0 == Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Id, "A11"))
														{
															return CalcThisYear(ref Frame, "B11");
														}
														else
															if (0 == Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Id, "A12"))
															{
																return CalcThisYear(ref Frame, "R6.1");
															}
															else
																if (0 == Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Id, "A13"))
																{
																	return CalcThisYear(ref Frame, "T18");
																}
																else
																	if (0 == Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Id, "A14"))
																	{
																		return CalcThisYear(ref Frame, "T16");
																	}
																	else
																		if (0 == Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Id, "A15"))
																		{
																			return CalcThisYear(ref Frame, "T17");
																		}
																		else
																			if (0 == Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Id, "A16"))
																			{
																				return CalcThisYear(ref Frame, "T15");
																			}
																			else
																				if (0 == Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Id, "A17"))
																				{
																					// B10 divided by R1 times 100: B10 50 and R1 1000
																					// give 50 / 100000 = 0.0005. An R1 of 0 makes D2
																					// zero, so SaveDiv returns 0.
																					double D2 = CalcThisYear(ref Frame, "R1") * 100;

																					return SaveDiv(CalcThisYear(ref Frame, "B10"), CheckFinite(D2));
																				}
																				else
																					if (0 == Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Id, "A18"))
																					{
																						return CalcThisYear(ref Frame, "T19");
																					}
																					else
																						if (0 == Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Id, "A19"))
																						{
																							return CalcThisYear(ref Frame, "G11");
																						}
																						else
																							if (0 == Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Id, "A20"))
																							{
																								return CalcThisYear(ref Frame, "G12");
																							}
																							else
																								if (0 == Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Id, "A21"))
																								{
																									return CalcThisYear(ref Frame, "G9");
																								}
																								else
																									if (0 == Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Id, "A22"))
																									{
																										return CalcThisYear(ref Frame, "T26");
																									}
																									else
																										if (0 == Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Id, "A23"))
																										{
																											return CalcThisYear(ref Frame, "T32");
																										}
																										else
																											if (0 == Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Id, "A24"))
																											{
																												return CalcThisYear(ref Frame, "T3");
																											}
																											else
																												if (0 == Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Id, "A25"))
																												{
																													return CalcThisYear(ref Frame, "G10");
																												}
																												else
																													if (0 == Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Id, "A26"))
																													{
																														return CalcThisYear(ref Frame, "G7");
																													}
																													else
																														if (0 == Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Id, "A27"))
																														{
																															return CalcThisYear(ref Frame, "G8");
																														}
																														else
																															if (0 == Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Id, "A28"))
																															{
																																return CalcThisYear(ref Frame, "T6");
																															}
																															else
																																if (0 == Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Id, "A29"))
																																{
																																	return CalcThisYear(ref Frame, "T4");
																																}
																																else
																																	if (0 == Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Id, "A30"))
																																	{
																																		return CalcThisYear(ref Frame, "G2");
																																	}
																																	else
																																		if (0 == Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Id, "A31"))
																																		{
																																			return CalcThisYear(ref Frame, "G1");
																																		}
																																		else
																																			if (0 == Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Id, "A32"))
																																			{
																																				return CalcThisYear(ref Frame, "G5");
																																			}
																																			else
																																				if (0 == Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Id, "A33"))
																																				{
																																					return CalcThisYear(ref Frame, "T27");
																																				}
																																				else
																																					if (0 == Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Id, "A34"))
																																					{
																																						return CalcThisYear(ref Frame, "G6");
																																					}
																																					else
																																						if (0 == Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Id, "A35"))
																																						{
																																							return CalcThisYear(ref Frame, "B25");
																																						}
																																						else
																																							if (0 == Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Id, "A36"))
																																							{
																																								// Difference of two terms for the same range; an
																																								// infinite or NaN difference throws
																																								// OverflowException to the caller.
																																								double Res = CalcThisYear(ref Frame, "R16") - CalcThisYear(ref Frame, "R15");

																																								return CheckFinite(Res);
																																							}
																																							else
																																								if (0 == Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Id, "A37"))
																																								{
																																									// Sum of R1 and R2, checked the same way: two values
																																									// near double.MaxValue add up to infinity and throw.
																																									double Res = CalcThisYear(ref Frame, "R1") + CalcThisYear(ref Frame, "R2");

																																									return CheckFinite(Res);
																																								}
																																								else
																																									return 0;
		}

		/// <summary>
		/// This member and the instance and class members after it pass the object, or the given
		/// TMeta, straight to TObjectHelper.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this);
		}

		[return: TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
		public Borland.Delphi.__na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		[TMethod(4u)]
		public static string ClassName(TMeta Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethod(4u)]
		public static bool ClassNameIs(TMeta Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethod(4u)]
		[return: TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
		public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(TMeta Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethod(4u)]
		public static Type ClassInfo(TMeta Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethod(4u)]
		public static bool InheritsFrom(TMeta Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(TMeta Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethod(4u)]
		public static string MethodName(TMeta Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

		/// <summary>
		/// Returns 0 without a lookup when either date of the range is zero. Otherwise it casts the
		/// storage unit to TAuditStorageUnit, so another storage type raises InvalidCastException,
		/// and asks its KeyRatioManager for Term over StartDate to EndDate.
		/// </summary>
		private static double CalcThisYear([In] ref TCalcFrame Frame, [In] string Term)
		{
			double _result;
			
			if (Frame.StartDate != (TDateTime)0 && Frame.EndDate != (TDateTime)0)
			{
				_result = ((AuditStorageUnit.TAuditStorageUnit)Frame.AppStorageUnit).KeyRatioManager.GetValueForYearAndTerm(Frame.StartDate, Frame.EndDate, Term);
			}
			else
			{
				_result = 0;
			}

			return _result;
		}

		/// <summary>
		/// Same as CalcThisYear, but over the range built from Year + 2, and guarded by that
		/// range's own zero-date check.
		/// </summary>
		private static double CalcLastYear([In] ref TCalcFrame Frame, [In] string Term)
		{
			double _result;
			
			if (Frame.StartDateLastYear != (TDateTime)0 && Frame.EndDateLastYear != (TDateTime)0)
			{
				_result = ((AuditStorageUnit.TAuditStorageUnit)Frame.AppStorageUnit).KeyRatioManager.GetValueForYearAndTerm(Frame.StartDateLastYear, Frame.EndDateLastYear, Term);
			}
			else
			{
				_result = 0;
			}

			return _result;
		}

		/// <summary>
		/// Finite values pass through unchanged; NaN and positive or negative infinity throw
		/// OverflowException. Calls made outside SaveDiv let that exception leave Calc.
		/// </summary>
		private static double CheckFinite(double Value)
		{
			if (double.IsNaN(Value) || double.IsInfinity(Value))
				throw new OverflowException();
			return Value;
		}

		/// <summary>
		/// A zero divisor returns 0 before dividing. Double division does not throw by itself, so
		/// the catch turns CheckFinite's OverflowException into 0. For example, 1e308 / 1e-10 is
		/// infinity and yields 0, and so does a NaN numerator.
		/// </summary>
		private static double SaveDiv(double D1, double D2)
		{
			double _result;
			
			try
			{
				if (D2 == 0)
				{
					_result = 0;
				}
				else
				{
					double D3 = D1 / D2;

					_result = CheckFinite(D3);
				}
			}
			catch (Exception)
			{
				_result = 0;
			}

			return _result;
		}
		#endregion unit AuditKeyRatioSveUnit
	}
}
