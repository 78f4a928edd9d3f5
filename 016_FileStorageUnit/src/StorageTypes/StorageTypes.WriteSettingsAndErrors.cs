/*
 * Defines the settings carried through a write operation and the exceptions raised for bad or
 * cancelled reads. TWriteSettings holds an auto-save flag and a set of name=value attributes kept
 * in a TStringList. The attributes are read and written through the string indexer, and
 * FileNameAttr supplies the "FileName" key. Assign copies both the flag and the attributes from
 * another instance, and Dispose frees the list once. EStorageWrongFileFormat and
 * ECancelReadException derive from EStorageException. ECorruptFileException derives directly from
 * Exception, so a handler for EStorageException does not catch it.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using StorageEntryFactoryUnit;
using StorageFileStreamUnit;

#region Unit StorageTypes
namespace StorageTypes
{
    using Borland.Delphi;
    using Borland.Vcl;
    using StorageTypes;

	#region Class TWriteSettings

	[TUnitName("StorageTypes")]
    public partial class TWriteSettings : System.IDisposable
    {
        #region Fields
        /// <summary>
        /// Plain flag with no side effects, read and written through AutoSaveInProgress.
        /// </summary>
        internal bool FAutoSaveInProgress;
        /// <summary>
        /// Each line has the form Name=Value. It is created in the constructor and freed in
        /// Dispose.
        /// </summary>
        internal Borland.Vcl.TStringList FAttributes;
        /// <summary>
        /// Key name for the file-name attribute, intended for use with the indexer, as in
        /// settings[FileNameAttr].
        /// </summary>
        public const string FileNameAttr = "FileName";
        protected internal bool Disposed_;
        #endregion new Fields 
        #region Constructors and Destructors
        /// <summary>
        /// Looks up the value part of the Name=Value line through TStrings.Values, which gives an
        /// empty string when no line matches Name.
        /// </summary>
        internal string GetAttribute(string Name)
        {
            return FAttributes.get_Values(Name);
        }
        /// <summary>
        /// Through TStrings.Values this replaces an existing line or adds one; for example,
        /// ("FileName", "a.stg") stores the line FileName=a.stg.
        /// </summary>
        internal void SetAttribute(string Name, string Value) { FAttributes.set_Values(Name, Value); }
        public TWriteSettings() 
        {
            // The list is created here, so every attribute access before Dispose has a valid list
            // to use.
            FAttributes = new Borland.Vcl.TStringList();
        }

        /// <summary>
        /// Declared with new, so it hides any inherited Dispose. The Disposed_ guard frees the
        /// attribute list only on the first call.
        /// </summary>
        public new virtual void Dispose() 
        {
            if (!Disposed_)
            {
                FAttributes.Free();
                Disposed_ = true;
            }
		}
		public void Free() { TObjectHelper.Free(this); } // Delphi compatibility
        public TClassType ClassType() { return TObjectHelper.ClassType(this); } //Delphi Compatibility
        public static string ClassName(TWriteSettings.r Self) { return TObjectHelper.ClassName(Self); }
        public static bool ClassNameIs(TWriteSettings.r Self, string Name) { return TObjectHelper.ClassNameIs(Self, Name); }
        public static TClassType ClassParent(TWriteSettings.r Self) { return TObjectHelper.ClassParent(Self); }
        public static Type ClassInfo(TWriteSettings.r Self) { return TObjectHelper.ClassInfo(Self); }
        public static bool InheritsFrom(TWriteSettings.r Self, TClassType AClass) { return TObjectHelper.InheritsFrom(Self, AClass); }
        public static MemberInfo MethodAddress(TWriteSettings.r Self, string AName) { return TObjectHelper.MethodAddress(Self, AName); }
        public static string MethodName(TWriteSettings.r Self, MemberInfo ACode) { return TObjectHelper.MethodName(Self, ACode); }
        public object FieldAddress(string AName) { return TObjectHelper.FieldAddress(this, AName); }
        public void Dispatch(ref object Message) { TObjectHelper.Dispatch(this, ref Message); }
		#endregion new Constructors and Destructors
		/// <summary>
		/// Source must not be null, since both of its fields are read. TStrings.Assign copies the
		/// strings into this instance's own list, so the two instances do not share one list
		/// afterwards.
		/// </summary>
		public void Assign(StorageTypes.TWriteSettings Source)
        {
            FAutoSaveInProgress = Source.FAutoSaveInProgress;
            FAttributes.Assign(Source.FAttributes);
        }
		#region Properties
		/// <summary>
		/// Kept out of the visual property browser. The value is only used in code.
		/// </summary>
		[Browsable(false)]
        public bool AutoSaveInProgress
        {
            get{ return FAutoSaveInProgress; }
            set
            {
                FAutoSaveInProgress = value;
            }

        }
		/// <summary>
		/// Lets other .NET languages see the indexer as a property named Attribute. Reads and
		/// writes go through GetAttribute and SetAttribute.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("Attribute")]
        [Browsable(false)]
        public string this[string Name]
        {
            get{ return GetAttribute(Name); }
            set{ SetAttribute(Name, value); }

        }
        #endregion new Properties
    }
    #endregion Class TWriteSettings

    #region Class EStorageWrongFileFormat

    /// <summary>
    /// A subclass of EStorageException, so handlers written for that base type also catch it.
    /// </summary>
    [TUnitName("StorageTypes")]
    public class EStorageWrongFileFormat : EStorageException
    {
        #region Constructors and Destructors
        public EStorageWrongFileFormat() 
		{
		}
        public EStorageWrongFileFormat(string message) : base(message) 
        {
        }

        public EStorageWrongFileFormat(string message, Exception innerException) : base(message, innerException)
        {
        }
		#endregion new Constructors and Destructors
	}

    #endregion Class EStorageWrongFileFormat

    #region Class ECorruptFileException

    [TUnitName("StorageTypes")]
    public partial class ECorruptFileException : Exception
    {
        /// <summary>
        /// The Create* methods build the exception through ExceptionHelper and take the
        /// ECorruptFileException.t value as their first argument.
        /// </summary>
        public static Exception CreateFmt(ECorruptFileException.t Self, string Msg, params object[] Args) { return ExceptionHelper.CreateFmt(Self, Msg, Args); }
        public static Exception CreateHelp(ECorruptFileException.t Self, string Msg, int AHelpContext) { return ExceptionHelper.CreateHelp(Self, Msg, AHelpContext); }
        public static Exception CreateFmtHelp(ECorruptFileException.t Self, string Msg, object[] Args, int AHelpContext) { return ExceptionHelper.CreateFmtHelp(Self, Msg, Args, AHelpContext); }
        public static Exception CreateRes(ECorruptFileException.t Self, string Msg) { return ExceptionHelper.CreateRes(Self, Msg); }
        public static Exception CreateResFmt(ECorruptFileException.t Self, string Msg, params object[] Args) { return ExceptionHelper.CreateResFmt(Self, Msg, Args); }
		public void Free() { TObjectHelper.Free(this); } // Delphi compatibility
        public TClassType ClassType() { return TObjectHelper.ClassType(this); } //Delphi Compatibility
        public static string ClassName(ECorruptFileException.t Self) { return TObjectHelper.ClassName(Self); }
        public static bool ClassNameIs(ECorruptFileException.t Self, string Name) { return TObjectHelper.ClassNameIs(Self, Name); }
        public static TClassType ClassParent(ECorruptFileException.t Self) { return TObjectHelper.ClassParent(Self); }
        public static Type ClassInfo(ECorruptFileException.t Self) { return TObjectHelper.ClassInfo(Self); }
        public static bool InheritsFrom(ECorruptFileException.t Self, TClassType AClass) { return TObjectHelper.InheritsFrom(Self, AClass); }
        public static MemberInfo MethodAddress(ECorruptFileException.t Self, string AName) { return TObjectHelper.MethodAddress(Self, AName); }
        public static string MethodName(ECorruptFileException.t Self, MemberInfo ACode) { return TObjectHelper.MethodName(Self, ACode); }
        public object FieldAddress(string AName) { return TObjectHelper.FieldAddress(this, AName); }
        public void Dispatch(ref object Message) { TObjectHelper.Dispatch(this, ref Message); }
        #region Constructors and Destructors
        /// <summary>
        /// Derives straight from Exception, unlike its neighbours, so catching EStorageException
        /// does not stop this exception.
        /// </summary>
        public ECorruptFileException() 
		{
		}
        public ECorruptFileException(string message) : base(message) 
        {
        }

        public ECorruptFileException(string message, Exception innerException) : base(message, innerException)
        {
        }
        #endregion new Constructors and Destructors
    }

    #endregion Class ECorruptFileException 

    #region Class ECancelReadException

    /// <summary>
    /// A subclass of EStorageException, and it adds nothing beyond the base constructors.
    /// </summary>
    [TUnitName("StorageTypes")]
    public class ECancelReadException : EStorageException
    {
        #region Constructors and Destructors
        public ECancelReadException() 
		{
		}
        public ECancelReadException(string message) : base(message) 
        {
        }

        public ECancelReadException(string message, Exception innerException) : base(message, innerException)
        {
        }
        #endregion new Constructors and Destructors
    }

    #endregion Class ECancelReadException 
}
#endregion Unit StorageTypes
