/*
 * Collects numeric sums from XML element text, one SumData per reference name, all kept at a
 * shared stack depth. AddRefValue joins the element's text nodes and normalizes them with the
 * separators set by UpdateDecimalFormatSymbols, which must be called first. It then adds the
 * parsed number to the matching sum. Push, Pop and Clear are passed on to every stored sum.
 */
using System;
using System.Collections;
using System.Xml;
using System.Text;
using System.Globalization;

namespace Cyvevia.Engines.ReportCompiler
{
	class SumReferences
	{
		ArrayList list;
		int stackPos = 0;
		char thousendSeparator;
		char decimalSeparator;

		private void GetTextFromElement(XmlNode data, StringBuilder text)
		{
			if (data is XmlText)
			{
				text.Append(((XmlText)data).Data);
			}
			else
			{
				XmlNodeList l = data.ChildNodes;
				for (int i = 0; i < l.Count; i++)
				{
					GetTextFromElement(l.Item(i), text);
				}
			}
		}


		public SumReferences()
		{
			list = new ArrayList();
		}


		public virtual void UpdateDecimalFormatSymbols(NumberFormatInfo dec)
		{
			thousendSeparator = dec.NumberGroupSeparator[0];
			decimalSeparator = dec.NumberDecimalSeparator[0];
		}


		public virtual void AddRefValue(String sumRef, XmlElement data)
		{
			int itemPos = list.IndexOf(new SumData(sumRef));
			StringBuilder s = new StringBuilder();
			GetTextFromElement(data, s);

			try
			{
				// Group separators and spaces are removed first, and then the decimal separator
				// becomes '.'. With '.' for groups and ',' for decimals, "1.234,5" becomes
				// "1234,5" and then "1234.5". Doing it the other way round would strip the
				// converted point.
				for (int i = s.Length - 1; i >= 0; i--)
				{
					if (s[i] == thousendSeparator || s[i] == ' ') s.Remove(i, 1);
				}
				for (int i = s.Length - 1; i >= 0; i--)
				{
					if (s[i] == decimalSeparator) s[i] = '.';
				}

				String str = s.ToString();
				if (str.Length > 0)
				{
					double x = double.Parse(str, CultureInfo.InvariantCulture);
					if (itemPos != -1)
					{
						((SumData)list[itemPos]).AddValue(x);
					}
					else
					{
						// A new sum gets stackPos + 1 levels so that its depth matches the sums
						// already pushed.
						list.Add(new SumData(sumRef, x, stackPos));
					}
				}
			}
			catch (Exception)
			{
			}
		}


		public virtual SumDataItem GetRefValue(String sumRef)
		{
			int itemPos = list.IndexOf(new SumData(sumRef));
			if (itemPos != -1)
			{
                return ((SumData)list[itemPos]).Item;
			}
			return null;
		}


		public virtual void Clear(bool totalSum)
		{
			for (IEnumerator i = list.GetEnumerator(); i.MoveNext(); )
				((SumData)i.Current).Clear(totalSum);
		}


		public virtual void Push()
		{
			stackPos++;
			for (IEnumerator i = list.GetEnumerator(); i.MoveNext(); )
				((SumData)i.Current).Push();
		}


		public virtual void Pop(bool restore)
		{
			stackPos--;
			for (IEnumerator i = list.GetEnumerator(); i.MoveNext(); )
				((SumData)i.Current).Pop(restore);
		}
	}
}
