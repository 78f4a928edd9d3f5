/*
 * Declares TAccountRowModelManager, a TMEPModelManager that also implements IStorageWriteEntry and
 * has no members of its own.
 */
using Borland.Delphi;
using Borland.Vcl;
using RowUnit;
using AccountRowIntervalUnit;

namespace AccountRowModelManagerUnit
{
    [TUnitName("AccountRowModelManagerUnit")]
    public class TAccountRowModelManager : TorvaVio.TMEPModelManager, StorageTypes.IStorageWriteEntry
    {
    }
}
