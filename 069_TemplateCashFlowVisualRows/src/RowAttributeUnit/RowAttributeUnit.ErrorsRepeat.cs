/*
 * Declares the attribute error types: the disposable list class TAttributeErrorList and the
 * abstract base TAttributeError. Neither adds members.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using CustomRuntimeVisualRows;
using RowUnit;
using AccountRowIntervalUnit;
using AccountRowManagerXml;
using AccountRows;

namespace RowAttributeUnit
{
    [TUnitName("RowAttributeUnit")]
    public class TAttributeErrorList : IDisposable
    {
    }
    [TUnitName("RowAttributeUnit")]
    public abstract class TAttributeError
    {
    }
}
