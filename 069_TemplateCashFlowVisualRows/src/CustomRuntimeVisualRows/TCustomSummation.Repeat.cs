/*
 * Declares TCustomSummation, an abstract, disposable base that TVisualRowManager receives through
 * its constructor.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using CustomRuntimeVisualRows;
using RowAttributeUnit;
using RowUnit;
using AccountRowIntervalUnit;
using AccountRowManagerXml;
using AccountRows;

namespace CustomRuntimeVisualRows
{
    [TUnitName("CustomRuntimeVisualRows")]
    public abstract class TCustomSummation : IDisposable
    {
    }
}
