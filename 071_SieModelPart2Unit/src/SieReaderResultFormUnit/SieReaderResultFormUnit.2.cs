using System.Windows.Forms;
using System.Drawing.Printing;
using System.Windows.Forms.VisualStyles;
using Microsoft.Win32;

using Borland.Delphi.Units;
using Cyvevia.System;

using Borland.Delphi;
using Borland.Delphi.Interfaces;

using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.Forms;
using Borland.Vcl.Dialogs;
using Borland.Vcl.GraphX;
using Borland.Vcl.Menus;

using SieTypesUnit;
using QStringUnit;
using SieReaderResultUnit;
using SieMessageQueueUnit;
using RegistryRoutinesUnit;
using SekreterareEtcUnit;
using SieReaderTypesUnit;
using SystemUtils;
using SieTimeWarpUnit;
using StructureDynamicMemoryArraysUnit;
using DocTypePDSMessageUnit;
using SieConstantsUnit;
using SpecialStringIdUnit;
using SieReaderMessagesUnit;
using StructureStaticMemoryArraysUnit;
using GlobalResourcesUnit;
using AMUtilitiesUnit;
using OSUtilityUnit;
using SysUtilsUnit;
using CyveviaSystemUtils;
using CyveviaFileUtils;
using GuiUnit;
using System.Runtime;
using DelphiTypes;
using PathUtils;
using ReaderWriterLockData;
using ApplicationUtils;
using AssemblyInformationUnit;

namespace SieReaderResultFormUnit
{
}
