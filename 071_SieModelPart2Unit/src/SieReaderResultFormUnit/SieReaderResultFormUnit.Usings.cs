using System.Windows.Forms;
using System.Drawing.Printing;
using System.Windows.Forms.VisualStyles;
using Microsoft.Win32;

using Borland.Delphi.Units;

using Borland.Delphi;
using Borland.Delphi.Interfaces;

using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.Forms;
using Borland.Vcl.Dialogs;
using Borland.Vcl.Menus;

using SieTypesUnit;
using SieReaderResultUnit;
using SieReaderTypesUnit;
using SieConstantsUnit;
using SieReaderMessagesUnit;
using CyveviaSystemUtils;
using System.Runtime;

namespace SieReaderResultFormUnit
{
}
