/*
 * Pairs a data-type string with the entry class used for that type, and keeps the class in one of
 * two ways. It is held either as a StorageTypes.TStorageReadEntry.__n7c7a6a82ae39d148cbf8c363
 * value or as a .NET Type. Each constructor fills only one of the two forms and leaves the other
 * at its default. The rest of the members pass Delphi TObject-style calls on to TObjectHelper.
 */
using System;
using System.Reflection;

#region Unit StorageEntryFactoryUnit
namespace StorageEntryFactoryUnit
{
    using Borland.Delphi;
    using Borland.Vcl;
    using StorageTypes;

	#region Class TFactoryInfo

	[TUnitName("StorageEntryFactoryUnit")]
    public partial class TFactoryInfo
    {
        #region Fields
        /// <summary>
        /// Data-type key that this record is registered under; it stays null when the parameterless
        /// constructor is used.
        /// </summary>
        internal string FDataType;
        /// <summary>
        /// Set only by the Type-taking constructor, so it is null for records built by either of
        /// the other constructors.
        /// </summary>
        internal Type FEntryClassNet;
        #endregion new Fields
        #region Constructors and Destructors
        /// <summary>
        /// Stores the class in FEntryClass and leaves FEntryClassNet null.
        /// </summary>
        public TFactoryInfo(string aDataType, StorageTypes.TStorageReadEntry.__n7c7a6a82ae39d148cbf8c363 aEntryClass)
        {
            FDataType = aDataType;
            FEntryClass = aEntryClass;
        }
        /// <summary>
        /// Stores the class as a .NET Type in FEntryClassNet, which the other constructor never
        /// sets.
        /// </summary>
        public TFactoryInfo(string aDataType, Type aEntryClass)
        {
            FDataType = aDataType;
            FEntryClassNet = aEntryClass;
        }
        /// <summary>
        /// Leaves every field at its default, so the data type and both class fields are empty
        /// until assigned.
        /// </summary>
        public TFactoryInfo()
        {
        }
		public void Free() { TObjectHelper.Free(this); } // Delphi compatibility
        public TClassType ClassType() { return TObjectHelper.ClassType(this); } //Delphi Compatibility
        public static string ClassName(TFactoryInfo.q Self) { return TObjectHelper.ClassName(Self); }
        public static bool ClassNameIs(TFactoryInfo.q Self, string Name) { return TObjectHelper.ClassNameIs(Self, Name); }
        public static TClassType ClassParent(TFactoryInfo.q Self) { return TObjectHelper.ClassParent(Self); }
        public static Type ClassInfo(TFactoryInfo.q Self) { return TObjectHelper.ClassInfo(Self); }
        public static bool InheritsFrom(TFactoryInfo.q Self, TClassType AClass) { return TObjectHelper.InheritsFrom(Self, AClass); }
        public static MemberInfo MethodAddress(TFactoryInfo.q Self, string AName) { return TObjectHelper.MethodAddress(Self, AName); }
        public static string MethodName(TFactoryInfo.q Self, MemberInfo ACode) { return TObjectHelper.MethodName(Self, ACode); }
        public object FieldAddress(string AName) { return TObjectHelper.FieldAddress(this, AName); }
        public void Dispatch(ref object Message) { TObjectHelper.Dispatch(this, ref Message); }
        #endregion new Constructors and Destructors
    }
	#endregion Class TFactoryInfo
}
#endregion Unit StorageEntryFactoryUnit
