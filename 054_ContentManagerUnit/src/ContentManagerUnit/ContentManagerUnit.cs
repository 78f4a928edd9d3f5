/*
 * Defines small value-holding types for a content manager: TFileObj holds the attributes of one
 * document or menu entry, TTip pairs a message number with a help-context number,
 * TModuleDescription describes a module by index, number and name, TObserverHelper forwards a
 * notification to a stored callback, and TContentManagerException is the exception type. Most
 * state sits in internal F-prefixed fields that the constructors fill and the properties read or
 * write directly, with no validation or side effects. Each class also has the same set of instance
 * and static helpers, which hand the object or its class reference to
 * Borland.Delphi.TObjectHelper, and the exception's factory methods go to
 * Borland.Vcl.ExceptionHelper.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;

namespace ContentManagerUnit {

	public partial class TFileObj : object {
		/// <summary>
		/// Because these fields are internal, other code in the same assembly can change them
		/// without going through the properties below, so a property read always reflects the field
		/// as it stands.
		/// </summary>
		internal int FLevel;
		internal bool FIsMenu;
		internal string FCode;
		internal string FText;
		internal bool FValidDoc;
		internal string FHelpContext;
		internal TEngineType FTypeOfEngine;
		internal bool FHasQuery;
		internal bool FIsCaseParent;
		internal bool FIsCaseDoc;
		internal string FModules;
		internal bool FDemo;
		internal bool FHidden;
		internal bool FDynamicCreate;
		internal string FCaseDocParentCode;
		/// <summary>
		/// Copies each argument into its matching field, without checking ranges or trimming
		/// strings, so a null Code or Text is stored as null and any Level, including zero or a
		/// negative number, is kept as passed. Hidden and DynamicCreate carry a
		/// DefaultParameterValue of false.
		/// </summary>
		public TFileObj(int Level, bool IsMenu, string Code, string Text, bool ValidDoc, string HelpContext, TEngineType TypeOfEngine, bool HasQuery, bool IsCaseParent, bool IsCaseDoc, string Modules, bool Demo, [System.Runtime.InteropServices.DefaultParameterValue(false)] bool Hidden, [System.Runtime.InteropServices.DefaultParameterValue(false)] bool DynamicCreate) {
			FLevel = Level;
			FIsMenu = IsMenu;
			FCode = Code;
			FText = Text;
			FValidDoc = ValidDoc;
			FHelpContext = HelpContext;
			FTypeOfEngine = TypeOfEngine;
			FHasQuery = HasQuery;
			FIsCaseParent = IsCaseParent;
			FIsCaseDoc = IsCaseDoc;
			FModules = Modules;
			FDemo = Demo;
			FHidden = Hidden;
			FDynamicCreate = DynamicCreate;
		}
		/// <summary>
		/// Browsable(false) on this and the other properties hides them from a component property
		/// browser; each getter and setter only reads or writes its backing field, so changing a
		/// value raises no notification and other fields are not updated.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public int Level {
			get {
				return FLevel;
			}
			set {
				FLevel = value;
			}
		}
		[System.ComponentModel.Browsable(false)]
		public bool IsMenu {
			get {
				return FIsMenu;
			}
			set {
				FIsMenu = value;
			}
		}
		[System.ComponentModel.Browsable(false)]
		public string Code {
			get {
				return FCode;
			}
			set {
				FCode = value;
			}
		}
		[System.ComponentModel.Browsable(false)]
		public string Text {
			get {
				return FText;
			}
			set {
				FText = value;
			}
		}
		[System.ComponentModel.Browsable(false)]
		public bool ValidDoc {
			get {
				return FValidDoc;
			}
			set {
				FValidDoc = value;
			}
		}
		[System.ComponentModel.Browsable(false)]
		public string HelpContext {
			get {
				return FHelpContext;
			}
			set {
				FHelpContext = value;
			}
		}
		[System.ComponentModel.Browsable(false)]
		public TEngineType TypeOfEngine {
			get {
				return FTypeOfEngine;
			}
			set {
				FTypeOfEngine = value;
			}
		}
		[System.ComponentModel.Browsable(false)]
		public bool HasQuery {
			get {
				return FHasQuery;
			}
			set {
				FHasQuery = value;
			}
		}
		[System.ComponentModel.Browsable(false)]
		public bool IsCaseParent {
			get {
				return FIsCaseParent;
			}
			set {
				FIsCaseParent = value;
			}
		}
		[System.ComponentModel.Browsable(false)]
		public bool IsCaseDoc {
			get {
				return FIsCaseDoc;
			}
			set {
				FIsCaseDoc = value;
			}
		}
		/// <summary>
		/// This property has no constructor argument behind it, so FCaseDocParentCode is null on
		/// every new TFileObj until this setter is called.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public string CaseDocParentCode {
			get {
				return FCaseDocParentCode;
			}
			set {
				FCaseDocParentCode = value;
			}
		}
		[System.ComponentModel.Browsable(false)]
		public string Modules {
			get {
				return FModules;
			}
			set {
				FModules = value;
			}
		}
		[System.ComponentModel.Browsable(false)]
		public bool Demo {
			get {
				return FDemo;
			}
			set {
				FDemo = value;
			}
		}
		[System.ComponentModel.Browsable(false)]
		public bool Hidden {
			get {
				return FHidden;
			}
			set {
				FHidden = value;
			}
		}
		[System.ComponentModel.Browsable(false)]
		public bool DynamicCreate {
			get {
				return FDynamicCreate;
			}
			set {
				FDynamicCreate = value;
			}
		}
		/// <summary>
		/// Free and the members below delegate to Borland.Delphi.TObjectHelper: instance members
		/// pass this, static members pass the class reference given as Self, and each result is
		/// returned unchanged.
		/// </summary>
		public void Free() {
			Borland.Delphi.TObjectHelper.Free(this);
		}
		/// <summary>
		/// The __na21253d601aa31a4612b438b value returned here is the same kind of class reference
		/// that the static members below take as Self and that ClassParent returns.
		/// </summary>
		[return: Borland.Delphi.TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType() {
			return Borland.Delphi.TObjectHelper.ClassType(this);
		}
		[Borland.Delphi.TMethodAttribute(4)]
		public static string ClassName(__na21253d601aa31a4612b438b Self) {
			return Borland.Delphi.TObjectHelper.ClassName(Self);
		}
		[Borland.Delphi.TMethodAttribute(4)]
		public static bool ClassNameIs(__na21253d601aa31a4612b438b Self, [System.Runtime.InteropServices.In] string Name) {
			return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}
		[Borland.Delphi.TMethodAttribute(4)]
		[return: Borland.Delphi.TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(__na21253d601aa31a4612b438b Self) {
			return Borland.Delphi.TObjectHelper.ClassParent(Self);
		}
		[Borland.Delphi.TMethodAttribute(4)]
		public static Type ClassInfo(__na21253d601aa31a4612b438b Self) {
			return Borland.Delphi.TObjectHelper.ClassInfo(Self);
		}
		[Borland.Delphi.TMethodAttribute(4)]
		public static bool InheritsFrom(__na21253d601aa31a4612b438b Self, __na21253d601aa31a4612b438b AClass) {
			return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}
		[Borland.Delphi.TMethodAttribute(4)]
		public static System.Reflection.MemberInfo MethodAddress(__na21253d601aa31a4612b438b Self, [System.Runtime.InteropServices.In] string AName) {
			return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}
		[Borland.Delphi.TMethodAttribute(4)]
		public static string MethodName(__na21253d601aa31a4612b438b Self, System.Reflection.MemberInfo ACode) {
			return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
		}
		/// <summary>
		/// Looks up a field by the name in AName through TObjectHelper and returns the result typed
		/// only as object.
		/// </summary>
		public object FieldAddress([System.Runtime.InteropServices.In] string AName) {
			return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
		}
		/// <summary>
		/// Message is passed by ref, so if the helper assigns a different object to it, the
		/// caller's variable holds that object afterwards.
		/// </summary>
		public void Dispatch(ref object Message) {
			Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}
	}
	public partial class TTip : object {
		/// <summary>
		/// Both numbers are set once by the constructor, and MsgNumber and HelpContextNumber have
		/// only getters, so outside the assembly a TTip cannot be changed after it is created.
		/// </summary>
		internal int FMsgNumber;
		internal int FHelpContextNumber;
		/// <summary>
		/// Msg goes to FMsgNumber and Help to FHelpContextNumber; no range is enforced, so zero or
		/// negative values are stored as passed.
		/// </summary>
		public TTip(int Msg, int Help) {
			FMsgNumber = Msg;
			FHelpContextNumber = Help;
		}
		[System.ComponentModel.Browsable(false)]
		public int MsgNumber {
			get {
				return FMsgNumber;
			}
		}
		[System.ComponentModel.Browsable(false)]
		public int HelpContextNumber {
			get {
				return FHelpContextNumber;
			}
		}
		/// <summary>
		/// Same TObjectHelper delegation as in TFileObj, with this TTip as the instance.
		/// </summary>
		public void Free() {
			Borland.Delphi.TObjectHelper.Free(this);
		}
		[return: Borland.Delphi.TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType() {
			return Borland.Delphi.TObjectHelper.ClassType(this);
		}
		[Borland.Delphi.TMethodAttribute(4)]
		public static string ClassName(__na21253d601aa31a4612b438b Self) {
			return Borland.Delphi.TObjectHelper.ClassName(Self);
		}
		[Borland.Delphi.TMethodAttribute(4)]
		public static bool ClassNameIs(__na21253d601aa31a4612b438b Self, [System.Runtime.InteropServices.In] string Name) {
			return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}
		[Borland.Delphi.TMethodAttribute(4)]
		[return: Borland.Delphi.TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(__na21253d601aa31a4612b438b Self) {
			return Borland.Delphi.TObjectHelper.ClassParent(Self);
		}
		[Borland.Delphi.TMethodAttribute(4)]
		public static Type ClassInfo(__na21253d601aa31a4612b438b Self) {
			return Borland.Delphi.TObjectHelper.ClassInfo(Self);
		}
		[Borland.Delphi.TMethodAttribute(4)]
		public static bool InheritsFrom(__na21253d601aa31a4612b438b Self, __na21253d601aa31a4612b438b AClass) {
			return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}
		[Borland.Delphi.TMethodAttribute(4)]
		public static System.Reflection.MemberInfo MethodAddress(__na21253d601aa31a4612b438b Self, [System.Runtime.InteropServices.In] string AName) {
			return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}
		[Borland.Delphi.TMethodAttribute(4)]
		public static string MethodName(__na21253d601aa31a4612b438b Self, System.Reflection.MemberInfo ACode) {
			return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
		}
		public object FieldAddress([System.Runtime.InteropServices.In] string AName) {
			return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
		}
		public void Dispatch(ref object Message) {
			Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}
	}
	internal partial class TObserverHelper : object {
		/// <summary>
		/// Holds the delegate that Notify invokes; only the constructor assigns it.
		/// </summary>
		internal TNotifyEvent FCallback;
		public TObserverHelper(TNotifyEvent Callback) {
			FCallback = Callback;
		}
		/// <summary>
		/// Calls the stored callback synchronously with the caller's Sender. If the helper was
		/// built with a null callback, this call throws NullReferenceException, and any exception
		/// raised by the callback passes straight on to Notify's caller.
		/// </summary>
		public void Notify(object Sender) {
			FCallback(Sender);
		}
		public void Free() {
			Borland.Delphi.TObjectHelper.Free(this);
		}
		[return: Borland.Delphi.TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType() {
			return Borland.Delphi.TObjectHelper.ClassType(this);
		}
		[Borland.Delphi.TMethodAttribute(4)]
		public static string ClassName(__na21253d601aa31a4612b438b Self) {
			return Borland.Delphi.TObjectHelper.ClassName(Self);
		}
		[Borland.Delphi.TMethodAttribute(4)]
		public static bool ClassNameIs(__na21253d601aa31a4612b438b Self, [System.Runtime.InteropServices.In] string Name) {
			return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}
		[Borland.Delphi.TMethodAttribute(4)]
		[return: Borland.Delphi.TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(__na21253d601aa31a4612b438b Self) {
			return Borland.Delphi.TObjectHelper.ClassParent(Self);
		}
		[Borland.Delphi.TMethodAttribute(4)]
		public static Type ClassInfo(__na21253d601aa31a4612b438b Self) {
			return Borland.Delphi.TObjectHelper.ClassInfo(Self);
		}
		[Borland.Delphi.TMethodAttribute(4)]
		public static bool InheritsFrom(__na21253d601aa31a4612b438b Self, __na21253d601aa31a4612b438b AClass) {
			return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}
		[Borland.Delphi.TMethodAttribute(4)]
		public static System.Reflection.MemberInfo MethodAddress(__na21253d601aa31a4612b438b Self, [System.Runtime.InteropServices.In] string AName) {
			return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}
		[Borland.Delphi.TMethodAttribute(4)]
		public static string MethodName(__na21253d601aa31a4612b438b Self, System.Reflection.MemberInfo ACode) {
			return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
		}
		public object FieldAddress([System.Runtime.InteropServices.In] string AName) {
			return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
		}
		public void Dispatch(ref object Message) {
			Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}
	}
	public partial class TContentManagerException : System.Exception {
		/// <summary>
		/// The static factories take the class reference as Self and return whatever
		/// Borland.Vcl.ExceptionHelper builds, typed only as System.Exception, so reaching
		/// TContentManagerException members from the result requires a cast.
		/// </summary>
		[Borland.Delphi.TMethodAttribute(4)]
		public static System.Exception CreateFmt(__na21253d601aa31a4612b438b Self, [System.Runtime.InteropServices.In] string Msg, [System.Runtime.InteropServices.In] params object[] Args) {
			return Borland.Vcl.ExceptionHelper.CreateFmt(Self, Msg, Args);
		}
		[Borland.Delphi.TMethodAttribute(4)]
		public static System.Exception CreateHelp(__na21253d601aa31a4612b438b Self, [System.Runtime.InteropServices.In] string Msg, int AHelpContext) {
			return Borland.Vcl.ExceptionHelper.CreateHelp(Self, Msg, AHelpContext);
		}
		/// <summary>
		/// Unlike CreateFmt and CreateResFmt, Args here is not a params array, so callers must pass
		/// an explicit object array, followed by the help context.
		/// </summary>
		[Borland.Delphi.TMethodAttribute(4)]
		public static System.Exception CreateFmtHelp(__na21253d601aa31a4612b438b Self, [System.Runtime.InteropServices.In] string Msg, [System.Runtime.InteropServices.In] object[] Args, int AHelpContext) {
			return Borland.Vcl.ExceptionHelper.CreateFmtHelp(Self, Msg, Args, AHelpContext);
		}
		[Borland.Delphi.TMethodAttribute(4)]
		public static System.Exception CreateRes(__na21253d601aa31a4612b438b Self, [System.Runtime.InteropServices.In] string Msg) {
			return Borland.Vcl.ExceptionHelper.CreateRes(Self, Msg);
		}
		[Borland.Delphi.TMethodAttribute(4)]
		public static System.Exception CreateResFmt(__na21253d601aa31a4612b438b Self, [System.Runtime.InteropServices.In] string Msg, [System.Runtime.InteropServices.In] params object[] Args) {
			return Borland.Vcl.ExceptionHelper.CreateResFmt(Self, Msg, Args);
		}
		public void Free() {
			Borland.Delphi.TObjectHelper.Free(this);
		}
		[return: Borland.Delphi.TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType() {
			return Borland.Delphi.TObjectHelper.ClassType(this);
		}
		[Borland.Delphi.TMethodAttribute(4)]
		public static string ClassName(__na21253d601aa31a4612b438b Self) {
			return Borland.Delphi.TObjectHelper.ClassName(Self);
		}
		[Borland.Delphi.TMethodAttribute(4)]
		public static bool ClassNameIs(__na21253d601aa31a4612b438b Self, [System.Runtime.InteropServices.In] string Name) {
			return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}
		[Borland.Delphi.TMethodAttribute(4)]
		[return: Borland.Delphi.TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(__na21253d601aa31a4612b438b Self) {
			return Borland.Delphi.TObjectHelper.ClassParent(Self);
		}
		[Borland.Delphi.TMethodAttribute(4)]
		public static Type ClassInfo(__na21253d601aa31a4612b438b Self) {
			return Borland.Delphi.TObjectHelper.ClassInfo(Self);
		}
		[Borland.Delphi.TMethodAttribute(4)]
		public static bool InheritsFrom(__na21253d601aa31a4612b438b Self, __na21253d601aa31a4612b438b AClass) {
			return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}
		[Borland.Delphi.TMethodAttribute(4)]
		public static System.Reflection.MemberInfo MethodAddress(__na21253d601aa31a4612b438b Self, [System.Runtime.InteropServices.In] string AName) {
			return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}
		[Borland.Delphi.TMethodAttribute(4)]
		public static string MethodName(__na21253d601aa31a4612b438b Self, System.Reflection.MemberInfo ACode) {
			return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
		}
		public object FieldAddress([System.Runtime.InteropServices.In] string AName) {
			return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
		}
		public void Dispatch(ref object Message) {
			Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}
		
		/// <summary>
		/// These three ordinary constructors pass straight to System.Exception, so message and
		/// innerException are kept and reported as in the base class.
		/// </summary>
		public TContentManagerException() : base() {
		}

		public TContentManagerException(string message) : base(message) {
		}

		public TContentManagerException(string message, System.Exception innerException) : base(message, innerException) {
		}
	}
	public partial class TModuleDescription : object {
		/// <summary>
		/// These three values are fixed by the constructor and exposed through getters only.
		/// </summary>
		internal int FIndexNo;
		internal int FNumber;
		internal string FName;
		/// <summary>
		/// Stores the three values as given, with no check for ranges, duplicates or a null Name.
		/// </summary>
		public TModuleDescription(int IndexNo, int Number, string Name) {
			FIndexNo = IndexNo;
			FNumber = Number;
			FName = Name;
		}
		[System.ComponentModel.Browsable(false)]
		public int IndexNo {
			get {
				return FIndexNo;
			}
		}
		[System.ComponentModel.Browsable(false)]
		public int Number {
			get {
				return FNumber;
			}
		}
		[System.ComponentModel.Browsable(false)]
		public string Name {
			get {
				return FName;
			}
		}
		public void Free() {
			Borland.Delphi.TObjectHelper.Free(this);
		}
		[return: Borland.Delphi.TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType() {
			return Borland.Delphi.TObjectHelper.ClassType(this);
		}
		[Borland.Delphi.TMethodAttribute(4)]
		public static string ClassName(__na21253d601aa31a4612b438b Self) {
			return Borland.Delphi.TObjectHelper.ClassName(Self);
		}
		[Borland.Delphi.TMethodAttribute(4)]
		public static bool ClassNameIs(__na21253d601aa31a4612b438b Self, [System.Runtime.InteropServices.In] string Name) {
			return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}
		[Borland.Delphi.TMethodAttribute(4)]
		[return: Borland.Delphi.TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(__na21253d601aa31a4612b438b Self) {
			return Borland.Delphi.TObjectHelper.ClassParent(Self);
		}
		[Borland.Delphi.TMethodAttribute(4)]
		public static Type ClassInfo(__na21253d601aa31a4612b438b Self) {
			return Borland.Delphi.TObjectHelper.ClassInfo(Self);
		}
		[Borland.Delphi.TMethodAttribute(4)]
		public static bool InheritsFrom(__na21253d601aa31a4612b438b Self, __na21253d601aa31a4612b438b AClass) {
			return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}
		[Borland.Delphi.TMethodAttribute(4)]
		public static System.Reflection.MemberInfo MethodAddress(__na21253d601aa31a4612b438b Self, [System.Runtime.InteropServices.In] string AName) {
			return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}
		[Borland.Delphi.TMethodAttribute(4)]
		public static string MethodName(__na21253d601aa31a4612b438b Self, System.Reflection.MemberInfo ACode) {
			return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
		}
		public object FieldAddress([System.Runtime.InteropServices.In] string AName) {
			return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
		}
		public void Dispatch(ref object Message) {
			Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}
	}
}
