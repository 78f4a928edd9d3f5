/*
 * Defines named checks over a list of SIE import errors and turns a check's outcome into a result
 * view model. A static constructor builds the default checks once, and each check body scans the
 * error list and returns the first error of one error type, or null when the list is null or holds
 * no such error. Run calls the body and hands the returned error to ImportTestResultViewModel
 * together with the audit storage unit, and a null return is treated as a pass.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace WeltaTix.Modules.Imports.Sie
{
  public class ImportTest {
    public static ReadOnlyCollection<ImportTest> DefaultTests { get; private set; }
    
    public string Name { get; private set; }
    public string Info { get; private set; }
    public ImportTestBody Body { get; private set; }

    static ImportTest()
    {
      // Each entry pairs a resource caption and info text with a body that matches one error type;
      // the list is wrapped read-only below so callers cannot add or remove default tests.
      List<ImportTest> defaultTests = new List<ImportTest>() {
        new ImportTest( Properties.Resources.Test3_Caption, Properties.Resources.Test3_Info, delegate(List<ISieImportControlServiceUnit.TSieImportError> errs)
        { if(errs == null) return null;
          else
          {
            // Returns on the first match, so with several errors of the same type only the
            // earliest in list order is reported.
            foreach(ISieImportControlServiceUnit.TSieImportError e in errs)
            {
              if(e is SieDiffAccountError)
                return e;
            }
            return null;
          }
        } ),
        
        new ImportTest( Properties.Resources.Test4_Caption, Properties.Resources.Test4_Info, delegate(List<ISieImportControlServiceUnit.TSieImportError> errs)
        { if(errs == null) return null;
          else
          {
            foreach (ISieImportControlServiceUnit.TSieImportError i in errs) {
              if(i is SieAccountKTYPError)
                return i;
            }
            return null;
          }
        } ),

        new ImportTest( Properties.Resources.Test6_Caption, Properties.Resources.Test6_Info, delegate(List<ISieImportControlServiceUnit.TSieImportError> errs)
        { if(errs == null) return null;
          else
          {
            foreach(ISieImportControlServiceUnit.TSieImportError o in errs)
            {
              if(o is SieBalanceImportError)
                return o;
            }
            return null;
          }
        } ),

        new ImportTest( Properties.Resources.Test7_Caption, Properties.Resources.SieImport_Test7_Info, delegate(List<ISieImportControlServiceUnit.TSieImportError> errs)
          { if(errs == null) return null;
            else
            {
              foreach(ISieImportControlServiceUnit.TSieImportError p in errs)
              {
                if(p is JournalEntryNotBalancedError)
                  return p;
              }
              return null;
            }
          } )
      };

      // DefaultTests is assigned only here, in the static constructor, so it is filled before any
      // member of ImportTest is first used.
      DefaultTests = new ReadOnlyCollection<ImportTest>(defaultTests);
    }

    public ImportTest( string name, string info, ImportTestBody body )
    {
      Name = name;
      Info = info;
      Body = body;
    }

    public ImportTestResultViewModel Run( AuditStorageUnit.TAuditStorageUnit auditStorageUnit, List<ISieImportControlServiceUnit.TSieImportError> errors )
    {
      // Only a null result counts as passing; any other object, whatever its type, marks the test
      // as failed and is passed on as the error to show.
      object error = Body( errors );
      return new ImportTestResultViewModel( auditStorageUnit, this, error == null, error );
    }

    /// <summary>
    /// Contract for a test body: given the import errors, return the offending error, or null when
    /// the test passes.
    /// </summary>
    public delegate object ImportTestBody( List<ISieImportControlServiceUnit.TSieImportError> errors );
  }
}
