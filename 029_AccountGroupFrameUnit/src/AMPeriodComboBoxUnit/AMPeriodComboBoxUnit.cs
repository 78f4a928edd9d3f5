/*
 * Empty class that only carries the AMPeriodComboBoxUnit unit-name attribute.
 */
using Borland.Delphi;
namespace AMPeriodComboBoxUnit
{
	namespace Units
	{
		[global::Borland.Delphi.TUnitNameAttribute("AMPeriodComboBoxUnit")]
		public class AMPeriodComboBoxUnit
		{
		}
	}
}
