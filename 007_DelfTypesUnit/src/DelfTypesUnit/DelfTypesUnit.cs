/*
 * Holds a binary address made of five integers plus a package text, and the message object that
 * converts between that address and its space-separated text form. The conversion itself is not
 * done here. Both classes fill a TStrToBinMsgArgObj and pass it to
 * TDelfInterface.GetInstance(0).NotifyDelf: code 0x1f5 turns text into an address, read back from
 * BinParam.Meta.BinPath, and code 500 turns an address into text, read back from StrPath. Each
 * message object is freed by the method that creates it, except the one LongPathToBinExt hands
 * back on success, which the caller must free. ToBin and FromBin write and read fields in one
 * fixed order, so the two must stay in step.
 */
namespace DelfTypesUnit
{
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using DelfInterfaceUnit;
    using CyveviaSystemUtils;
    using System;
    using System.ComponentModel;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TUnitName("DelfTypesUnit")]
    public partial class TBinPathObj
    {
        /// <summary>
        /// Every integer part starts at -1 and Package starts as an empty string, which is the
        /// unset state that Assign(null) also produces.
        /// </summary>
        public TBinPathObj()
        {
            this.FPackage = "";
            this.FRoot = -1;
            this.FForm = -1;
            this.FAttribute = -1;
            this.FInstance = -1;
            this.FRow = -1;
        }

        public TBinPathObj(string PackageId, int Root, int Form, int Attribute, int Instance, int Row)
        {
            this.FPackage = PackageId;
            this.FRoot = Root;
            this.FForm = Form;
            this.FAttribute = Attribute;
            this.FInstance = Instance;
            this.FRow = Row;
        }

        /// <summary>
        /// Copies only the five integers from the struct, because TBinPath has no package field.
        /// </summary>
        public TBinPathObj(TBinPath BinPath)
        {
            this.FRoot = BinPath.Root;
            this.FForm = BinPath.Form;
            this.FAttribute = BinPath.Attribute;
            this.FInstance = BinPath.Instance;
            this.FRow = BinPath.Row;
        }

        /// <summary>
        /// Chains to the default constructor, so the object stays in the -1 state if the 0x1f5
        /// notification fails. On success the resolved address is copied in with Assign, and the
        /// message object is freed in the finally block even if the notification throws.
        /// </summary>
        public TBinPathObj(string StringPath) : this()
        {
            TStrToBinMsgArgObj obj_ = new TStrToBinMsgArgObj();
            try
            {
                obj_.StrPath = StringPath;
                if (TDelfInterface.GetInstance(0).NotifyDelf(0x1f5, obj_))
                {
                    this.Assign(obj_.BinParam.Meta.BinPath);
                }
            }
            finally
            {
                obj_.Free();
            }
        }

        /// <summary>
        /// Copies the five integer parts. A null argument resets all five to -1 instead of
        /// throwing.
        /// </summary>
        public void Assign(TBinPathObj BinPathObj)
        {
            if (BinPathObj != null)
            {
                this.FRoot = BinPathObj.Root;
                this.FForm = BinPathObj.Form;
                this.FAttribute = BinPathObj.Attribute;
                this.FInstance = BinPathObj.Instance;
                this.FRow = BinPathObj.Row;
            }
            else
            {
                this.FRoot = -1;
                this.FForm = -1;
                this.FAttribute = -1;
                this.FInstance = -1;
                this.FRow = -1;
            }
        }

        /// <summary>
        /// Builds a fresh default instance and fills it through Assign, so the copy gets exactly
        /// the fields that Assign transfers.
        /// </summary>
        public TBinPathObj Duplicate()
        {
            TBinPathObj obj_ = new TBinPathObj();
            obj_.Assign(this);
            return obj_;
        }

        /// <summary>
        /// Matches only when the package comparison call returns 0 and all five integers are equal.
        /// The int flag is converted to the bool result at the end.
        /// </summary>
        public bool Equal(TBinPathObj BinPathObj)
        {
            int num;
            if ((Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(this.FPackage, BinPathObj.FPackage) != 0) || (this.FRoot != BinPathObj.FRoot) || (this.FForm != BinPathObj.FForm) || (this.FAttribute != BinPathObj.FAttribute) || (this.FInstance != BinPathObj.FInstance) || (this.FRow != BinPathObj.FRow))
            {
                num = 0;
            }
            else
            {
                num = 1;
            }
            return (0 != num);
        }

        /// <summary>
        /// Compares keys in this order: Attribute, Instance, Form, Row, Root, then Package by
        /// AnsiCompareText. Each key is the argument's value minus this object's value, and the
        /// first nonzero difference is returned. For example, with this.Attribute = 3 and the
        /// argument's Attribute = 5, the result is 2 and no later key is checked.
        /// </summary>
        public int Compare(TBinPathObj BinPathObj)
        {
            int cmpRes = BinPathObj.FAttribute - this.FAttribute;
            if (0 == cmpRes)
            {
                cmpRes = BinPathObj.FInstance - this.FInstance;
                if (0 == cmpRes)
                {
                    cmpRes = BinPathObj.FForm - this.FForm;
                    if (0 == cmpRes)
                    {
                        cmpRes = BinPathObj.FRow - this.FRow;
                        if (0 == cmpRes)
                        {
                            cmpRes = BinPathObj.FRoot - this.FRoot;
                            if (0 == cmpRes)
                            {
                                cmpRes = SysUtils.AnsiCompareText(BinPathObj.FPackage, this.FPackage);
                            }
                        }
                    }
                }
            }
            return cmpRes;
        }

        /// <summary>
        /// Returns an empty string when the code 500 notification reports failure, and callers such
        /// as ExtendWithAttribute rely on that.
        /// </summary>
        public string ToStringPath()
        {
            TStrToBinMsgArgObj StrToBinMsgArgObj;
            string Result = "";
            StrToBinMsgArgObj = new TStrToBinMsgArgObj();
            try
            {
                // Puts this address into the message so the handler can write the text form into
                // StrPath.
                StrToBinMsgArgObj.BinParam.Meta.BinPath = this;
                if (TDelfInterface.GetInstance(0).NotifyDelf(500, StrToBinMsgArgObj))
                {
                    Result = StrToBinMsgArgObj.StrPath;
                }
            }
            finally
            {
                StrToBinMsgArgObj.Free();
            }
            return Result;
        }

        public TBinPath ToBinPath()
        {
            return new TBinPath
            {
                Root = this.FRoot,
                Form = this.FForm,
                Attribute = this.FAttribute,
                Instance = this.FInstance,
                Row = this.FRow
            };
        }

        /// <summary>
        /// Prints the five integers separated by single spaces, without the package. A default
        /// instance prints "-1 -1 -1 -1 -1".
        /// </summary>
        public override string ToString()
        {
            return (((((((SysUtils.IntToStr(this.FRoot) + " ") + SysUtils.IntToStr(this.FForm)) + " ") + SysUtils.IntToStr(this.FAttribute)) + " ") + SysUtils.IntToStr(this.FInstance)) + " ") + SysUtils.IntToStr(this.FRow);
        }

        /// <summary>
        /// Writes the layout that FromBin reads back: the package string through TStreamHelper,
        /// then Root, Form, Attribute, Instance and Row as 4-byte integers in that order.
        /// </summary>
        public void ToBin([In] TStream MS)
        {
            TStreamHelper.WriteString(MS, this.FPackage);
            MS.Write(this.FRoot, 4);
            MS.Write(this.FForm, 4);
            MS.Write(this.FAttribute, 4);
            MS.Write(this.FInstance, 4);
            MS.Write(this.FRow, 4);
        }

        /// <summary>
        /// Must read the fields in exactly the order ToBin writes them, or every later value
        /// shifts.
        /// </summary>
        public void FromBin([In] TStream MS)
        {
            this.FPackage = TStreamHelper.ReadString(MS);
            MS.Read(ref this.FRoot, 4);
            MS.Read(ref this.FForm, 4);
            MS.Read(ref this.FAttribute, 4);
            MS.Read(ref this.FInstance, 4);
            MS.Read(ref this.FRow, 4);
        }

        /// <summary>
        /// Unlike the TBinPath constructor, this explicitly clears Package to an empty string.
        /// </summary>
        public void AssignFrom([In] TBinPath BinPath)
        {
            this.FPackage = "";
            this.FRoot = BinPath.Root;
            this.FForm = BinPath.Form;
            this.FAttribute = BinPath.Attribute;
            this.FInstance = BinPath.Instance;
            this.FRow = BinPath.Row;
        }

        /// <summary>
        /// Resolves the current address to text, appends a space and the attribute name, and
        /// resolves that longer text back through GetBinAddress. For example, a current path "A B"
        /// with AttributeName "C" is looked up as "A B C". On success this object takes the new
        /// address; on failure it is left unchanged and false is returned.
        /// </summary>
        public bool ExtendWithAttribute(string AttributeName)
        {
            TStrToBinMsgArgObj obj_;
            bool result = false;
            string tmpPath = this.ToStringPath();
            // Goes ahead only when ToStringPath produced a non-empty path, so an address that
            // cannot be turned into text is never extended.
            if (0 != Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(tmpPath, ""))
            {
                obj_ = new TStrToBinMsgArgObj();
                try
                {
                    obj_.StrPath = tmpPath + " " + AttributeName;
                    if (obj_.GetBinAddress())
                    {
                        this.Assign(obj_.BinParam.Meta.BinPath);
                        result = true;
                    }
                }
                finally
                {
                    obj_.Free();
                }
            }
            return result;
        }

        /// <summary>
        /// Works like ExtendWithAttribute but leaves this object untouched and returns the result
        /// in NewBinPath.
        /// </summary>
        public bool NewExtendWithAttribute(string AttributeName, out TBinPathObj NewBinPath)
        {
            TStrToBinMsgArgObj obj_;
            bool result = false;
            NewBinPath = null;
            string tmpPath = this.ToStringPath();
            if (0 != Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(tmpPath, ""))
            {
                obj_ = new TStrToBinMsgArgObj();
                try
                {
                    obj_.StrPath = tmpPath + " " + AttributeName;
                    if (obj_.GetBinAddress())
                    {
                        // Duplicates the resolved address, because the message object that owns it
                        // is freed in the finally block just below.
                        NewBinPath = obj_.BinParam.Meta.BinPath.Duplicate();
                        result = true;
                    }
                }
                finally
                {
                    obj_.Free();
                }
            }
            // Whatever the result, NewBinPath ends up non-null: it is either the extended address
            // or a copy of this address.
            if (NewBinPath == null)
            {
                NewBinPath = this.Duplicate();
            }
            return result;
        }

        [Browsable(false)]
        public string Package
        {
            get => 
                this.FPackage;
            set => 
                this.FPackage = value;
        }

        [Browsable(false)]
        public int Root
        {
            get => 
                this.FRoot;
            set => 
                this.FRoot = value;
        }

        [Browsable(false)]
        public int Form
        {
            get => 
                this.FForm;
            set => 
                this.FForm = value;
        }

        [Browsable(false)]
        public int Attribute
        {
            get => 
                this.FAttribute;
            set => 
                this.FAttribute = value;
        }

        [Browsable(false)]
        public int Instance
        {
            get => 
                this.FInstance;
            set => 
                this.FInstance = value;
        }

        [Browsable(false)]
        public int Row
        {
            get => 
                this.FRow;
            set => 
                this.FRow = value;
        }

        /// <summary>
        /// Joins the parts with single spaces in this order: Root, Form prefixed with "B",
        /// Instance, Page, Group, Endless, EndlessRow, Field, Attribute. ExistStr drops empty parts
        /// and parts equal to "-1", and the two integer parts must also be above -1. Example:
        /// Root=3, Form="X", Instance=-1, Page="P", Group and Endless empty, EndlessRow=-1,
        /// Field="F", Attribute="" gives "3 BX P F".
        /// </summary>
        public static string GeneratePathStr(string Package, int Root, string Form, int Instance, string Page, string Group, string Endless, int EndlessRow, string Field, string Attribute)
        {
            string Result = "";
            string RootStr = SysUtils.IntToStr(Root);
            string InstanceStr = SysUtils.IntToStr(Instance);
            string EndlessRowStr = SysUtils.IntToStr(EndlessRow);
            if (ExistStr(RootStr))
            {
                Result = RootStr;
            }
            if (ExistStr(Form))
            {
                // Adds a separator only after something has already been written, so the result
                // never starts with a space.
                if ((Result?.Length ?? 0) > 0)
                {
                    Result = Result + " ";
                }
                Result = Result + "B" + Form;
            }
            if (ExistStr(InstanceStr) && (Instance > -1))
            {
                if ((Result?.Length ?? 0) > 0)
                {
                    Result = Result + " ";
                }
                Result = Result + InstanceStr;
            }
            if (ExistStr(Page))
            {
                if ((Result?.Length ?? 0) > 0)
                {
                    Result = Result + " ";
                }
                Result = Result + Page;
            }
            if (ExistStr(Group))
            {
                if ((Result?.Length ?? 0) > 0)
                {
                    Result = Result + " ";
                }
                Result = Result + Group;
            }
            if (ExistStr(Endless))
            {
                if ((Result?.Length ?? 0) > 0)
                {
                    Result = Result + " ";
                }
                Result = Result + Endless;
            }
            if (ExistStr(EndlessRowStr) && (EndlessRow > -1))
            {
                if ((Result?.Length ?? 0) > 0)
                {
                    Result = Result + " ";
                }
                Result = Result + EndlessRowStr;
            }
            if (ExistStr(Field))
            {
                if ((Result?.Length ?? 0) > 0)
                {
                    Result = Result + " ";
                }
                Result = Result + Field;
            }
            if (ExistStr(Attribute))
            {
                if ((Result?.Length ?? 0) > 0)
                {
                    Result = Result + " ";
                }
                Result = Result + Attribute;
            }
            return Result;
        }

        /// <summary>
        /// Passes empty strings for Group and Endless, so those parts never appear in the generated
        /// path.
        /// </summary>
        public bool LongPathToBinPath(string Package, int Root, string Form, int Instance, string Page, int EndlessRow, string Field, string Attribute)
        {
            TStrToBinMsgArgObj obj_;
            bool result = TStrToBinMsgArgObj.LongPathToBinExt(Package, Root, Form, Instance, Page, "", "", EndlessRow, Field, Attribute, out obj_);
            try
            {
                if (result)
                {
                    this.Assign(obj_.BinParam.Meta.BinPath);
                }
            }
            finally
            {
                // obj_ is null when LongPathToBinExt failed, because it already freed the object
                // and cleared the out value.
                if (obj_ != null)
                {
                    obj_.Free();
                }
            }
            return result;
        }

        /// <summary>
        /// Release goes through TObjectHelper, and the class-level helpers below delegate to it in
        /// the same way.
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
        public static string ClassName(MetaClass Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethod(4)]
        public static bool ClassNameIs(MetaClass Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethod(4)]
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(MetaClass Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethod(4)]
        public static Type ClassInfo(MetaClass Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethod(4)]
        public static bool InheritsFrom(MetaClass Self, __na21253d601aa31a4612b438b AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(4)]
        public static MemberInfo MethodAddress(MetaClass Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(4)]
        public static string MethodName(MetaClass Self, MemberInfo ACode)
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

        /// <summary>
        /// Forces the class constructor of DelfTypesUnit.Units.DelfTypesUnit to run before this
        /// type is first used.
        /// </summary>
        static TBinPathObj()
        {
            RuntimeHelpers.RunClassConstructor(typeof(DelfTypesUnit.Units.DelfTypesUnit).TypeHandle);
        }

        /// <summary>
        /// Treats a string as present only when the comparison call finds it differs from both ""
        /// and "-1". This is how unset integers, converted to "-1", are left out of
        /// GeneratePathStr.
        /// </summary>
        private static bool ExistStr([In] string S)
        {
            int num;
            if ((0 != Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(S, "")) && (0 != Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(S, "-1")))
            {
                num = 1;
            }
            else
            {
                num = 0;
            }
            return (0 != num);
        }

        /// <summary>
        /// The address fields are internal, so Equal, Compare and the stream methods can access
        /// them directly on other instances.
        /// </summary>
        internal string FPackage;
        internal int FRoot;
        internal int FForm;
        internal int FAttribute;
        internal int FInstance;
        internal int FRow;
    }

    [TUnitName("DelfTypesUnit"), StructLayout(LayoutKind.Auto)]
    public struct TBinPath
    {
        static TBinPath()
        {
            RuntimeHelpers.RunClassConstructor(typeof(DelfTypesUnit.Units.DelfTypesUnit).TypeHandle);
        }

        public int Root;
        public int Form;
        public int Attribute;
        public int Instance;
        public int Row;
    }

    [TUnitName("DelfTypesUnit")]
    public partial class TStrToBinMsgArgObj : IDisposable
    {
        /// <summary>
        /// Frees the current parameter object and stores the result of Value.Duplicate() instead of
        /// Value itself. A null Value leaves the field null.
        /// </summary>
        internal void SetBinParam(TBinParamObj Value)
        {
            this.FBinParam.Free();
            if (Value != null)
            {
                this.FBinParam = Value.Duplicate();
            }
            else
            {
                this.FBinParam = null;
            }
        }

        /// <summary>
        /// Every instance starts with its own TBinParamObj, so BinParam.Meta can be used right
        /// after construction.
        /// </summary>
        public TStrToBinMsgArgObj()
        {
            this.FVersion = 0;
            this.FCommand = 0;
            this.FStrPath = "";
            this.FBinParam = new TBinParamObj();
        }

        /// <summary>
        /// Disposed_ makes sure FBinParam is freed only once, however many times Dispose is called.
        /// </summary>
        public virtual void Dispose()
        {
            if (!this.Disposed_)
            {
                this.FBinParam.Free();
                this.Disposed_ = true;
            }
        }

        public void Assign(TStrToBinMsgArgObj StrToBinMsgArgObj)
        {
            this.FVersion = StrToBinMsgArgObj.Version;
            this.FCommand = StrToBinMsgArgObj.Command;
            this.FStrPath = StrToBinMsgArgObj.StrPath;
            // Goes through the BinParam setter, so the parameter object is duplicated rather than
            // shared with the source.
            this.BinParam = StrToBinMsgArgObj.BinParam;
        }

        public TStrToBinMsgArgObj Duplicate()
        {
            TStrToBinMsgArgObj obj_ = new TStrToBinMsgArgObj();
            obj_.Assign(this);
            return obj_;
        }

        /// <summary>
        /// Uses the same 0x1f5 notification as the string constructor of TBinPathObj. On success
        /// the resolved address is found in BinParam.Meta.BinPath.
        /// </summary>
        public bool GetBinAddress()
        {
            return TDelfInterface.GetInstance(0).NotifyDelf(0x1f5, this);
        }

        /// <summary>
        /// The stream layout is Version, Command, StrPath, then the parameter block, and FromBin
        /// must mirror it.
        /// </summary>
        public void ToBin([In] TStream MS)
        {
            MS.Write(this.FVersion, 4);
            MS.Write(this.FCommand, 4);
            TStreamHelper.WriteString(MS, this.FStrPath);
            this.FBinParam.ToBin(MS);
        }

        public void FromBin([In] TStream MS)
        {
            MS.Read(ref this.FVersion, 4);
            MS.Read(ref this.FCommand, 4);
            this.FStrPath = TStreamHelper.ReadString(MS);
            // Command has to be read before the parameter block, because it is passed to
            // BinParam.FromBin.
            this.FBinParam.FromBin(MS, this.FCommand);
        }

        [Browsable(false)]
        public int Version
        {
            get => 
                this.FVersion;
            set => 
                this.FVersion = value;
        }

        [Browsable(false)]
        public int Command
        {
            get => 
                this.FCommand;
            set => 
                this.FCommand = value;
        }

        [Browsable(false)]
        public string StrPath
        {
            get => 
                this.FStrPath;
            set => 
                this.FStrPath = value;
        }

        [Browsable(false)]
        public TBinParamObj BinParam
        {
            get => 
                this.FBinParam;
            set => 
                this.SetBinParam(value);
        }

        /// <summary>
        /// Builds the path text with GeneratePathStr and resolves it. On failure the message object
        /// is freed and the out value becomes null; on success the caller owns it and must free it.
        /// The Package argument is passed on to GeneratePathStr.
        /// </summary>
        public static bool LongPathToBinExt(string Package, int Root, string Form, int Instance, string Page, string Group, string Endless, int EndlessRow, string Field, string Attribute, out TStrToBinMsgArgObj StrToBinMsgArgObj)
        {
            StrToBinMsgArgObj = new TStrToBinMsgArgObj();
            StrToBinMsgArgObj.StrPath = TBinPathObj.GeneratePathStr(Package, Root, Form, Instance, Page, Group, Endless, EndlessRow, Field, Attribute);
            bool tmpResult = TDelfInterface.GetInstance(0).NotifyDelf(0x1f5, StrToBinMsgArgObj);
            if (!tmpResult)
            {
                // FreeAndNil takes a ref object, so the value goes through a temporary variable
                // and is copied back. After that the out value is null.
                object temp0 = StrToBinMsgArgObj;
                SysUtils.FreeAndNil(ref temp0);
                StrToBinMsgArgObj = temp0 as TStrToBinMsgArgObj;
            }
            return tmpResult;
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
        public static string ClassName(MetaClass Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethod(4)]
        public static bool ClassNameIs(MetaClass Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethod(4)]
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(MetaClass Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethod(4)]
        public static Type ClassInfo(MetaClass Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethod(4)]
        public static bool InheritsFrom(MetaClass Self, __na21253d601aa31a4612b438b AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(4)]
        public static MemberInfo MethodAddress(MetaClass Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(4)]
        public static string MethodName(MetaClass Self, MemberInfo ACode)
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

        static TStrToBinMsgArgObj()
        {
            RuntimeHelpers.RunClassConstructor(typeof(DelfTypesUnit.Units.DelfTypesUnit).TypeHandle);
        }

        /// <summary>
        /// FVersion and FCommand are 4-byte values on the stream, and FBinParam is owned by this
        /// object and released in Dispose.
        /// </summary>
        internal int FVersion;
        internal int FCommand;
        internal string FStrPath;
        internal TBinParamObj FBinParam;
        protected internal bool Disposed_;
    }
}
