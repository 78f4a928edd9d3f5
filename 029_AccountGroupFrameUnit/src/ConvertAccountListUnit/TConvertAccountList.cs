/*
 * Holds the account conversion entries in a TObjectList and offers indexed access, lookup by
 * original account id, sorting, and name initialisation. InitializeItems fills each entry's new
 * name either from its original account or from the chart of accounts by new id. Entries still
 * without a name are flagged Show so the conversion form lists them for editing. Whether the list
 * frees its entries is fixed at construction by OwnsObjects.
 */
using System;

using Borland.Vcl;
using Borland.Delphi;
namespace ConvertAccountListUnit
{
public class TConvertAccountList : System.IDisposable
{
/*private*/ internal TObjectList FList;
protected internal bool Disposed_;
internal TConvertAccount GetItems(int Index)
{
TConvertAccount Result;
// An index at or past Count yields null rather than raising; lower indexes go straight to the
// TObjectList.
if (Index < FList.Count) {
	Result = (TConvertAccount)(FList[Index]);
}
else {
Result = null;
}
return Result;
}
internal int GetCount()
{
return FList.Count;
}
public TConvertAccountList (bool OwnsObjects = true)

{
// The conversion form passes false here, so its list only references entries that the caller's
// list keeps owning.
FList = new TObjectList(OwnsObjects);
}

public virtual void Dispose()
{
// Disposed_ makes a second call do nothing, so the inner list is freed only once.
if (!Disposed_) {
        FList.Free();
	Disposed_ = true;
}
}

public void Add(TConvertAccount Item)
{
FList.Add(Item);
}

public void Delete(int Index)
{
FList.Delete(Index);
}

public void Clear()
{
FList.Clear();
}

public TConvertAccount Find(string AccountId)
{
TConvertAccount Result;
int i;
// Linear scan that returns the first entry whose original id compares equal, or null when none
// match or the list is empty.
for (i = 0; i <= Count - 1; i ++) {
  Result = this[i];
  if (StringType.StringCmp(Result.FOriginal.AccountId, AccountId) == 0)
return Result;
}
Result = null;
return Result;
}

public void InitializeItems(bool KeepOldAccountNames, AccountsManagerUIInterfaceUnit.IChartOfAccounts COA)
{
int i;
TConvertAccount a;
for (i = 0; i <= Count - 1; i ++) {
  a = this[i];
  // When old names are kept, the original name is copied. Otherwise the name comes from the chart
  // entry for NewId, and with no chart or no entry the existing NewName stays.
  if (KeepOldAccountNames) {
	a.NewName = a.Original.GetAccountName();
  }
  else if (COA != null) {
	AccountsManagerUIInterfaceUnit.TAccountInfoObject AccountI = COA.GetAccountInfo(a.NewId, false);
	if (AccountI != null) {
	  a.NewName = AccountI.AccountName;
	}
        // The looked-up info object is freed here once its name has been copied.
        AccountI?.Free();
  }
  // Show is only ever set here, never cleared, so an entry flagged earlier stays flagged.
  if (StringType.StringCmp(a.NewName, "") == 0)
    a.Show = true;
}
}

public void SortByOriginalId()
{
FList.Sort(new TListSortCompare(ConvertAccountListUnit.Units.ConvertAccountListUnit.CompareByOriginalId));
}

public void SortByNewId()
{
FList.Sort(new TListSortCompare(ConvertAccountListUnit.Units.ConvertAccountListUnit.CompareByNewId));
}

/// <summary>
/// Contains any number of TConvertAccount items
/// </summary>
[System.Runtime.CompilerServices.IndexerName("Items")]
[System.ComponentModel.Browsable(false)]
public TConvertAccount this /*Items[int Index]*/[int Index]  {
	get { return GetItems(Index); }
 
}

/// <summary>
/// The number of items in the list
/// </summary>
[System.ComponentModel.Browsable(false)]
public int Count  {
	get { return GetCount(); }
 
}
public void Free()
{
TObjectHelper.Free(this);
}
public System.Type ClassType()
{
	return TObjectHelper.ClassType(this);
}
public static new string ClassName(System.Type Self)
{
	return TObjectHelper.ClassName(Self);
}
public static new bool ClassNameIs(System.Type Self, string Name)
{
	return TObjectHelper.ClassNameIs(Self, Name);
}
public static new System.Type ClassParent(System.Type Self)
{
	return TObjectHelper.ClassParent(Self);
}
public static new System.Type ClassInfo(System.Type Self)
{
	return TObjectHelper.ClassInfo(Self);
}
public static new bool InheritsFrom(System.Type Self, System.Type AClass)
{
	return TObjectHelper.InheritsFrom(Self, AClass);
}
public static new System.Reflection.MemberInfo MethodAddress(System.Type Self, string AName)
{
	return TObjectHelper.MethodAddress(Self, AName);
}
public static new string MethodName(System.Type Self, System.Reflection.MemberInfo ACode)
{
	return TObjectHelper.MethodName(Self, ACode);
}
public object FieldAddress(string AName)
{
	return TObjectHelper.FieldAddress(this, AName);
}
public void Dispatch(ref System.Object Message)
{
	TObjectHelper.Dispatch(this, ref Message);
}
}
} /* namespace ConvertAccountListUnit */
