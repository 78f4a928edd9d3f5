//Delphi.NET-source file: QueryGuideManagerViewUnit.Pas
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
#pragma warning disable 108

namespace QueryGuideManagerViewUnit
{

internal partial class TStorageUnitChangedManager : System.IDisposable
{

    /// <summary>
    /// The list is created with ownership on, so items removed with Delete or left when the list is
    /// freed are freed with it.
    /// </summary>
    public TStorageUnitChangedManager()
    {
        List = new Borland.Vcl.TObjectList(true);
    }

    public virtual void Dispose()
    {
        // The Disposed_ flag makes a second Dispose call skip freeing the list again.
        if (!Disposed_)
        {
            List.Free();
            Disposed_ = true;
        }
    }

    /// <summary>
    /// Returns true if at least one tracked storage unit changed its edited state since it was last
    /// checked, and false for an empty list.
    /// </summary>
    public bool IsChanged()
    {
        bool Result = false;
        int i = 0;
        int tend_ = 0;
        // The do-while runs i from 0 up to tend_ inclusive, and the guard skips the loop when
        // Count is 0.
        tend_ = List.Count - 1;
        if (tend_ >= 0)
        {
            do
            {
                // HasChanged is evaluated before the OR, so every item is called and has its
                // snapshot refreshed even after an earlier item returned true. For three items
                // where only the second changed, the result is true and all three snapshots are
                // updated.
                Result = ((TStorageUnitItem) List[i]).HasChanged() || Result;
            } while (i++ != tend_);
        }
        
        return Result;
    }

    public void StorageUnitAdded(PelviZo.TMEPStorageUnit StorageUnit)
    {
        List.Add(new TStorageUnitItem(StorageUnit));
    }

    /// <summary>
    /// Removes the first entry whose storage unit equals the argument. If nothing matches, the list
    /// is left unchanged.
    /// </summary>
    public void StorageUnitDeleted(PelviZo.TMEPStorageUnit StorageUnit)
    {
        int i = 0;
        int tend_ = 0;
        tend_ = List.Count - 1;
        if (tend_ >= 0)
        {
            do
            {
                if (object.Equals((((TStorageUnitItem) List[i]).StorageUnit), StorageUnit))
                {
                    // The break is needed because Delete shifts later entries down and shrinks
                    // Count, while tend_ still holds the old bound. It also means a duplicate
                    // entry needs a second call to remove.
                    List.Delete(i);
                    break;
                }
            } while (i++ != tend_);
        }
        
    }

    /// <summary>
    /// Created on first call; later calls return that same instance.
    /// </summary>
    public static TStorageUnitChangedManager GetInstance()
    {
        TStorageUnitChangedManager Result = default(TStorageUnitChangedManager);
        if (FInstance == null)
            FInstance = new TStorageUnitChangedManager();
        
        Result = FInstance;
        return Result;
    }


    /// <summary>
    /// This and the following members forward to TObjectHelper with this object or its class
    /// reference, and add no logic of their own.
    /// </summary>
    public void Free()
    {
        TObjectHelper.Free(this);
    }

    [return: TAliasType(typeof(ComponentDescriptor))]
    public ComponentDescriptor ClassType()
    {
        return TObjectHelper.ClassType(this);
    }

    [TMethod(4u)]
    public static string ClassName(TStorageUnitChangedManager.ChangedManagerRef Self)
    {
        return TObjectHelper.ClassName(Self);
    }

    [TMethod(4u)]
    public static bool ClassNameIs(TStorageUnitChangedManager.ChangedManagerRef Self, [In] string Name)
    {
        return TObjectHelper.ClassNameIs(Self, Name);
    }

    [TMethod(4u)]
    [return: TAliasType(typeof(ComponentDescriptor))]
    public static ComponentDescriptor ClassParent(TStorageUnitChangedManager.ChangedManagerRef Self)
    {
        return TObjectHelper.ClassParent(Self);
    }

    [TMethod(4u)]
    public static System.Type ClassInfo(TStorageUnitChangedManager.ChangedManagerRef Self)
    {
        return TObjectHelper.ClassInfo(Self);
    }

    [TMethod(4u)]
    public static bool InheritsFrom(TStorageUnitChangedManager.ChangedManagerRef Self, ComponentDescriptor AClass)
    {
        return TObjectHelper.InheritsFrom(Self, AClass);
    }

    [TMethod(4u)]
    public static System.Reflection.MemberInfo MethodAddress(TStorageUnitChangedManager.ChangedManagerRef Self, [In] string AName)
    {
        return TObjectHelper.MethodAddress(Self, AName);
    }

    [TMethod(4u)]
    public static string MethodName(TStorageUnitChangedManager.ChangedManagerRef Self, System.Reflection.MemberInfo ACode)
    {
        return TObjectHelper.MethodName(Self, ACode);
    }

    public object FieldAddress([In] string AName)
    {
        return TObjectHelper.FieldAddress(this, AName);
    }

    public void Dispatch(ref object Message)
    {
        TObjectHelper.Dispatch(this, ref Message);
    }

    internal static TStorageUnitChangedManager FInstance;
    internal TObjectList List;
    protected internal bool Disposed_;
}

/// <summary>
/// Class TStorageUnitItem
/// </summary>
internal partial class TStorageUnitItem
{

    /// <summary>
    /// Edited is true when the unit reports changes or its file has a null or empty name. For
    /// example, an unchanged unit with a file name gives false, and an unchanged unit with no file
    /// name gives true.
    /// </summary>
    public TStorageUnitItem(PelviZo.TMEPStorageUnit StorageUnit)
    {
        this.StorageUnit = StorageUnit;
        Edited = !(!StorageUnit.GetAnythingChanged() && !string.IsNullOrEmpty(StorageUnit.FileStorage.FileName));
    }

    public bool HasChanged()
    {
        bool Result = false;
        // Reports whether the current edited state differs from the stored snapshot. For example,
        // Edited is false and the unit is then modified, so this returns true.
        Result = !(!StorageUnit.GetAnythingChanged() && !string.IsNullOrEmpty(StorageUnit.FileStorage.FileName)) != Edited;
        // Storing the new state means each transition is reported once. In the example, the next
        // call with no further change returns false.
        Edited = !(!StorageUnit.GetAnythingChanged() && !string.IsNullOrEmpty(StorageUnit.FileStorage.FileName));
        return Result;
    }

    public void Free()
    {
        TObjectHelper.Free(this);
    }

    [return: TAliasType(typeof(ComponentDescriptor))]
    public ComponentDescriptor ClassType()
    {
        return TObjectHelper.ClassType(this);
    }

    /// <summary>
    /// Class-level helpers that forward to TObjectHelper through the class reference, the same way
    /// as in the manager class.
    /// </summary>
    [TMethod(4u)]
    public static string ClassName(TStorageUnitItem.StorageUnitItemRef Self)
    {
        return TObjectHelper.ClassName(Self);
    }

    [TMethod(4u)]
    public static bool ClassNameIs(TStorageUnitItem.StorageUnitItemRef Self, [In] string Name)
    {
        return TObjectHelper.ClassNameIs(Self, Name);
    }

    [TMethod(4u)]
    [return: TAliasType(typeof(ComponentDescriptor))]
    public static ComponentDescriptor ClassParent(TStorageUnitItem.StorageUnitItemRef Self)
    {
        return TObjectHelper.ClassParent(Self);
    }

    [TMethod(4u)]
    public static System.Type ClassInfo(TStorageUnitItem.StorageUnitItemRef Self)
    {
        return TObjectHelper.ClassInfo(Self);
    }

    [TMethod(4u)]
    public static bool InheritsFrom(TStorageUnitItem.StorageUnitItemRef Self, ComponentDescriptor AClass)
    {
        return TObjectHelper.InheritsFrom(Self, AClass);
    }

    [TMethod(4u)]
    public static System.Reflection.MemberInfo MethodAddress(TStorageUnitItem.StorageUnitItemRef Self, [In] string AName)
    {
        return TObjectHelper.MethodAddress(Self, AName);
    }

    [TMethod(4u)]
    public static string MethodName(TStorageUnitItem.StorageUnitItemRef Self, System.Reflection.MemberInfo ACode)
    {
        return TObjectHelper.MethodName(Self, ACode);
    }

    public object FieldAddress([In] string AName)
    {
        return TObjectHelper.FieldAddress(this, AName);
    }

    public void Dispatch(ref object Message)
    {
        TObjectHelper.Dispatch(this, ref Message);
    }

    /// <summary>
    /// The storage unit whose edited state this entry tracks; StorageUnitDeleted finds entries by
    /// comparing against it.
    /// </summary>
    public PelviZo.TMEPStorageUnit StorageUnit;
    /// <summary>
    /// Snapshot of the edited state from construction or the last HasChanged call.
    /// </summary>
    public bool Edited;
}

}
