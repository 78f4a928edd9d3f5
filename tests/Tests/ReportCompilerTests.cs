using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml;
using CYVEVIAZipFileUnit;
using Cyvevia.Engines.ReportCompiler;
using Xunit;

namespace Tests
{
	/// <summary>014: compiled OpenOffice documents read from a zipped template and written back as a zip.</summary>
	public class ReportCompilerTests
	{
		[Fact]
		public void CompiledDocumentsAreWrittenIntoTheOutputZip()
		{
			string dir = Path.Combine(Path.GetTempPath(), "rc" + Guid.NewGuid()), inZip = Path.Combine(dir, "in.sxw"), outZip = Path.Combine(dir, "out.sxw");
			Directory.CreateDirectory(dir);
			IZipFile z = TZipFileFactory.GetZipFile(inZip);
			z.Zip(new MemoryStream(Encoding.UTF8.GetBytes("<office:document-content xmlns:office=\"http://openoffice.org/2000/office\"><office:body>Ann</office:body></office:document-content>")), "content.xml");
			z.Zip(new MemoryStream(Encoding.UTF8.GetBytes("<office:document-styles xmlns:office=\"http://openoffice.org/2000/office\"/>")), "styles.xml");
			z.Close();

			var Docs = new OpenOfficeCompiledDocuments(inZip);
			Docs.Content.DocumentElement.FirstChild.InnerText = "Ann Berg";
			new OpenOfficeExportFilter(new FileInfo(outZip)).export(Docs);

			var Out = new OpenOfficeCompiledDocuments(outZip);
			Assert.Equal("Ann Berg", Out.Content.DocumentElement.InnerText);
			Assert.Equal("document-styles", Out.Styles.DocumentElement.LocalName);
			Directory.Delete(dir, true);
		}

		/// <summary>The three parts given as strings, with no zip file set: the compile gives the documents.</summary>
		[Fact]
		public void PartsGivenAsStringsCompileWithoutAZipFile()
		{
			object c = Activator.CreateInstance(typeof(ReportCompilerManager).Assembly.GetType("Cyvevia.Engines.ReportCompiler.ReportCompiler"), true);
			Action<int, string> Set = (part, xml) => c.GetType().GetMethod("SetXmlString").Invoke(c, new object[] { part, xml });
			Set(0, "<njab><special-field-addresses/><special-field-formats/></njab>");
			Set(1, "<office:document-content xmlns:office=\"http://openoffice.org/2000/office\"><office:body>Ann</office:body></office:document-content>");
			Set(2, "<office:document-styles xmlns:office=\"http://openoffice.org/2000/office\"/>");
			var Docs = (OpenOfficeCompiledDocuments)c.GetType().GetMethod("CompileWithNoExport").Invoke(c, null);
			Assert.Equal("Ann", Docs.Content.DocumentElement.InnerText);
		}

		/// <summary>The default field formats that 051's compile (ReportCompilerUnit.CompileFile) builds when a document gives none,
		/// as the compiler reads them: one for each kind of field, the number's separators and on/off switches.</summary>
		[Fact]
		public void DefaultFormatsOfTheDocumentGeneratorAreReadByTheCompiler()
		{
			var f = new NjXMLFieldFormatManagerUnit.TFieldFormat { ShowZero = false, DecSeparator = ",", ThousandsSeparator = " ", MinDec = 2, MaxDec = 2 };
			var asm = typeof(ReportCompilerManager).Assembly;
			object c = Activator.CreateInstance(asm.GetType("Cyvevia.Engines.ReportCompiler.ReportCompiler"), true);
			c.GetType().GetMethod("SetDefaultFieldFormat").Invoke(c, new object[] { f.BuildDefaultFormatXmlStr("%C%Y-%M-%D", "%H:%M"), 1 });
			Func<CompilerFieldType, XmlElement> Default = t => (XmlElement)c.GetType().GetMethod("GetDefaultFormatElement", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { t });
			Assert.NotNull(Default(CompilerFieldType.typeString()));
			Assert.Equal("%H:%M", Default(CompilerFieldType.typeTime()).GetAttribute("format"));
			var format = asm.GetType("Cyvevia.Engines.ReportCompiler.FormatCompilerValues").GetMethod("formatDouble", new[] { typeof(double), typeof(XmlElement) });
			XmlElement number = Default(CompilerFieldType.typeNumber());
			Assert.Equal(("1\u00a0234,50", ""), ((string)format.Invoke(null, new object[] { 1234.5, number }), (string)format.Invoke(null, new object[] { 0.0, number })));
		}

		/// <summary>A document's condition in one pair of parentheses, with a decimal written with a dot, under the program's
		/// Swedish culture.</summary>
		[Fact]
		public void ConditionInParenthesesWithADecimalIsEvaluated()
		{
			var old = System.Threading.Thread.CurrentThread.CurrentCulture;
			_ = Borland.Vcl.Units.SysUtils.DecimalSeparator; // the program's format settings are taken from the culture it started in, not this one
			System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("sv-SE");
			try
			{
				var asm = typeof(ReportCompilerManager).Assembly;
				object e = Activator.CreateInstance(asm.GetType("Cyvevia.Engines.ReportCompiler.CompilerExpressionEvaluator"), true);
				Func<string, object> Parse = s => e.GetType().GetMethod("parseExpression").Invoke(e, new object[] { null, null, s });
				Assert.Equal(true, Parse("(2 > 1)"));
				Assert.Equal(true, Parse("1.5 > 1.25"));
			}
			finally { System.Threading.Thread.CurrentThread.CurrentCulture = old; }
		}

		/// <summary>max-dec-if-any: a value with decimals shows all max decimals, a whole number only the min ones.</summary>
		[Fact]
		public void MaxDecimalsIfAnyAreKeptForAValueWithDecimals()
		{
			var format = typeof(ReportCompilerManager).Assembly.GetType("Cyvevia.Engines.ReportCompiler.FormatCompilerValues").GetMethod("formatDouble", new[] { typeof(double), typeof(string), typeof(string), typeof(int), typeof(int), typeof(bool), typeof(bool) });
			Func<double, string> Format = d => (string)format.Invoke(null, new object[] { d, "", ",", 2, 4, false, true });
			Assert.Equal(("1,5000", "5,00"), (Format(1.5), Format(5)));
		}
	}
}
