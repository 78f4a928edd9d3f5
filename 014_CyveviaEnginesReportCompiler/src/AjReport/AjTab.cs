using System;

namespace Cyvevia.Engines.ReportCompiler.AjReport
{
	public class AjTab : ICloneable
	{
		internal double leftSpaceDpi = 0;
		internal double leftSpaceCm = 0;

		/// <summary>
		/// Setting either unit keeps the centimetre and dpi fields in step, so the getters always
		/// agree with whichever setter was used last.
		/// </summary>
		internal virtual double PrinterInfoCm
		{
			set
			{
				leftSpaceCm = value;
				leftSpaceDpi = AjPaperSize.getDpiFromCm(value);
			}

		}

		internal virtual double PrinterInfoDpi
		{
			set
			{
				leftSpaceCm = AjPaperSize.getCmFromDpi(value);
				leftSpaceDpi = value;
			}

		}

		internal virtual double PrinterLeftSpaceCm
		{
			get
			{
				return leftSpaceCm;
			}

		}
		internal virtual double PrinterLeftSpaceDpi
		{
			get
			{
				return leftSpaceDpi;
			}

		}
		
		public AjTab()
		{
		}

		/// <summary>
		/// The clone is a member-wise copy, so the left space set on this tab is carried
		/// over.
		/// </summary>
		public virtual object Clone()
		{
			return this.MemberwiseClone();
		}
	}
}
