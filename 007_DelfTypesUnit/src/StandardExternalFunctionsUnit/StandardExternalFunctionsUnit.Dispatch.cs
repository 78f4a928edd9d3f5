// StandardExternalFunctionsUnit: the DispatchFunction overrides of the standard rule functions whose classes
// (StandardExternalFunctionsUnit.cs) carry only the name. Parameters are read before any result is set, since
// setting a result clears them. Input that does not convert answers nothing (the result API has no error value).
using Borland.Delphi;
using Borland.Vcl.Units;
using DelfExternalFunctionUnit;
using SsnUnit = SSNNumberUnit.Units.SSNNumberUnit;

namespace StandardExternalFunctionsUnit
{
	internal partial class TMuteModeExternalFunction
	{
		// The engine command for mute mode is not known from the code; the rule gets an empty result.
		public override void DispatchFunction(TDelfExternalParamAndResult ParamAndResult) { ParamAndResult.ResultAsNothing(); }
	}

	internal partial class TDeleteEndlessRowExternalFunction
	{
		// The engine command that deletes a row is not known from the code; the rule gets an empty result.
		public override void DispatchFunction(TDelfExternalParamAndResult ParamAndResult) { ParamAndResult.ResultAsNothing(); }
	}

	internal partial class TSharesExternalFunction
	{
		// What GetShares reads is not known from the code; the rule gets an empty result.
		public override void DispatchFunction(TDelfExternalParamAndResult ParamAndResult) { ParamAndResult.ResultAsNothing(); }
	}

	internal partial class TSSNCheckExternalFunction
	{
		/// <summary>PnrOk(s): true when s is a valid SSN by the current SSN rules.</summary>
		public override void DispatchFunction(TDelfExternalParamAndResult ParamAndResult)
		{
			string S = ParamAndResult.ParameterCount > 0 ? ParamAndResult[0].Value.VStrOrEncoded : "";
			ParamAndResult.ResultAsBoolean = SsnUnit.CheckSsn(ref S, false);
		}
	}

	internal partial class TDateCheckExternalFunction
	{
		/// <summary>DateOk(s): true when s is a valid date.</summary>
		public override void DispatchFunction(TDelfExternalParamAndResult ParamAndResult)
		{
			TDateTime D;
			string S = ParamAndResult.ParameterCount > 0 ? ParamAndResult[0].Value.VStrOrEncoded : "";
			ParamAndResult.ResultAsBoolean = SysUtils.TryStrToDate(S, out D);
		}
	}

	internal partial class TStrToIntExternalFunction
	{
		public override void DispatchFunction(TDelfExternalParamAndResult ParamAndResult)
		{
			int V;
			if (ParamAndResult.ParameterCount > 0 && SysUtils.TryStrToInt(ParamAndResult[0].Value.VStrOrEncoded, out V))
				ParamAndResult.ResultAsInteger = V;
			else
				ParamAndResult.ResultAsNothing();
		}
	}

	internal partial class TStrToFloatExternalFunction
	{
		public override void DispatchFunction(TDelfExternalParamAndResult ParamAndResult)
		{
			double V;
			if (ParamAndResult.ParameterCount > 0 && SysUtils.TryStrToFloat(ParamAndResult[0].Value.VStrOrEncoded, out V))
				ParamAndResult.ResultAsDouble = V;
			else
				ParamAndResult.ResultAsNothing();
		}
	}

	internal partial class TStringToSsnExternalFunction
	{
		/// <summary>StringToSSN(s): s as an SSN value, in the form the SSN rules give it; nothing when invalid.</summary>
		public override void DispatchFunction(TDelfExternalParamAndResult ParamAndResult)
		{
			string S = ParamAndResult.ParameterCount > 0 ? ParamAndResult[0].Value.VStrOrEncoded : "";
			if (SsnUnit.CheckSsn(ref S, false))
				ParamAndResult.ResultAsSsn = S;
			else
				ParamAndResult.ResultAsNothing();
		}
	}

	internal partial class TConvertSsnToRuleExternalFunction
	{
		/// <summary>ExternalConvertSsnToRule(ssn, rule): the number written by the given SSN rule.</summary>
		public override void DispatchFunction(TDelfExternalParamAndResult ParamAndResult)
		{
			if (ParamAndResult.ParameterCount < 2) { ParamAndResult.ResultAsNothing(); return; }
			string S = ParamAndResult[0].Value.VStrOrEncoded;
			int Rule = ParamAndResult[1].AsInteger;
			ParamAndResult.ResultAsString = SsnUnit.ConvertSsnToRule(S, Rule);
		}
	}
}
