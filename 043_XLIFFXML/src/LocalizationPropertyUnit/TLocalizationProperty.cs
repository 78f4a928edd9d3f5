/*
 * Represents one translatable string of an XLIFF file: its trans-unit id, source, target, a status
 * and a used flag. Read and Write move these to and from an IXMLTransUnitType, storing the status
 * as a number in a "Status" property through MapFromCodeGearNumber and MapToCodeGearNumber.
 * AddToDictionary pushes a translated entry into a TLocalizationDictionary. UpdateFromDictionary
 * pulls a translation back for an untranslated entry, asking through TUpdateFromDictionaryForm
 * when there are several candidates. Every constructor calls the virtual InitFromCreate first.
 */
#pragma warning disable 1573, 162, 109, 219, 168, 108
using Borland.Delphi;
using Borland.Vcl;
using System.ComponentModel;

using XLIFF_XML;
using Borland.Vcl.Units;
using LocalizationDictionaryUnit;
using UpdateFromDictionaryFormUnit;



namespace LocalizationPropertyUnit { 


[Borland.Delphi.TUnitName("LocalizationPropertyUnit")]
public partial class TLocalizationProperty {
internal string FAddress;
internal string FSource;
internal string FTarget;
internal TLocalizationPropertyStatus FStatus;
/// <summary>
/// Set true on every construction and copied by Assign, but not compared by Equal.
/// </summary>
internal bool FUsed;
/// <summary>
/// Runs first in every constructor, before Read or any field assignment, so defaults an override
/// sets here are then overwritten by the loaded or passed values.
/// </summary>
protected internal virtual void InitFromCreate()
{
    this.FUsed = true;
}

protected internal virtual void Read(IXMLTransUnitType TransUnit)
{
    this.FAddress = TransUnit.Id;
    this.FSource = TransUnit.Source;
    this.FTarget = TransUnit.Target;
    // Default used when the trans-unit has no "Status" property.
    this.FStatus = TLocalizationPropertyStatus.lpsUntranslated;
    var Last = TransUnit.Propgroup.GetCount() - 1;
    for (var I = 0; I <= Last; I++)
    {
        // Each matching property is mapped in turn, so the last "Status" entry wins. Text that is
        // not a number reads as 0, meaning untranslated. An unknown number throws, which aborts
        // the constructor that called Read.
        if (Borland.Vcl.Units.SysUtils.CompareStr(TransUnit.Propgroup[I].Proptype, "Status") == 
          0)
        {
            this.FStatus = MapFromCodeGearNumber((object)this.ClassType() as TLocalizationProperty.MetaClass, 
              Borland.Vcl.Units.SysUtils.StrToIntDef(TransUnit.Propgroup[I].GetText(), 0));
        }
    }
}            

protected internal virtual void Write(IXMLTransUnitType TransUnit)
{
    TransUnit.Id = this.FAddress;
    TransUnit.Source = this.FSource;
    TransUnit.Target = this.FTarget;
    // The status is written as its number, inside a property group named "ITEFieldProp".
    TransUnit.Propgroup.Name = "ITEFieldProp";
    var NodeProp = TransUnit.Propgroup.Add();
    NodeProp.Proptype = "Status";
    NodeProp.SetNodeValue(Borland.Vcl.Units.SysUtils.IntToStr(MapToCodeGearNumber((object)this.ClassType() as TLocalizationProperty.MetaClass, 
      this.Status)));
}

protected internal virtual bool Equal(TLocalizationProperty aProperty)
{
    bool Result;
    // Uses & rather than &&, so all four comparisons always run. The string comparisons are
    // case-sensitive, and FUsed takes no part.
    Result = Borland.Vcl.Units.SysUtils.CompareStr(this.FAddress, aProperty.FAddress) == 0 & 
      Borland.Vcl.Units.SysUtils.CompareStr(this.FSource, aProperty.FSource) == 0 & 
      Borland.Vcl.Units.SysUtils.CompareStr(this.FTarget, aProperty.FTarget) == 0 & this.FStatus == 
      aProperty.FStatus;
    return Result;
}
/// <summary>
/// Hook checked by AddToDictionary; an override returning false keeps a translated property out of
/// the dictionary.
/// </summary>
protected internal virtual bool OkToAddToDictionary()
{
    return true;
}
public TLocalizationProperty()
{
    this.InitFromCreate();
}
public TLocalizationProperty(IXMLTransUnitType TransUnit)
{
    this.InitFromCreate();
    this.Read(TransUnit);
}
public TLocalizationProperty(string aAddress, string aSource, string aTarget, TLocalizationPropertyStatus aStatus
                              ) {
    this.InitFromCreate();
    this.FAddress = aAddress;
    this.FSource = aSource;
    this.FTarget = aTarget;
    this.FStatus = aStatus;
}

/// <summary>
/// Copies all five fields, including FUsed, which Equal ignores.
/// </summary>
public virtual void Assign(TLocalizationProperty aSource)
{
    this.FAddress = aSource.FAddress;
    this.FSource = aSource.FSource;
    this.FTarget = aSource.FTarget;
    this.FStatus = aSource.FStatus;
    this.FUsed = aSource.FUsed;
}

/// <summary>
/// Only translated properties are offered. The dictionary's AddTranslation then uses
/// DuplicateOption to decide whether the pair is merged, skipped or added as a new element.
/// </summary>
public void AddToDictionary(TLocalizationDictionary Dictionary, string TargetLanguage, TDuplicateOption DuplicateOption)
{
    if (this.Status == TLocalizationPropertyStatus.lpsTranslated && this.OkToAddToDictionary())
    {
        Dictionary.AddTranslation(this.Source, TargetLanguage, this.Target, DuplicateOption);
    }
}

/// <summary>
/// Acts only on an untranslated property. A single dictionary candidate is applied directly. With
/// several, doAsk lets the user pick, and any other option leaves the property as it is, as does
/// finding none. Returns true only when Target and Status were changed.
/// </summary>
public bool UpdateFromDictionary(TLocalizationDictionary Dictionary, string TargetLanguage, TDuplicateOption DuplicateOption)
{
    bool Result = false;
    if (this.Status == TLocalizationPropertyStatus.lpsUntranslated)
    {
        var Translations = new TStringList();
        try 
        {
            string TheTarget = null;
            // GetTranslations clears the list first, so Translations holds only this lookup's
            // candidates.
            Dictionary.GetTranslations(this.Source, TargetLanguage, Translations);
            if (Translations.Count == 1)
            {
                this.Target = Translations.get_Strings(0);
                this.Status = TLocalizationPropertyStatus.lpsTranslated;
                Result = true;
            }
            else if (Translations.Count > 1)
            {
                if (DuplicateOption == TDuplicateOption.doAsk)
                {
                    if (UpdateFromDictionaryFormUnit.TUpdateFromDictionaryForm.Execute(UpdateFromDictionaryFormUnit.TUpdateFromDictionaryForm.MetaClass.Instance, this.Source, 
                         Translations, ref TheTarget))
                    {
                        this.Target = TheTarget;
                        this.Status = TLocalizationPropertyStatus.lpsTranslated;
                        Result = true;
                    }
                }
            }
        }
        finally
        {
            Translations.Free();
        }
    }
    return Result;
}

/// <summary>
/// Maps a stored status number: 0 is untranslated, 1 translated, 5 or 6 do-not-translate, and any
/// other number throws.
/// </summary>
[Borland.Delphi.TMethod(4u)]
public static TLocalizationPropertyStatus MapFromCodeGearNumber(TLocalizationProperty.MetaClass Self, int Number)
{
    TLocalizationPropertyStatus Result;
    switch (Number)
    {
      case 0:
        Result = TLocalizationPropertyStatus.lpsUntranslated;
        break;
      case 1:
        Result = TLocalizationPropertyStatus.lpsTranslated;
        break;
      case 5:
      case 6:
        Result = TLocalizationPropertyStatus.lpsDoNotTranslate;
        break;
      default:
        throw new System.Exception(Borland.Vcl.Units.SysUtils.Format("TLocalizationProperty.MapFromCodeGearNumber: Unknown number \"%d\"", 
                new object[] {Number}));
    }
    return Result;
}

/// <summary>
/// The inverse of MapFromCodeGearNumber, except that do-not-translate is always written as 6, so a
/// property read with 5 is saved back as 6.
/// </summary>
[Borland.Delphi.TMethod(4u)]
public static int MapToCodeGearNumber(TLocalizationProperty.MetaClass Self, TLocalizationPropertyStatus Status)
{
    int Result;
    switch (Status)
    {
      case TLocalizationPropertyStatus.lpsUntranslated:
        Result = 0;
        break;
      case TLocalizationPropertyStatus.lpsTranslated:
        Result = 1;
        break;
      case TLocalizationPropertyStatus.lpsDoNotTranslate:
        Result = 6;
        break;
      default:
        throw new System.Exception(Borland.Vcl.Units.SysUtils.Format("TLocalizationProperty.MapToCodeGearNumber: Unknown Status \"%d\"", 
                new object[] {((sbyte)(Status))}));
    }
    return Result;
}

[Browsable(false)]
public string Address
{
    get 
{
        return FAddress;
}
    set 
{
        FAddress = value;
}
}

[Browsable(false)]
public string Source
{
    get 
{
        return FSource;
}
    set 
{
        FSource = value;
}
}

[Browsable(false)]
public string Target
{
    get 
{
        return FTarget;
}
    set 
{
        FTarget = value;
}
}

[Browsable(false)]
public TLocalizationPropertyStatus Status
{
    get 
{
        return FStatus;
}
    set 
{
        FStatus = value;
}
}

[Browsable(false)]
public bool Used
{
    get 
{
        return FUsed;
}
    set 
{
        FUsed = value;
}
}
public void Free()
{
    Borland.Delphi.TObjectHelper.Free(this);
}
[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.TClass))]
public Borland.Delphi.TClass ClassType()
{
    return Borland.Delphi.TObjectHelper.ClassType(this);
}
[Borland.Delphi.TMethod(4u)]
public static string ClassName(TLocalizationProperty.MetaClass Self)
{
    return Borland.Delphi.TObjectHelper.ClassName(Self);
}
[Borland.Delphi.TMethod(4u)]
public static bool ClassNameIs(TLocalizationProperty.MetaClass Self, [System.Runtime.InteropServices.In] string Name)
{
    return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
}
[Borland.Delphi.TMethod(4u)]
[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.TClass))]
public static Borland.Delphi.TClass ClassParent(TLocalizationProperty.MetaClass Self)
{
    return Borland.Delphi.TObjectHelper.ClassParent(Self);
}
[Borland.Delphi.TMethod(4u)]
public static System.Type ClassInfo(TLocalizationProperty.MetaClass Self)
{
    return Borland.Delphi.TObjectHelper.ClassInfo(Self);
}
[Borland.Delphi.TMethod(4u)]
public static bool InheritsFrom(TLocalizationProperty.MetaClass Self, Borland.Delphi.TClass AClass)
{
    return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
}
[Borland.Delphi.TMethod(4u)]
public static System.Reflection.MemberInfo MethodAddress(TLocalizationProperty.MetaClass Self, [System.Runtime.InteropServices.In] string AName)
{
    return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
}
[Borland.Delphi.TMethod(4u)]
public static string MethodName(TLocalizationProperty.MetaClass Self, System.Reflection.MemberInfo ACode)
{
    return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
}
public object FieldAddress([System.Runtime.InteropServices.In] string AName)
{
    return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
}
public void Dispatch(ref object Message)
{
    Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
}

static TLocalizationProperty() {
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LocalizationPropertyUnit.Units.LocalizationPropertyUnit).TypeHandle);
}
}

 } // LocalizationPropertyUnit
