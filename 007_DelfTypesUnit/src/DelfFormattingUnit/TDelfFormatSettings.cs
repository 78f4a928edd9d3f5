/*
 * Provides one shared TFormatSettings record for formatting and parsing numbers in Delf style,
 * with fixed separators instead of the user's regional ones. GetInstance builds it on first use.
 * Locale settings are loaded first, then the decimal separator is forced to a period and the
 * thousand separator replaced by a null character. Callers then read FormatSettingsRecord from
 * that single instance.
 */
using System;
using System.Windows.Forms;
using Borland.Vcl;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Delphi.ObjPas;
using Borland.Vcl.Units;
using Borland.Vcl.Controls;
using Borland.Vcl.ComCtrls;
using Borland.Vcl.Graphics;
using Borland.Delphi.Consts;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.Grids;
using Borland.Vcl.XMLDoc;
using Borland.Vcl.XMLIntF;
using Borland.Vcl.Forms;
using Borland.Vcl.ExtCtrls;
using Borland.Vcl.Types;
using Borland.Vcl.XMLSchema;
using Borland.Vcl.Classes;

namespace DelfFormattingUnit {
internal partial class TDelfFormatSettings   {
  internal static TDelfFormatSettings FSingleton;
  // Dedicated system format settings for Delf style numbers
  public Borland.Vcl.TFormatSettings FormatSettingsRecord;

  internal TDelfFormatSettings() : base (){
    // .ctor
    
    FormatSettingsRecord = new Borland.Vcl.TFormatSettings();
    // Fills every field from locale settings first, so only the two separators set below differ
    // from them.
    SysUtils.GetLocaleFormatSettings(2048, ref FormatSettingsRecord);
    FormatSettingsRecord.DecimalSeparator = @".";
    // The null character takes the place of the locale's own grouping character, such as a comma
    // or space.
    FormatSettingsRecord.ThousandSeparator = "\0";
  }
  
  #region Public
  /// <summary>
  /// Lazily creates the settings on the first call; later calls return the same object, so any
  /// change to its fields is seen by every caller.
  /// </summary>
  public static TDelfFormatSettings GetInstance() {
    // GetInstance: TDelfFormatSettings;
    
    if (FSingleton == null)
      FSingleton = new TDelfFormatSettings();
    return FSingleton;
  }
 #endregion
  
  #region TObject
  public void Free() { TObjectHelper.Free(this); }
  [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
  public Borland.Delphi.__na21253d601aa31a4612b438b ClassType() { return TObjectHelper.ClassType(this); }
  [TMethod(4u)]
  public static string ClassName(TDelfFormatSettings.MetaClass Self) { return TObjectHelper.ClassName(Self); }
  [TMethod(4u)]
  public static bool ClassNameIs(TDelfFormatSettings.MetaClass Self, [System.Runtime.InteropServices.In()] string Name) { return TObjectHelper.ClassNameIs(Self, Name); }
  [TMethod(4u)]
  [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
  public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(TDelfFormatSettings.MetaClass Self) { return TObjectHelper.ClassParent(Self); }
  [TMethod(4u)]
  public static Type ClassInfo(TDelfFormatSettings.MetaClass Self) { return TObjectHelper.ClassInfo(Self); }
  [TMethod(4u)]
  public static bool InheritsFrom(TDelfFormatSettings.MetaClass Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass) { return TObjectHelper.InheritsFrom(Self, AClass); }
  [TMethod(4u)]
  public static System.Reflection.MemberInfo MethodAddress(TDelfFormatSettings.MetaClass Self, [System.Runtime.InteropServices.In()] string AName) { return TObjectHelper.MethodAddress(Self, AName); }
  [TMethod(4u)]
  public static string MethodName(TDelfFormatSettings.MetaClass Self, System.Reflection.MemberInfo ACode) { return TObjectHelper.MethodName(Self, ACode); }
  public object FieldAddress([System.Runtime.InteropServices.In()] string AName) { return TObjectHelper.FieldAddress(this, AName); }
  public void Dispatch(ref object Message) { TObjectHelper.Dispatch(this, ref Message); }
  #endregion
}}
