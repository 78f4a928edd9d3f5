using System;
using System.IO;

using Cyvevia.Engines.ReportCompiler.AjReport;

namespace Cyvevia.Engines.ReportCompiler 
{
	/// <summary>
	/// This class is the main entry in the compiler.
	/// </summary>
	public class ReportCompilerManager
	{
        public static ReportCompilerManager INSTANCE = new ReportCompilerManager();
        public static bool RemoveBookmarks = false;
		
		/// <summary>
		/// use DC Runner interface
		/// </summary>
		public const int iuDC = 1;
		/// <summary>
		/// use large DC-Runner interface
		/// </summary>
		public const int iuDCLong = 2;

		/// <summary>
		/// use query api interface
		/// </summary>
		public const int iuQ = 4;

		/// <summary>
		/// use fileexport interface
		/// </summary>
		public const int iuFE = 8;

		/// <summary>
		/// use comanda api interface
		/// </summary>
		public const int iuCA = 16;

		/// <summary>
		/// This is the main method to invoke the report compiler. It takes all the 
		/// necessary parameters to compile a report. This method calls other methods.
		/// It also adds one CompilerAddressInterface depending on which interfaceUsage
		/// that is selected.
		/// </summary>
		/// <param name="inFile">input. compiler template file, zipped.</param>
		/// <param name="outFile">output file. a compiled document based on the outputFormat property of the ReportCompilerManager</param>
		/// <param name="interfaceUsed"> combination of the constants iuCA, iuDC, iuDCLong, iuQ and iuFE</param>
		/// <param name="defRoot">default root to be used when no copte or other intercestive view is available.</param>
		/// <param name="defFormID">default formid to be used when no copte or other intercestive view is available.</param>
		/// <param name="defInstance">default instance to be used when no copte or other intercestive view is available.</param>
		/// <param name="defFieldFormat">default field format to be used when no cfm:format available.</param>
		/// <param name="WpDataId">use this wpDataId if the ca interface is used, otherwise it is unused.</param>
		/// <param name="defaultDivider">the divider to use when no divider is specified when formatting with "N" or "P".</param>
		/// <param name="useSumFieldAddress">indicate the sum fields should be checked for address value first when totals available.</param>
		/// <returns></returns>
		public bool CompileFile(string inFile, string outFile, int interfaceUsed, long defRoot, string defFormID, long defInstance, string defFieldFormat, long WpDataId, int defaultDivider, bool useSumFieldAddress) 
		{            

			ReportCompiler c = new ReportCompiler();

			c.XmlZipFile = new FileInfo(inFile);

            c.SetDefaultFieldFormat(defFieldFormat, defaultDivider);
			
			c.UseSumFieldAddress( useSumFieldAddress );

			// Only the iuCA bit is accepted; any combination without it throws before any
			// compiling starts.
			if ((interfaceUsed & iuCA)==iuCA) 
			{
					c.SetAddressInterface(new CaCompilerAddress(WpDataId));
			} 
			else 
			{
			    throw new System.Exception("Unknown address interface.");
			}

					// This second address interface is set after the CA one for every accepted
					// call; the value of iuDC in interfaceUsed is not checked here.
					c.SetAddressInterface(new DcCompileAddress((int)defRoot, defFormID, (int)defInstance, WpDataId));

			// The RTF is written to outFile before bookmarks can be stripped, so stripping always
			// works on the file just written.
			OpenOfficeCompiledDocuments compiledDocs = c.CompileWithNoExport();

			AjReport.AjReport aj = new AjXmlReport(compiledDocs);
			aj.generateOutput(new AjRtfOutputer(outFile));
			
			aj = null;
            if (RemoveBookmarks) RemoveBookmarksParser(outFile);
			return true;
		}

        /// <summary>
        /// Stripping is best effort: a missing file or any read, regex or write failure leaves the
        /// file as it was and is not reported.
        /// </summary>
        public static void RemoveBookmarksParser(string rtfFile)
        {
            if(System.IO.File.Exists(rtfFile))
            {
                try
                {
                    string areb_text = System.IO.File.ReadAllText(rtfFile);
                    // The lazy match stops at the first closing brace, so each bookmark group is
                    // replaced by an empty group "{}" and the braces stay balanced.
                    string areb_text_processed = System.Text.RegularExpressions.Regex.Replace(areb_text, System.Text.RegularExpressions.Regex.Escape(@"{\*\bkmkstart") + "(.*?)" + System.Text.RegularExpressions.Regex.Escape("}"), "{}");
                    areb_text_processed = System.Text.RegularExpressions.Regex.Replace(areb_text_processed, System.Text.RegularExpressions.Regex.Escape(@"{\*\bkmkend") + "(.*?)" + System.Text.RegularExpressions.Regex.Escape("}"), "{}");
                    // The file is rewritten only when a bookmark was actually removed.
                    if (!areb_text.Equals(areb_text_processed)) System.IO.File.WriteAllText(rtfFile, areb_text_processed);
                }
                catch { }
            }
        }
	
		/// <summary>
		/// Private constructor: INSTANCE is the only instance, though CompileFile keeps no state
		/// between calls.
		/// </summary>
		ReportCompilerManager()
		{
		}
			
	}
}
