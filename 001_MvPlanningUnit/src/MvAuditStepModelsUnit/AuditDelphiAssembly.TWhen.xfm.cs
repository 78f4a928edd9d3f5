/*
 * Holds one "w" entry of an audit step (reference, note, period, amount, status set, status sign
 * and date, referens, special-risk flag) and writes changes back to its owning TStepMd by setting
 * Owner.Changed. It can be built from arguments or read from an XML element, and ToXmlElement
 * writes it back out. The static helpers convert between a TWhenStatusSet bitmask (bit n set for
 * the status with ordinal n), localized status text from the storage unit's CountrySpecific, and
 * fixed language-independent codes. Older files with localized status codes are translated first
 * through OldStatusChangesToLanguageIndependent.
 */
namespace MvAuditStepModelsUnit {

[Borland.Delphi.TUnitName("MvAuditStepModelsUnit")]
public partial class TWhen {
  internal string FWhenRef;
  internal string FNote;
  internal string FPeriodNumber;
  internal string FAmount;
  /// <summary>
  /// Bitmask of statuses rather than a single value; 0 means no status, and ApplyStatusChange keeps
  /// the optional statuses and at most one other status together in it.
  /// </summary>
  internal ReTypes.TWhenStatusSet FStatus;
  internal string FStatusSign;
  /// <summary>
  /// A zero date stands for "no status date", both when read from XML and after Clear.
  /// </summary>
  internal Borland.Delphi.TDateTime FStatusDate;
  internal string FReferens;
  internal bool FSpecialRisk;
  /// <summary>
  /// Must be non-null before any setter, constructor or Clear runs, because each of them writes
  /// FOwner.Changed.
  /// </summary>
  internal MvAuditStepModelsUnit.TStepMd FOwner;

/// <summary>
/// Owner.Changed is raised only when Compare reports a real difference, so assigning the current
/// value again leaves the owner unmarked; the other change-detecting setters below follow the same
/// rule.
/// </summary>
internal void SetAmount(string Value)
{
  if (Borland.Delphi.System.StringUtils.Compare(this.FAmount, Value) != 0)
  {
    this.FAmount = Value;
    this.FOwner.Changed = true;
  }
}  // SetAmount;

internal void SetNote(string Value)
{
  if (Borland.Delphi.System.StringUtils.Compare(this.FNote, Value) != 0)
  {
    this.FNote = Value;
    this.FOwner.Changed = true;
  }
}  // SetNote;

internal void SetPeriodNumber(string Value)
{
  if (Borland.Delphi.System.StringUtils.Compare(this.FPeriodNumber, Value) != 0)
  {
    this.FPeriodNumber = Value;
    this.FOwner.Changed = true;
  }
}  // SetPeriodNumber;

internal void SetReferens(string Value)
{
  if (Borland.Delphi.System.StringUtils.Compare(this.FReferens, Value) != 0)
  {
    this.FReferens = Value;
    this.FOwner.Changed = true;
  }
}  // SetReferens;

internal void SetStatus(ReTypes.TWhenStatusSet Value)
{
  if (this.FStatus != Value)
  {
    this.FStatus = Value;
    this.FOwner.Changed = true;
  }
}  // SetStatus;

internal void SetStatusDate([Borland.Delphi.TDate] Borland.Delphi.TDateTime Value)
{
  if (this.FStatusDate != Value)
  {
    this.FStatusDate = Value;
    this.FOwner.Changed = true;
  }
}  // SetStatusDate;

internal void SetStatusSign(string Value)
{
  if (Borland.Delphi.System.StringUtils.Compare(this.FStatusSign, Value) != 0)
  {
    this.FStatusSign = Value;
    this.FOwner.Changed = true;
  }
}  // SetStatusSign;

/// <summary>
/// Unlike the other setters, this one assigns without comparing and leaves Owner.Changed untouched.
/// </summary>
internal void SetWhenRef(string Value)
{
  this.FWhenRef = Value;
}  // SetWhenRef;

public TWhen(MvAuditStepModelsUnit.TStepMd Owner, string WhenRef, string Note, string PeriodNumber, string Amount, ReTypes.TWhenStatusSet Status, string Referens, bool SpecialRisk)
{
  this.FOwner = Owner;
  this.FWhenRef = WhenRef;
  this.FNote = Note;
  this.FPeriodNumber = PeriodNumber;
  this.FAmount = Amount;
  this.FStatus = Status;
  this.FReferens = Referens;
  this.FSpecialRisk = SpecialRisk;
  // StatusSign and StatusDate are not parameters here, so they keep their defaults (null and zero)
  // until set.
  this.FOwner.Changed = true;
}  // Create;

[Borland.Delphi.TIdentifier("CreateXml")]
public TWhen(MvAuditStepModelsUnit.TStepMd Owner, Borland.Vcl.IXMLNode ModelElement, string FileVersion, [System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.DefaultParameterValue(MvAuditStepModelsUnit.TWhen.TCreateXmlOverload.coDefault)] MvAuditStepModelsUnit.TWhen.TCreateXmlOverload Overload)
{
  Borland.Vcl.IXMLNode TempElement;
  this.FOwner = Owner;
  // w-ref is read with GetNode, while every other child is looked up by name through TXml helpers
  // or FindNode, so an absent optional element simply yields an empty or default value.
  this.FWhenRef = ModelElement.GetChildNodes().GetNode(Borland.Vcl.OleVariantHelper.Implicit("w-ref")).GetText();
  this.FNote = BasicXmlUnit.TXml.GetTextElement(ModelElement, "note");
  this.FPeriodNumber = BasicXmlUnit.TXml.GetTextElement(ModelElement, "period");
  this.FAmount = BasicXmlUnit.TXml.GetTextElement(ModelElement, "amount");
  TempElement = ModelElement.GetChildNodes().FindNode("status");
  if ((TempElement != null) && (TempElement.GetIsTextElement()))
  {
    // Compare is a string comparison, not a numeric one: "1.00" sorts before "1.01" and takes the
    // old-code path, while "1.1" sorts after it because '1' beats '0' at the third character.
    if (Borland.Delphi.System.StringUtils.Compare(FileVersion, "1.01") < 0)
    {
      this.FStatus = MvAuditStepModelsUnit.TWhen.OldStatusChangesToLanguageIndependent(TempElement.GetText());
    }
    else
    {
      this.FStatus = MvAuditStepModelsUnit.TWhen.LanguageIndependentStrToWhenStatusSet(TempElement.GetText());
    }
  }
  else
  {
    // A missing or non-text status element gives the empty set.
    this.FStatus = 0;
  }
  this.FStatusSign = BasicXmlUnit.TXml.GetTextElement(ModelElement, "status-sign");
  TempElement = ModelElement.GetChildNodes().FindNode("status-date");
  if ((TempElement != null) && (TempElement.GetIsTextElement()))
  {
    this.FStatusDate = CYVEVIADateUnit.TCyveviaDate.ISO8601StrToDateTime(TempElement.GetText());
  }
  else
  {
    this.FStatusDate = (Borland.Delphi.TDateTime)0;
  }
  this.FReferens = BasicXmlUnit.TXml.GetTextElement(ModelElement, "referens");
  // Nothing in this constructor sets Owner.Changed, unlike the argument constructor, so loading a
  // file does not mark the step as modified.
  this.FSpecialRisk = BasicXmlUnit.TXml.GetBoolElement(ModelElement, "special-risk");
}  // Create;

public Borland.Vcl.IXMLNode ToXmlElement(Borland.Vcl.IXMLNode ParentElement, [System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.DefaultParameterValue(null)] MvModelUnit.TWriteXmlParam Param)
{
  Borland.Vcl.IXMLNode AfirstVirkNode;
  int TempWriteDescr;
  bool WriteDescr;
  // WriteDescr is true only when Param is a TReWriteXmlParam flagged IsAuditStepTemplate; in that
  // case only w-ref, period and amount are written and every per-entry result field is omitted.
  if ((Param == null) || (!(Param is MvAuditStepModelsUnit.TReWriteXmlParam)) || (!(Param as MvAuditStepModelsUnit.TReWriteXmlParam).IsAuditStepTemplate))
  {
    TempWriteDescr = 0;
  }
  else
  {
    TempWriteDescr = 1;
  }
  WriteDescr = (TempWriteDescr != 0);
  // The new "w" element is appended to ParentElement before its children are filled, and it is
  // returned so callers can add more to it.
  AfirstVirkNode = ParentElement.AddChild("w", -1);
  MvModelUnit.TMd.AppendTextNode(MvModelUnit.TMd.ModelXmlDocVersions, AfirstVirkNode, "w-ref", this.FWhenRef);
  // Empty fields are omitted rather than written as empty elements; the XML constructor reads an
  // absent element back as empty, so the round trip keeps the value.
  if ((Borland.Delphi.System.StringUtils.Compare(this.FNote, "") != 0) && !(WriteDescr))
  {
    MvModelUnit.TMd.AppendTextNode(MvModelUnit.TMd.ModelXmlDocVersions, AfirstVirkNode, "note", this.FNote);
  }
  if (Borland.Delphi.System.StringUtils.Compare(this.FPeriodNumber, "") != 0)
  {
    MvModelUnit.TMd.AppendTextNode(MvModelUnit.TMd.ModelXmlDocVersions, AfirstVirkNode, "period", this.FPeriodNumber);
  }
  if (Borland.Delphi.System.StringUtils.Compare(this.FAmount, "") != 0)
  {
    MvModelUnit.TMd.AppendTextNode(MvModelUnit.TMd.ModelXmlDocVersions, AfirstVirkNode, "amount", this.FAmount);
  }
  if ((this.FStatus != 0) && !(WriteDescr))
  {
    MvModelUnit.TMd.AppendTextNode(MvModelUnit.TMd.ModelXmlDocVersions, AfirstVirkNode, "status", MvAuditStepModelsUnit.TWhen.WhenStatusSetToLanguageIndependentStr(this.FStatus));
  }
  if ((Borland.Delphi.System.StringUtils.Compare(this.FStatusSign, "") != 0) && !(WriteDescr))
  {
    MvModelUnit.TMd.AppendTextNode(MvModelUnit.TMd.ModelXmlDocVersions, AfirstVirkNode, "status-sign", this.FStatusSign);
  }
  // The date element is emitted under the same condition as status-sign, so a status date is
  // written only when a status sign is present.
  if ((Borland.Delphi.System.StringUtils.Compare(this.FStatusSign, "") != 0) && !(WriteDescr))
  {
    MvModelUnit.TMd.AppendTextNode(MvModelUnit.TMd.ModelXmlDocVersions, AfirstVirkNode, "status-date", CYVEVIADateUnit.TCyveviaDate.DateTimeToISO8601Str(this.FStatusDate));
  }
  if ((Borland.Delphi.System.StringUtils.Compare(this.FReferens, "") != 0) && !(WriteDescr))
  {
    MvModelUnit.TMd.AppendTextNode(MvModelUnit.TMd.ModelXmlDocVersions, AfirstVirkNode, "referens", this.FReferens);
  }
  // Outside template mode special-risk is always written, as "T" or "F", which GetBoolElement
  // reads back on load.
  if (this.FSpecialRisk && !(WriteDescr))
  {
    MvModelUnit.TMd.AppendTextNode(MvModelUnit.TMd.ModelXmlDocVersions, AfirstVirkNode, "special-risk", "T");
  }
  else if (!(this.FSpecialRisk) && !(WriteDescr))
  {
    MvModelUnit.TMd.AppendTextNode(MvModelUnit.TMd.ModelXmlDocVersions, AfirstVirkNode, "special-risk", "F");
  }
  return AfirstVirkNode;
}  // ToXmlElement;

/// <summary>
///Rensa hela indata informationen
///</summary>
public void Clear()
{
  // Each field is reset through its property, so each setter sees the change; WhenRef and
  // SpecialRisk are left as they were.
  this.Note = "";
  this.PeriodNumber = "";
  this.Amount = "";
  this.Status = 0;
  this.StatusDate = (Borland.Delphi.TDateTime)0;
  this.StatusSign = "";
  this.Referens = "";
  // Marks the owner even when every field was already empty and no setter raised the flag.
  this.FOwner.Changed = true;
}  // Clear;

public bool NoteOrStatusExist()
{
  int Tempexists;
  bool exists;
  // The note is trimmed first, so a note of only spaces counts as absent; a status set with any
  // bit counts as present.
  if ((Borland.Delphi.System.StringUtils.Compare(Borland.Vcl.Units.SysUtils.Trim(this.Note), "") == 0) && (this.Status == 0))
  {
    Tempexists = 0;
  }
  else
  {
    Tempexists = 1;
  }
  exists = (Tempexists != 0);
  return exists;
}  // NoteOrStatusExist;

[System.ComponentModel.Browsable(false)]
public string WhenRef
{
  get
  {
    return this.FWhenRef;
  }
  set
  {
    this.SetWhenRef(value);
  }
}

[System.ComponentModel.Browsable(false)]
public string Note
{
  get
  {
    return this.FNote;
  }
  set
  {
    this.SetNote(value);
  }
}

/// <summary>
///---- (t) SubElement
///</summary>
[System.ComponentModel.Browsable(false)]
public string PeriodNumber
{
  get
  {
    return this.FPeriodNumber;
  }
  set
  {
    this.SetPeriodNumber(value);
  }
}

/// <summary>
///---- (t) SubElement
///</summary>
[System.ComponentModel.Browsable(false)]
public string Amount
{
  get
  {
    return this.FAmount;
  }
  set
  {
    this.SetAmount(value);
  }
}

/// <summary>
///---- (t) SubElement
///</summary>
[System.ComponentModel.Browsable(false)]
public ReTypes.TWhenStatusSet Status
{
  get
  {
    return this.FStatus;
  }
  set
  {
    this.SetStatus(value);
  }
}

/// <summary>
///---- (t) SubElement
///</summary>
[System.ComponentModel.Browsable(false)]
[Borland.Delphi.TDate]
public Borland.Delphi.TDateTime StatusDate
{
  [return : Borland.Delphi.TDate]
  get
  {
    return this.FStatusDate;
  }
  [param : Borland.Delphi.TDate]
  set
  {
    this.SetStatusDate(value);
  }
}

/// <summary>
///---- (t) SubElement
///</summary>
[System.ComponentModel.Browsable(false)]
public string StatusSign
{
  get
  {
    return this.FStatusSign;
  }
  set
  {
    this.SetStatusSign(value);
  }
}

/// <summary>
///---- (t) SubElement
///</summary>
[System.ComponentModel.Browsable(false)]
public string Referens
{
  get
  {
    return this.FReferens;
  }
  set
  {
    this.SetReferens(value);
  }
}

/// <summary>
///---- (b) SubElement
///</summary>
[System.ComponentModel.Browsable(false)]
public bool SpecialRisk
{
  get
  {
    return this.FSpecialRisk;
  }
  set
  {
    // Direct assignment: changing SpecialRisk does not set Owner.Changed.
    this.FSpecialRisk = value;
  }
}

[Borland.Delphi.TMethod(4)]
public static string CnvStatus(string Status)
{
  // Compare is an exact match, so only the upper-case forms "JA" and "NEJ" are rewritten; any
  // other text, including "Ja", is returned unchanged.
  if (Borland.Delphi.System.StringUtils.Compare(Status, "JA") == 0)
  {
    return "Ja";
  }  // if
  else
  {
    if (Borland.Delphi.System.StringUtils.Compare(Status, "NEJ") == 0)
    {
      return "Nej";
    }  // if
    else
    {
      return Status;
    }  // else
  }  // else
}  // CnvStatus;

[Borland.Delphi.TMethod(4)]
public static bool IsOptionalInStatusSet(ReTypes.TWhenStatus Status)
{
  int TempTemp;
  bool Temp;
  // Decided by ordinal range: every status whose ordinal lies from wsToAuditMemo through
  // wsNotApplicable inclusive is optional, whatever else the enum holds.
  if ((Status >= ReTypes.TWhenStatus.wsToAuditMemo) && (Status <= ReTypes.TWhenStatus.wsNotApplicable))
  {
    TempTemp = 1;
  }
  else
  {
    TempTemp = 0;
  }
  Temp = (TempTemp != 0);
  return Temp;
}  // IsOptionalInStatusSet;

[Borland.Delphi.TMethod(4)]
public static ReTypes.TWhenStatusSet ApplyStatusChange(ReTypes.TWhenStatusSet OrginalStatus, ReTypes.TWhenStatus Changes)
{
  ReTypes.TWhenStatus i;
  ReTypes.TWhenStatusSet Temp;
  ReTypes.TWhenStatusSet Result;
  // Turns the single status into its one-bit mask, e.g. ordinal 3 gives mask 8.
  ReTypes.TWhenStatusSet ChangesSet = (ReTypes.TWhenStatusSet)(1 << (int)Changes);
  if (MvAuditStepModelsUnit.TWhen.IsOptionalInStatusSet(Changes))
  {
    // Optional statuses toggle: present is removed, absent is added, and no other bit changes.
    if ((ChangesSet & OrginalStatus) != 0)
    {
      Temp = OrginalStatus & ~ChangesSet;
    }
    else
    {
      Temp = OrginalStatus | ChangesSet;
    }
  }  // if
  else
  {
    Temp = OrginalStatus;
    // A non-optional status already present is simply removed, leaving all other bits.
    if ((ChangesSet & OrginalStatus) != 0)
    {
      Temp = Temp & ~ChangesSet;
    }  // if
    else
    {
      // The loop runs wsNotSet through wsNote, the last enum value (wsModification sits after
      // wsToAuditMemo), so adding a status after wsNote means widening every such loop in this class.
      for (i = ReTypes.TWhenStatus.wsNotSet; i <= ReTypes.TWhenStatus.wsNote; i++)
      {
        // Before a non-optional status is added, every non-optional bit in the loop range is
        // cleared, so those statuses exclude each other: a set holding wsToAuditMemo and one
        // non-optional status X, changed by another non-optional Y, becomes wsToAuditMemo plus Y.
        if (!(MvAuditStepModelsUnit.TWhen.IsOptionalInStatusSet(i)))
        {
          Temp = Temp & ~((ReTypes.TWhenStatusSet)(1 << (int)i));
        }  // if
      }//for
      Temp = Temp | ChangesSet;
    }  // else
  }  // else
  Result = Temp;
  return Result;
}  // ApplyStatusChange;

[Borland.Delphi.TMethod(4)]
public static string WhenStatusSetToStr(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, ReTypes.TWhenStatusSet Status, [System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.DefaultParameterValue(false)] bool LanguageIndependentText)
{
  ReTypes.TWhenStatus i;
  Borland.Vcl.TStringList Temp;
  string Result = "";
  Temp = new Borland.Vcl.TStringList();
  try
  {
    for (i = ReTypes.TWhenStatus.wsNotSet; i <= ReTypes.TWhenStatus.wsNote; i++)
    {
      // Walks ordinals upward, so the output lists statuses in ordinal order regardless of the
      // order they were added.
      if ((((ReTypes.TWhenStatusSet)(1 << (int)i)) & Status) != 0)
      {
        if (LanguageIndependentText)
        {
          Temp.Add(MvAuditStepModelsUnit.TWhen.StatusAsLanguageIndependentStr(i));
        }  // if
        else
        {
          // AppStorageUnit must actually be a TAuditStorageUnit; the cast throws for any other
          // storage type.
          Temp.Add(((AuditStorageUnit.TAuditStorageUnit)AppStorageUnit).CountrySpecific.GetStatusAsString(i, false));
        }  // else
      }  // if
    }//for
    // CommaText quotes items that contain spaces, so wsNoRemark plus wsNoAuditAction gives
    // N.R.,"No Act."; without the quotes, reading it back would split "No Act." into "No" and
    // "Act.".
    Result = Temp.CommaText;
  }  // try
  finally
  {
    Temp.Free();
  }  // finally
  return Result;
}  // WhenStatusSetToStr;

[Borland.Delphi.TMethod(4)]
public static ReTypes.TWhenStatusSet StrToWhenStatusSet(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string StatusStr, [System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.DefaultParameterValue(false)] bool LanguageIndependentText)
{
  int TempI;
  ReTypes.TWhenStatus t;
  Borland.Vcl.TStringList Temp;
  ReTypes.TWhenStatusSet Result = 0;
  Temp = new Borland.Vcl.TStringList();
  // The CommaText setter splits on commas and on unquoted spaces, so the quoting done by the
  // writers matters when parsing here.
  Temp.CommaText = StatusStr;
  for (TempI = 0; TempI <= (Temp.Count - 1); TempI++)
  {
    // This search runs through wsModification, a wider range than the language-independent loops
    // that stop at wsNote.
    for (t = ReTypes.TWhenStatus.wsNotSet; t <= ReTypes.TWhenStatus.wsModification; t++)
    {
      if (LanguageIndependentText)
      {
        if (Borland.Vcl.Units.SysUtils.AnsiSameText(MvAuditStepModelsUnit.TWhen.StatusAsLanguageIndependentStr(t), Temp[TempI]))
        {
          // Matching is case-insensitive; unknown items add nothing and repeated items just set
          // the same bit again.
          Result = Result | (ReTypes.TWhenStatusSet)(1 << (int)t);
        }  // if
      }  // if
      else
      {
        if (Borland.Vcl.Units.SysUtils.AnsiSameText(((AuditStorageUnit.TAuditStorageUnit)AppStorageUnit).CountrySpecific.GetStatusAsString(t, false), Temp[TempI]))
        {
          Result = Result | (ReTypes.TWhenStatusSet)(1 << (int)t);
        }  // if
      }  // else
    }//for
  }//for
  return Result;
}  // StrToWhenStatusSet;

/// <summary>
///Kan endast ta emot en status
///</summary>
[Borland.Delphi.TMethod(4)]
public static ReTypes.TWhenStatus StrToWhenStatus(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string S)
{
  ReTypes.TWhenStatus i;
  Borland.Vcl.TStringList Temp;
  ReTypes.TWhenStatus Result = ReTypes.TWhenStatus.wsNotSet;
  Temp = new Borland.Vcl.TStringList();
  // The input is trimmed before splitting, and more than one comma-separated item raises an
  // exception rather than picking one.
  Temp.CommaText = Borland.Vcl.Units.SysUtils.Trim(S);
  if (Temp.Count > 1)
  {
    throw new System.Exception(S + " : Only one status string can be translated in TWhen.StrToWhenStatus");
  }  // if
  if (Borland.Delphi.System.StringUtils.Compare(Borland.Vcl.Units.SysUtils.Trim(S), "") == 0)
  {
    Result = ReTypes.TWhenStatus.wsNotSet;
  }  // if
  else
  {
    // Returns the first status whose localized text matches case-insensitively; text that matches
    // nothing also yields wsNotSet.
    for (i = ReTypes.TWhenStatus.wsNotSet; i <= ReTypes.TWhenStatus.wsModification; i++)
    {
      if (Borland.Vcl.Units.SysUtils.AnsiSameText(((AuditStorageUnit.TAuditStorageUnit)AppStorageUnit).CountrySpecific.GetStatusAsString(i, false), Temp[0]))
      {
        Result = i;
        break;
      }  // if
    }//for
  }  // else
  return Result;
}  // StrToWhenStatus;

[Borland.Delphi.TMethod(4)]
public static string StatusAsLanguageIndependentStr(ReTypes.TWhenStatus Status)
{
  // Each code returned here is what the XML "status" element holds; any status without a case
  // raises an exception, so a new enum value needs a case here.
  switch (Status)
  {
    case ReTypes.TWhenStatus.wsNotSet:
      // wsNotSet maps to the empty string, so an empty input to the parsers below matches
      // wsNotSet.
      return "";
    case ReTypes.TWhenStatus.wsToAuditMemo:
      return "Memo";
    case ReTypes.TWhenStatus.wsNoRemark:
      return "N.R.";
    case ReTypes.TWhenStatus.wsNotApplicable:
      return "N/A";
    case ReTypes.TWhenStatus.wsNoAuditAction:
      return "No Act.";
    case ReTypes.TWhenStatus.wsRemark:
      return "Remark";
    case ReTypes.TWhenStatus.wsYes:
      return "Yes";
    case ReTypes.TWhenStatus.wsNo:
      return "No";
    case ReTypes.TWhenStatus.wsNotApplicableChklst:
      return "NA";
    case ReTypes.TWhenStatus.wsNote:
      return "Note";
    case ReTypes.TWhenStatus.wsLetterToBoardOfDirectors:
      return "LTB";
    case ReTypes.TWhenStatus.wsModification:
      return "MR";
    default:
      throw new System.Exception("No value assigned to status in TWhen.StatusAsLanguageIndependentStr");
  }  // case
}  // StatusAsLanguageIndependentStr;

[Borland.Delphi.TMethod(4)]
public static ReTypes.TWhenStatus LanguageIndependentStrToWhenStatus(string StatusStr)
{
  ReTypes.TWhenStatus i;
  ReTypes.TWhenStatus Result = ReTypes.TWhenStatus.wsNotSet;
  // Only statuses with ordinals from wsNotSet through wsNote can match; an unmatched string
  // returns wsNotSet.
  for (i = ReTypes.TWhenStatus.wsNotSet; i <= ReTypes.TWhenStatus.wsNote; i++)
  {
    if (Borland.Vcl.Units.SysUtils.AnsiSameText(MvAuditStepModelsUnit.TWhen.StatusAsLanguageIndependentStr(i), StatusStr))
    {
      Result = i;
      break;
    }  // if
  }//for
  return Result;
}  // LanguageIndependentStrToWhenStatus;

[Borland.Delphi.TMethod(4)]
public static ReTypes.TWhenStatusSet LanguageIndependentStrToWhenStatusSet(string StatusStr)
{
  int TempI;
  ReTypes.TWhenStatus i;
  Borland.Vcl.TStringList Temp;
  ReTypes.TWhenStatusSet Result = 0;
  Temp = new Borland.Vcl.TStringList();
  try
  {
    // An empty StatusStr gives zero items and therefore the empty set.
    Temp.CommaText = StatusStr;
    for (TempI = 0; TempI <= (Temp.Count - 1); TempI++)
    {
      for (i = ReTypes.TWhenStatus.wsNotSet; i <= ReTypes.TWhenStatus.wsNote; i++)
      {
        // Each item is compared case-insensitively against every code in range, so "memo" and
        // "MEMO" both set the wsToAuditMemo bit.
        if (Borland.Vcl.Units.SysUtils.AnsiSameText(MvAuditStepModelsUnit.TWhen.StatusAsLanguageIndependentStr(i), Temp[TempI]))
        {
          Result = Result | (ReTypes.TWhenStatusSet)(1 << (int)i);
        }  // if
      }//for
    }//for
  }  // try
  finally
  {
    Temp.Free();
  }  // finally
  return Result;
}  // LanguageIndependentStrToWhenStatusSet;

[Borland.Delphi.TMethod(4)]
public static string WhenStatusSetToLanguageIndependentStr(ReTypes.TWhenStatusSet StatusSet)
{
  ReTypes.TWhenStatus i;
  Borland.Vcl.TStringList Temp;
  string Result = "";
  Temp = new Borland.Vcl.TStringList();
  try
  {
    // Produces the text written to the XML "status" element; LanguageIndependentStrToWhenStatusSet
    // parses it back when loading.
    for (i = ReTypes.TWhenStatus.wsNotSet; i <= ReTypes.TWhenStatus.wsNote; i++)
    {
      if ((((ReTypes.TWhenStatusSet)(1 << (int)i)) & StatusSet) != 0)
      {
        Temp.Add(MvAuditStepModelsUnit.TWhen.StatusAsLanguageIndependentStr(i));
      }  // if
    }//for
    Result = Temp.CommaText;
  }  // try
  finally
  {
    Temp.Free();
  }  // finally
  return Result;
}  // WhenStatusSetToLanguageIndependentStr;

public void Free()
{
  // Free, FieldAddress and Dispatch hand the call on to TObjectHelper with this instance.
  Borland.Delphi.TObjectHelper.Free(this);
}

public object FieldAddress(string AName)
{
  return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
}

public void Dispatch(ref object Message)
{
  Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
}

static TWhen()
{
  // Forces the class constructor of the unit class
  // MvAuditStepModelsUnit.Units.MvAuditStepModelsUnit to run before TWhen's static members are
  // used.
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvAuditStepModelsUnit.Units.MvAuditStepModelsUnit).TypeHandle);
}  // TWhen

/// <summary>
///Converts "PM" status to "Memo", "U.a" to "N.R.", "E/T" to "N/A", "U.åtg" to "No Act.", "Anm" to "Remark", "Ja" to "Yes" and "Nej" to "No"
///</summary>
private static ReTypes.TWhenStatusSet OldStatusChangesToLanguageIndependent(string StatusStr)
{
  ReTypes.TWhenStatusSet Result = 0;
  string S;
  // Case-insensitive match of the old codes; any other text leaves S empty and gives the empty
  // set, e.g. "PM" becomes "Memo" and then the wsToAuditMemo bit.
  if (Borland.Vcl.Units.SysUtils.AnsiSameText(StatusStr, "PM"))
  {
    S = "Memo";
  }  // if
  else
  {
    if (Borland.Vcl.Units.SysUtils.AnsiSameText(StatusStr, "U.a"))
    {
      S = "N.R.";
    }  // if
    else
    {
      if (Borland.Vcl.Units.SysUtils.AnsiSameText(StatusStr, "E/T"))
      {
        S = "N/A";
      }  // if
      else
      {
        if (Borland.Vcl.Units.SysUtils.AnsiSameText(StatusStr, "U.åtg"))
        {
          S = "No Act.";
        }  // if
        else
        {
          if (Borland.Vcl.Units.SysUtils.AnsiSameText(StatusStr, "Anm"))
          {
            S = "Remark";
          }  // if
          else
          {
            if (Borland.Vcl.Units.SysUtils.AnsiSameText(StatusStr, "Ja"))
            {
              S = "Yes";
            }  // if
            else
            {
              if (Borland.Vcl.Units.SysUtils.AnsiSameText(StatusStr, "Nej"))
              {
                S = "No";
              }  // if
              else
              {
                S = "";
              }  // else
            }  // else
          }  // else
        }  // else
      }  // else
    }  // else
  }  // else
  Result = MvAuditStepModelsUnit.TWhen.LanguageIndependentStrToWhenStatusSet(S);
  // When the active storage unit's local language is "NOR", the result of the first mapping is
  // thrown away and the original text is mapped again with the second code table.
  if (Borland.Vcl.Units.SysUtils.AnsiSameText(AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.LocalLanguage, "NOR"))
  {
    // Restarts from the original text, not from the first mapping; a code without a match here,
    // such as "PM", is passed on unchanged and usually matches no status, giving the empty set.
    S = StatusStr;
    if (Borland.Vcl.Units.SysUtils.AnsiSameText(S, "RN"))
    {
      S = "Memo";
    }  // if
    else
    {
      if (Borland.Vcl.Units.SysUtils.AnsiSameText(S, "UA"))
      {
        S = "N.R.";
      }  // if
      else
      {
        if (Borland.Vcl.Units.SysUtils.AnsiSameText(S, "IA"))
        {
          S = "N/A";
        }  // if
        else
        {
          if (Borland.Vcl.Units.SysUtils.AnsiSameText(S, "UH"))
          {
            S = "No Act.";
          }  // if
          else
          {
            if (Borland.Vcl.Units.SysUtils.AnsiSameText(S, "BTL"))
            {
              // Maps to "LTB", which LanguageIndependentStrToWhenStatusSet matches only if
              // wsLetterToBoardOfDirectors lies within its wsNotSet..wsNote range.
              S = "LTB";
            }  // if
          }  // else
        }  // else
      }  // else
    }  // else
    Result = MvAuditStepModelsUnit.TWhen.LanguageIndependentStrToWhenStatusSet(S);
  }  // if
  return Result;
}  // OldStatusChangesToLanguageIndependent;

/// <summary>
/// Its only member, coDefault, is the default value of the CreateXml constructor's Overload
/// parameter.
/// </summary>
public enum TCreateXmlOverload : byte
{
  coDefault = 0
}  // TCreateXmlOverload;

}  // TWhen;

}  // MvAuditStepModelsUnit
