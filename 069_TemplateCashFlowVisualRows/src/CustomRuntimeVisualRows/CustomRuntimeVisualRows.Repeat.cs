/*
 * Declares the sum calculation types: the abstract, disposable TAbstractCalculateSum, its concrete
 * subclass TCalculateSum, and the disposable TOptionalCalculateSumList. None of them adds members
 * beyond a constructor.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using RowUnit;
using AccountRowIntervalUnit;
using RowAttributeUnit;
using AccountRowManagerXml;

namespace CustomRuntimeVisualRows
{
    [TUnitName("CustomRuntimeVisualRows")]
    public class TCalculateSum : TAbstractCalculateSum
    {
        public TCalculateSum(bool aHasRoundRow)
            : 
            base()
        {
        }
    }
    [TUnitName("CustomRuntimeVisualRows")]
    public abstract class TAbstractCalculateSum : IDisposable
    {
    }
    [TUnitName("CustomRuntimeVisualRows")]
    public class TOptionalCalculateSumList : IDisposable
    {
    }
}
