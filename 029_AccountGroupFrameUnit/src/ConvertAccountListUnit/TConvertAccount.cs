/*
 * Holds one account's conversion: the original account, the id and name it should become, and,
 * when no single target is known, a list of candidate ids or a group to offer. The constructor
 * decides from the number of target accounts whether the target is already fixed (Show false) or
 * still has to be chosen (Show true); callers then fill NewId, NewName and HasValue through the
 * properties. Dispose frees the owned candidate list once. The remaining members forward to
 * TObjectHelper for the usual object and metaclass operations.
 */
namespace ConvertAccountListUnit {
using Borland.Delphi;
using Borland.Vcl;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.ComponentModel;
using ConvertAccountListUnit.Units;

[TUnitNameAttribute(@"ConvertAccountListUnit")]
public partial class TConvertAccount : IDisposable
{
    internal AccountsManagerInterfaceUnit.IAccount FOriginal;
    internal string FNewId;
    internal string FNewName;
    /// <summary>
    /// Candidate ids, owned by this object and freed by Dispose; null when exactly one target was
    /// given or there were no candidates.
    /// </summary>
    internal TStringList FOptionalIds;
    internal bool FShow;
    /// <summary>
    /// Starts false; only the HasValue setter changes it.
    /// </summary>
    internal bool FHasValue;
    protected internal bool Disposed_;
    /// <summary>
    /// NewName is not set here, and HasValue stays false until a caller assigns it.
    /// </summary>
    public TConvertAccount(AccountsManagerInterfaceUnit.IAccount aOriginal,
    TStringList aToAccounts,
    [In]
    string aGroup)
    {
        FOriginal = aOriginal;
        FShow = true;
        // With a null aToAccounts the ?. makes both Count tests false, so control falls through to
        // the group check. Exactly one target becomes NewId and hides the choice; two or more go
        // into OptionalIds with Show true; a null or empty list with a non-empty group leaves just
        // the group in OptionalIds. Otherwise NewId and OptionalIds stay null and Show stays true.
        if (aToAccounts?.Count == 1)
        {
            FNewId = aToAccounts[0];
            FShow = false;
        }
        else if (aToAccounts?.Count > 1)
        {
            FOptionalIds = new TStringList();
            // The entries are placed in a separate list, so later changes to the caller's list do
            // not reach OptionalIds.
            FOptionalIds.Assign(aToAccounts);
        }
        else if (!string.IsNullOrEmpty(aGroup))
        {
            FOptionalIds = new TStringList();
            FOptionalIds.Add(aGroup);
        }
    }
    
    public virtual void Dispose()
    {
        // Disposed_ stops a second call from freeing the list again.
        if (!Disposed_)
        {
            FOptionalIds.Free();
            Disposed_ = true;
        }
    }
    [Browsable(false)]
    public AccountsManagerInterfaceUnit.IAccount Original
    {
        get
        {
            return FOriginal;
        }
    }
    [Browsable(false)]
    public string NewId
    {
        get
        {
            return FNewId;
        }
        set
        {
            FNewId = value;
        }
    }
    [Browsable(false)]
    public string NewName
    {
        get
        {
            return FNewName;
        }
        set
        {
            FNewName = value;
        }
    }
    /// <summary>
    /// Returns the owned list itself, not a copy; it is freed when this object is disposed, so
    /// callers should not keep it past Dispose.
    /// </summary>
    [Browsable(false)]
    public TStringList OptionalIds
    {
        get
        {
            return FOptionalIds;
        }
    }
    [Browsable(false)]
    public bool Show
    {
        get
        {
            return FShow;
        }
        set
        {
            FShow = value;
        }
    }
    [Browsable(false)]
    public bool HasValue
    {
        get
        {
            return FHasValue;
        }
        set
        {
            FHasValue = value;
        }
    }
    /// <summary>
    /// Free and the members below forward to TObjectHelper; the static ones take a
    /// TConvertAccount.MetaClass as Self in place of an instance.
    /// </summary>
    public void Free()
    {
        TObjectHelper.Free(this);
    }
    [return:TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
    public __na21253d601aa31a4612b438b ClassType()
    {
        return TObjectHelper.ClassType(this);
    }
    
    [TMethodAttribute(0x4)]
    public static string ClassName(TConvertAccount.MetaClass Self)
    {
        return TObjectHelper.ClassName(Self);
    }
    
    [TMethodAttribute(0x4)]
    public static bool ClassNameIs(TConvertAccount.MetaClass Self,
    [In]
    string Name)
    {
        return TObjectHelper.ClassNameIs(Self, Name);
    }
    
    [TMethodAttribute(0x4)]
    [return:TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
    public static __na21253d601aa31a4612b438b ClassParent(TConvertAccount.MetaClass Self)
    {
        return TObjectHelper.ClassParent(Self);
    }
    
    [TMethodAttribute(0x4)]
    public static Type ClassInfo(TConvertAccount.MetaClass Self)
    {
        return TObjectHelper.ClassInfo(Self);
    }
    
    [TMethodAttribute(0x4)]
    public static bool InheritsFrom(TConvertAccount.MetaClass Self,
    __na21253d601aa31a4612b438b AClass)
    {
        return TObjectHelper.InheritsFrom(Self, AClass);
    }
    
    [TMethodAttribute(0x4)]
    public static System.Reflection.MemberInfo MethodAddress(TConvertAccount.MetaClass Self,
    [In]
    string AName)
    {
        return TObjectHelper.MethodAddress(Self, AName);
    }
    
    [TMethodAttribute(0x4)]
    public static string MethodName(TConvertAccount.MetaClass Self,
    System.Reflection.MemberInfo ACode)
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
    /// Runs the unit's class constructor before this type is first used.
    /// </summary>
    static TConvertAccount()
    {
        RuntimeHelpers.RunClassConstructor(typeof(global::ConvertAccountListUnit.Units.ConvertAccountListUnit).TypeHandle);
    }
}
}
