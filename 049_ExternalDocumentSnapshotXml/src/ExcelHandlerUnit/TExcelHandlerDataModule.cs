/*
 * Declares TExcelHandlerDataModule as a VCL data module subclass with no members.
 */
using Borland.Vcl;
using Borland.Delphi;

namespace ExcelHandlerUnit
{
    public class TExcelHandlerDataModule : TDataModule
    {
    }
}
