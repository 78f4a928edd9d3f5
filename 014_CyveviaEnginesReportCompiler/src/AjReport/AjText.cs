/*
 * Represents a run of text with its own font template, built from the paragraph's template or from
 * a given one. Font builds a drawing font from that template. The width methods measure the text
 * with this font and cache the result for the getters that take no arguments. getText is virtual,
 * so measuring uses whatever text a subclass produces.
 */
using System;
using System.Drawing;

//Class AjText

namespace Cyvevia.Engines.ReportCompiler.AjReport
{
	
	public class AjText:System.ICloneable
	{
		public virtual string GenericFontFamily 
		{
			get { return fontTemplate.GenericFontFamily; }
			set { fontTemplate.GenericFontFamily = value; }
		}
		public virtual System.String FontName
		{
			get
			{
				return fontTemplate.FontName;
			}
			
			set
			{
				fontTemplate.FontName = value;
			}
			
		}
		public virtual int FontSize
		{
			get
			{
				return fontTemplate.FontSize;
			}
			
			set
			{
				fontTemplate.FontSize = value;
			}
			
		}
		public virtual System.Drawing.Color FontColor
		{
			get
			{
				return fontTemplate.FontColor;
			}
			
			set
			{
				fontTemplate.FontColor = value;
			}
			
		}
		public virtual System.Drawing.Color BgColor
		{
			get
			{
				return fontTemplate.BgColor;
			}
			
			set
			{
				fontTemplate.BgColor = value;
			}
			
		}
		public virtual int FontUnderlined
		{
			set
			{
				fontTemplate.FontUnderlined = value;
			}
			
		}
		public virtual AjParagraph ParentParagraph
		{
			get
			{
				return parentParagraph;
			}
			
		}
		public virtual System.Drawing.Font Font
		{
			get
			{
				string fontName=fontTemplate.FontName;
				int fontSize=fontTemplate.FontSize;
            
				// Sub- and superscript use 58 percent of the size, computed in integer arithmetic
				// before rounding, so 10 gives 5 and 11 gives 6.
				if(fontTemplate.SuperScript.StateOn)
				{
					// calculate relative size
					fontSize = (int)System.Math.Round((double)(fontSize * SUB_SUPER_REL_SIZE/100)); 
				}
				else if(fontTemplate.SubScript.StateOn)
				{
					// calculate relative size
					fontSize = (int)System.Math.Round((double)(fontSize * SUB_SUPER_REL_SIZE/100));
				}
            
				// Bold adds 1 and italic 2, matching the FontStyle Bold and Italic flags;
				// underline and strikethrough are not part of the returned font.
				int attributes = 0;
				if(fontTemplate.Bold.StateOn)
					attributes++;
				if(fontTemplate.Italic.StateOn)
					attributes+=2;
				return new Font(fontName, fontSize, (FontStyle) attributes);

					
			}
			
		}
		public virtual bool UseBgColor
		{
			get
			{
				return fontTemplate.UseBgColor;
			}
			
		}
		public virtual AjFontTemplate.FontState SubScript
		{
			get
			{
				return fontTemplate.SubScript;
			}
			
		}
		public virtual AjFontTemplate.FontState SuperScript
		{
			get
			{
				return fontTemplate.SuperScript;
			}
			
		}
		public virtual AjFontTemplate.FontState Underlined
		{
			get
			{
				return fontTemplate.Underlined;
			}
			
		}
		public virtual AjFontTemplate.FontState Strikethrough
		{
			get
			{
				return fontTemplate.Strikethrough;
			}
			
		}
		public virtual AjFontTemplate.FontState Bold
		{
			get
			{
				return fontTemplate.Bold;
			}
			
		}
		public virtual AjFontTemplate.FontState Italic
		{
			get
			{
				return fontTemplate.Italic;
			}
			
		}
		internal const int SUB_SUPER_REL_SIZE = 58;
		internal const int SUB_SUPER_OFFSET = 33; //percent over/below
		internal AjParagraph parentParagraph;
		internal AjFontTemplate fontTemplate; 
		internal System.String text;
		internal double widthCm;
		internal double widthDpi;

		
		/// <summary>
		/// Each constructor builds a fresh font template from the paragraph's template, from a
		/// given template, or from a given template with a linked one.
		/// </summary>
		public AjText(AjParagraph parent, System.String t)
		{
			parentParagraph = parent;
			fontTemplate = new AjFontTemplate(parent.FontTemplate);
			text = t;
		}
		
		public AjText(AjParagraph parent, System.String t, AjFontTemplate parentFontTemplate)
		{
			parentParagraph = parent;
			fontTemplate = new AjFontTemplate(parentFontTemplate);
			text = t;
		}
		public AjText(AjParagraph parent, System.String t, AjFontTemplate parentFontTemplate, AjFontTemplate linkedFontTemplate)
		{
			parentParagraph = parent;
			fontTemplate = new AjFontTemplate(parentFontTemplate, linkedFontTemplate);
			text = t;
		}
		
		public virtual System.Object Clone()
		{
			// The copy has the same paragraph and text and a cloned font template; cached widths
			// are not copied.
			AjText at = new AjText(parentParagraph, text);
			at.fontTemplate = (AjFontTemplate) fontTemplate.Clone();
			return at;
		}

		//================ AjText =====================================
		// General
		public virtual void  setAttributes(bool on, int attributes)
		{
			fontTemplate.setAttributes(on, attributes);
		}
		
		public virtual System.String getText()
		{
			return text;
		}
		
		public virtual void  setText(System.String t)
		{
			text = t;
		}

		//SizeAndPos - Screen
		public virtual double getWidthCm(Graphics g)
		{
			return getWidthOnTextCm(g, getText());
		}

		public virtual double getWidthOnTextCm(Graphics g, string text)
		{
			// The measured width is taken as 1/72-inch units and converted at 2.54 cm per 72, so
			// 72 becomes 2.54 cm; both values are cached for the getters that take no Graphics.
			widthDpi = g.MeasureString(text, this.Font).Width;
			widthCm = AjPaperSize.getCmFromDpi(widthDpi);
			return widthCm;
		}

		/// <summary>
		/// Measures again, then returns the refreshed cached value.
		/// </summary>
		public virtual double getWidthDpi(Graphics g)
		{
			getWidthCm(g);
			return widthDpi;
		}

		public virtual double getWidthCm()
		{
			return widthCm;
		}
		
		public virtual double getWidthDpi()
		{
			return widthDpi;
		}
		// Split if the two words do not fit on a line
		public virtual bool splitInWord(AjText at, AjText firstText, AjText restText)
		{
			// Cuts the given run after its first space, keeping the space in the first part:
			// "Hello world" gives "Hello " and "world". Without a space, all the text goes to
			// firstText and restText becomes empty. Empty text returns false and leaves both
			// outputs unchanged.
			if (at.getText().Equals(""))
				return false;
			int nextSpacePos = at.getText().IndexOf(" ");
			if (nextSpacePos >= 0)
			{
				firstText.setText(at.getText().Substring(0, (nextSpacePos + 1) - (0)));
				restText.setText(at.getText().Substring(nextSpacePos + 1));
			}
			else
			{
				firstText.setText(at.getText());
				restText.setText("");
			}
			return true;
		}
	}
}
