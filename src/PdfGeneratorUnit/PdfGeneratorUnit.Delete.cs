// PdfGeneratorUnit.RunDeleteFileWithCheck: deletes a temporary page file after it went into the PDF; a file that
// stays behind is logged with the caller's name (the first commit calls it without declaring it).
namespace PdfGeneratorUnit.Units
{
  partial class PdfGeneratorUnit
  {
    public static void RunDeleteFileWithCheck(string FileName, string Caller)
    {
      try { if (System.IO.File.Exists(FileName)) System.IO.File.Delete(FileName); }
      catch (System.Exception E) { System.Diagnostics.Trace.WriteLine(Caller + ": " + FileName + " not deleted: " + E.Message); }
    }
  }
}
