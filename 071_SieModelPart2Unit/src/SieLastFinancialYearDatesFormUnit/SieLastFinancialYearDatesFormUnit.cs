using System.Windows.Forms;

using Microsoft.Win32;

using Borland.Delphi.Units;

using Borland.Delphi;
using Borland.Delphi.Interfaces;


using Borland.Vcl;
using Borland.Vcl.Units;
using System.Windows.Forms.VisualStyles;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.Forms;

namespace SieLastFinancialYearDatesFormUnit
{
}
