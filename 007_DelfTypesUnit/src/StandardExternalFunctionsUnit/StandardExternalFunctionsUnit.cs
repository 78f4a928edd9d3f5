/*
 * Declares external functions derived from TDelfExternalFunction, each identified by the name it
 * passes to the base constructor. Two of them define DispatchFunction here. DebugOn sends command
 * 327 and returns nothing. IsEvalOn reports whether the evaluation-on state flag is set. The
 * remaining classes are declared partial; here each only fixes its name, kept in an internal
 * constant, and runs the unit's class constructor from its static constructor.
 */
using Borland.Delphi;
using Borland.Delphi.System;

namespace StandardExternalFunctionsUnit
{
	using DelfAddressUnit;
	using DelfExceptionsUnit;
	using DelfExternalFunctionUnit;
	using DelfInterfaceUnit;
	using DelfResourceStringsUnit;
	using DelfTypesUnit;

	/// <summary>
	/// Unlike the other classes, this one passes its name as a literal instead of a named constant.
	/// </summary>
	internal class TDebugOnExternalFunction : TDelfExternalFunction
	{
		public TDebugOnExternalFunction() :
			base("DebugOn")
		{
			// empty constructor
		}

		/// <summary>
		/// Builds a message with Version 991 and Command 327 and sends it with command 327. The
		/// return value of NotifyDelf is not used, and the result is set to nothing whatever the
		/// parameters are.
		/// </summary>
		public override void DispatchFunction(TDelfExternalParamAndResult ParamAndResult)
		{
			TBinMsgArgObj BinMsgArgObj;

			BinMsgArgObj = new TBinMsgArgObj();
			try
			{
				BinMsgArgObj.Version = 991;
				BinMsgArgObj.Command = 327;

				TDelfInterface.GetInstance(0).NotifyDelf(327, BinMsgArgObj);
				ParamAndResult.ResultAsNothing();
			}
			finally
			{
				// Freed in finally, so the message is released even when NotifyDelf throws.
				BinMsgArgObj.Free();
			}
		}

		/// <summary>
		/// Runs the unit's class constructor before this class is first used; every class below
		/// does the same.
		/// </summary>
		static TDebugOnExternalFunction()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StandardExternalFunctionsUnit.Units.StandardExternalFunctionsUnit).TypeHandle);
		}
	}

	/// <summary>
	/// Registers the rule name; its DispatchFunction override is in
	/// StandardExternalFunctionsUnit.Dispatch.cs.
	/// </summary>
	internal partial class TMuteModeExternalFunction : TDelfExternalFunction
	{
		internal const string txtMuteModeFunc = "MuteMode";

		public TMuteModeExternalFunction() :
			base(txtMuteModeFunc)
		{
			// empty constructor
		}

		static TMuteModeExternalFunction()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StandardExternalFunctionsUnit.Units.StandardExternalFunctionsUnit).TypeHandle);
		}
	}

	internal partial class TSSNCheckExternalFunction : TDelfExternalFunction
	{
		/// <summary>
		/// The name given to the base constructor is "PnrOk", which differs from the class name.
		/// </summary>
		internal const string txtSSNCheckFunc = "PnrOk";

		public TSSNCheckExternalFunction() :
			base(txtSSNCheckFunc)
		{
			// empty constructor
		}

		static TSSNCheckExternalFunction()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StandardExternalFunctionsUnit.Units.StandardExternalFunctionsUnit).TypeHandle);
		}
	}

	internal partial class TDateCheckExternalFunction : TDelfExternalFunction
	{
		/// <summary>
		/// The name given to the base constructor is "DateOk", which differs from the class name.
		/// </summary>
		internal const string txtDateCheckFunc = "DateOk";

		public TDateCheckExternalFunction() :
			base(txtDateCheckFunc)
		{
			// empty constructor
		}

		static TDateCheckExternalFunction()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StandardExternalFunctionsUnit.Units.StandardExternalFunctionsUnit).TypeHandle);
		}
	}

	internal partial class TStrToIntExternalFunction : TDelfExternalFunction
	{
		internal const string txtStrToInt = "StrToInt";

		public TStrToIntExternalFunction() :
			base(txtStrToInt)
		{
			// empty constructor
		}

		static TStrToIntExternalFunction()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StandardExternalFunctionsUnit.Units.StandardExternalFunctionsUnit).TypeHandle);
		}
	}

	internal partial class TStrToFloatExternalFunction : TDelfExternalFunction
	{
		internal const string txtStrToFloat = "StrToFloat";

		public TStrToFloatExternalFunction() :
			base(txtStrToFloat)
		{
			// empty constructor
		}

		static TStrToFloatExternalFunction()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StandardExternalFunctionsUnit.Units.StandardExternalFunctionsUnit).TypeHandle);
		}
	}

	internal partial class TSharesExternalFunction : TDelfExternalFunction
	{
		/// <summary>
		/// The name given to the base constructor is "GetShares".
		/// </summary>
		internal const string txtSharesFunc = "GetShares";

		public TSharesExternalFunction() :
			base(txtSharesFunc)
		{
		}

		static TSharesExternalFunction()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StandardExternalFunctionsUnit.Units.StandardExternalFunctionsUnit).TypeHandle);
		}
	}

	internal class TIsEvalOnExternalFunction : TDelfExternalFunction
	{
		internal const string txtIsEvalOn = "IsEvalOn";

		public TIsEvalOnExternalFunction() :
			base(txtIsEvalOn)
		{
		}

		/// <summary>
		/// Sets a result only when exactly one parameter is passed; with any other count the result
		/// is left unchanged. The flag is tested with a bitwise AND against DelfStates.
		/// </summary>
		public override void DispatchFunction(TDelfExternalParamAndResult ParamAndResult)
		{
			if (ParamAndResult.ParameterCount == 1)
			{
				ParamAndResult.ResultAsBoolean = (TDelfInterface.GetInstance(
					0).DelfStates & TDelfInterfaceStateSet.disDelfEvalOn) != 0;
			}
		}

		static TIsEvalOnExternalFunction()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StandardExternalFunctionsUnit.Units.StandardExternalFunctionsUnit).TypeHandle);
		}
	}

	internal partial class TStringToSsnExternalFunction : TDelfExternalFunction
	{
		/// <summary>
		/// The name given to the base constructor is "StringToSSN".
		/// </summary>
		internal const string txtStringToSsn = "StringToSSN";

		public TStringToSsnExternalFunction() :
			base(txtStringToSsn)
		{
		}

		static TStringToSsnExternalFunction()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StandardExternalFunctionsUnit.Units.StandardExternalFunctionsUnit).TypeHandle);
		}
	}

	internal partial class TConvertSsnToRuleExternalFunction : TDelfExternalFunction
	{
		/// <summary>
		/// The name given to the base constructor has an "External" prefix that the class name
		/// lacks.
		/// </summary>
		internal const string txtExternalConvertSsnToRule = "ExternalConvertSsnToRule";

		public TConvertSsnToRuleExternalFunction() :
			base(txtExternalConvertSsnToRule)
		{
		}

		static TConvertSsnToRuleExternalFunction()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StandardExternalFunctionsUnit.Units.StandardExternalFunctionsUnit).TypeHandle);
		}
	}

	internal partial class TDeleteEndlessRowExternalFunction : TDelfExternalFunction
	{
		/// <summary>
		/// The name given to the base constructor is "DeleteEndlessRow".
		/// </summary>
		internal const string txtDeleteEndlessRow = "DeleteEndlessRow";

		public TDeleteEndlessRowExternalFunction() :
			base(txtDeleteEndlessRow)
		{
		}

		static TDeleteEndlessRowExternalFunction()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StandardExternalFunctionsUnit.Units.StandardExternalFunctionsUnit).TypeHandle);
		}
	}
}
