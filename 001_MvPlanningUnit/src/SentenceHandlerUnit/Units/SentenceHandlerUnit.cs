/*
 * Holds one shared TSentenceHandler reference and supplies SortOrder, a three-way comparison that
 * orders TSentence objects by category and then by description. The static constructor clears the
 * shared reference first and then initializes the VCL, XML, model, options and string types in
 * order. SortOrder takes plain objects and casts them itself.
 */
namespace SentenceHandlerUnit.Units {
    using System;
    
    
    public sealed class SentenceHandlerUnit {
        
        /// <summary>
        /// Process-wide reference that the static constructor leaves as null, so callers must check
        /// for null before using it.
        /// </summary>
        internal static TSentenceHandler SentenceHandler;
        
        static SentenceHandlerUnit() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SentenceHandlerUnit).TypeHandle);
            // Cleared before any dependency is initialized, so a value stored during one of the
            // later class constructors is not overwritten here.
            SentenceHandler = null;
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDoc).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDom).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(OptionsUnit.Units.OptionsUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditAppUnit.Units.AuditAppUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditStrings.Units.AuditStrings).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
        }
        
        /// <summary>
        /// Both arguments must be TSentence instances, because the as casts turn anything else into
        /// null and reading its fields then throws NullReferenceException. String.Compare is
        /// culture-sensitive and ranks a null string below any other string. Example: categories
        /// "Audit" and "Bank" give -1. Both "Risk" with descriptions "Loan" and "Cash" give 1.
        /// Equal category and description give 0.
        /// </summary>
        internal static int SortOrder(object Item1, object Item2) {
            TSentence A = (Item1 as TSentence);
            TSentence L = (Item2 as TSentence);
            if (((System.String.Compare(A.FCategory, L.Category) < 0) 
                        || ((System.String.Compare(A.FCategory, L.FCategory) == 0) 
                        && (System.String.Compare(A.FDescription, L.FDescription) < 0)))) {
                return -1;
            }
            else {
                // This branch is reached when the first item does not sort earlier. Equal category
                // and equal description is the only case reported as 0; every other case returns
                // 1.
                if (((System.String.Compare(A.FCategory, L.FCategory) == 0) 
                            && (System.String.Compare(A.FDescription, L.FDescription) == 0))) {
                    return 0;
                }
                else {
                    return 1;
                }
            }
        }
    }
}
