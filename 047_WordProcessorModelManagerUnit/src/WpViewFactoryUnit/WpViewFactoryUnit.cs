/*
 * Keeps a process-wide list of view creators and builds a view for a model by asking them in turn.
 * AddFactory creates the shared list on first use and appends a creator. RemoveFactory takes a
 * creator out if the list exists. CreateView walks the list in registration order and stops at the
 * first creator whose CreateView returns true, returning the view that creator produced.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Reflection;
using Borland.Delphi;
using Borland.Vcl;

namespace WpViewFactoryUnit
{
  namespace Units
  {
    public partial class WpViewFactoryUnit
    {
    }
  }

  [Borland.Delphi.TUnitNameAttribute("WpViewFactoryUnit")]
  public class TWpViewFactory
    {
    /// <summary>
    /// Static, so every caller shares one registry. It stays null until the first AddFactory.
    /// </summary>
    internal static TObjectList FList;
    
    internal static void InitList()
        {
      // Only AddFactory calls this, so RemoveFactory and CreateView each check for a null list
      // themselves.
      if (FList == null)
        {
        FList = new TObjectList();
        }
    }

    public static void AddFactory(TCreator aCreator)
        {
      InitList();
      // There is no duplicate check, so a creator added twice is asked twice.
      FList.Add(aCreator);
    }

    public static void RemoveFactory(TCreator aCreator)
        {
      if (!(FList == null))
        {
        FList.Remove(aCreator);
      }
    }

    public static DataModelTypes.IMEPView CreateView([In] DataModelTypes.IMEPModel Model, Object Options, [In] DataModelTypes.IMEPView CurrentView)
        {
      TCreator tempCreator;
      Int32 tempIndex;
      Int32 last;
      Int32 first;
      DataModelTypes.IMEPView result;
      bool ok;

      // With no list or no creators, the result stays null.
      result = null;
      if (!(FList == null))
        {
        first = 0;
        last = FList.Count - 1;
        tempIndex = first;

        if (last >= first)
          {
          last = last + 1;
          do
            {
            // Creators are tried in the order they were added, so for a model that several
            // creators accept, the earliest registration wins.
            tempCreator = FList.get_Items(tempIndex) as TCreator;

            ok = tempCreator.CreateView(Model, Options, CurrentView, out result);

            // The first true ends the search. If no creator returns true, the value returned is
            // whatever the last creator wrote to its out parameter.
            if (ok == true)
              {
              break;
            }
            tempIndex = tempIndex + 1;
          }
          while (!(tempIndex == last));
        }
      }
      return result;
    }

    /// <summary>
    /// These members forward to TObjectHelper, giving the class the usual VCL object calls.
    /// </summary>
    public void Free()
        {
      TObjectHelper.Free(this);
    }

    public TClass ClassType()
        {
      return TObjectHelper.ClassType(this);
    }

    [TMethodAttribute(4u)]
    public static string ClassName(TClass Self)
        {
      return TObjectHelper.ClassName(Self);
    }

    [TMethodAttribute(4u)]
    public static bool ClassNameIs(TClass Self, [In] string Name)
        {
      return TObjectHelper.ClassNameIs(Self, Name);
    }

    [TMethodAttribute(4u)]
    public static TClass ClassParent(TClass Self)
    {
      return TObjectHelper.ClassParent(Self);
    }

    [TMethodAttribute(4u)]
    public static Type ClassInfo(TClass Self)
        {
      return TObjectHelper.ClassInfo(Self);
    }

    [TMethodAttribute(4u)]
    public static bool InheritsFrom(TClass Self, TClass AClass)
        {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }

    [TMethodAttribute(4u)]
    public static MemberInfo MethodAddress(TClass Self, [In] string AName)
        {
      return TObjectHelper.MethodAddress(Self, AName);
    }

    [TMethodAttribute(4u)]
    public static string MethodName(TClass Self, MemberInfo ACode)
        {
      return TObjectHelper.MethodName(Self, ACode);
    }

    public Object FieldAddress([In] string AName)
        {
      return TObjectHelper.FieldAddress(this, AName);
    }

    public void Dispatch(ref Object Message)
        {
      TObjectHelper.Dispatch(this, ref Message);
    }

    /// <summary>
    /// Base for registered creators. An implementation returns true and sets NewView when it
    /// handles the model, or returns false to let the next creator in the list try.
    /// </summary>
    public abstract class TCreator
        {
      public abstract bool CreateView([In] DataModelTypes.IMEPModel Model, Object Options, [In] DataModelTypes.IMEPView CurrentView, out DataModelTypes.IMEPView NewView);

      public void Free()
          {
        TObjectHelper.Free(this);
      }

      public TClass ClassType()
          {
        return TObjectHelper.ClassType(this);
      }

      [TMethodAttribute(4u)]
      public static string ClassName(TClass Self)
          {
        return TObjectHelper.ClassName(Self);
      }

      [TMethodAttribute(4u)]
      public static bool ClassNameIs(TClass Self, [In] string Name)
          {
        return TObjectHelper.ClassNameIs(Self, Name);
      }

      [TMethodAttribute(4u)]
      public static TClass ClassParent(TClass Self)
      {
        return TObjectHelper.ClassParent(Self);
      }

      [TMethodAttribute(4u)]
      public static Type ClassInfo(TClass Self)
          {
        return TObjectHelper.ClassInfo(Self);
      }

      [TMethodAttribute(4u)]
      public static bool InheritsFrom(TClass Self, TClass AClass)
          {
        return TObjectHelper.InheritsFrom(Self, AClass);
      }

      [TMethodAttribute(4u)]
      public static MemberInfo MethodAddress(TClass Self, [In] string AName)
          {
        return TObjectHelper.MethodAddress(Self, AName);
      }

      [TMethodAttribute(4u)]
      public static string MethodName(TClass Self, MemberInfo ACode)
          {
        return TObjectHelper.MethodName(Self, ACode);
      }

      public Object FieldAddress([In] string AName)
          {
        return TObjectHelper.FieldAddress(this, AName);
      }

      public void Dispatch(ref Object Message)
          {
        TObjectHelper.Dispatch(this, ref Message);
      }
    }
  }
}
