/*
 * Keeps a list of pending commands, one per local file, that run when that file is checked in or
 * its checkout is undone, and stores the list between runs in an XML file. The static RunCheckIn
 * and RunUndoCheckOut methods load the list if the file exists, offer the checked-in file name to
 * every command, drop the commands that report they are finished, and write the list back.
 * TMoveFileToNetwork is the one command type the reader and writer know. It copies a local data
 * file back to its original location on check-in, or just deletes it on undo. TXml holds the two
 * XML helpers that command Load and Save share, and TBuildVersion parses and formats the
 * file-version element.
 */
namespace SimpleCheckoutCommandsUnit
{
  using Borland.Delphi;
  using Borland.Vcl;
  using Borland.Vcl.Units;
  using System;
  using System.ComponentModel;
  using System.Reflection;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

//----------------------------------------------------------------------------
// TBuildVersion (record)
//  Represents a version number in the form major-minor-release-build.
//----------------------------------------------------------------------------
[StructLayout(LayoutKind.Auto), TUnitName("SimpleCheckoutCommandsUnit")]
public struct TBuildVersion
{
  /// <summary>
  /// The four parts are compared in field order, so MajorVersion outranks all later parts.
  /// </summary>
  public int MajorVersion;
  public int MinorVersion;
  public int Release;
  public int Build;

  public void Init(int MajorVersion, [DefaultParameterValue(0)] int MinorVersion, [DefaultParameterValue(0)] int Release, [DefaultParameterValue(0)] int Build)
  {
    this.MajorVersion = MajorVersion;
    this.MinorVersion = MinorVersion;
    this.Release = Release;
    this.Build = Build;
  }

  public int Compare(TBuildVersion Version)
  {
    int Result;
    // A -1 branch holds only when every earlier part is equal and the first differing part is
    // smaller, which is the usual left-to-right ordering.
    if (MajorVersion == Version.MajorVersion && MinorVersion == Version.MinorVersion && Release == Version.Release && Build == Version.Build)
      Result = 0;
    else if (MajorVersion < Version.MajorVersion ||
             MajorVersion == Version.MajorVersion && MinorVersion < Version.MinorVersion ||
             MajorVersion == Version.MajorVersion && MinorVersion == Version.MinorVersion && Release < Version.Release ||
             MajorVersion == Version.MajorVersion && MinorVersion == Version.MinorVersion && Release == Version.Release && Build < Version.Build)
      Result = -1;
    else
      Result = 1;
    return Result;
  }

  public void ParseVersion(string Version)
  {
    TStringList Elements = new TStringList();
    Elements.Delimiter = '.';
    Elements.StrictDelimiter = true;
    Elements.DelimitedText = Version;
    try
    {
      // All four fields are cleared first, so values from an earlier Init or parse never survive
      // into a shorter version string.
      MajorVersion = 0;
      MinorVersion = 0;
      Release = 0;
      Build = 0;
      if (Elements.Count > 0)
        MajorVersion = SysUtils.StrToInt(Elements[0]);
      if (Elements.Count > 1)
        MinorVersion = SysUtils.StrToInt(Elements[1]);
      if (Elements.Count > 2)
        Release = SysUtils.StrToInt(Elements[2]);
      if (Elements.Count > 3)
        Build = SysUtils.StrToInt(Elements[3]);
    }
    finally
    {
      Elements.Free();
    }
  }

  public string ToString()
  {
    return SysUtils.IntToStr(MajorVersion) + "." + 
                    SysUtils.IntToStr(MinorVersion) + "." +
                    SysUtils.IntToStr(Release) + "." +
                    SysUtils.IntToStr(Build);
  }
  /// <summary>
  /// Runs the unit's class constructor before this type is first used. The other classes in this
  /// unit repeat the same step.
  /// </summary>
  static TBuildVersion()
  {
    RuntimeHelpers.RunClassConstructor(typeof(SimpleCheckoutCommandsUnit.Units.SimpleCheckoutCommandsUnit).TypeHandle);
  }
}

//----------------------------------------------------------------------------
// TSimpleCheckoutCommand (class)
//----------------------------------------------------------------------------
[TUnitName("SimpleCheckoutCommandsUnit")]
public partial class TSimpleCheckoutCommand : System.Object
{
  /// <summary>
  /// Name of the local file whose check-in or undo triggers this command. Both run methods of
  /// TMoveFileToNetwork match it against the checked-in file without regard to case.
  /// </summary>
  internal string FConnectedToLocalFile;
  public TSimpleCheckoutCommand(string ConnectedToLocalFile) : base()
  {
    FConnectedToLocalFile = ConnectedToLocalFile;
  }
  /// <summary>
  /// ReadFile deletes any loaded command whose Valid returns false. The base version keeps every
  /// command.
  /// </summary>
  public virtual bool Valid()
  {
    return true;
  }
  /// <summary>
  /// Two commands are equal only if they have the same exact class and comparing their connected
  /// file names with __n5c13c701d68c16d38d30a747 yields 0. Command must be non-null, because its
  /// ClassType is called. TSimpleCheckoutCommandList.Find and Add use this test to detect
  /// duplicates.
  /// </summary>
  public virtual bool Equal(TSimpleCheckoutCommand Command)
  {
    return Object.Equals(ClassType(), Command.ClassType()) && Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(FConnectedToLocalFile, Command.FConnectedToLocalFile) == 0;
  }
  /// <summary>
  /// The base command does nothing and always asks to be removed, so it is dropped on the first
  /// check-in of any file.
  /// </summary>
  public virtual void RunCheckInCommand(string CheckedInLocalFile, ref bool DeleteThisCommand)
  {
    DeleteThisCommand = true;
  }
  public virtual void RunUndoCheckOutCommand(string CheckedInLocalFile, ref bool DeleteThisCommand)
  {
    DeleteThisCommand = true;
  }
  /// <summary>
  /// Reads the connected-to-local-file child of ParentNode. If that element is absent,
  /// ChildTextValue returns an empty string instead of raising.
  /// </summary>
  public virtual void Load(IXMLNode ParentNode)
  {
    FConnectedToLocalFile = TXml.ChildTextValue(TXml.TXmlClass.Instance, ParentNode, "connected-to-local-file");
  }
  /// <summary>
  /// Appends the connected-to-local-file element. Subclasses call this before writing their own
  /// elements, so it comes first inside each command's node.
  /// </summary>
  public virtual void Save(IXMLNode ParentNode)
  {
    TXml.AppendTextNode(TXml.TXmlClass.Instance, ParentNode, "connected-to-local-file", FConnectedToLocalFile);
  }
  /// <summary>
  /// Free and the members down to Dispatch forward to TObjectHelper with this object or the class
  /// reference Self.
  /// </summary>
  public void Free()
  {
    TObjectHelper.Free(this);
  }
  [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
  public __na21253d601aa31a4612b438b ClassType()
  {
    return TObjectHelper.ClassType(this);
  }
  [TMethod(4)]
  public static string ClassName(TSimpleCheckoutCommand.TSimpleCheckoutCommandClass Self)
  {
    return TObjectHelper.ClassName(Self);
  }
  [TMethod(4)]
  public static bool ClassNameIs(TSimpleCheckoutCommand.TSimpleCheckoutCommandClass Self, [In] string Name)
  {
    return TObjectHelper.ClassNameIs(Self, Name);
  }
  [TMethod(4)]
  [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
  public static __na21253d601aa31a4612b438b ClassParent(TSimpleCheckoutCommand.TSimpleCheckoutCommandClass Self)
  {
    return TObjectHelper.ClassParent(Self);
  }
  [TMethod(4)]
  public static System.Type ClassInfo(TSimpleCheckoutCommand.TSimpleCheckoutCommandClass Self)
  {
    return TObjectHelper.ClassInfo(Self);
  }
  [TMethod(4)]
  public static bool InheritsFrom(TSimpleCheckoutCommand.TSimpleCheckoutCommandClass Self, __na21253d601aa31a4612b438b AClass)
  {
    return TObjectHelper.InheritsFrom(Self, AClass);
  }
  [TMethod(4)]
  public static MemberInfo MethodAddress(TSimpleCheckoutCommand.TSimpleCheckoutCommandClass Self, [In] string AName)
  {
    return TObjectHelper.MethodAddress(Self, AName);
  }
  [TMethod(4)]
  public static string MethodName(TSimpleCheckoutCommand.TSimpleCheckoutCommandClass Self, MemberInfo ACode)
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
  static TSimpleCheckoutCommand()
  {
    RuntimeHelpers.RunClassConstructor(typeof(SimpleCheckoutCommandsUnit.Units.SimpleCheckoutCommandsUnit).TypeHandle);
  }
}

//----------------------------------------------------------------------------
// TXml (class)
//----------------------------------------------------------------------------
internal partial class TXml : System.Object
{
  [TMethod(4)]
  public static void AppendTextNode(TXml.TXmlClass Self, IXMLNode Parent, string TagName, string Value)
  {
    // AddChild with index -1 appends the new element after any existing children, so repeated
    // calls keep the order in which they were made.
    IXMLNode value = Parent.AddChild(TagName, -1);
    value.SetText(Value);
  }
  [TMethod(4)]
  public static string ChildTextValue(TXml.TXmlClass Self, IXMLNode ParentNode, [In] string ElementName)
  {
    // Falls back to an empty string when ParentNode is null, when it has no direct child named
    // ElementName, or when that child's node value is null. Only direct children are searched by
    // FindNode.
    string Result = "";
    if (ParentNode != null)
    {
      IXMLNode Child = ParentNode.GetChildNodes().FindNode(ElementName);
      if (Child != null && !Variants.VarIsNull(Child.GetNodeValue()))
        Result = OleVariantHelper.op_Implicit(Child.GetNodeValue());
    }
    return Result;
  }
  public void Free()
  {
    TObjectHelper.Free(this);
  }
  [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
  public __na21253d601aa31a4612b438b ClassType()
  {
    return TObjectHelper.ClassType(this);
  }
  [TMethod(4)]
  public static string ClassName(TXml.TXmlClass Self)
  {
    return TObjectHelper.ClassName(Self);
  }
  [TMethod(4)]
  public static bool ClassNameIs(TXml.TXmlClass Self, [In] string Name)
  {
    return TObjectHelper.ClassNameIs(Self, Name);
  }
  [TMethod(4)]
  [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
  public static __na21253d601aa31a4612b438b ClassParent(TXml.TXmlClass Self)
  {
    return TObjectHelper.ClassParent(Self);
  }
  [TMethod(4)]
  public static System.Type ClassInfo(TXml.TXmlClass Self)
  {
    return TObjectHelper.ClassInfo(Self);
  }
  [TMethod(4)]
  public static bool InheritsFrom(TXml.TXmlClass Self, __na21253d601aa31a4612b438b AClass)
  {
    return TObjectHelper.InheritsFrom(Self, AClass);
  }
  [TMethod(4)]
  public static MemberInfo MethodAddress(TXml.TXmlClass Self, [In] string AName)
  {
    return TObjectHelper.MethodAddress(Self, AName);
  }
  [TMethod(4)]
  public static string MethodName(TXml.TXmlClass Self, MemberInfo ACode)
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
  static TXml()
  {
    RuntimeHelpers.RunClassConstructor(typeof(SimpleCheckoutCommandsUnit.Units.SimpleCheckoutCommandsUnit).TypeHandle);
  }
  public TXml()
  {
  }
}

//----------------------------------------------------------------------------
// TMoveFileToNetwork (class)
//  A command that copies a file to the network after checkin.
//----------------------------------------------------------------------------
[TUnitName("SimpleCheckoutCommandsUnit")]
public partial class TMoveFileToNetwork : TSimpleCheckoutCommand
{
  /// <summary>
  /// Path of the local working copy of the data file, which check-in copies from and both run
  /// methods delete.
  /// </summary>
  internal string FLocalDataFileName;
  internal string FOriginalDataFileName;
  /// <summary>
  /// The reader constructs commands with this before calling Load, which then fills all three file
  /// names from XML.
  /// </summary>
  public TMoveFileToNetwork() : base("")
  {
    FLocalDataFileName = "";
    FOriginalDataFileName = "";
  }
  public TMoveFileToNetwork(string ConnectedToLocalFile, string LocalDataFileName, string OriginalDataFileName) : base(ConnectedToLocalFile)
  {
    FLocalDataFileName = LocalDataFileName;
    FOriginalDataFileName = OriginalDataFileName;
  }
  public override bool Valid()
  {
    return true;
  }
  /// <summary>
  /// The base test already requires the same exact class, so the type check here only guards the
  /// cast. When all three file names match, as judged by __n5c13c701d68c16d38d30a747, the command
  /// is a duplicate.
  /// </summary>
  public override bool Equal(TSimpleCheckoutCommand Command)
  {
    bool Result = base.Equal(Command);
    if (Result && Command is TMoveFileToNetwork)
      Result = Result && Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(FLocalDataFileName, (Command as TMoveFileToNetwork).FLocalDataFileName) == 0 && Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(FOriginalDataFileName, (Command as TMoveFileToNetwork).FOriginalDataFileName) == 0;
    return Result;
  }
  /// <summary>
  /// Acts only when the handed-back file matches the file this command is tied to; the match
  /// ignores case. The copy overwrites any file already at the original location, and the local
  /// copy is deleted after the copy. If CopyFile fails, the local file and the command are both
  /// kept so that a later hand-back can try again.
  /// </summary>
  public override void RunCheckInCommand(string CheckedInLocalFile, ref bool DeleteThisCommand)
  {
    if (SysUtils.SameText(CheckedInLocalFile, FConnectedToLocalFile))
    {
      if (Windows.CopyFile(FLocalDataFileName, FOriginalDataFileName, false))
      {
        SysUtils.DeleteFile(FLocalDataFileName);
        DeleteThisCommand = true;
      }
      else
        DeleteThisCommand = false;
    }
    else
      DeleteThisCommand = false;
  }
  /// <summary>
  /// On undo the local data file is deleted without being copied back, and the command is removed.
  /// A command tied to a different file is kept.
  /// </summary>
  public override void RunUndoCheckOutCommand(string CheckedInLocalFile, ref bool DeleteThisCommand)
  {
    if (SysUtils.SameText(CheckedInLocalFile, FConnectedToLocalFile))
    {
      SysUtils.DeleteFile(FLocalDataFileName);
      DeleteThisCommand = true;
    }
    else
      DeleteThisCommand = false;
  }
  /// <summary>
  /// Reads the base element first and then the two file name elements. Each missing element yields
  /// an empty string.
  /// </summary>
  public override void Load(IXMLNode ParentNode)
  {
    base.Load(ParentNode);
    FLocalDataFileName = TXml.ChildTextValue(TXml.TXmlClass.Instance, ParentNode, "local-data-file-name");
    FOriginalDataFileName = TXml.ChildTextValue(TXml.TXmlClass.Instance, ParentNode, "original-data-file-name");
  }
  public override void Save(IXMLNode ParentNode)
  {
    base.Save(ParentNode);
    TXml.AppendTextNode(TXml.TXmlClass.Instance, ParentNode, "local-data-file-name", FLocalDataFileName);
    TXml.AppendTextNode(TXml.TXmlClass.Instance, ParentNode, "original-data-file-name", FOriginalDataFileName);
  }
  static TMoveFileToNetwork()
  {
    RuntimeHelpers.RunClassConstructor(typeof(SimpleCheckoutCommandsUnit.Units.SimpleCheckoutCommandsUnit).TypeHandle);
  }
  /// <summary>
  /// Sets only the connected file. The two data file fields keep their C# default of null until
  /// assigned or loaded.
  /// </summary>
  public TMoveFileToNetwork(string ConnectedToLocalFile) : base(ConnectedToLocalFile)
  {
  }
}

//----------------------------------------------------------------------------
// TSimpleCheckoutCommandList
//  A list of TSimpleCheckoutCommand objects.
//----------------------------------------------------------------------------
[TUnitName("SimpleCheckoutCommandsUnit")]
public partial class TSimpleCheckoutCommandList : IDisposable
{
  /// <summary>
  /// Holds the commands as a TObjectList, which by default owns its items, so Delete, Clear and
  /// Free also free the commands removed.
  /// </summary>
  internal TObjectList FList;
  /// <summary>
  /// Set after the first Dispose, so later calls do not free FList a second time.
  /// </summary>
  protected internal bool Disposed_;
  internal int GetCount()
  {
    return FList.Count;
  }
  /// <summary>
  /// Uses an 'as' cast, which returns null for a non-command. Only Add puts items in FList, so
  /// every stored item is a command.
  /// </summary>
  internal TSimpleCheckoutCommand GetItem(int I)
  {
    return FList[I] as TSimpleCheckoutCommand;
  }
  public TSimpleCheckoutCommandList() : base()
  {
    FList = new TObjectList();
  }
  public virtual void Dispose()
  {
    if (!Disposed_)
    {
      FList.Free();
      Disposed_ = true;
    }
  }
  /// <summary>
  /// Removes the command at index I. Because the list owns its items, that command is freed and
  /// must not be used afterwards.
  /// </summary>
  public void Delete(int I)
  {
    FList.Delete(I);
  }
  /// <summary>
  /// Takes ownership of Command. If an equal command is already stored, the new one is freed at
  /// once, so the caller must not touch Command after the call. A null Command is ignored.
  /// </summary>
  public void Add(TSimpleCheckoutCommand Command)
  {
    if (Command != null)
    {
      int i;
      if (Find(Command, out i))
        Command.Free();
      else
        FList.Add(Command);
    }
  }
  /// <summary>
  /// Linear scan from index 0 that asks each stored command whether it Equals Command. On a match
  /// it returns true with Index set to the first match. For an empty list or no match it returns
  /// false with Index -1.
  /// </summary>
  public bool Find(TSimpleCheckoutCommand Command, out int Index)
  {
    int i, j;
    bool Result = false;
    Index = -1;
    int Stop_ = 0;
    j = (Count - 1);
    i = Stop_;
    if (j >= i)
    {
      j++;
      do
      {
        Result = this[i].Equal(Command);
        if (Result)
        {
          Index = i;
          break;
        }
        i++;
      } while (i != j);
    }
    return Result;
  }
  /// <summary>
  /// Replaces the whole list with the contents of the XML file, whose layout is the one WriteFile
  /// produces. Loading or parsing errors propagate, and the list has already been cleared by then.
  /// </summary>
  public void ReadFile(string FilePath)
  {
    FList.Clear();
    int i, j;
    TSimpleCheckoutCommand Command;
    IXMLDocument Document = new TXMLDocument(null);
    Document.SetOptions(0);
    // Because whitespace is preserved, text nodes between elements appear among the children of
    // command-list, which the element-type check below skips.
    Document.SetParseOptions(TParseOptions.poPreserveWhiteSpace);
    Document.LoadFromFile(FilePath);
    IXMLNode RootNode = Document.GetDocumentElement();
    IXMLNode CommandListNode;
    string FileVersion = TXml.ChildTextValue(TXml.TXmlClass.Instance, RootNode, "file-version");
    TBuildVersion FileBuildVersion = default(TBuildVersion);
    FileBuildVersion.ParseVersion(FileVersion);
    CommandListNode = RootNode.GetChildNodes().FindNode("command-list");
    if (CommandListNode != null)
    {
      int Stop_ = 0;
      j = (CommandListNode.GetChildNodes().GetCount() - 1);
      i = Stop_;
      if (j >= i)
      {
        j = j + 1;
        do
        {
          // Only element children whose local name matches the TMoveFileToNetwork tag, compared
          // without regard to case, become commands. Any other child is silently ignored.
          if (CommandListNode.GetChildNodes().GetNode(OleVariantHelper.op_Implicit(i)).GetNodeType() == TNodeType.ntElement && SysUtils.SameText(CommandListNode.GetChildNodes().GetNode(OleVariantHelper.op_Implicit(i)).GetLocalName(), TMoveFileToNetwork.TMoveFileToNetworkClass.Instance.TagName()))
          {
            Command = new TMoveFileToNetwork();
            Command.Load(CommandListNode.GetChildNodes().GetNode(OleVariantHelper.op_Implicit(i)));
            // Goes through Add, so a command equal to one already read is discarded and freed.
            Add(Command);
          }
          i++;
        } while (i != j);
      }
    }
    // Walks from the end so that deleting item i does not shift the items still to be checked,
    // which all lie at lower indexes.
    i = (Count - 1);
    if (i >= 0)
    {
      do
      {
        if (!this[i].Valid())
          Delete(i);
        i--;
      } while (i != -1);
    }
  }
  /// <summary>
  /// Builds a new document rather than editing the old file, so anything the reader ignored is not
  /// written back. SaveToFile overwrites the file at FilePath.
  /// </summary>
  public void WriteFile(string FilePath)
  {
    int i, j;
    IXMLDocument Document;
    IXMLNode CommandListNode;
    TBuildVersion FileBuildVersion = default(TBuildVersion);
    FileBuildVersion.Init(1, 0, 0, 0);
    Document = new TXMLDocument(null);
    Document.SetOptions(0);
    Document.SetParseOptions(TParseOptions.poPreserveWhiteSpace);
    // The document must be active before the root element and children below can be created.
    Document.SetActive(true);
    Document.SetEncoding("ISO-8859-1");
    Document.SetDocumentElement(Document.CreateElement("command-list-document", ""));
    TXml.AppendTextNode(TXml.TXmlClass.Instance, Document.GetDocumentElement(), "file-version", FileBuildVersion.ToString());
    CommandListNode = Document.GetDocumentElement().AddChild("command-list", -1);
    int Stop_ = 0;
    j = (Count - 1);
    i = Stop_;
    if (j >= i)
    {
      j++;
      do
      {
        // Only commands whose exact class is TMoveFileToNetwork are saved. Each goes in its own
        // child of command-list, named with that class's tag, which is the same name ReadFile
        // looks for.
        if (Object.Equals(this[i].ClassType(), TMoveFileToNetwork.TMoveFileToNetworkClass.Instance))
          this[i].Save(CommandListNode.AddChild(TMoveFileToNetwork.TMoveFileToNetworkClass.Instance.TagName(), -1));
        i++;
      } while (i != j);
    }
    Document.SaveToFile(FilePath);
  }
  /// <summary>
  /// Walks backwards so that deleting index i leaves the unvisited lower indexes in place. With
  /// three commands where only the last matches, index 2 deletes itself, then indexes 1 and 0 are
  /// visited unchanged.
  /// </summary>
  public void RunCheckInCommand(string CheckedInLocalFile)
  {
    int i;
    bool LDeleteThisCommand = false;
    i = (Count - 1);
    if (i >= 0)
    {
      do
      {
        this[i].RunCheckInCommand(CheckedInLocalFile, ref LDeleteThisCommand);
        // The flag is shared across iterations, and every command override shown assigns it, so it
        // always holds the current command's answer.
        if (LDeleteThisCommand)
          Delete(i);
        i--;
      } while (i != -1);
    }
  }
  /// <summary>
  /// Same backward walk as RunCheckInCommand, but each command runs its undo action instead.
  /// </summary>
  public void RunUndoCheckOutCommand(string CheckedInLocalFile)
  {
    int i;
    bool LDeleteThisCommand = false;
    i = (Count - 1);
    if (i >= 0)
    {
      do
      {
        this[i].RunUndoCheckOutCommand(CheckedInLocalFile, ref LDeleteThisCommand);
        if (LDeleteThisCommand)
          Delete(i);
        i--;
      } while (i != -1);
    }
  }
  [IndexerName("Items"), Browsable(false)]
  public TSimpleCheckoutCommand this[int I]
  {
    get
    {
      return GetItem(I);
    }
  }
  [Browsable(false)]
  public int Count
  {
    get
    {
      return GetCount();
    }
  }
  /// <summary>
  /// If the command file is missing, the list starts empty, and the file is still written
  /// afterwards with an empty command-list.
  /// </summary>
  [TMethod(4)]
  public static void RunCheckIn(string CommandListFilePath, string CheckedInLocalFile)
  {
    TSimpleCheckoutCommandList CommandList = new TSimpleCheckoutCommandList();
    if (SysUtils.FileExists(CommandListFilePath))
      CommandList.ReadFile(CommandListFilePath);
    CommandList.RunCheckInCommand(CheckedInLocalFile);
    // Writing back saves the commands that asked to be kept, so a failed copy can be retried on a
    // later check-in.
    CommandList.WriteFile(CommandListFilePath);
    CommandList.Free();
  }
  /// <summary>
  /// Same load, run, save and free sequence as RunCheckIn, but for an undone checkout.
  /// </summary>
  [TMethod(4)]
  public static void RunUndoCheckOut(string CommandListFilePath, string CheckedInLocalFile)
  {
    TSimpleCheckoutCommandList CommandList = new TSimpleCheckoutCommandList();
    if (SysUtils.FileExists(CommandListFilePath))
      CommandList.ReadFile(CommandListFilePath);
    CommandList.RunUndoCheckOutCommand(CheckedInLocalFile);
    CommandList.WriteFile(CommandListFilePath);
    CommandList.Free();
  }
  public void Free()
  {
    TObjectHelper.Free(this);
  }
  [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
  public __na21253d601aa31a4612b438b ClassType()
  {
    return TObjectHelper.ClassType(this);
  }
  [TMethod(4)]
  public static string ClassName(TSimpleCheckoutCommandList.TSimpleCheckoutCommandListClass Self)
  {
    return TObjectHelper.ClassName(Self);
  }
  [TMethod(4)]
  public static bool ClassNameIs(TSimpleCheckoutCommandList.TSimpleCheckoutCommandListClass Self, [In] string Name)
  {
    return TObjectHelper.ClassNameIs(Self, Name);
  }
  [TMethod(4)]
  [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
  public static __na21253d601aa31a4612b438b ClassParent(TSimpleCheckoutCommandList.TSimpleCheckoutCommandListClass Self)
  {
    return TObjectHelper.ClassParent(Self);
  }
  [TMethod(4)]
  public static System.Type ClassInfo(TSimpleCheckoutCommandList.TSimpleCheckoutCommandListClass Self)
  {
    return TObjectHelper.ClassInfo(Self);
  }
  [TMethod(4)]
  public static bool InheritsFrom(TSimpleCheckoutCommandList.TSimpleCheckoutCommandListClass Self, __na21253d601aa31a4612b438b AClass)
  {
    return TObjectHelper.InheritsFrom(Self, AClass);
  }
  [TMethod(4)]
  public static MemberInfo MethodAddress(TSimpleCheckoutCommandList.TSimpleCheckoutCommandListClass Self, [In] string AName)
  {
    return TObjectHelper.MethodAddress(Self, AName);
  }
  [TMethod(4)]
  public static string MethodName(TSimpleCheckoutCommandList.TSimpleCheckoutCommandListClass Self, MemberInfo ACode)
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
  static TSimpleCheckoutCommandList()
  {
    RuntimeHelpers.RunClassConstructor(typeof(SimpleCheckoutCommandsUnit.Units.SimpleCheckoutCommandsUnit).TypeHandle);
  }
}
}
