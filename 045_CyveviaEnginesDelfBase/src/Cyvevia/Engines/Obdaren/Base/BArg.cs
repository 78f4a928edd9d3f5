/*
 * Represents one command message as an integer command code, a target address (root, form, attr,
 * inst, row) and an optional array of BParam values, and moves it between three forms. The
 * constants group codes by hundreds, and each binary code in the 300s and 400s is its text code
 * plus CmNfStart (200). arg2barg adds that offset when turning an Arg into a BArg, and barg2arg
 * subtracts it on the way back; both resolve the address through DomKnow.droot. ToBin and FromBin
 * write and read the same field sequence over a binary stream. A shared static instance with a
 * preallocated one-element parameter array is reused by appendParam to avoid allocation.
 */
namespace Cyvevia.Engines.Delf.Base
{

using System;
using System.Diagnostics;

public sealed class BArg {
  
  /// <summary>
  /// Returns one shared instance rather than a new one, so every caller that appends to it works on
  /// the same object and the same static parameter array.
  /// </summary>
  public static BArg TheBArg {
    get { return theBArg; }
    
  }

  // The value name is interned.
  public static string valueName = string.Intern("value");
  // If a field is a direct child of the root, then it has no form as parent, then
  // use fieldPrefix together with the field index as form name.
  public static string fieldPrefix = "F";

  /// <summary>
  /// Codes 100 to 134 are the text-form commands; CmDCLast (199) closes the range without naming a
  /// command.
  /// </summary>
  public const int CmDCStart = 100;
  public const int CmDCGetData = 101;
  public const int CmDCCreateForm = 102;
  public const int CmDCCreateRoot = 103;
  public const int CmDCDeleteForm = 104;
  public const int CmDCDeleteRoot = 105;
  public const int CmDCEndlessAdd = 106;
  public const int CmDCEndlessClrList = 107;
  public const int CmDCEndlessDelete = 108;
  public const int CmDCEndlessInsert = 109;
  public const int CmDCGetDefault = 110;
  public const int CmDCGetMetaData = 111;
  public const int CmDCGetType = 112;
  public const int CmDCIsLocked = 113;
  public const int CmDCReadData = 114;
  public const int CmDCReset = 115;
  public const int CmDCSendMessage = 116;
  public const int CmDCSetData = 117;
  public const int CmDCSetDefault = 118;
  public const int CmDCTreeTraverser = 119;
  public const int CmDCUndo = 120;
  public const int CmDCSetLock = 121;
  public const int CmDCWriteData = 122;
  public const int CmDCStopEvaluation = 123;
  public const int CmDCStartEvaluation = 124;
  public const int CmDCReEvalAll = 125;
  public const int CmDCGetUndoTime = 126;
  public const int CmDCDebug = 127;
  public const int CmDCCutUndo = 128;
  public const int CmDCReadOneForm = 129;
  public const int CmDCReadOneField = 130;
  public const int CmDCReadHeader = 131;
  public const int CmDCReEvalOneAttr = 132;
  public const int CmDCEnableUndo = 133;
  public const int CmDCDisableUndo = 134;

  public const int CmDCLast = 199;

  /// <summary>
  /// Codes 200 to 207; CmNfStart doubles as the offset between text and binary codes in arg2barg
  /// and barg2arg.
  /// </summary>
  public const int CmNfStart = 200;
  public const int CmNfExtFunc = 201;
  public const int CmNfRedraw = 202;
  public const int CmNfShowMessage = 203;
  public const int CmNfUserAppMsg = 204;
  public const int CmNfDoConvert = 205;
  public const int CmNfCreateForm = 206;
  public const int CmNfDeleteForm = 207;

  public const int CmNfLast = 208;

  /// <summary>
  /// Each binary code is its text code plus 200, e.g. CmDCGetData 101 becomes CmDCBGetData 301;
  /// codes 335 to 338 have no text counterpart.
  /// </summary>
  public const int CmDCBStart = 300;
  public const int CmDCBGetData = 301;
  public const int CmDCBCreateForm = 302;
  public const int CmDCBCreateRoot = 303;
  public const int CmDCBDeleteForm = 304;
  public const int CmDCBDeleteRoot = 305;
  public const int CmDCBEndlessAdd = 306;
  public const int CmDCBEndlessClrList = 307;
  public const int CmDCBEndlessDelete = 308;
  public const int CmDCBEndlessInsert = 309;
  public const int CmDCBGetDefault = 310;
  public const int CmDCBGetMetaData = 311;
  public const int CmDCBGetType = 312;
  public const int CmDCBIsLocked = 313;
  public const int CmDCBReadData = 314;
  public const int CmDCBReset = 315;
  public const int CmDCBSendMessage = 316;
  public const int CmDCBSetData = 317;
  public const int CmDCBSetDefault = 318;
  public const int CmDCBTreeTraverser = 319;
  public const int CmDCBUndo = 320;
  public const int CmDCBSetLock = 321;
  public const int CmDCBWriteData = 322;
  public const int CmDCBStopEvaluation = 323;
  public const int CmDCBStartEvaluation = 324;
  public const int CmDCBReEvalAll = 325;
  public const int CmDCBGetUndoTime = 326;
  public const int CmDCBDebug = 327;
  public const int CmDCBCutUndo = 328;
  public const int CmDCBReadOneForm = 329;
  public const int CmDCBReadOneField = 330;
  public const int CmDCBReadHeader = 331;
  public const int CmDCBReEvalOneAttr = 332;
  public const int CmDCBEnableUndo = 333;
  public const int CmDCBDisableUndo = 334;
  public const int CmDCBRenumberInstance = 335;
  public const int CmDCBGetVersion = 336;
  public const int CmDCBRunAFewAgain = 337;
  public const int CmDCBDebugText = 338;

  public const int CmDCBLast = 399;

  /// <summary>
  /// Each is the matching 200-range code plus 200, e.g. CmNfUserAppMsg 204 becomes CmNfBUserAppMsg
  /// 404.
  /// </summary>
  public const int CmNfBStart = 400;
  public const int CmNfBExtFunc = 401;
  public const int CmNfBRedraw = 402;
  public const int CmNfBShowMessage = 403;
  public const int CmNfBUserAppMsg = 404;
  public const int CmNfBDoConvert = 405;
  public const int CmNfBCreateForm = 406;
  public const int CmNfBDeleteForm = 407;

  public const int CmNfBLast = 408;
  
  /// <summary>
  /// These sit outside every named Start/Last range.
  /// </summary>
  public const int CmDCBBinToStr = 500;
  public const int CmDCBStrToBin = 501;

  /// <summary>
  /// barg2arg and arg2barg recognise these two by reference, not by command value, so another BArg
  /// with command 0 or -1 is not treated as OK or FAIL.
  /// </summary>
  public static BArg OK = new BArg(0);
  public static BArg FAIL = new BArg(-1);

  /// <summary>
  /// Has command 0 like OK but is a separate instance, so barg2arg handles it as an ordinary
  /// command rather than as OK.
  /// </summary>
  private static BArg theBArg = new BArg(0);
  private static BParam theBParam;
  private static Meta theMeta;
  private static BParam[] theBParamArr;
  
  /// <summary>
  /// Builds the single BParam, its one-element array and its Meta once; appendParam fills them in
  /// place when the shared instance receives its first parameter.
  /// </summary>
  static BArg() {
    theBParam = new BParam(Type.typeBool);
    theBParamArr = new BParam[] { theBParam };
    theMeta = new Meta(Type.typeBool);
  }

  /// <summary>
  /// The address fields; ToString prints negative root, inst and row as empty brackets.
  /// </summary>
  public int command;
  public int root;
  public int form;
  public int attr;
  public int inst;
  public int row;

  public BParam[] params_Renamed;

  /// <summary>
  /// Only root and form are marked unset with -1; attr, inst and row keep their default 0 and
  /// params_Renamed stays null.
  /// </summary>
  public BArg(int cmd)
  {
    this.command = cmd;
    this.root = -1;
    this.form = -1;
  }
  
  public BArg(int command, int root, int form, int attr, int inst, int row, BParam[] params_Renamed)
  {
    this.command = command;
    this.root = root;
    this.form = form;
    this.attr = attr;
    this.inst = inst;
    this.row = row;
    this.params_Renamed = params_Renamed;
  }
  
  public BArg(int command, Section node, Env env) : this(command, node, env, null) { }
  
  /// <summary>
  /// The form index comes from the node's own formRoot first, then from the env's, and is -1 when
  /// neither exists. A null param leaves params_Renamed null instead of an empty array.
  /// </summary>
  public BArg(int command, Section node, Env env, BParam param)
  {
    this.command = command;
    root = env.RootNo;
    if (node.formRoot != null)
      form = node.formRoot.formIndex;
    else if (env.formRoot != null)
      form = env.formRoot.formIndex;
    else
      form = -1;
    attr = node.NodeNo;
    inst = env.getFormInstanceNo();
    row = env.getEndlessRowNo();
    if (param != null) {
      params_Renamed = new BParam[1];
      params_Renamed[0] = param;
    }
  }
  
  /// <summary>
  /// Copies the five address fields from the Meta; no parameters are attached.
  /// </summary>
  public BArg(int command, Meta m) : this(command, m.root, m.form, m.attr, m.inst, m.row, null) { }
  
  // For binary mode communication
  public static BArg FromBin(System.IO.BinaryReader reader) {
    try {
      reader.ReadInt32(); // tagPart
      int commandPart = reader.ReadInt32();
      BArg p = new BArg(commandPart);
      // The command text is read only to advance past it so the next Int32 lines up; its
      // characters are discarded.
      int cmdTextLength = reader.ReadInt32();
      for (int c = 0; c < cmdTextLength; c++) {
        reader.ReadChar();
      }
      p.root = reader.ReadInt32();
      p.form = reader.ReadInt32();
      p.attr = reader.ReadInt32();
      p.inst = reader.ReadInt32();
      p.row = reader.ReadInt32();
      int length = reader.ReadInt32();
      // A count of zero or less yields null parameters, so an empty array written by ToBin comes
      // back as null. With a count of 2, BParam.FromBin is called twice, in order.
      if (length > 0) {
        System.Collections.Generic.List<BParam> paramList = new System.Collections.Generic.List<BParam>();
        for (int i = 0; i < length; i++) {
          paramList.Add(BParam.FromBin(reader));
        }
        p.params_Renamed = paramList.ToArray();
      } else {
        p.params_Renamed = null;
      }
      return p;
    } catch (System.Exception x) {
      System.Console.Out.WriteLine("BArg.FromBin exception:");
      System.Console.Out.WriteLine(x.Message);
      System.Console.Out.WriteLine(x.StackTrace);
      return null;
    }
  }

  // Translating from DCFeel's internal format to a binary byte-array format.
  public System.IO.BinaryWriter ToBin() {
    try {
      System.IO.MemoryStream baos = new System.IO.MemoryStream();
      System.IO.BinaryWriter dos = new System.IO.BinaryWriter(baos);
      dos.Write(0);  // Overall tag
      dos.Write(command);
      // The command text is always empty, so a length of 0 is written and no characters follow,
      // which FromBin's skip loop then reads as zero characters.
      string commandName = string.Empty;
      int commandParamLength = commandName.Length;
      dos.Write(commandParamLength);
      dos.Write(root);
      dos.Write(form);
      dos.Write(attr);
      dos.Write(inst);
      dos.Write(row);
      // Null parameters are written as a count of 0, the same as an empty array.
      int length = params_Renamed != null ? params_Renamed.Length : 0;
      dos.Write(length);
      if (length > 0 && params_Renamed != null) {
        for (int i = 0; i < length; i++) {
          params_Renamed[i].ToBin(dos);
        }
      }
      return dos;
    } catch (System.Exception x) {
      System.Console.Out.WriteLine("BArg.ToBin exception:");
      System.Console.Out.WriteLine(x.Message);
      System.Console.Out.WriteLine(x.StackTrace);
      return null;
    }
  }

  public static BArg mkBArg(int cmd, int root, int form, int attr, int inst, int row, BParam[] params_Renamed) {
    return new BArg(cmd, root, form, attr, inst, row, params_Renamed);
  }

  /// <summary>
  /// Builds a new Meta from the five address fields; the parameters are not carried over.
  /// </summary>
  public static Meta getMeta(BArg p) {
    return new Meta(p.root, p.form, p.attr, p.inst, p.row);
  }

  public static int getCount(BArg p) {
    return p.params_Renamed != null ? p.params_Renamed.Length : 0;
  }

  // The parameter count in the upper 16 bits, the command in the lower 16 bits.
  public static int getCountAndCommand(BArg p) {
    // Example: 3 parameters and command 301 give (3 << 16) | 301 = 196608 + 301 = 196909. Only the
    // low 16 bits of the command survive, so FAIL's -1 becomes 0xFFFF, and a count of 32768 or
    // more sets the sign bit.
    return (p.params_Renamed != null ? p.params_Renamed.Length << 16 : 0) | (p.command & 0xFFFF);
  }

  public static int getCommand(BArg p) {
    return p.command;
  }

  /// <summary>
  /// No bounds check: an index outside the array throws, and null parameters throw
  /// NullReferenceException.
  /// </summary>
  public static BParam getDataList(BArg p, int i) {
    return p.params_Renamed[i];
  }

  public static int getRoot(BArg p) {
    return p.root;
  }

  public static int getForm(BArg p) {
    return p.form;
  }

  public static int getAttr(BArg p) {
    return p.attr;
  }

  public static int getInst(BArg p) {
    return p.inst;
  }

  public static int getRow(BArg p) {
    return p.row;
  }

  public override String ToString() {
    string str;
    try {
      // The Meta path is preferred; if building it throws, the catch formats the address by hand.
      // Example: root 2, form 5, inst -1, attr 7, row -1 gives "([2].5.[].7.[]". Parameters then
      // follow as " = [a,b]" before the closing ")".
      str = commandToString(command) + "(" + getMeta(this).Path;
    } catch (System.Exception e) {
      str = commandToString(command) + "([" + (root >= 0 ? System.Convert.ToString(root) : "") +  "]." + System.Convert.ToString(form) +  ".[" + (inst >= 0 ? System.Convert.ToString(inst) : "") + "]." + System.Convert.ToString(attr) + ".[" + (row >= 0 ? System.Convert.ToString(row) : "") + "]";
    }
    if (params_Renamed != null) {
      str += " = [";
      for (int i = 0; i < params_Renamed.Length; i++) {
        if (i > 0)
          str += ",";
        str += params_Renamed[i].ToString();
      }
      str += "]";
    }
    str += ")";
    return str;
  }
  
    // THE METHODS BELOW SHOULD BE USED WITH GREAT CARE!
  // THEY DANGEROUSLY REUSE DATA STRUCTURES!!!

  public void appendParam(Value v, bool l, Type t) {
  
    // The shared buffers are used only for the shared instance and only while its params_Renamed
    // is null. Nothing in this class resets it to null, so later appends to the shared instance
    // take the copying path below and leave theBParamArr unchanged. Each use calls setIt on the
    // same static BParam and changes the same static Meta's Type.
    if (params_Renamed == null && this == theBArg) {	// TheBArg must never be passed around in the agent system, may cause fatal sincronization errors
      params_Renamed = theBParamArr;
      theMeta.Type = t;
      theBParam.setIt(v, l, theMeta);
    }
    else
      appendParam(new BParam(v, l, t));
  }

  /// <summary>
  /// Each append allocates a new array one longer and copies the old entries, keeping their order;
  /// with 2 existing parameters the new one lands at index 2 of a length-3 array.
  /// </summary>
  public void appendParam(BParam p) {
    if (params_Renamed == null) {
      BParam[] tmp = { p };
      params_Renamed = tmp;
    }
    else {
      BParam[] arr = params_Renamed;
      params_Renamed = new BParam[arr.Length + 1];
      Array.Copy(arr, 0, params_Renamed, 0, arr.Length);
      params_Renamed[params_Renamed.Length - 1] = p;
    }
  }

  public int paramLength() {
    if (params_Renamed == null) {
      return 0;
    } else {
      return params_Renamed.Length;
    }
  }

  public BParam getParam(int index) {
    return params_Renamed[index];
  }

  // convert a (command) Barg to an Arg

  public static Arg barg2arg(BArg barg) {
    // Null stays null and the two sentinels map by reference to Arg's sentinels before any lookup
    // is done.
    if (barg == null) return null;
    else
      if (barg == BArg.FAIL) return Arg.FAIL;
      else if (barg == BArg.OK) return Arg.OK;
      else {
	// The section is resolved before the switch, even when there are no parameters. The Arg
	// command is the binary code minus 200, e.g. 301 becomes 101, and the path comes from the
	// address via getMeta.
	SectionEnv sectionEnv = DomKnow.droot.findSection(getMeta(barg));
	Arg result = new Arg(barg.command - CmNfStart, getMeta(barg).Path);
	// Without parameters the result carries only the command and path.
	if (barg.params_Renamed != null) {
	  Type[] args;
	  switch (barg.command) {
	  case CmDCBGetData:
	    // Casts the resolved section to Attr and formats the first value through that attribute's
	    // type in its env.
	    result.appendString(((Attr)sectionEnv.section).getType(sectionEnv.env).toString(BParam.getValue(barg.params_Renamed[0])));
	    break;
	  case CmDCBGetUndoTime:
	    result.appendString(BParam.getValue(barg.params_Renamed[0]).ToString());
	    break;
	  case CmNfBUserAppMsg:
	    // Parameter 0 is the event name; its argument types decide how the remaining parameters
	    // are formatted. Example: 3 parameters need exactly 2 argument types, otherwise the whole
	    // conversion returns null.
	    result.appendString(BParam.getValue(barg.getParam(0)).String); // Correct; the value is a ValueString.
	    args = DomKnow.droot.getEventArgTypes(Arg.getDataList(result, 0));
	    if (args == null || args.Length != barg.paramLength() - 1) return null;
	    for (int i = 0; i < args.Length; i++) {
	      result.appendString(args[i].toString(BParam.getValue(barg.getParam(i + 1))));
	    }
	    break;
	  case CmDCBTreeTraverser:
	    result.appendString(BParam.getValue(barg.params_Renamed[0]).ToString());
	    // Parameter 0 is written as plain text; each later parameter adds its node info, plus a
	    // formatted value when its tag is 8.
	    for (int i = 1; i < barg.params_Renamed.Length; i++) {
	      result.appendString(barg.params_Renamed[i].NodeInfoAsString);
	      if (BParam.getTag(barg.params_Renamed[i]) == 8) {
		result.appendString(((Attr)sectionEnv.section).getType(sectionEnv.env).toString(BParam.getValue(barg.params_Renamed[i])));
	      }
	    }
	    break;
	  case CmDCBGetType:
	    result.appendString(barg.params_Renamed[0].TypeAsString);
	    break;
	  case CmDCBGetDefault:
	  case CmDCBIsLocked:
	  case CmNfBRedraw:
	    // Default, lock and redraw results all format their single value through the attribute's
	    // type.
	    result.appendString(((Attr)sectionEnv.section).getType(sectionEnv.env).toString(BParam.getValue(barg.params_Renamed[0])));
	    break;
	  case CmDCBGetMetaData:
	    for (int i = 0; i < barg.params_Renamed.Length; i++) {
	      result.appendString(barg.params_Renamed[i].NodeInfoAsString);
	    }
	    break;
	  // Any other command with parameters is reported on the console, but the result is still
	  // returned with only command and path.
	  default:
	    System.Console.Out.WriteLine("Illegal params to command during barg2arg(barg), where barg = " + barg.ToString());
	    break;
	  }
	}
	return result;
      }
  }
  
  // convert a (command) Arg to a BArg

  public static BArg arg2barg(Arg arg) {
    // Mirrors barg2arg in the other direction: the text code plus 200 becomes the binary code,
    // e.g. CmDCSetData 117 becomes 317.
    if (arg == null) return null;
    else
      if (arg == Arg.FAIL) return FAIL;
      else if (arg == Arg.OK) return OK;
      else {
	if (DomKnow.dbg) {
	  System.Console.Out.WriteLine("arg2barg arg = " + arg.ToString());
	}
	switch (arg.command) {
	case CmDCDebug: {
	  SectionEnv sectionEnv = DomKnow.droot.findPath(arg.path);
	  if (sectionEnv == null) return null;
	  BArg result = new BArg(arg.command + CmNfStart, sectionEnv.section, sectionEnv.env);
	  if (Arg.getDataListLength(arg) > 0) {
	    // The first data item is parsed as a string value whatever the target is.
	    Type typ = Type.typeString;
	    result.appendParam(new BParam(typ.parseValue(Arg.getDataList(arg, 0)), typ));
	  }
	  return result;
	}
	case CmDCTreeTraverser:
	  // Requires exactly one data item, parsed as an int; any other count returns null.
	  if (Arg.getDataListLength(arg) == 1) {
	    SectionEnv sectionEnv = DomKnow.droot.findPath(arg.path);
	    if (sectionEnv == null) return null;
	    BArg result = new BArg(arg.command + CmNfStart, sectionEnv.section, sectionEnv.env);
	    result.appendParam(new BParam(Type.typeInt.parseValue(Arg.getDataList(arg, 0)), Type.typeInt));
	    return result;
	  }
	  return null;
	case CmDCSetData: {
	  SectionEnv sectionEnv = DomKnow.droot.findPath(arg.path);
	  if (sectionEnv == null) return null;
	  BArg result = new BArg(arg.command + CmNfStart, sectionEnv.section, sectionEnv.env);
	  if (Arg.getDataListLength(arg) > 0) {
	    // The value text is parsed with the attribute's own type; extra data items after the first
	    // are ignored.
	    Type typ = ((Attr)sectionEnv.section).getType();
	    result.appendParam(new BParam(typ.parseValue(Arg.getDataList(arg, 0)), typ));
	  }
	  return result;
	}
	case CmDCSetLock: {
	  SectionEnv sectionEnv = DomKnow.droot.findPath(arg.path);
	  if (sectionEnv == null) return null;
	  BArg result = new BArg(arg.command + CmNfStart, sectionEnv.section, sectionEnv.env);
	  if (Arg.getDataListLength(arg) > 0) {
	    Type typ = ((Attr)sectionEnv.section).getType();
	    result.appendParam(new BParam(typ.parseValue(Arg.getDataList(arg, 0)), typ));
	  }
	  return result;
	}
	case CmDCSendMessage: {
	  SectionEnv sectionEnv = DomKnow.droot.findPath(arg.path);
	  if (sectionEnv == null) return null;
	  BArg result = new BArg(arg.command + CmNfStart, sectionEnv.section, sectionEnv.env);
	  // The first data item names the event and must be followed by one item per argument type;
	  // with 2 argument types, 3 items are needed. The name is stored as a string parameter, then
	  // each value is parsed by its own type.
	  Type[] args = DomKnow.droot.getEventArgTypes(Arg.getDataList(arg, 0));
	  if (args == null || args.Length != Arg.getDataListLength(arg) - 1) return null;
	  result.appendParam(new BParam(ValueString.New(Arg.getDataList(arg, 0)), Type.typeString));
	  for (int i = 0; i < args.Length; i++) {
	    result.appendParam(new BParam(args[i].parseValue(Arg.getDataList(arg, i + 1)), args[i]));
	  }
	  return result;
	}
	case CmNfExtFunc: {
	  SectionEnv sectionEnv = DomKnow.droot.findPath(arg.path);
	  if (sectionEnv == null) return null;
	  BArg result = new BArg(arg.command + CmNfStart, sectionEnv.section, sectionEnv.env);
	  if (Arg.getDataListLength(arg) > 0) {
	    // The raw first data item is turned into a parameter by BParam.mkBParam without a type
	    // lookup.
	    result.appendParam(BParam.mkBParam(Arg.getDataList(arg, 0)));
	  }
	  return result;
	}
	case CmDCCreateForm:
	case CmDCDeleteForm:
	case CmDCReadData:
	case CmDCWriteData: {
	  // These four commands address a whole form through findForm, so an unknown path returns null
	  // instead of a section lookup.
	  Meta m = DomKnow.droot.findForm(arg.path);
	  if (m == null) return null;
	  BArg result = new BArg(arg.command + CmNfStart, m);
	  if (Arg.getDataListLength(arg) > 0) {
	    result.appendParam(BParam.mkBParam(Arg.getDataList(arg, 0)));
	  }
	  if (DomKnow.dbg) {
	    System.Console.Out.WriteLine("arg2barg barg = " + result.ToString());
	  }
	  return result;
	}
	case CmDCCreateRoot:
	case CmDCDeleteRoot:{
	  int i;
	  try {
	    // The path must be a plain integer root number; any parse failure returns null.
	    i = Int32.Parse(arg.path);
	  }  catch (System.Exception e) {
	    return null;
	  }
	  // Only the root number is known here; form, attr and inst are set to -1.
	  Meta m = new Meta(i, -1, -1, -1, -1, 9);
	  return new BArg(arg.command + CmNfStart, m);
	}
	default:
	  // Other commands may not carry data: with data items the message is printed and null is
	  // returned after the switch; without data only the path is resolved.
	  if (Arg.getDataListLength(arg) > 0) {
	    System.Console.Out.WriteLine("Illegal params to command during arg2barg(arg), where arg = " + arg.ToString());
	  }
	  else {
	    SectionEnv sectionEnv = DomKnow.droot.findPath(arg.path);
	    if (sectionEnv == null) return null;
	    return new BArg(arg.command + CmNfStart, sectionEnv.section, sectionEnv.env);
	  }
	  break;
	}
	return null; 
      }
  }

  /// <summary>
  /// Maps a code to its constant's name for logging. Codes without a case print as "?" plus the
  /// number, e.g. 338 gives "?338" and 500 gives "?500".
  /// </summary>
  public static String commandToString(int cmd) {
    switch (cmd) {

/**Command codes for Form to DC-resident*/
    case CmDCStart:
      return "CmDCStart";

    case CmDCGetData:
      return "CmDCGetData";

    case CmDCSetData:
      return "CmDCSetData";

    case CmDCGetType:
      return "CmDCGetType";

    case CmDCCreateForm:
      return "CmDCCreateForm";

    case CmDCDeleteForm:
      return "CmDCDeleteForm";
      
    case CmDCReset:
      return "CmDCReset";

    case CmDCEndlessAdd:
      return "CmDCEndlessAdd";

    case CmDCEndlessInsert:
      return "CmDCEndlessInsert";

    case CmDCEndlessDelete:
      return "CmDCEndlessDelete";

    case CmDCEndlessClrList:
      return "CmDCEndlessClrList";

    case CmDCGetMetaData:
      return "CmDCGetMetaData";

    case CmDCSendMessage:
      return "CmDCSendMessage";

    case CmDCReadData:
      return "CmDCReadData";

    case CmDCWriteData:
      return "CmDCWriteData";

    case CmDCStopEvaluation:
      return "CmDCStopEvaluation";

    case CmDCStartEvaluation:
      return "CmDCStartEvaluation";

    case CmDCReEvalAll:
      return "CmDCReEvalAll";

    case CmDCGetUndoTime:
      return "CmDCGetUndoTime";
      
    case CmDCDebug:
      return "CmDCDebug";
      
    case CmDCTreeTraverser:
      return "CmDCTreeTraverser";
      
    case CmDCSetDefault:
      return "CmDCSetDefault";
      
    case CmDCGetDefault:
      return "CmDCGetDefault";
      
    case CmDCUndo:
      return "CmDCUndo";
      
    case CmDCEnableUndo:
      return "CmDCEnableUndo";
      
    case CmDCDisableUndo:
      return "CmDCDisableUndo";

/**Command codes for DC-resident to Form*/

    case CmNfRedraw:
      return "CmNfRedraw";

    case CmNfShowMessage:
      return "CmNfShowMessage";

    case CmNfExtFunc:
      return "CmNfExtFunc";
      
    case CmNfUserAppMsg:
      return "CmNfUserAppMsg";
      
    case CmDCCreateRoot:
      return "CmDCCreateRoot";
      
    case CmDCDeleteRoot:
      return "CmDCDeleteRoot";
      
    case CmDCSetLock:
      return "CmDCSetLock";
      
    case CmDCIsLocked:
      return "CmDCIsLocked";

/**Command codes for Form to DC-resident for Binary interaction*/
    case CmDCBGetData:
	  return "CmDCBGetData";
    case CmDCBSetData:
	  return "CmDCBSetData";
    case CmDCBGetType:
	  return "CmDCBGetType";
    case CmDCBCreateForm:
	  return "CmDCBCreateForm";
    case CmDCBDeleteForm:
	  return "CmDCBDeleteForm";
    case CmDCBReset:
	  return "CmDCBReset";
    case CmDCBEndlessAdd:
	  return "CmDCBEndlessAdd";
    case CmDCBEndlessInsert:
	  return "CmDCBEndlessInsert";
    case CmDCBEndlessDelete:
	  return "CmDCBEndlessDelete";
    case CmDCBEndlessClrList:
	  return "CmDCBEndlessClrList";
    case CmDCBGetMetaData:
	  return "CmDCBGetMetaData";
    case CmDCBSendMessage:
	  return "CmDCBSendMessage";
    case CmDCBReadData:
	  return "CmDCBReadData";
    case CmDCBTreeTraverser:
	  return "CmDCBTreeTraverser";
    case CmDCBSetDefault:
	  return "CmDCBSetDefault";
    case CmDCBGetDefault:
	  return "CmDCBGetDefault";
    case CmDCBUndo:
	  return "CmDCBUndo";
    case CmDCBSetLock:
	  return "CmDCBSetLock";
    case CmDCBWriteData:
	  return "CmDCBWriteData";
    case CmDCBStopEvaluation:
	  return "CmDCBStopEvaluation";
    case CmDCBStartEvaluation:
	  return "CmDCBStartEvaluation";
    case CmDCBReEvalAll:
	  return "CmDCBReEvalAll";
    case CmDCBGetUndoTime:
	  return "CmDCBGetUndoTime";
    case CmDCBDebug:
	  return "CmDCBDebug";
    case CmDCBCutUndo:
	  return "CmDCBCutUndo";
    case CmDCBReadOneForm:
	  return "CmDCBReadOneForm";
    case CmDCBReadOneField:
	  return "CmDCBReadOneField";
    case CmDCBReadHeader:
	  return "CmDCBReadHeader";
    case CmDCBReEvalOneAttr:
	  return "CmDCBReEvalOneAttr";
    case CmDCBEnableUndo:
	  return "CmDCBEnableUndo";
    case CmDCBDisableUndo:
	  return "CmDCBDisableUndo";
    case CmDCBRenumberInstance:
	  return "CmDCBRenumberInstance";
    case CmDCBGetVersion:
	  return "CmDCBGetVersion";
    case CmDCBRunAFewAgain:
	  return "CmDCBRunAFewAgain";
/**Command codes for DC-resident to Form*/

    case CmNfBExtFunc:
	  return "CmNfBExtFunc";
    case CmNfBRedraw:
	  return "CmNfBRedraw";
    case CmNfBShowMessage:
	  return "CmNfBShowMessage";
    case CmNfBUserAppMsg:
	  return "CmNfBUserAppMsg";
    case CmNfBDoConvert:
	  return "CmNfBDoConvert";
    case CmNfBCreateForm:
	  return "CmNfBCreateForm";
    case CmNfBDeleteForm:
	  return "CmNfBDeleteForm";

    case CmDCBCreateRoot:
	  return "CmDCBCreateRoot";
    case CmDCBDeleteRoot:
	  return "CmDCBDeleteRoot";
    case CmDCBIsLocked:
	  return "CmDCBIsLocked";

    default:
      return "?" + cmd;
    }
  }
}
}
