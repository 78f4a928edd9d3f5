/*
 * Keeps a translation memory in a sorted string list keyed by source text, where each entry's
 * object is a TDictionaryElement holding per-language translations, and several elements may share
 * one source. Load reads a TMX file into the list. Save writes it back as TMX, keeping the stored
 * creation date and stamping a new change date. AddTranslation, ModifyTranslation and
 * GetTranslations each find the elements for a source by walking forward over adjacent equal keys
 * from IndexOf, which works only because the list stays sorted. The dictionary owns its elements,
 * and Clear and Dispose free them.
 */
#pragma warning disable 1573, 162, 109, 219, 168, 108
using Borland.Delphi;
using Borland.Vcl;
using System.ComponentModel;

using TMX_XML.Units;
using CYVEVIADateUnit;
using LocalizationUtilsUnit;

using Borland.Vcl.Units;
using TMX_XML;
using CreateNewDictionaryFormUnit;
using AddToDictionaryFormUnit;



namespace LocalizationDictionaryUnit { 
[Borland.Delphi.TUnitName("LocalizationDictionaryUnit")]
public partial class TLocalizationDictionary : System.IDisposable {
/// <summary>
/// Bundles one source, language and target so AddTranslation can hand them by reference to
/// AddSingleOrUndupTranslation.
/// </summary>
internal struct TPendingTranslation
{
    internal string Source;
    internal string TargetLanguage;
    internal string Target;
}

/// <summary>
/// Each string is a source text and its object the TDictionaryElement for it; the elements are
/// freed by Clear.
/// </summary>
internal TStringList FList;
internal string FSourceLanguage;
/// <summary>
/// Handed to every element built in Load and exposed read-only through TargetLanguages.
/// </summary>
internal TStrings FTargetLanguages;
/// <summary>
/// Set to the current time on construction, replaced by the file header in Load and written back
/// unchanged by Save.
/// </summary>
internal string FCreationDate;
/// <summary>
/// Makes a second Dispose call do nothing, so the lists are not freed twice.
/// </summary>
protected internal bool Disposed_ = false;
internal void Add(TDictionaryElement Element)
{
    this.FList.AddObject(Element.Source, Element);
}

internal void Clear()
{
    var Last = this.FList.Count - 1;
    for (var I = 0; I <= Last; I++)
    {
        // Each element is freed before FList.Clear, since clearing only drops the entries and
        // their object references.
        Borland.Delphi.TObjectHelper.Free(this.FList.get_Objects(I));
    }
    this.FList.Clear();
}

public TLocalizationDictionary()
{
    this.FList = new TStringList();
    // Sorting lets IndexOf use binary search and keeps equal sources adjacent for the forward
    // scans. dupAccept lets one source carry several elements, for example "Open" with two
    // different German targets.
    this.FList.Sorted = true;
    this.FList.Duplicates = TDuplicates.dupAccept;
    // "Open" and "open" are separate keys, which matches the case-sensitive AnsiSameStr used in
    // the scans.
    this.FList.CaseSensitive = true;
    this.FCreationDate = TCyveviaDate.DateTimeToISO8601Str(Borland.Vcl.Units.SysUtils.Now());
    this.FTargetLanguages = new TStringList();
}

public virtual void Dispose() {
if (!Disposed_) {
// Elements are freed while FList still refers to them. FreeAndNil then works on object copies, and
// the casts put the resulting null back into the fields.
this.Clear();
object ListObject;
ListObject = this.FList;
Borland.Vcl.Units.SysUtils.FreeAndNil(ref ListObject);
this.FList = ((TStringList)(ListObject));
object LanguagesObject;
LanguagesObject = this.FTargetLanguages;
Borland.Vcl.Units.SysUtils.FreeAndNil(ref LanguagesObject);
this.FTargetLanguages = ((TStrings)(LanguagesObject));
Disposed_ = true;}
}

/// <summary>
/// Asks the new-dictionary dialog for a language id and file name, then creates an empty dictionary
/// and saves it at once so the file exists. Returns null when the dialog is cancelled. If the save
/// throws, it shows the error, sets FileName to empty, frees the dictionary and returns null.
/// </summary>
[Borland.Delphi.TMethodAttribute(4u)]
public static TLocalizationDictionary CreateNew(TLocalizationDictionary.MetaClass Self, ref string FileName)
{
    TLocalizationDictionary Result = null;
    uint LanguageId = 0;
    if (CreateNewDictionaryFormUnit.TCreateNewDictionaryForm.Execute(CreateNewDictionaryFormUnit.TCreateNewDictionaryForm.MetaClass.Instance, ref LanguageId, ref FileName))
    {
        Result = new TLocalizationDictionary();
        // The dialog yields a numeric id; GetLanguageId turns it into the code stored as
        // SourceLanguage.
        Result.SourceLanguage = LocalizationUtilsUnit.TLocalizationUtils.GetLanguageId(LanguageId);
        try 
        {
            Result.Save(FileName);
        }
        catch (System.Exception E)
        {
            Borland.Vcl.Units.Dialogs.ShowMessage(Borland.Vcl.Units.SysUtils.Format("Error createing the new file: %s", new object[] {E.Message}));
            FileName = "";
            object ResultObject;
            ResultObject = Result;
            Borland.Vcl.Units.SysUtils.FreeAndNil(ref ResultObject);
            Result = ((TLocalizationDictionary)(ResultObject));
        }
    }
    else 
    {
        Result = null;
    }
    return Result;
}


public void Load(string Filename)
{
    // Loading replaces the current contents rather than merging with them.
    this.Clear();
    // While unsorted, AddObject appends in file order instead of inserting by binary search.
    // Setting Sorted back to true in the finally sorts the whole list once, even if LoadTmx or an
    // element throws midway.
    this.FList.Sorted = false;
    try 
    {
        TMX_XML.IXMLTmxType tmx2 = TMX_XML.Units.TMX_XML.LoadTmx(Filename);
        // Set before the loop because every element is built with the header's source language.
        this.SourceLanguage = tmx2.Header.SrcLang;
        this.FCreationDate = tmx2.Header.CreationDate;
        var Last = tmx2.Body.GetCount() - 1;
        for (var I = 0; I <= Last; I++)
        {
            this.Add(new TDictionaryElement(tmx2.Body[I], this.SourceLanguage, 
              this.FTargetLanguages));
        }
    }
    finally
    {
        this.FList.Sorted = true;
    }
}

public void Save(string Filename)
{
    var Tmx2 = TMX_XML.Units.TMX_XML.NewTmx();
    // The header is rebuilt on each save: the creation date is kept, the change date is now, and
    // the admin language equals the source language.
    Tmx2.Version = "1.4";
    Tmx2.Header.CreationTool = "CYVEVIA";
    Tmx2.Header.CreationToolVersion = "1";
    Tmx2.Header.CreationDate = this.FCreationDate;
    Tmx2.Header.ChangeDate = TCyveviaDate.DateTimeToISO8601Str(Borland.Vcl.Units.SysUtils.Now());
    Tmx2.Header.AdminLang = this.SourceLanguage;
    Tmx2.Header.SrcLang = this.SourceLanguage;
    Tmx2.Header.DataType = "plaintext";
    Tmx2.Header.SegType = "sentence";
    // Elements are written in list order, so the saved file has its units sorted by source text.
    var Last = this.FList.Count - 1;
    for (var I = 0; I <= Last; I++)
    {
        ((TDictionaryElement)(this.FList.get_Objects(I))).Save(Tmx2.Body.Add(), this.SourceLanguage);
    }
    ((Borland.Vcl.IDOMParseOptions)(Tmx2.GetOwnerDocument().GetDOMDocument())).preserveWhiteSpace = true;
    Tmx2.GetOwnerDocument().SaveToFile(Filename);
}

/// <summary>
/// Decides where a translation goes, in this order. With no element for Source, a new element is
/// created. If any element already has exactly this target for the language, the call ends.
/// Otherwise the first element lacking the language receives it. Only when every same-source
/// element holds a different target does DuplicateOption decide: doAsk shows a dialog, doAdd always
/// adds a new element, and any other value drops the translation.
/// </summary>
public void AddTranslation(string Source, string TargetLanguage, string Target, TDuplicateOption DuplicateOption)
{
    {
        var Element = new TPendingTranslation();
        Element.Target = Target;
        Element.TargetLanguage = TargetLanguage;
        Element.Source = Source;
        // false makes the list only borrow the elements, so freeing it in finally leaves them in
        // the dictionary.
        var DupeList = new TObjectList(false);
        try 
        {
            var Index = this.FList.IndexOf(Element.Source);
            if (Index >= 0)
            {
                // Walks forward from the found index while the key still equals Source, collecting
                // every element for it.
                while (Index < this.FList.Count && Borland.Vcl.Units.SysUtils.AnsiSameStr(this.FList.get_Strings(Index), Element.Source))
                {
                    DupeList.Add(this.FList.get_Objects(Index));
                    Index = Index + 1;
                }
            }
            if (DupeList.Count == 0)
            {
                TLocalizationDictionary.AddSingleOrUndupTranslation(this, ref Element);
                return;
            }
            var LastDupe = DupeList.Count - 1;
            for (var I = 0; I <= LastDupe; I++)
            {
                var Dupe = ((TDictionaryElement)(DupeList.get_Items(I)));
                // get_Values yields an empty string for a missing language, so an empty Target
                // counts as already present on an element that lacks that language.
                if (Borland.Vcl.Units.SysUtils.CompareStr(Dupe.Translations.get_Values(Element.TargetLanguage), Element.Target) == 0)
                {
                    return;
                }
            }
            for (var I = 0; I <= LastDupe; I++)
            {
                var Dupe = ((TDictionaryElement)(DupeList.get_Items(I)));
                // Example: "Open" holds only de=Öffnen; adding fr=Ouvrir fills the missing fr on
                // that element instead of creating a second one.
                var Index2 = Dupe.Translations.IndexOfName(Element.TargetLanguage);
                if (Index2 == -1)
                {
                    Dupe.Translations.set_Values(Element.TargetLanguage, Element.Target);
                    return;
                }
            }
            if (DuplicateOption == TDuplicateOption.doAsk)
            {
                // The dialog receives all same-source elements, and a separate element is added
                // only when the user confirms.
                if (AddToDictionaryFormUnit.TAddToDictionaryForm.Execute(AddToDictionaryFormUnit.TAddToDictionaryForm.MetaClass.Instance, DupeList, Element.TargetLanguage, Element.Target))
                {
                    TLocalizationDictionary.AddSingleOrUndupTranslation(this, ref Element);
                }
            }
            else if (DuplicateOption == TDuplicateOption.doAdd)
            {
                // Example: "Open" holds de=Öffnen; adding de=Aufmachen under doAdd leaves two
                // "Open" elements, each with its own de value.
                TLocalizationDictionary.AddSingleOrUndupTranslation(this, ref Element);
            }
        }
        finally
        {
            DupeList.Free();
        }
    }
}

/// <summary>
/// Replaces the value on the first same-source element whose current value for TargetLanguage
/// equals OldTarget exactly. Later elements are not touched, and nothing changes when no element
/// matches.
/// </summary>
public void ModifyTranslation(string Source, string TargetLanguage, 
                              string OldTarget, string NewTarget)
{
    var Index = this.FList.IndexOf(Source);
    if (Index >= 0)
    {
        while (Index < this.FList.Count && Borland.Vcl.Units.SysUtils.AnsiSameStr(this.FList.get_Strings(Index), Source))
        {
            var Element = ((TDictionaryElement)(this.FList.get_Objects(Index)));
            if (Borland.Vcl.Units.SysUtils.CompareStr(Element.Translations.get_Values(TargetLanguage), OldTarget) == 
              0)
            {
                Element.Translations.set_Values(TargetLanguage, NewTarget);
                break;
            }
            Index = Index + 1;
        }
    }
}

/// <summary>
/// Adds one entry per same-source element that has the language, in list order, and returns true
/// when at least one was found. The output list is cleared first, so any earlier contents are lost.
/// </summary>
public bool GetTranslations(string Source, string TargetLanguage, TStrings Translations
                              )
{
    bool Result;
    Translations.Clear();
    var Index = this.FList.IndexOf(Source);
    if (Index >= 0)
    {
        while (Index < this.FList.Count && Borland.Vcl.Units.SysUtils.AnsiSameStr(this.FList.get_Strings(Index), Source))
        {
            var Element = ((TDictionaryElement)(this.FList.get_Objects(Index)));
            // Tested with IndexOfName so that elements without the language add nothing rather
            // than an empty string.
            if (Element.Translations.IndexOfName(TargetLanguage) != -1)
            {
                Translations.Add(Element.Translations.get_Values(TargetLanguage));
            }
            Index = Index + 1;
        }
    }
    Result = Translations.Count > 0;
    return Result;
}

[Browsable(false)]
public string SourceLanguage
{
    get 
{
        return FSourceLanguage;
}
    set 
{
        FSourceLanguage = value;
}
}

[Browsable(false)]
public TStrings TargetLanguages
{
    get 
{
        return FTargetLanguages;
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
public static string ClassName(TLocalizationDictionary.MetaClass Self)
{
    return Borland.Delphi.TObjectHelper.ClassName(Self);
}
[Borland.Delphi.TMethod(4u)]
public static bool ClassNameIs(TLocalizationDictionary.MetaClass Self, [System.Runtime.InteropServices.In] string Name)
{
    return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
}
[Borland.Delphi.TMethod(4u)]
[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.TClass))]
public static Borland.Delphi.TClass ClassParent(TLocalizationDictionary.MetaClass Self)
{
    return Borland.Delphi.TObjectHelper.ClassParent(Self);
}
[Borland.Delphi.TMethod(4u)]
public static System.Type ClassInfo(TLocalizationDictionary.MetaClass Self)
{
    return Borland.Delphi.TObjectHelper.ClassInfo(Self);
}
[Borland.Delphi.TMethod(4u)]
public static bool InheritsFrom(TLocalizationDictionary.MetaClass Self, Borland.Delphi.TClass AClass)
{
    return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
}
[Borland.Delphi.TMethod(4u)]
public static System.Reflection.MemberInfo MethodAddress(TLocalizationDictionary.MetaClass Self, [System.Runtime.InteropServices.In] string AName)
{
    return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
}
[Borland.Delphi.TMethod(4u)]
public static string MethodName(TLocalizationDictionary.MetaClass Self, System.Reflection.MemberInfo ACode)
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

static TLocalizationDictionary() {
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LocalizationDictionaryUnit.Units.LocalizationDictionaryUnit).TypeHandle);
}

/// <summary>
/// Builds a fresh element with one translation. Because FList is sorted and accepts duplicates, the
/// element lands beside any existing elements with the same source.
/// </summary>
private static void AddSingleOrUndupTranslation([System.Runtime.InteropServices.In] TLocalizationDictionary Self, [System.Runtime.InteropServices.In] ref TPendingTranslation Element)
{
    var NewElement = new TDictionaryElement();
    NewElement.Source = Element.Source;
    NewElement.Translations.set_Values(Element.TargetLanguage, Element.Target);
    Self.FList.AddObject(Element.Source, NewElement);
}
}


 } // LocalizationDictionaryUnit
