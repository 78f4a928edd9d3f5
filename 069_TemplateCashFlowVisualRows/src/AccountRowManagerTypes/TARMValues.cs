using AccountsManagerInterfaceUnit;
using Borland.Delphi;
using Borland.Vcl;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AccountRowManagerTypes
{

  /// <summary>
  /// For an ARM row, this class describes all the values for that row that should be
  ///  displayed in the ARM list.
  ///</summary>
  [TUnitNameAttribute("AccountRowManagerTypes")]
  public class TARMValues 
  {
    public TARMValues()
    {
    }

    public TARMValues([In] TARMValues aValues)
    {
      InternalAssign(aValues, -1);
    }

    internal Currency[] FValues;
    internal TARMValues FOldValues;
    internal TARMValuesChangedEvent FOnValuesChanged;
    /// <summary>
    /// Get a value from the Values array.
    ///</summary>
    internal Currency GetValues([In] int Year)
    {
      // Any year outside 0..MaxYears-1, including a negative one, reads as zero, so callers can
      // ask for years beyond the array without checking the length first.
      return Borland.Vcl.Units.Math.InRange(Year, 0, MaxYears - 1) ? FValues[Year] : (Currency)0;
    }


    /// <summary>
    /// Set a value from the Values array.
    ///</summary>
    internal void SetValues([In] int Year, [In] Currency Value)
    {
      // The array only grows here and never shrinks. Setting year 5 on a 3-year list gives 6
      // entries, with years 3 and 4 left at zero.
      if (Year >= MaxYears)
        Array.Resize(ref FValues, Year + 1);
      if (FValues[Year] != Value)
      {
        // The snapshot has to be taken before the value is written, or the handler would see the
        // new value as the old one.
        InitOldValues();
        FValues[Year] = Value;
        DoNotify(false);
      }
    }


    // Get the maximum number of years we should return.
    internal int GetMaxYears()
    {
      Currency[] arrCur = FValues;
      return ((arrCur != null) ? arrCur.Length : 0);
    }


    // Set the maximum number of years we should return.
    internal void SetMaxYears([In] int Value)
    {
      if (Value != MaxYears)
      {
        InitOldValues();
        Array.Resize(ref FValues, Math.Max(0, Value));
        DoNotify(false);
      }
    }


    // Set up a new OldValues object.
    internal void InitOldValues()
    {
      // A snapshot is only copied while a handler is assigned. With no handler, FOldValues stays
      // null and DoNotify does nothing.
      if (OnValuesChanged != null)
        FOldValues = new TARMValues(this);
    }


    // Notify whoever else wants to know.
    internal void DoNotify(bool CheckEqual)
    {
      if (OnValuesChanged != null)
      {
        // When CheckEqual is true, the handler is not called if the values ended up the same as
        // the snapshot. The snapshot is released either way, so each Init/Notify pair stands
        // alone.
        if (!CheckEqual || !Equal(FOldValues))
          FOnValuesChanged(FOldValues, this);
        object vObjectTARMValues = FOldValues;
        Borland.Vcl.Units.SysUtils.FreeAndNil(ref vObjectTARMValues);
        FOldValues = vObjectTARMValues as TARMValues;
      }
    }


    // Take a copy of another ARMValues, don't notify.
    internal void InternalAssign([In] TARMValues Source, [DefaultParameterValue(-1)] int MaximumYears)
    {
      // A MaximumYears of -1 means no limit. A limit only truncates; it never pads the copy beyond
      // the length of Source.
      if (MaximumYears != -1 && Source.MaxYears > MaximumYears)
        Array.Resize(ref FValues, Math.Max(0, MaximumYears));
      else
        Array.Resize(ref FValues, Source.MaxYears);
      // Loop runs over this object's new length, which is never longer than Source, so
      // Source.FValues is always in range.
      for (int Loop = 0; Loop < MaxYears; Loop++)
        FValues[Loop] = Source.FValues[Loop];
    }


    // Add two ARMValues together.
    internal void InternalAddValues([In] TARMValues aValues)
    {
      // This grows the array to the longer of the two lengths. Years that only this object has are
      // left unchanged, like adding zero.
      if (aValues.MaxYears > MaxYears)
        Array.Resize(ref FValues, aValues.MaxYears);
      for (int Loop = 0; Loop < aValues.MaxYears; Loop++)
        FValues[Loop] = FValues[Loop] + aValues[Loop];
    }


    // Subtract one ARMValues from another.
    internal void InternalSubValues([In] TARMValues aValues)
    {
      // This grows the array the same way as addition, so subtracting a longer list leaves negated
      // values in the extra years.
      if (aValues.MaxYears > MaxYears)
        Array.Resize(ref FValues, aValues.MaxYears);
      for (int Loop = 0; Loop < aValues.MaxYears; Loop++)
        FValues[Loop] = FValues[Loop] - aValues[Loop];
    }


    // For EmptyValues, ignore any calls to change the data.
    //
    // This method just raises an exception, rather than let it return quietly on error
    //  because it is better to hear about errors and fix them.
    internal void EmptyValuesException([In] TARMValues OldValues, [In] TARMValues NewValues)
    {
      // It is meant to be assigned as the change handler of a shared empty instance, so any change
      // to that instance raises an error.
      throw (new Exception("AccountRowManagerTypes.EmptyValues should never be changed."));
    }


    internal void SetOnValuesChanged([In] TARMValuesChangedEvent Value)
    {
      // Assigning null is always allowed. Assigning a second handler while one is set raises an
      // error, so clear it with null first.
      if (FOnValuesChanged != null && Value != null)
        throw (new Exception("TARMValues.SetOnValuesChanged: OnValuesChanged already initialized."));
      FOnValuesChanged = Value;
    }


    /// <summary>
    /// Read the ARMValues data from an XML node.
    ///</summary>
    public void Read(IXMLNode Node)
    {
      double TempFloat;
      string TempStr;
      // A missing or non-numeric count reads as zero years, and a negative one is clamped to zero.
      int Count = Borland.Vcl.Units.SysUtils.StrToIntDef(Convert.ToString(Node.GetAttribute("count")), 0);
      Array.Resize(ref FValues, Math.Max(0, Count));
      for (int Loop = 0; Loop < MaxYears; Loop++)
      {
        TempStr = Node.GetChildNodes().GetNode(string.Concat("_", Borland.Vcl.Units.SysUtils.IntToStr(Loop))).GetText();
        // The invariant culture matches Write, so files read the same whatever the machine's
        // locale. A value that cannot be parsed stops the read.
        if (!double.TryParse(TempStr, NumberStyles.Float, CultureInfo.InvariantCulture, out TempFloat))
          throw (new Exception("TSplitRowAttribute.ReadData: Error reading value \"" + TempStr + "\""));
        FValues[Loop] = (Currency)TempFloat;
      }
    }


    /// <summary>
    /// Write the ARMValues data to an XML node.
    ///</summary>
    public void Write(IXMLNode Node)
    {
      string TempStr;
      Node.SetAttribute("count", Borland.Vcl.Units.SysUtils.IntToStr(MaxYears));
      for (int Loop = 0; Loop < MaxYears; Loop++)
      {
        // Values are written as round-trip doubles in the invariant culture, in children named
        // "_0", "_1" and so on, so Read can rebuild them.
        TempStr = ((double)FValues[Loop]).ToString("R", CultureInfo.InvariantCulture);
        Node.GetChildNodes().GetNode(string.Concat("_", Borland.Vcl.Units.SysUtils.IntToStr(Loop))).SetNodeValue(TempStr);
      }
    }


   /// <summary>
   /// Create a new ARMValues from a list of currency values, one per year.
   /// </summary>
   public TARMValues([In] params Currency[] aValues)
   {
     // A null argument gives an empty list instead of an error.
     FValues = new Currency[(aValues != null) ? aValues.Length : 0];
     for (int Loop = 0; Loop < FValues.Length; Loop++)
       FValues[Loop] = aValues[Loop];
   }


    /// <summary>
    /// Assign values to the ARM row values from another ARM row values, notifying only
    ///  if the values have changed.
    ///</summary>
    public void Assign(TARMValues Source, [Optional, DefaultParameterValue(-1)] int MaximumYears)
    {
      InitOldValues();
      InternalAssign(Source, MaximumYears);
      DoNotify(true);
    }



    /// <summary>
    /// Assign from an Account. YearUniqueIndexes is an array of the Years we want to
    ///   get values for.
    ///</summary>
    public void Assign(IAccount Source, int[] YearUniqueIdArray)
    {
      InitOldValues();
      // A null id array gives zero years, and the list is cleared.
      int YearCount = (YearUniqueIdArray != null) ? YearUniqueIdArray.Length : 0;
      Array.Resize(ref FValues, YearCount);
      for (int Loop = 0; Loop < YearCount; Loop++)
      {
        try
        {
          FValues[Loop] = Source.GetFinancialYearBalance(YearUniqueIdArray[Loop]).GetClosing();
        }
        catch (Exception)
        {
          // Any failure to fetch a year's closing balance stores zero for that year and does not
          // stop the other years.
          FValues[Loop] = (Currency)0;
        }
      }
      DoNotify(true);
    }


   /// <summary>
   /// True only if two ARMValues have the 'same' set of values.
   ///</summary>
   public bool Equal([In] TARMValues aValues)
   {
     bool Result = MaxYears == aValues.MaxYears;
     if (Result)
     {
       for (int Loop = 0; Loop < MaxYears; Loop++)
       {
         if (FValues[Loop] != aValues.FValues[Loop])
         {
           Result = false;
           break;
         }
       }
     }
     return Result;
   }


   /// <summary>
   /// Check whether the list holds any non-zero value.
   ///</summary>
   public bool HasValues()
   {
     bool Result = false;
     for (int Loop = 0; Loop < MaxYears; Loop++)
     {
       if (FValues[Loop] != (Currency)0)
       {
         Result = true;
         break;
       }
     }
     return Result;
   }


   /// <summary>
   /// Check whether any value in the list is greater than zero.
   ///</summary>
   public bool HasPositiveValues()
   {
     bool Result = false;
     for (int Loop = 0; Loop < MaxYears; Loop++)
     {
       if (FValues[Loop] > (Currency)0)
       {
         Result = true;
         break;
       }
     }
     return Result;
   }


   /// <summary>
   /// Check whether any value in the list is less than zero.
   ///</summary>
   public bool HasNegativeValues()
   {
     bool Result = false;
     for (int Loop = 0; Loop < MaxYears; Loop++)
     {
       if (this[Loop] < (Currency)0)
       {
         Result = true;
         break;
       }
     }
     return Result;
   }


   /// <summary>
   /// Add an ARMValues onto this ARMValues.
   ///</summary>
   public void AddValues([In] TARMValues aValues)
   {
     InitOldValues();
     InternalAddValues(aValues);
     DoNotify(true);
   }


   /// <summary>
   /// Subtract an ARMValues from this ARMValues.
   ///</summary>
   public void SubValues([In] TARMValues aValues)
   {
     InitOldValues();
     InternalSubValues(aValues);
     DoNotify(true);
   }


   /// <summary>
   /// Set this list of values to the original, less SubValues values, plus AddValues.
   ///
   /// Any change caused by setting the new values will only have one call of OnValuesChanged.
   ///</summary>
   public void SetChanges([In] TARMValues SubValues, [In] TARMValues AddValues)
   {
     // One snapshot and one notification cover both steps, so the handler never sees the list
     // after the subtraction alone.
     InitOldValues();
     InternalSubValues(SubValues);
     InternalAddValues(AddValues);
     DoNotify(true);
   }


   /// <summary>
   /// Change the sign of all the values.
   ///</summary>
   public void ChangeSign()
   {
     InitOldValues();
     for (int Loop = 0; Loop < MaxYears; Loop++)
       FValues[Loop] = -FValues[Loop];
     DoNotify(true);
   }


   /// <summary>
   /// Clear all the values.
   ///</summary>
   public void ClearValues()
   {
     if (MaxYears > 0)
     {
       InitOldValues();
       // The list is emptied to zero length rather than filled with zeros, so MaxYears becomes 0.
       FValues = new Currency[0];
       DoNotify(true);
     }
   }


   /// <summary>
   /// Clear all the values for the given year.
   ///</summary>
   public void ClearValuesForYear(int YearIndex)
   {
     // This makes no notification and takes no snapshot, so the change handler is not told about
     // it.
     if ((((FValues != null) ? FValues.Length : 0)) > YearIndex)
       FValues[YearIndex] = (Currency)0;
   }


   /// <summary>
   /// Move each value on one year, insert a new entry, for a new financial year
   ///
   /// Notification is always done, because the data in the list has definitely changed.
   ///</summary>
   public void NewFinancialYear([DefaultParameterValue(-1)] int MaximumYears)
   {
     InitOldValues();
     // With no limit the list grows by one. With a limit of 3, a 3-year list stays at 3 and the
     // oldest value falls off the end.
     if (MaximumYears == -1)
       Array.Resize(ref FValues, MaxYears + 1);
     else
       Array.Resize(ref FValues, Math.Max(0, Math.Min(MaxYears + 1, MaximumYears)));
     // This walks from the end toward the start so each value moves before it is overwritten. Year
     // 0 becomes the new empty year, so [a,b] becomes [0,a,b].
     for (int Loop = MaxYears - 1; Loop != -1; Loop--)
     {
       if (Loop != 0)
       {
         FValues[Loop] = FValues[Loop - 1];
         continue;
       }
       FValues[0] = (Currency)0;
     }
     // CheckEqual is false here, so the handler is always called, even if every value was zero.
     DoNotify(false);
   }


   /// <summary>
   /// Get a value from the Values array.
   ///</summary>
   [IndexerName("Values")]
   [Browsable(false)]
   public Currency this[[In] int Year] {
     get { return GetValues(Year); }
     [param: In] set { SetValues(Year, value); }
   }


   /// <summary>
   /// Get and set the maximum number of values in the bucket. Do not make this too small
   ///  or some items will go missing in the ARM list.
   ///
   /// To comply with the normal 'nil is Zero' behaviour, any values in the Values array
   ///  that exceed the maximum number of years are Zero when retrieved, it is only when
   ///  they are SET that old values are deleted.
   ///</summary>
   [Browsable(false)]
   public int MaxYears {
     get { return GetMaxYears(); }
     [param: In] set { SetMaxYears(value); }
   }


   /// <summary>
   /// Called with the old and new values whenever the values change. Only one handler
   ///  can be assigned at a time.
   ///</summary>
   [Browsable(false)]
   public TARMValuesChangedEvent OnValuesChanged {
     // The accessors lock the instance; the rest of the class does not.
     [MethodImpl(MethodImplOptions.Synchronized)]
     get { return FOnValuesChanged; }
     [param: In][MethodImpl(MethodImplOptions.Synchronized)]
     set { SetOnValuesChanged(value); }
   }
  }
}
