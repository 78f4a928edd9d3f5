/*
 * Wraps one document record read from a COM document-info interface. The constructor copies each
 * value into a field once, and the read-only properties, all hidden from the designer by
 * Browsable(false), return those fields, so later changes on the COM object are not seen.
 * TCyveviaDocumentInfoList holds these wrappers in a TList and frees each remaining one when the
 * list is destroyed. The static members that take a MetaClass Self, and instance helpers such as
 * Free and ClassType, forward to TObjectHelper.
 */
namespace JalneNia {
    using BureauServerNetToComAPI;
    using Borland.Delphi;
    using System;
    using System.ComponentModel;
    using Borland.Vcl;

    [TUnitName("JalneNia")]
    public partial class TCyveviaFileInfo {
      internal string FAbsoluteFilePath;
      internal TDateTime FLastChangedDate;
      internal string FDescription;
      internal string FCreatedBy;
      internal string FClientGuid;
      internal string FClientFullName;
      internal string FClientSsn;
      internal string FFiscalYearId;
      internal string FPeriodId;
      /// <summary>
      /// Every interface property is read here, so an exception from any of them propagates out of
      /// the constructor and no wrapper is returned.
      /// </summary>
      public TCyveviaFileInfo(IBureauCyveviaDocumentInfo ComInfo) : base() {
        this.FAbsoluteFilePath = ComInfo.AbsoluteFilePath;
        // LatestUpdateDate is explicitly cast to TDateTime; it is the only value not stored
        // exactly as the interface returns it.
        this.FLastChangedDate = (TDateTime)ComInfo.LatestUpdateDate;
        this.FDescription = ComInfo.Description;
        this.FCreatedBy = ComInfo.CreatedBy;
        this.FClientGuid = ComInfo.ClientGuid;
        this.FClientFullName = ComInfo.ClientFullName;
        this.FClientSsn = ComInfo.ClientSsn;
        // FiscalYearId and PeriodId hold the interface's description strings, not separate
        // identifiers, so callers get the same text the COM side reports as descriptions.
        this.FFiscalYearId = ComInfo.FiscalYearDescription;
        this.FPeriodId = ComInfo.PeriodDescription;
      }
      
      [Browsable(false)]
      public string AbsoluteFilePath {
        get {
          return this.FAbsoluteFilePath;
        }
      }
      
      [Browsable(false)]
      public TDateTime LastChangedDate {
        get {
          return this.FLastChangedDate;
        }
      }
      
      [Browsable(false)]
      public string Description {
        get {
          return this.FDescription;
        }
      }
      
      [Browsable(false)]
      public string CreatedBy {
        get {
          return this.FCreatedBy;
        }
      }
      
      [Browsable(false)]
      public string ClientGuid {
        get {
          return this.FClientGuid;
        }
      }
      
      [Browsable(false)]
      public string ClientFullName {
        get {
          return this.FClientFullName;
        }
      }
      
      [Browsable(false)]
      public string ClientSsn {
        get {
          return this.FClientSsn;
        }
      }
      
      [Browsable(false)]
      public string FiscalYearId {
        get {
          return this.FFiscalYearId;
        }
      }
      
      [Browsable(false)]
      public string PeriodId {
        get {
          return this.FPeriodId;
        }
      }
      
      public object FieldAddress(string AName) {
        return TObjectHelper.FieldAddress(this, AName);
      }

      [TMethod(4)]
      public static System.Reflection.MemberInfo MethodAddress(TCyveviaFileInfo.MetaClass Self, string AName) {
        return TObjectHelper.MethodAddress(Self, AName);
      }

      [TMethod(4)]
      public static string MethodName(TCyveviaFileInfo.MetaClass Self, System.Reflection.MemberInfo ACode) {
        return TObjectHelper.MethodName(Self, ACode);
      }

      public void Free() {
        TObjectHelper.Free(this);
      }
      [return: TAliasType(typeof(TClass))]
      public TClass ClassType() {
        return TObjectHelper.ClassType(this);
      }
      public void Dispatch(ref object Message) {
        TObjectHelper.Dispatch(this, ref Message);
      }

      [TMethod(4)]
      public static string ClassName(TCyveviaFileInfo.MetaClass Self) {
        return TObjectHelper.ClassName(Self);
      }

      [TMethod(4)]
      public static bool ClassNameIs(TCyveviaFileInfo.MetaClass Self, string Name) {
        return TObjectHelper.ClassNameIs(Self, Name);
      }

      [TMethod(4)]
      [return: TAliasType(typeof(TClass))]
      public static TClass ClassParent(TCyveviaFileInfo.MetaClass Self) {
        return TObjectHelper.ClassParent(Self);
      }

      [TMethod(4)]
      public static System.Type ClassInfo(TCyveviaFileInfo.MetaClass Self) {
        return TObjectHelper.ClassInfo(Self);
      }
      [TMethod(4)]
      public static bool InheritsFrom(TCyveviaFileInfo.MetaClass Self, TClass AClass) {
        return TObjectHelper.InheritsFrom(Self, AClass);
      }
    }
    
    [TUnitName("JalneNia")]
    public class TCyveviaDocumentInfoList : TList {
      public TCyveviaDocumentInfoList() : base() {
      }
      
      /// <summary>
      /// The list owns its TCyveviaFileInfo items and frees each one before the list itself; removing
      /// an item without freeing it leaves it to the caller.
      /// </summary>
      public override void Destroy() {
        // Disposed_ makes a second Destroy call a no-op, so the items are not freed twice.
        if (!(this.Disposed_)) {
          int first = 0;
          // Translated for-loop: last is raised by one so the loop stops at Count. With three
          // items it frees indexes 0, 1 and 2; with none, last is -1 and the body never runs.
          int last = this.Count - 1;
          int index = first;
          if (last >= index) {
            last += 1;
            do {
              (this[index] as TCyveviaFileInfo).Free();
              index++;
            } while (index != last);
          }
          // Items are freed before the base list is destroyed, while the list can still index
          // them.
          base.Destroy();
          this.Disposed_ = true;
        }
      }
    }
}
