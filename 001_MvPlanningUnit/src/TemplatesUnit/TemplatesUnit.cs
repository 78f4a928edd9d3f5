/*
 * Describes template files with two types. A metadata record holds the application version, name,
 * creation date, law, template type and description. A class pairs a file name with one such
 * record; both are fixed at construction and exposed read-only.
 */
using AuditStorageUnit;
using BaseAppStorageUnit;
using Borland.Delphi;
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.InteropServices;

namespace TemplatesUnit
{
    /// <summary>
    /// Auto layout lets the runtime choose the field order, so this record cannot be marshaled to
    /// unmanaged code and its field order cannot be relied on.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    [TUnitName("TemplatesUnit")]
    public struct TTemplateMetaDataRec
    {
        public string AppVersion;

        public string Name;

        public TDateTime CreationDate;

        public string LawOfTemplate;

        public TTemplate TemplateType;

        public string Description;
    }


    [TUnitName("TemplatesUnit")]
    public partial class TTemplateFile
    {
        internal string FFileName;

        /// <summary>
        /// Because this is a struct, the constructor stores a copy of the caller's record, and
        /// later changes to the caller's record do not reach this file object.
        /// </summary>
        internal TTemplateMetaDataRec FTemplateMetaDataRec;

        public TTemplateFile(string FileName, TTemplateMetaDataRec TemplateMetaDataRec)
        {
            FFileName = FileName;
            FTemplateMetaDataRec = TemplateMetaDataRec;
        }

        [Browsable(false)]
        public string FileName
        {
            get { return FFileName; }
        }

        /// <summary>
        /// Returns a copy of the stored record; assigning to fields of the result leaves the stored
        /// metadata unchanged.
        /// </summary>
        [Browsable(false)]
        public TTemplateMetaDataRec TemplateMetaDataRec
        {
            get { return FTemplateMetaDataRec; }
        }

        /// <summary>
        /// Free and the methods below forward to TObjectHelper with this instance or the class
        /// reference Self.
        /// </summary>
        public void Free()
        {
            TObjectHelper.Free(this);
        }

        public TClass ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        [TMethod(4u)]
        public static string ClassName(TTemplateFileClass Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethod(4u)]
        public static bool ClassNameIs(TTemplateFileClass Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethod(4u)]
        public static TClass ClassParent(TTemplateFileClass Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethod(4u)]
        public static Type ClassInfo(TTemplateFileClass Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethod(4u)]
        public static bool InheritsFrom(TTemplateFileClass Self, TClass AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(4u)]
        public static MemberInfo MethodAddress(TTemplateFileClass Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(4u)]
        public static string MethodName(TTemplateFileClass Self, MemberInfo ACode)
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
    }
} 
