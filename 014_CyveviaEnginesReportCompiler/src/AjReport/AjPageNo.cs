/*
 * A text run whose stored format holds %P and %T placeholders, which are replaced by the current
 * page number and page count when the text is read.
 */
using System;

namespace Cyvevia.Engines.ReportCompiler.AjReport
{
	
	public class AjPageNo:AjText,System.ICloneable
	{
		public virtual int Page
		{
			set
			{
				page = value;
			}
			
		}
		public virtual int MaxPage
		{
			set
			{
				maxPage = value;
			}
			
		}
		public virtual System.String Format
		{
			get
			{
				return text;
			}
			
		}
		internal int page;
		internal int maxPage;
		
		
		public AjPageNo(AjParagraph parent):base(parent, "%P(%T)")
		{
		}
		
		public AjPageNo(AjParagraph parent, System.String f):base(parent, f)
		{
		}
		
		public AjPageNo(AjParagraph parent, System.String f, AjFontTemplate parentFontTemplate):base(parent, f, parentFontTemplate)
		{
		}
		
		public override System.String getText()
		{
			System.String s = text;
			// Only the first %P and then the first %T are replaced; with the default format
			// "%P(%T)", page 3 of 10 gives "3(10)".
			int idx = s.IndexOf("%P");
			if (idx >= 0)
				s = s.Substring(0, (idx) - (0)) + System.Convert.ToString(page) + s.Substring(System.Math.Min(idx + 2, s.Length));
			idx = s.IndexOf("%T");
			if (idx >= 0)
				s = s.Substring(0, (idx) - (0)) + System.Convert.ToString(maxPage) + s.Substring(System.Math.Min(idx + 2, s.Length));
			return s;
		}

		/// <summary>
		/// Splits the format into tokens: at the index it returns "%P", "%T", or the literal text
		/// up to the next placeholder, and "" past the end; for "Page %P", index 0 gives "Page "
		/// and index 5 gives "%P".
		/// </summary>
		public virtual string getNextPartOfFormat(int index)
		{
			if (index >= text.Length)
				return "";
			int nextPage = text.IndexOf("%P", index);
			int nextMax = text.IndexOf("%T", index);
			if (index == nextPage)
				return "%P";
			if (index == nextMax)
				return "%T";
			int nextOther = text.Length;
			if ((nextPage >= index) && (nextPage < nextOther))
				nextOther = nextPage;
			if ((nextMax >= index) && (nextMax < nextOther))
				nextOther = nextMax;
			// copy next substring sentence
			return text.Substring(index, nextOther - (index));
		}

		/// <summary>
		/// The copy gets the format and a cloned font template; page and maxPage stay at zero until
		/// set again.
		/// </summary>
		public override System.Object Clone()
		{
			AjPageNo ajPageNo = new AjPageNo(parentParagraph, this.Format);
			ajPageNo.fontTemplate = (AjFontTemplate) fontTemplate.Clone();
			return ajPageNo;
		}
	}
}
