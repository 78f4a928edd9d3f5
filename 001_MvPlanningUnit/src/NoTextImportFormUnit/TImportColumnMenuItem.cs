/*
 * Menu item that carries an import column and a column kind, both kept in plain fields and exposed
 * as properties hidden from the designer.
 */
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;

namespace NoTextImportFormUnit
{
	[TUnitName("NoTextImportFormUnit")]
	public class TImportColumnMenuItem : TMenuItem
	{
		internal TImportColumnKind FKind;
		internal TImportColumn FColumn;

		//published
		[Browsable(false)]
		public TImportColumn Column
		{
			get { return FColumn; }
			set { FColumn = value; }
		}
		[Browsable(false)]
		public TImportColumnKind Kind
		{
			get { return FKind; }
			set { FKind = value; }
		}

		//public
		public TImportColumnMenuItem(Component AOwner) : base(AOwner)
		{
		}
	}
}
