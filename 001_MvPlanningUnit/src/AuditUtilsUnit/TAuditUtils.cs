/*
 * Provides two static helpers: one formats today's date through a numbered rule of the shared
 * date-rules instance, and one walks the files that match a search pattern one name per call. The
 * file walk keeps its position in a search record owned by the caller, so the first call must pass
 * FirstTime true and every later call false with the same record, until an empty string marks the
 * end. The remaining members forward object-model queries to TObjectHelper.
 */
using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace AuditUtilsUnit {
    [TUnitName("AuditUtilsUnit")]
    public partial class TAuditUtils {
        /// <summary>
        /// Forces the unit's class constructor to run first, so unit-level initialization is done
        /// before any member here is used.
        /// </summary>
        static TAuditUtils() => RuntimeHelpers.RunClassConstructor(typeof(AuditUtilsUnit.Units.AuditUtilsUnit).TypeHandle);

        [TMethod((ushort)4)]
        public static string CurrentDateToRule(li Self, int RuleNo) {
            // The date object is created before the try, so the finally block only ever frees an
            // object that was fully constructed.
            CYVEVIADateUnit.TCyveviaDate CurrentDate = 
                    new CYVEVIADateUnit.TCyveviaDate();
            try {
                CurrentDate.CurrentDate();
                // RuleNo is narrowed to ushort and then to byte, so in an unchecked context only
                // its low 8 bits reach the rule lookup; for example 258 becomes rule 2.
                return CYVEVIADateUnit.TDateRules.GetInstance().ConvertDateToMask(CurrentDate, (byte)((ushort)RuleNo));
            } finally {
                CurrentDate.Free();
            }
        }

        // Hittar rätt fil. Kan vara en lista på filer som används.
        [TMethod((ushort)4)]
        public static string GetDirFile(li Self, [In] string SearchStr, bool FirstTime, ref TSearchRec aSearchRec) {
            int lReturn;
            if (FirstTime) {
                // Starts a new search with the archive attribute mask and fills aSearchRec, which
                // later FindNext calls continue from.
                lReturn = SysUtils.FindFirst(SearchStr, SysUtils.faArchive, ref aSearchRec);
            } else {
                lReturn = SysUtils.FindNext(ref aSearchRec);
            }
            // A non-zero result means there is no further match or the search failed, and both
            // cases return an empty string.
            return lReturn == 0 ? aSearchRec.@Name : "";
        }
        
        public void Free() => TObjectHelper.Free(this);
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public __na21253d601aa31a4612b438b ClassType() => TObjectHelper.ClassType(this);
        [TMethod((ushort)4)]
        public static string ClassName(li Self) => TObjectHelper.ClassName(Self);
        [TMethod((ushort)4)]
        public static bool ClassNameIs(li Self, [In] string Name) => TObjectHelper.ClassNameIs(Self, Name);
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        [TMethod((ushort)4)]
        public static __na21253d601aa31a4612b438b ClassParent(li Self) => TObjectHelper.ClassParent(Self);
        [TMethod((ushort)4)]
        public static Type ClassInfo(li Self) => TObjectHelper.ClassInfo(Self);
        [TMethod((ushort)4)]
        public static bool InheritsFrom(li Self, __na21253d601aa31a4612b438b AClass) => TObjectHelper.InheritsFrom(Self, AClass);
        [TMethod((ushort)4)]
        public static System.Reflection.MemberInfo MethodAddress(li Self, [In] string AName) => TObjectHelper.MethodAddress(Self, AName);
        [TMethod((ushort)4)]
        public static string MethodName(li Self, System.Reflection.MemberInfo ACode) => TObjectHelper.MethodName(Self, ACode);
        public object FieldAddress([In] string AName) => TObjectHelper.FieldAddress(this, AName);
        public void Dispatch(ref object Message) => TObjectHelper.Dispatch(this, ref Message);
    }
}
