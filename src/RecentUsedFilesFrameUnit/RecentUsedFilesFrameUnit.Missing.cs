// RecentUsedFilesFrameUnit: what its files use and none declares: TColumnWidths' field section, the frame's class
// reference for the palette registration, and TFileStorageEventManager.RemoveListener (016 declares AddListener only).
using Borland.Delphi;
namespace RecentUsedFilesFrameUnit
{
  partial class TColumnWidths { internal int FDateWidth, FFileNameWidth, FDescriptionWidth; }
  partial class TRecentUsedFilesFrame
  {
    public static class d { public static readonly __na21253d601aa31a4612b438b x = new __na21253d601aa31a4612b438b(typeof(TRecentUsedFilesFrame)); }
  }
  static class FileStorageEventManagerHelper
  {
    /// <summary>Takes out the listeners added for this handler (a new delegate for the same method compares equal).</summary>
    public static void RemoveListener(this FileStorageUnit.TFileStorageEventManager Self, FileStorageUnit.TFileStorageEvent Value)
    {
      for (int i = Self.FList.Count - 1; i >= 0; i--)
        if (Equals(((FileStorageUnit.TFileStorageEventManager.TListenerHelper)Self.FList[i]).FileStorageEvent, Value)) Self.FList.Delete(i);
    }
  }
}
