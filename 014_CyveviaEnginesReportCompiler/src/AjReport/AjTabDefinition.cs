/*
 * Holds one tab stop: its justification (one of the four tab-type constants), its position in
 * centimetres and its decimal character. All three are read-only from outside, and Clone copies
 * all three.
 */
using System;

namespace Cyvevia.Engines.ReportCompiler.AjReport
{
	public partial class AjTabDefinition : ICloneable
	{
		internal char decChar;
		internal double positionCm;
		internal int tabType;

		public const int LEFT_TAB = 0;
		public const int CENTER_TAB = 1;
		public const int RIGHT_TAB = 2;
		public const int DEC_TAB = 3;
		
		public virtual int TabType
		{
			get
			{
				return tabType;
			}

		}
		public virtual double PositionCm
		{
			get
			{
				return positionCm;
			}

		}
		public virtual char DecChar
		{
			get
			{
				return decChar;
			}

		}

		
		public AjTabDefinition()
		{
			decChar = ',';
			tabType = LEFT_TAB;
			positionCm = 0;
		}
		
		/// <summary>
		/// Unlike the parameterless constructor, this one does not set decChar, so it stays at the
		/// char default '\0' until Clone or other code assigns it.
		/// </summary>
		public AjTabDefinition(int tabJustify, double pos)
		{
			tabType = tabJustify;
			positionCm = pos;
		}
		
		/// <summary>
		/// The copy goes through the two-argument constructor, and the decimal character is
		/// then carried over.
		/// </summary>
		public virtual object Clone()
		{
			AjTabDefinition copy = new AjTabDefinition(tabType, positionCm);
			copy.decChar = decChar;
			return copy;
		}
	}

}
