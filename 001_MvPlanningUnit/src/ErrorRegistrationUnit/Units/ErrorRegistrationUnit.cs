/*
 * Holds two static objects, RegisterErrorSeeker and RegisterError, which the static constructor
 * sets to null. The constructor then forces System's class constructor, passes Finalization as a
 * _FinalizeHandler, and calls the empty Initialization. Finalization frees both objects and leaves
 * both fields null.
 */
using Borland.Delphi;

namespace ErrorRegistrationUnit.Units
{
	public sealed class ErrorRegistrationUnit
	{
		private static class TypeReferences
		{
			private readonly static TValidationControlType TValidationControlType;

			private readonly static IExecuteCommand IExecuteCommand;

			private readonly static TExecuteAction TExecuteAction;

			private readonly static TTimePoint TTimePoint;

			private readonly static IErrorSeeker IErrorSeeker;

			private readonly static TErrorInfo TErrorInfo;

			private readonly static TRegisterErrorSeeker TRegisterErrorSeeker;

			private readonly static IErrorView IErrorView;

			private readonly static TRegisterError TRegisterError;
		}

		internal static TRegisterErrorSeeker RegisterErrorSeeker;

		internal static TRegisterError RegisterError;

		public static void Finalization()
		{
			// FreeAndNil takes an object by ref, so each field is first copied to an object local.
			// The local is freed, and the nil result is cast back with as to clear the field. A
			// null field stays null.
			object local0 = RegisterErrorSeeker;
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref local0);
			RegisterErrorSeeker = (local0 as TRegisterErrorSeeker);
			object local1 = RegisterError;
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref local1);
			RegisterError = (local1 as TRegisterError);
		}

		static ErrorRegistrationUnit()
		{
			RegisterErrorSeeker = null;
			RegisterError = null;
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			// Finalization, wrapped in a _FinalizeHandler, goes to __na72c6c8fc57917a5275fac75
			// only after System's class constructor has run.
			Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new Borland.Delphi._FinalizeHandler(Finalization));
			Initialization();
		}

		public static void Initialization()
		{
		}
	}
}
