/*
 * Represents a navigation-tree item that stands for an external resource: a linked file, an
 * external file, a reference by unique id, or a URL. The resource is held as entry 0 of an
 * attached-files extender. Each named constructor creates the extender and adds that entry. The
 * XML constructor instead loads the extender from an "ext-file" child, and ToXmlElement writes it
 * back under the same name. Icon, LinkValid, the Is checks, caption changes and Execute all index
 * entry 0, so they need the extender to exist and hold at least one entry.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using AttachedFileExtenderUnit;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using LogNetUnit;
using MvModelUnit;

namespace MvNavigationTreeUnit
{
  public partial class TExternalItemMd : TItemMd
  {
    /// <summary>
    /// Declared as IMvExtender, but every accessor casts GetAsObject's result to
    /// TAttachedFilesExtender. Any other extender kind here makes them throw InvalidCastException.
    /// </summary>
    internal IMvExtender FExternalFiles;

    internal TAttachedFilesExtender GetExternalFiles()
    {
      return (TAttachedFilesExtender) this.FExternalFiles.GetAsObject();
    }

    internal TIcon GetIcon()
    {
      return ((TAttachedFilesExtender) this.FExternalFiles.GetAsObject())[0].Icon;
    }

    internal bool GetLinkValid()
    {
      return this.GetExternalFiles()[0].LinkValid;
    }

    /// <summary>
    /// Besides setting the item caption through the base property, this copies the same text into
    /// entry 0's Description, so the entry and the tree label carry the same caption.
    /// </summary>
    protected internal override void SetCaption(string Value)
    {
      base.Caption = Value;
      this.GetExternalFiles()[0].Description = Value;
    }

    /// <summary>
    /// Link form: AddFile gets true as its third argument, and this is the only constructor that
    /// sets FItemType, to itExternalDoc.
    /// </summary>
    [TIdentifier("CreateLink")]
    public TExternalItemMd(
      string LinkedFilePath,
      string ACaption,
      [DefaultParameterValue(TExternalItemMd.TLinkTag.Default), In] TExternalItemMd.TLinkTag a)
      : base(ACaption)
    {
      this.FExternalFiles = new TAttachedFilesExtender();
      this.GetExternalFiles().AddFile(LinkedFilePath, ACaption, true);
      this.Caption = ACaption;
      this.FItemType = TItemType.itExternalDoc;
    }

    /// <summary>
    /// Same as the link form except that AddFile gets false, and FItemType keeps whatever the base
    /// constructor gave it.
    /// </summary>
    [TIdentifier("CreateExternalFile")]
    public TExternalItemMd(
      string FilePath,
      string ACaption,
      [DefaultParameterValue(TExternalItemMd.TExternalFileTag.Default), In] TExternalItemMd.TExternalFileTag a)
      : base(ACaption)
    {
      this.FExternalFiles = new TAttachedFilesExtender();
      this.GetExternalFiles().AddFile(FilePath, ACaption, false);
      this.Caption = ACaption;
    }

    /// <summary>
    /// The entry is built by AddReference from a unique id instead of a file path.
    /// </summary>
    [TIdentifier("CreateReference")]
    public TExternalItemMd(
      string UniqueId,
      string ACaption,
      [DefaultParameterValue(TExternalItemMd.TReferenceTag.Default), In] TExternalItemMd.TReferenceTag a)
      : base(ACaption)
    {
      this.FExternalFiles = new TAttachedFilesExtender();
      this.GetExternalFiles().AddReference(UniqueId, ACaption);
      this.Caption = ACaption;
    }

    [TIdentifier("CreateUrl")]
    public TExternalItemMd(
      string Url,
      string ACaption,
      [DefaultParameterValue(TExternalItemMd.TUrlTag.Default), In] TExternalItemMd.TUrlTag a)
      : base(ACaption)
    {
      this.FExternalFiles = new TAttachedFilesExtender();
      this.GetExternalFiles().AddUrl(Url, ACaption);
      this.Caption = ACaption;
    }

    /// <summary>
    /// Hands clu to the base whatever a holds, then loads the extender from the "ext-file" child
    /// that FindNode returns.
    /// </summary>
    [TIdentifier("CreateXml")]
    public TExternalItemMd(
      IXMLNode ModelElement,
      string FileVersion,
      [DefaultParameterValue(TMd.__n61fe8b8c67aa6043a72eb7fa.clu), In] TMd.__n61fe8b8c67aa6043a72eb7fa a)
      : base(ModelElement, FileVersion, TMd.__n61fe8b8c67aa6043a72eb7fa.clu)
    {
      this.FExternalFiles = new TAttachedFilesExtender();
      this.FExternalFiles.Load(ModelElement.GetChildNodes().FindNode("ext-file"));
    }

    /// <summary>
    /// These pass-through constructors leave FExternalFiles unset. Anything that touches entry 0
    /// needs the extender assigned first.
    /// </summary>
    public TExternalItemMd(
      string Caption,
      string Guid,
      [DefaultParameterValue(false)] bool IsMenu,
      [DefaultParameterValue(false)] bool IsDefault,
      [DefaultParameterValue(true)] bool Signable,
      [DefaultParameterValue(TVisible.vsNotSet)] TVisible IsManuallyChecked)
      : base(Caption, Guid, IsMenu, IsDefault, Signable, IsManuallyChecked)
    {
    }

    public TExternalItemMd(
      string Caption,
      string ActiveStageStr,
      string Guid,
      [DefaultParameterValue(false)] bool IsMenu,
      [DefaultParameterValue(false)] bool IsDefault,
      [DefaultParameterValue(true)] bool Signable,
      [DefaultParameterValue(TVisible.vsNotSet)] TVisible IsManuallyChecked)
      : base(Caption, ActiveStageStr, Guid, IsMenu, IsDefault, Signable, IsManuallyChecked)
    {
    }

    public TExternalItemMd(string Id)
      : base(Id)
    {
    }

    public TExternalItemMd(string Id, string Caption)
      : base(Id, Caption)
    {
    }

    public TExternalItemMd()
    {
    }

    /// <summary>
    /// Base item data is written first, then an "ext-file" child holding the extender is appended,
    /// which is the layout the XML constructor expects.
    /// </summary>
    public override IXMLNode ToXmlElement(
      IXMLNode ParentElement,
      [DefaultParameterValue(null)] TWriteXmlParam Param)
    {
      IXMLNode forTag = base.ToXmlElement(ParentElement, Param);
      this.FExternalFiles.Save(forTag.AddChild("ext-file", -1));
      return forTag;
    }

    /// <summary>
    /// Disposed_ makes a second Destroy call do nothing. The extender reference is dropped before
    /// base teardown, and the flag is set only after it.
    /// </summary>
    public override void Destroy()
    {
      if (this.Disposed_)
        return;
      this.FExternalFiles = null;
      base.Destroy();
      this.Disposed_ = true;
    }

    public bool IsExternalFile()
    {
      return this.GetExternalFiles()[0].IsExternalFile();
    }

    public bool IsLink()
    {
      return this.GetExternalFiles()[0].IsLink;
    }

    public bool IsExternalFileReference()
    {
      return this.GetExternalFiles()[0].IsExternalFileReference();
    }

    public bool IsUrl()
    {
      return this.GetExternalFiles()[0].IsUrl();
    }

    public void ValidateLink()
    {
      this.GetExternalFiles().ValidateLinks();
    }

    /// <summary>
    /// Pending data is posted and parent nodes are expanded before entry 0 executes, with log lines
    /// marking the start and end.
    /// </summary>
    public override void Execute()
    {
      TLog.Msg(TLog.ev.bmb, "{232E9452-712C-4A78-997E-6A0725A93D43}", TLogLevel.llNormal, TLogType.ltNone, "=> TExternalItemMd.Execute [" + this.Caption + "]");
      this.PostData();
      this.ExpandParents();
      this.GetExternalFiles()[0].Execute();
      TLog.Msg(TLog.ev.bmb, "{25CF31EC-D01C-42E6-AEC3-0FE7F7B352F7}", TLogLevel.llNormal, TLogType.ltNone, "TExternalItemMd.Execute =>");
    }

    [Browsable(false)]
    public bool LinkValid
    {
      get
      {
        return this.GetLinkValid();
      }
    }

    [Browsable(false)]
    public TIcon Icon
    {
      get
      {
        return this.GetIcon();
      }
    }

    /// <summary>
    /// These single-value tag enums only select a constructor overload, because the link, file,
    /// reference and URL constructors otherwise share the same (string, string) signature.
    /// </summary>
    public enum TLinkTag : byte
    {
      Default,
    }

    public enum TExternalFileTag : byte
    {
      Default,
    }

    public enum TReferenceTag : byte
    {
      Default,
    }

    public enum TUrlTag : byte
    {
      Default,
    }
  }
}
