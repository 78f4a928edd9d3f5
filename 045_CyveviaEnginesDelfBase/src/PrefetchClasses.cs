/*
 * Creates one throwaway instance of each listed expression, type, value, exception, action and
 * helper class and keeps none of them, which loads and initialises these classes when
 * PrefetchClasses is constructed rather than at their first use elsewhere. Each call passes nulls,
 * zeros, false or empty strings, so every listed constructor must accept such arguments without
 * dereferencing them. A constructor that throws ends the whole prefetch, and the entries after it
 * are never created. The elapsed time is printed only when Dbg.time is set.
 */
using System;
namespace Cyvevia.Engines.Delf.Base
{
	public class PrefetchClasses
	{
		public PrefetchClasses()
		{
			// DateTime ticks are 100 ns, so dividing by 10000 gives milliseconds; the same fixed
			// offset is subtracted in the final line and cancels out of the elapsed time.
			long st = ((DateTime.Now.Ticks - 621355968000000000L) / 10000);

			// Expression nodes built with every operand null. Nothing is evaluated, so only
			// construction has to tolerate the nulls; ExprPi and ExprToday take no arguments at
			// all.
			new Cyvevia.Engines.Delf.Base.ExprAddDate(null, null);
			new Cyvevia.Engines.Delf.Base.ExprAddDate2(null, null);
			new Cyvevia.Engines.Delf.Base.ExprAddDouble(null, null);
			new Cyvevia.Engines.Delf.Base.ExprAddInt(null, null);
			new Cyvevia.Engines.Delf.Base.ExprAddList(null, null);
			new Cyvevia.Engines.Delf.Base.ExprAddString(null, null);
			new Cyvevia.Engines.Delf.Base.ExprAndBool(null, null);
			new Cyvevia.Engines.Delf.Base.ExprAny2String(null);
			new Cyvevia.Engines.Delf.Base.ExprAnythingIn(null);
			new Cyvevia.Engines.Delf.Base.ExprBool2String(null);
			new Cyvevia.Engines.Delf.Base.ExprConcat(null);
			new Cyvevia.Engines.Delf.Base.ExprDay(null);
			new Cyvevia.Engines.Delf.Base.ExprDaysInMonth(null);
			new Cyvevia.Engines.Delf.Base.ExprDiffDate(null, null);
			new Cyvevia.Engines.Delf.Base.ExprDivDouble(null, null);
			new Cyvevia.Engines.Delf.Base.ExprDivInt(null, null);
			new Cyvevia.Engines.Delf.Base.ExprDouble2String(null);
			new Cyvevia.Engines.Delf.Base.ExprEmpty(null);
			new Cyvevia.Engines.Delf.Base.ExprEqqAny(null, null);
			new Cyvevia.Engines.Delf.Base.ExprEqqDate(null, null);
			new Cyvevia.Engines.Delf.Base.ExprEqqDouble(null, null);
			new Cyvevia.Engines.Delf.Base.ExprEqqInt(null, null);
			new Cyvevia.Engines.Delf.Base.ExprExtFun(null, null, null, null);
			new Cyvevia.Engines.Delf.Base.ExprFilter(null, null);
			new Cyvevia.Engines.Delf.Base.ExprFun(null, null);
			new Cyvevia.Engines.Delf.Base.ExprFun0(null);
			new Cyvevia.Engines.Delf.Base.ExprFun1(null, null);
			new Cyvevia.Engines.Delf.Base.ExprFun2(null, null, null);
			new Cyvevia.Engines.Delf.Base.ExprFun3(null, null, null, null);
			new Cyvevia.Engines.Delf.Base.ExprFun4(null, null, null, null, null);
			new Cyvevia.Engines.Delf.Base.ExprGeDate(null, null);
			new Cyvevia.Engines.Delf.Base.ExprGeDouble(null, null);
			new Cyvevia.Engines.Delf.Base.ExprGeInt(null, null);
			new Cyvevia.Engines.Delf.Base.ExprGtDate(null, null);
			new Cyvevia.Engines.Delf.Base.ExprGtDouble(null, null);
			new Cyvevia.Engines.Delf.Base.ExprGtInt(null, null);
			new Cyvevia.Engines.Delf.Base.ExprHead(null);
			new Cyvevia.Engines.Delf.Base.ExprIf(null, null, null);
			new Cyvevia.Engines.Delf.Base.ExprInt2String(null);
			new Cyvevia.Engines.Delf.Base.ExprIsLeap(null);
			new Cyvevia.Engines.Delf.Base.ExprIsLocked(null);
			new Cyvevia.Engines.Delf.Base.ExprLeDate(null, null);
			new Cyvevia.Engines.Delf.Base.ExprLeDouble(null, null);
			new Cyvevia.Engines.Delf.Base.ExprLeInt(null, null);
			new Cyvevia.Engines.Delf.Base.ExprList(null);
			// The cast fixes which constructor receives the null, here the one taking a LocBind
			// array.
			new Cyvevia.Engines.Delf.Base.ExprLocBind((Cyvevia.Engines.Delf.Base.LocBind[]) null, null);
			new Cyvevia.Engines.Delf.Base.ExprLowerCase(null);
			new Cyvevia.Engines.Delf.Base.ExprLtDate(null, null);
			new Cyvevia.Engines.Delf.Base.ExprLtDouble(null, null);
			new Cyvevia.Engines.Delf.Base.ExprLtInt(null, null);
			new Cyvevia.Engines.Delf.Base.ExprMakeDefined(null);
			new Cyvevia.Engines.Delf.Base.ExprMap(null, null);
			new Cyvevia.Engines.Delf.Base.ExprMonth(null);
			new Cyvevia.Engines.Delf.Base.ExprMulDouble(null, null);
			new Cyvevia.Engines.Delf.Base.ExprMulInt(null, null);
			new Cyvevia.Engines.Delf.Base.ExprNeqAny(null, null);
			new Cyvevia.Engines.Delf.Base.ExprNeqDate(null, null);
			new Cyvevia.Engines.Delf.Base.ExprNeqDouble(null, null);
			new Cyvevia.Engines.Delf.Base.ExprNeqInt(null, null);
			new Cyvevia.Engines.Delf.Base.ExprNot(null);
			new Cyvevia.Engines.Delf.Base.ExprNotEmpty(null);
			new Cyvevia.Engines.Delf.Base.ExprOrBool(null, null);
			new Cyvevia.Engines.Delf.Base.ExprPi();
			new Cyvevia.Engines.Delf.Base.ExprRYear(null, null);
			new Cyvevia.Engines.Delf.Base.ExprRound(null, null);
			new Cyvevia.Engines.Delf.Base.ExprRound1(null);
			new Cyvevia.Engines.Delf.Base.ExprSort(null, null);
			new Cyvevia.Engines.Delf.Base.ExprString2String(null);
			new Cyvevia.Engines.Delf.Base.ExprSubDate(null, null);
			new Cyvevia.Engines.Delf.Base.ExprSubDouble(null, null);
			new Cyvevia.Engines.Delf.Base.ExprSubInt(null, null);
			new Cyvevia.Engines.Delf.Base.ExprTail(null);
			new Cyvevia.Engines.Delf.Base.ExprToday();
			new Cyvevia.Engines.Delf.Base.ExprTriNewDate(null, null, null);
			new Cyvevia.Engines.Delf.Base.ExprTrunc(null, null);
			new Cyvevia.Engines.Delf.Base.ExprTrunc1(null);
			new Cyvevia.Engines.Delf.Base.ExprTuple(null);
			new Cyvevia.Engines.Delf.Base.ExprUminusDouble(null);
			new Cyvevia.Engines.Delf.Base.ExprUminusInt(null);
			new Cyvevia.Engines.Delf.Base.ExprUpperCase(null);
			new Cyvevia.Engines.Delf.Base.ExprValid(null);
			new Cyvevia.Engines.Delf.Base.ExprValidSSN(null);
			new Cyvevia.Engines.Delf.Base.ExprWeekDay(null);
			new Cyvevia.Engines.Delf.Base.ExprWeekNo(null);
			new Cyvevia.Engines.Delf.Base.ExprYear(null);
			new Cyvevia.Engines.Delf.Base.ExprYearDay(null);
			new Cyvevia.Engines.Delf.Base.ExprZip(null);
			// Type descriptors; the integer arguments are passed through as given and are not
			// interpreted here.
			new Cyvevia.Engines.Delf.Base.TypeAny();
			new Cyvevia.Engines.Delf.Base.TypeBool(4);
			new Cyvevia.Engines.Delf.Base.TypeDate(10);
			new Cyvevia.Engines.Delf.Base.TypeDouble(5);
			new Cyvevia.Engines.Delf.Base.TypeEnum(null);
			new Cyvevia.Engines.Delf.Base.TypeInt(0);
			new Cyvevia.Engines.Delf.Base.TypeList(null);
			new Cyvevia.Engines.Delf.Base.TypeSsn(11);
			new Cyvevia.Engines.Delf.Base.TypeString(9);
			new Cyvevia.Engines.Delf.Base.TypeTuple(null);
			// Value objects built from zero, null or empty inputs, one per value class listed.
			new Cyvevia.Engines.Delf.Base.ValueDate(0, 0, 0);
			new Cyvevia.Engines.Delf.Base.ValueDouble(0);
			new Cyvevia.Engines.Delf.Base.ValueInt(0);
			new Cyvevia.Engines.Delf.Base.ValueList(null);
			new Cyvevia.Engines.Delf.Base.ValueNothing();
			new Cyvevia.Engines.Delf.Base.ValueSsn("");
			new Cyvevia.Engines.Delf.Base.ValueString("");
			new Cyvevia.Engines.Delf.Base.ValueUndefined();

			// The exception classes are only constructed, never thrown.
			new Cyvevia.Engines.Delf.Base.ParseError();
			new Cyvevia.Engines.Delf.Base.RuntimeError();
			new Cyvevia.Engines.Delf.Base.UndoException();

			// Action objects built with null parts and false flags; the Section cast on ActionSend
			// fixes which constructor is used.
			new Cyvevia.Engines.Delf.Base.ActionAssign(null,null,false);
			new Cyvevia.Engines.Delf.Base.ActionAssignMulti(null,null);
			new Cyvevia.Engines.Delf.Base.ActionIf(null,null,null);
			new Cyvevia.Engines.Delf.Base.ActionList(null);
			new Cyvevia.Engines.Delf.Base.ActionSend((Cyvevia.Engines.Delf.Base.Section) null, null, null);
			new Cyvevia.Engines.Delf.Base.ActionUndo();
			// A bare null second argument would fit both Restriction's Expr[] constructor and its
			// single-Expr constructor, so the cast selects the array one.
			new Cyvevia.Engines.Delf.Base.Restriction(null, (Cyvevia.Engines.Delf.Base.Expr[]) null);

			// Attribute, environment and bookkeeping helpers; AttrRefWithIndex receives -1 as its
			// first argument, and the rest get zeros, empty strings or null.
			new Cyvevia.Engines.Delf.Base.Attr();
			new Cyvevia.Engines.Delf.Base.AttrInt(null, null, "", 0, null, 0);
			new Cyvevia.Engines.Delf.Base.AttrRefWithIndex( - 1, 0, 0, null);
			new Cyvevia.Engines.Delf.Base.AttrRefWithSelection("", 0, 0, 0);
			new Cyvevia.Engines.Delf.Base.AttrRefWithoutSelection("", 0);
			new Cyvevia.Engines.Delf.Base.AttrValueDefault();
			new Cyvevia.Engines.Delf.Base.AttrValueEndlessTV(null);
			new Cyvevia.Engines.Delf.Base.AttrValueTV(null);
			new Cyvevia.Engines.Delf.Base.BoolRef();
			new Cyvevia.Engines.Delf.Base.EndlessInfo(null,0);
			new Cyvevia.Engines.Delf.Base.EventDef("",null);
			new Cyvevia.Engines.Delf.Base.EventHandler("",null,0,null);
			new Cyvevia.Engines.Delf.Base.HashRootInst(0,0);
			new Cyvevia.Engines.Delf.Base.LocBind(null);
			new Cyvevia.Engines.Delf.Base.SectionEnv(null,null);
			new Cyvevia.Engines.Delf.Base.Env();
			new Cyvevia.Engines.Delf.Base.TimeValue(null,false);
			new Cyvevia.Engines.Delf.Base.TimeValueArray(null,null);
			new Cyvevia.Engines.Delf.Base.VariableAttr(null);
			new Cyvevia.Engines.Delf.Base.VariableLocal(0);
			// Elapsed milliseconds since st, printed only when the Dbg.time switch is on; the
			// timing has no other effect.
			if (Dbg.time) Console.Out.WriteLine("PrefetchClasses dT = "+((DateTime.Now.Ticks - 621355968000000000L) / 10000-st));
		}
	}
}
