// Stand-in for the Office primary interop assemblies Microsoft.Office.Interop.Excel and .Word (COM automation
// of Excel and Word). Only the members the report exports call. Office isn't on this host: creating an
// application object fails as COM does when the server isn't registered, so callers take their "no Office" path.
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
  public enum XlHAlign { xlHAlignCenter = -4108, xlHAlignLeft = -4131, xlHAlignRight = -4152 }
  public interface Range { object AutoFit(); object this[object RowIndex, object ColumnIndex] { get; set; } }
  public interface Worksheet { Range Columns { get; } Range Cells { get; } }
  public interface Workbook { object ActiveSheet { get; } }
  public interface Workbooks { Workbook Add(object Template); }
  public interface Application { Workbooks Workbooks { get; } bool Visible { get; set; } }
  public class ApplicationClass : Application
  {
    public ApplicationClass() { throw new COMException("Class not registered: Excel.Application", unchecked((int)0x80040154)); }
    public Workbooks Workbooks => null;
    public bool Visible { get; set; }
  }
}

namespace Microsoft.Office.Interop.Word
{
  public interface Document { }
  public interface Documents { Document Add(ref object Template, ref object NewTemplate, ref object DocumentType, ref object Visible); }
  public class Application
  {
    public Application() { throw new COMException("Class not registered: Word.Application", unchecked((int)0x80040154)); }
    public Documents Documents => null;
    public bool Visible { get; set; }
  }
}
