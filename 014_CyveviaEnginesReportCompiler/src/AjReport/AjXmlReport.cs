/*
 * Produces a report's header, footer and body by handing each call to an XmlToAjReport that is
 * built over the compiled documents and given this report to fill. Every override wraps its call
 * the same way: any exception's stack trace is written to the console and the exception is
 * rethrown.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Cyvevia.Engines.ReportCompiler.AjReport
{
	public class AjXmlReport : AjReport
	{
		internal XmlToAjReport transform;

		/// <summary>
		/// Setting this passes the value straight to the transform; it is not kept here and has no
		/// getter.
		/// </summary>
		public virtual ResourceOwnerInterface ResourceOwner
		{
			set
			{
				transform.ResourceOwner = value;
			}
		}

		public AjXmlReport(OpenOfficeCompiledDocuments compiledDocs)
            : base()
		{
			// One transform is created per report and shared by all five overrides, so
			// ResourceOwner can be set at any time after construction.
			transform = new XmlToAjReport(this, compiledDocs);
		}

		public override void  header(bool firstPage)
		{
			// An error in the transform is written to the console and passed on, so no report is
			// made with the part left empty or partly built.
			try
			{
				transform.header(firstPage);
			}
			catch (Exception e)
			{
				Console.WriteLine(e.StackTrace);
				// A bare throw rethrows the same exception with its original stack trace intact.
				throw;
			}
		}

		public override void  header(System.String sectionId)
		{
			try
			{
				transform.header(sectionId);
			}
			catch (Exception e)
			{
				Console.WriteLine(e.StackTrace);
				throw;
			}
		}

		public override void  footer(bool firstPage)
		{
			try
			{
				transform.footer(firstPage);
			}
			catch (Exception e)
			{
				Console.WriteLine(e.StackTrace);
				throw;
			}
		}

		public override void  footer(System.String sectionId)
		{
			try
			{
				transform.footer(sectionId);
			}
			catch (Exception e)
			{
				Console.WriteLine(e.StackTrace);
				throw;
			}
		}
		
		public override void  body()
		{
			try
			{
				transform.body();
			}
			catch (Exception e)
			{
				Console.WriteLine(e.StackTrace);
				throw;
			}
		}
	}
}
