namespace Cyvevia.Engines.Delf.Base
{
	using System;
	using System.Collections;

	/// <summary>Helpers of the engine's Java port: byte arrays, list capacity, path tokens, calendar fields.</summary>
	public class SupportClass
	{
		public static sbyte[] ToSByteArray(byte[] b) { sbyte[] r = new sbyte[b.Length]; Buffer.BlockCopy(b, 0, r, 0, b.Length); return r; }
		public static byte[] ToByteArray(sbyte[] b) { byte[] r = new byte[b.Length]; Buffer.BlockCopy(b, 0, r, 0, b.Length); return r; }

		/// <summary>Cuts the list to n elements.</summary>
		public static void SetCapacity(ArrayList l, int n) { if (n < l.Count) l.RemoveRange(n, l.Count - n); }

		public static string CollectionToString(ICollection c)
		{
			var s = new System.Text.StringBuilder("{");
			foreach (object o in c)
			{
				if (s.Length > 1) s.Append(", ");
				s.Append(o is DictionaryEntry e ? e.Key + "=" + e.Value : Convert.ToString(o));
			}
			return s.Append("}").ToString();
		}

		/// <summary>Splits a path into tokens at the delimiters (blank by default).</summary>
		public class Tokenizer
		{
			readonly string[] tokens; int next;
			public Tokenizer(string s) : this(s, " \t\n\r\f") { }
			public Tokenizer(string s, string delims) { tokens = s.Split(delims.ToCharArray(), StringSplitOptions.RemoveEmptyEntries); }
			public bool HasMoreTokens() { return next < tokens.Length; }
			public string NextToken() { return tokens[next++]; }
		}

		/// <summary>An ArrayList used as a stack (top at the end).</summary>
		public class StackSupport
		{
			public static object Pop(ArrayList Stack) { object o = Stack[Stack.Count - 1]; Stack.RemoveAt(Stack.Count - 1); return o; }
		}

		/// <summary>Calendar fields numbered as in Java: 1 year, 2 month from 0, 5 day of month.</summary>
		public class CalendarManager
		{
			public static CalendarManager manager = new CalendarManager();
			public int Get(System.Globalization.Calendar cal, int field)
			{
				DateTime d = DateTime.Now;
				switch (field)
				{
					case 1: return cal.GetYear(d);
					case 2: return cal.GetMonth(d) - 1;
					case 5: return cal.GetDayOfMonth(d);
					default: throw new ArgumentException("field " + field);
				}
			}
		}
	}
}

namespace Cyvevia.Engines.ReportCompiler
{
	/// <summary>014's name for the same helpers (its files name it Cyvevia.Engines.ReportCompiler.SupportClass).</summary>
	public class SupportClass : Cyvevia.Engines.Delf.Base.SupportClass { }
}
