/*
 * Parses a comma-separated page sequence such as "1,3-5,-2" into an ordered list of page numbers
 * within a minimum and a maximum, then steps through that list forward, backward or by position.
 * SetPageSequence must run first: it fills FPages, whose slot 0 is an empty placeholder so page
 * positions are 1-based. Whenever such a list exists it also rebuilds FFolderPageArray, which
 * reorders positions for folded sheets. The navigation methods share FActivePageIndex, which Init
 * resets to 0; in folder mode they read positions through FFolderPageArray instead of directly. A
 * TStringList helper frees the objects attached to a list's entries.
 */
namespace PageSequenceListUnit {
  using Borland.Vcl;
  using Borland.Delphi;
  using Borland.Vcl.Units;
  using System.ComponentModel;
  using System;
  using System.Windows.Forms;
  using System.Runtime.InteropServices;

  /// <summary>Delphi class TPageSequenceItem</summary>
  [TUnitName("PageSequenceListUnit")]
  public partial class TPageSequenceItem : IDisposable {
    /// <summary>
    /// Set from a new GUID string in the constructor; CopyFrom overwrites it with the source item's
    /// Id.
    /// </summary>
    internal string FId;

    /// <summary>
    /// Last sequence accepted by SetPageSequence; an empty input is stored as "-".
    /// </summary>
    internal string FPageSequence;

    /// <summary>
    /// Owned list of page numbers as strings; entry 0 is an empty placeholder, so positions
    /// 1..Count-1 hold pages. Null until a sequence is first accepted.
    /// </summary>
    internal TStringList FPages;

    internal bool FFolderPages;

    /// <summary>
    /// Position last returned by a navigation method; 0 means before the first page.
    /// </summary>
    internal int FActivePageIndex;

    internal int FMinPageNo;

    internal int FMaxPageNo;

    /// <summary>
    /// In folder mode maps a 1-based position to an index into FPages; slot 0 is unused and the
    /// length is 4k+1.
    /// </summary>
    internal int[] FFolderPageArray;

    protected internal bool Disposed_;

    /// <summary>
    /// Carries the clamped page number out of PageInString back to SetPageSequence.
    /// </summary>
    private struct Parameters {
      internal int NewPageNo;
    }

    public TPageSequenceItem() : base() {
      Guid guid;

      SysUtils.CreateGUID(out guid);
      FId = SysUtils.GUIDToString(guid);
      FPageSequence = "";
      FPages = null;
    }

    /// <summary>
    /// Frees the owned page list once; later calls do nothing.
    /// </summary>
    public virtual void Dispose() {
      if (!Disposed_) {
        if (FPages != null) {
          FPages.Free();
        }
        Disposed_ = true;
      }
    }

    /// <summary>
    /// Returns false and changes nothing when PageSequence is "?". Otherwise it stores the folder
    /// flag and limits, then parses; the result turns false if any element is out of range,
    /// reversed or non-numeric, and the previous page list is then kept. CorrectedPageSequence is
    /// always rebuilt, with out-of-range numbers clamped and invalid elements dropped. Example with
    /// limits 1..10: "0,3-12,x" returns false and gives "1,3-10".
    /// </summary>
    public bool SetPageSequence(string PageSequence, bool FolderPages, int MinPageNo, 
  int MaxPageNo, ref string CorrectedPageSequence) {
      int i;
      int p;
      string text;
      Parameters parameters = new Parameters();
      bool result;
      bool valid;

      result = System.String.CompareOrdinal(PageSequence, "?") != 0;
      if (result) {
        FFolderPages = FolderPages;
        FMinPageNo = MinPageNo;
        FMaxPageNo = MaxPageNo;
        CorrectedPageSequence = "";
        {
          var elements = new TStringList();
          TStringList correctedList = new TStringList();
          TStringList pages = new TStringList();
          int j;
          string ele;
          string r;

          // Placeholder at index 0 so page positions start at 1, matching navigation that treats 0
          // as before the first page.
          pages.Add("");
          if (string.IsNullOrEmpty(PageSequence)) {
            // An empty sequence becomes "-", which parses to the whole range MinPageNo..MaxPageNo.
            PageSequence = "-";
          }
          try {
            elements.CommaText = PageSequence;
            for (i = 0; i <= (elements.Count - 1); i++) {
              ele = elements.get_Strings(i);
              valid = System.String.CompareOrdinal(ele, "") != 0;
              if (valid) {
                p = ele.IndexOf('-') + 1;
                // IndexOf is 0-based, so adding 1 makes p a 1-based position; p > 0 means a dash
                // was found, with r before it and text after it.
                if (p > 0) {
                  r = ele.Substring(0, p - 1);
                  text = ele.Substring(p, ele.Length - p);
                  try {
                    // A missing start or end defaults to the limit, so "-5" means MinPageNo..5 and
                    // "7-" means 7..MaxPageNo. Out-of-range ends are clamped and the range is
                    // still expanded, but the call reports false.
                    if (System.String.CompareOrdinal(r, "") == 0) {
                      r = SysUtils.IntToStr(FMinPageNo);
                    } else if (!PageInString(ref parameters, this, SysUtils.StrToInt(r))) {
                      result = false;
                      r = SysUtils.IntToStr(parameters.NewPageNo);
                    }
                    if (System.String.CompareOrdinal(text, "") == 0) {
                      text = SysUtils.IntToStr(FMaxPageNo);
                    } else if (!PageInString(ref parameters, this, SysUtils.StrToInt(text))) {
                      result = false;
                      text = SysUtils.IntToStr(parameters.NewPageNo);
                    }
                    // A reversed range such as "8-3" is dropped; an equal pair such as "4-4"
                    // collapses to the single page "4".
                    if (SysUtils.StrToInt(r) > SysUtils.StrToInt(text)) {
                      valid = false;
                    } else if (SysUtils.StrToInt(r) == SysUtils.StrToInt(text)) {
                      ele = r;
                      pages.Add(ele);
                    } else {
                      ele = r + "-" + text;
                      for (j = SysUtils.StrToInt(r); j <= SysUtils.StrToInt(text); j++) {
                        pages.Add(SysUtils.IntToStr(j));
                      }
                    }
                  } catch (Exception) {
                    // Non-numeric text makes StrToInt throw; the element is then treated as
                    // invalid and dropped from the corrected text.
                    valid = false;
                  }
                } else {
                  try {
                    // An out-of-range single page is clamped only in the corrected text and is not
                    // added to pages.
                    if (!PageInString(ref parameters, this, SysUtils.StrToInt(ele))) {
                      result = false;
                      ele = SysUtils.IntToStr(parameters.NewPageNo);
                    } else {
                      pages.Add(ele);
                    }
                  } catch (Exception) {
                    valid = false;
                  }
                }
                if (valid) {
                  correctedList.Add(ele);
                } else {
                  result = false;
                }
              }
            }
            CorrectedPageSequence = correctedList.CommaText;
            // The new list replaces FPages only when every element was valid; otherwise the
            // finally block frees it.
            if (result) {
              if (FPages != null) {
                FPages.Free();
              }
              FPageSequence = PageSequence;
              FPages = pages;
            }
          } finally {
            elements.Free();
            correctedList.Free();
            // Frees pages unless it was just adopted as FPages, so only one list is kept.
            if (!object.Equals(FPages, pages)) {
              pages.Free();
            }
          }
          if (FPages != null) {
            // Since + binds tighter than << in C#, the size is 4*((Count-2)/4+1)+1: the Count-1
            // pages rounded up to a multiple of four, plus unused slot 0. Example: Count 6 (five
            // pages) gives 4*2+1 = 9. This also runs after a rejected sequence, using the old
            // list.
            System.Array.Resize(ref this.FFolderPageArray, ((FPages.Count - 2) / 4 + 1 << 2) + 
              1);
            InitFolderPageArray(this);
          }
        }
      }
      return result;
    }

    public void Init() {
      FActivePageIndex = 0;
    }

    /// <summary>
    /// Steps one past FActivePageIndex; on success it stores the new position and returns its page
    /// number. In folder mode a mapped index past the last page gives SerialPageNo -1 but still
    /// returns true, so callers meet the blank padding slots.
    /// </summary>
    public bool GetNextPage(ref int SerialPageNo) {
      int i;
      bool result;

      SerialPageNo = -1;
      i = FActivePageIndex + 1;
      if (FFolderPages) {
        if (((FPages != null) && (0 < this.FFolderPageArray.GetLength(0))) && 
          (i < this.FFolderPageArray.GetLength(0))) {
          result = true;
        } else {
          result = false;
        }
        if (result) {
          SerialPageNo = FFolderPageArray[i];
          if (SerialPageNo < FPages.Count) {
            SerialPageNo = SysUtils.StrToInt(FPages.get_Strings(SerialPageNo));
          } else {
            SerialPageNo = -1;
          }
        }
      } else {
        if ((!(FPages == null)) && (i < FPages.Count)) {
          result = true;
        } else {
          result = false;
        }
        if (result) {
          SerialPageNo = SysUtils.StrToInt(FPages.get_Strings(i));
        }
      }
      if (result) {
        FActivePageIndex = i;
      }
      return result;
    }

    public bool GetPreviousPage(ref int SerialPageNo) {
      int i;
      bool result;

      SerialPageNo = -1;
      // From position 0 the step goes to position 1 instead of failing, so a first call after Init
      // returns the first page.
      if (FActivePageIndex == 0) {
        i = 1;
      } else {
        i = FActivePageIndex - 1;
      }
      if (FFolderPages) {
        if (((FPages != null) && (0 < this.FFolderPageArray.GetLength(0))) && 
          (0 < i)) {
          result = true;
        } else {
          result = false;
        }
        if (result) {
          SerialPageNo = FFolderPageArray[i];
          if (SerialPageNo < FPages.Count) {
            SerialPageNo = SysUtils.StrToInt(FPages.get_Strings(SerialPageNo));
          } else {
            SerialPageNo = -1;
          }
        }
      } else {
        if (((!(FPages == null)) && (0 < i)) && (i < FPages.Count)) {
          result = true;
        } else {
          result = false;
        }
        if (result) {
          SerialPageNo = SysUtils.StrToInt(FPages.get_Strings(i));
        }
      }
      if (result) {
        FActivePageIndex = i;
      }
      return result;
    }

    /// <summary>
    /// Count minus the placeholder entry; 0 before any sequence is accepted.
    /// </summary>
    public int GetSerialPageCount() {
      int result;

      if (FPages != null) {
        result = FPages.Count - 1;
      } else {
        result = 0;
      }
      return result;
    }

    /// <summary>
    /// Jumps to a 1-based position and makes it active; position 0 or one past the end returns
    /// false with SerialPageNo -1. In folder mode the upper bound is the padded array length, not
    /// the page count.
    /// </summary>
    public bool GetSerialPage(ref int SerialPageNo, int PageIndex) {
      bool result;

      SerialPageNo = -1;
      if (FFolderPages) {
        if (((FPages != null) && (0 < this.FFolderPageArray.GetLength(0))) && 
          ((0 < PageIndex) && (PageIndex < this.FFolderPageArray.GetLength(0)))) {
          result = true;
        } else {
          result = false;
        }
        if (result) {
          SerialPageNo = FFolderPageArray[PageIndex];
          if (SerialPageNo < FPages.Count) {
            SerialPageNo = SysUtils.StrToInt(FPages.get_Strings(SerialPageNo));
          } else {
            SerialPageNo = -1;
          }
        }
      } else {
        if (((!(FPages == null)) && (0 < PageIndex)) && (PageIndex < FPages.Count)) {
          result = true;
        } else {
          result = false;
        }
        if (result) {
          SerialPageNo = SysUtils.StrToInt(FPages.get_Strings(PageIndex));
        }
      }
      if (result) {
        FActivePageIndex = PageIndex;
      }
      return result;
    }

    public int GetActivePageIndex() {
      return FActivePageIndex;
    }

    /// <summary>
    /// Copies the Id and re-parses the source's stored sequence and limits; the corrected text is
    /// discarded and the active position is not copied.
    /// </summary>
    public void CopyFrom(TPageSequenceItem item) {
      string CorrectedPageSequence = "";

      if (item != null) {
        FId = item.Id;
        SetPageSequence(item.PageSequence, item.FolderPages, item.MinPageNo, item.MaxPageNo, 
          ref CorrectedPageSequence);
      }
    }

    [Browsable(false)]
    public string Id {
      get {
        return FId;
      }
    }

    [Browsable(false)]
    public string PageSequence {
      get {
        return FPageSequence;
      }
    }

    [Browsable(false)]
    public TStringList Pages {
      get {
        return FPages;
      }
    }

    [Browsable(false)]
    public bool FolderPages {
      get {
        return FFolderPages;
      }
    }

    [Browsable(false)]
    public int MinPageNo {
      get {
        return FMinPageNo;
      }
    }

    [Browsable(false)]
    public int MaxPageNo {
      get {
        return FMaxPageNo;
      }
    }

    [Browsable(false)]
    public int ActivePageIndex {
      get {
        return FActivePageIndex;
      }
    }

    public void Free() {
      TObjectHelper.Free(this);
    }

    public object FieldAddress([In] string AName) {
      return TObjectHelper.FieldAddress(this, AName);
    }

    public void Dispatch(ref object Message) {
      TObjectHelper.Dispatch(this, ref Message);
    }

    /// <summary>
    /// Limits are inclusive: PageNo inside MinPageNo..MaxPageNo returns true; otherwise the nearer
    /// limit goes to parameters.NewPageNo and the result is false.
    /// </summary>
    private static bool PageInString([In] ref Parameters parameters, [In] TPageSequenceItem Self, 
      int PageNo) {
      bool result = true;
      if (PageNo < Self.FMinPageNo) {
        result = false;
        parameters.NewPageNo = Self.FMinPageNo;
      } else if (PageNo > Self.FMaxPageNo) {
        result = false;
        parameters.NewPageNo = Self.FMaxPageNo;
      }
      return result;
    }

    /// <summary>
    /// Fills slots 1..L-1 of an array of length L = 4k+1. The first loop writes L-1, L-2, ... into
    /// slots 1,4,5,8,9,...; the second writes 1,2,3,... into slots 2,3,6,7,.... For L 9 the array
    /// becomes [_,8,1,2,7,6,3,4,5], so each group of four pairs outer pages with inner ones.
    /// Indexes past the last real page mark padding.
    /// </summary>
    private static void InitFolderPageArray([In] TPageSequenceItem Self) {
      int i;
      int j;
      bool red;

      i = 1;
      red = true;
      j = Self.FFolderPageArray.GetLength(0) - 1;
      while (i <= Self.FFolderPageArray.GetLength(0) - 1) {
        Self.FFolderPageArray[i] = j;
        if (red) {
          i += 3;
        } else {
          i += 1;
        }
        red = !red;
        j--;
      }
      i = 2;
      j = 1;
      red = false;
      while (i <= Self.FFolderPageArray.GetLength(0) - 1) {
        Self.FFolderPageArray[i] = j;
        if (red) {
          i += 3;
        } else {
          i += 1;
        }
        red = !red;
        j++;
      }
    }

    /// <summary>
    /// Forces the unit's class constructor to run before this type is used.
    /// </summary>
    static TPageSequenceItem() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(
PageSequenceListUnit.Units.PageSequenceListUnit).TypeHandle);
    }
  }

  [TUnitName("PageSequenceListUnit")]
  [TClassHelper(typeof(TStringList))]
  [ComVisible(false)]
  [CLSCompliant(false)]
  public class TStringListHelper : TClassHelperBase {
    /// <summary>
    /// Frees the object attached to each entry; the strings and the object references themselves
    /// stay in the list.
    /// </summary>
    public static void FreeObjects(TStringList Self) {
      int i;

      for (i = 0; i <= (Self.Count - 1); i++) {
        TObjectHelper.Free(Self.get_Objects(i));
      }
    }

    /// <summary>
    /// Instance form reached through the class helper; FInstance is the TStringList being helped.
    /// </summary>
    public void FreeObjects() {
      FreeObjects(this.FInstance as TStringList);
    }
  }
}
