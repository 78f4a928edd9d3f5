/*
 * Base for usage tracking managers, sharing two static fields: FInstance, whose SkipTracking
 * decides IsTrackingEnabled, and FPaused, a nesting pause counter. The static Add overloads record
 * a module and action only while the metaclass reports tracking on and no pause is active.
 * GetServer supplies the server address from the settings, and subclasses provide the system name
 * and temp file.
 */
using MetaTTrackingManager = TrackingManagerUnit.TTrackingManager.z;
using System;
using System.Runtime.InteropServices;

namespace TrackingManagerUnit
{
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using TrackingXml;
	using VelvoZo;
	using CyveviaSystemTypes;
	using CYVEVIASettingsUnit;
	using Borland.Delphi;
	using _TClass = Borland.Delphi.TClass;
	
    [TUnitNameAttribute("TrackingManagerUnit")]
    public abstract partial class TTrackingManager
    {
        /// <summary>
        /// Returns true only when the customer ID matches one of the three listed IDs, compared
        /// case-insensitively, and the Testing setting is false. ID 62617 gives true with Testing
        /// false and false with Testing true; any other ID gives false.
        /// </summary>
        internal bool SkipTracking()
		{
			
			bool Skip;
            string IdRN;
            IdRN = CyveviaSystemTypes.TMEPGlobal.GetInstance().CustomerInfo.ID;
            if (!(SysUtils.AnsiSameText(IdRN, "62617") || SysUtils.AnsiSameText(IdRN, "63119") || SysUtils.AnsiSameText(IdRN, "17929"))
							|| CYVEVIASettingsUnit.TMEPSettings.GetInstance().ReadBool("Usage Tracking", "Testing", false, false))
			{
                Skip = false;
			}
			else
			{

				Skip = true;
			}
			return Skip;
        } // SkipTracking
        

        protected internal virtual string GetServer()
		{
			string Result;
			
			Result = CYVEVIASettingsUnit.TMEPSettings.GetInstance().ReadString("Usage Tracking", "Webserver", "http://usage-tracking.example", false);
			if (string.CompareOrdinal(StrUtils.RightStr(Result, 1), "/") != 0)
			{
				
				Result = Result + "/";
			}
            return Result;
        } // GetServer

		/// <summary>
		/// This and the following members forward to TObjectHelper, passing the instance or the
		/// metaclass, so the class exposes the usual TObject operations.
		/// </summary>
		public void Free()
        {
            TObjectHelper.Free(this);
        }

        [return: TAliasTypeAttribute(typeof(_TClass))]
        public _TClass ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        public static string ClassName(MetaTTrackingManager Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        public static bool ClassNameIs(MetaTTrackingManager Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [return: TAliasTypeAttribute(typeof(_TClass))]
        public static _TClass ClassParent(MetaTTrackingManager Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        public static System.Type ClassInfo(MetaTTrackingManager Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        public static bool InheritsFrom(MetaTTrackingManager Self, _TClass AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        public static System.Reflection.MemberInfo MethodAddress(MetaTTrackingManager Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        public static string MethodName(MetaTTrackingManager Self, System.Reflection.MemberInfo ACode)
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
		
		protected internal abstract string GetSystemName();
        protected internal abstract string GetTempFile();

		/// <summary>
		/// Tracking and IsPaused are checked here and again in the two-argument overload, so this
		/// path evaluates both conditions twice.
		/// </summary>
		public static void Add(MetaTTrackingManager Self, string AModule)
		{
			if (Self.Tracking(false) && !IsPaused(Self))
			{
				Add(Self, AModule, "");
			}
		}

		public static void Add(MetaTTrackingManager Self, string AModule, string AAction)
		{
			if (Self.Tracking(false) && !IsPaused(Self))
			{
				Self.Add(AModule, AAction, "");
			}
		}

		public static bool IsPaused(MetaTTrackingManager Self)
		{
			return FPaused != 0;
		}

		/// <summary>
		/// True only when the Enabled setting is on and FInstance does not skip tracking.
		/// SkipTracking is called only when the setting is on, so FInstance must be assigned by
		/// then.
		/// </summary>
		public static bool IsTrackingEnabled(MetaTTrackingManager Self)
		{
			int tmp0;
			if (!(CYVEVIASettingsUnit.TMEPSettings.GetInstance().ReadBool("Usage Tracking", "Enabled", false, false)
					&& !TTrackingManager.FInstance.SkipTracking()))
			{
				tmp0 = 0;
			}
			else
			{
				tmp0 = 1;
			}
			
			return (tmp0 != 0);
		}

		/// <summary>
		/// Pauses nest: two PauseTracking calls need two RestartTracking calls before IsPaused
		/// turns false. The counter is not clamped, so an unmatched restart leaves it negative, and
		/// a negative count also reads as paused.
		/// </summary>
		public static void PauseTracking(MetaTTrackingManager Self)
		{
			FPaused++;
		}

		public static void RestartTracking(MetaTTrackingManager Self)
		{
			FPaused--;
		}

		public static void SetTrackingEnabled(MetaTTrackingManager Self, [In] bool Value)
		{
			CYVEVIASettingsUnit.TMEPSettings.GetInstance().WriteBool("Usage Tracking", "Enabled", Value, false);
		}

		/// <summary>
		/// Always throws, so callers get an exception instead of an upload.
		/// </summary>
		public static void Upload(MetaTTrackingManager Self)
		{
			throw new Exception("Tracking upload not available!");
		}

		static TTrackingManager()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::TrackingManagerUnit.Units.TrackingManagerUnit).TypeHandle);
		}

		protected internal static TTrackingManager FInstance;
		protected internal static int FPaused;
    } // TTrackingManager
}
