/*
 * Describes a numbered period with start and end dates and an Exclude flag.
 */
using System;

namespace Cyvevia.Utils.Import.Interfaces
{
	public interface IImportPeriod
	{
		int Period { get ; set ; }
		DateTime StartDate { get ; set ; }
		DateTime EndDate { get ; set ; }
		bool Exclude { get ; set ; }
	}
}
