/*
 * Declares TDelfForms as a sealed class nested in DelfFormsUnit; it declares no members, so it
 * holds no state.
 */
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using DelfAddressUnit.Units;
using DelfAttributesUnit.Units;
using DelfTypesUnit.Units;

namespace DelfFormsUnit.Units
{
	/// <summary>
	/// Структура и цели.
	/// </summary>
	public sealed class DelfFormsUnit
	{
        #region Nested type: TDelfForms

        public sealed class TDelfForms
        {
			#region public section
			#endregion public section
        }
        #endregion
	}
}
