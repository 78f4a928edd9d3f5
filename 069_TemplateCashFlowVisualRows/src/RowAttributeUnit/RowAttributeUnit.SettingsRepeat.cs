/*
 * Declares the attribute setting types: the disposable TRowAttributeSettingList,
 * TCustomRowAttributeSetting, which implements IRowAttributeSetting, and
 * TUnknownRowAttributeSetting, which derives from it.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using AccountRowManagerXml;
using RowUnit;
using AccountRowIntervalUnit;

namespace RowAttributeUnit
{
    [TUnitName("RowAttributeUnit")]
    public class TRowAttributeSettingList : IDisposable
    {
    }
    /// <summary>
    /// TUnknownRowAttributeSetting is the only class here without TUnitName, and it is internal by
    /// default.
    /// </summary>
    class TUnknownRowAttributeSetting : TCustomRowAttributeSetting
    {
    }
    [TUnitName("RowAttributeUnit")]
    public class TCustomRowAttributeSetting : IRowAttributeSetting
    {
    }

}
