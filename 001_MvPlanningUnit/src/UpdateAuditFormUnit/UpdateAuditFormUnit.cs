/*
 * Holds the data objects behind the audit update form. TRow carries a header, step model, color,
 * post and an adjustable height for one displayed row. TRowCommon carries the same data without
 * the color, under separate field names, and can also be built empty. TTemplate holds a template
 * name and file together with the OwnTemplate flag. None of these classes computes anything: every
 * value is either passed to a constructor or set through a property, and the object-helper methods
 * only forward to TObjectHelper.
 */
using AuditAppUnit.Units;
using AuditStorageUnit;
using BaseAppStorageUnit;
using Borland.Delphi;
using Borland.Delphi.Classes;
using Borland.Delphi.Data;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Vcl.Samples;
using DataModelTypes;
using CYVEVIAModelUnit;
using MvAuditStepModelsUnit;
using MvAuditStepUnit;
using MvWorkPaperUnit;
using MvWorkPaperUnit.Units;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using TMvWorkPaperStepItem = MvWorkPaperUnit.TMvWorkPaperStepItem;



namespace UpdateAuditFormUnit
{
    internal partial class TRow
    {
        /// <summary>
        /// Starts at 0 in the constructor and is changed only through Height.
        /// </summary>
        internal int FHeight;

        internal string FHeader;

        /// <summary>
        /// Passed in as given and read back through TestColor; there is no setter, so the color is
        /// fixed for each row.
        /// </summary>
        internal TColor FColor;

        internal string FPost;

        internal TStepMd FStepModel;

        /// <summary>
        /// Stores header, step model, color and post as passed, with no null checks, and resets the
        /// height to 0.
        /// </summary>
        public TRow(string Header, TStepMd StepModel, TColor Color, string Post, TBaseAppStorageUnit AppStorageUnit)
        {
            FHeight = 0;
            FHeader = Header;
            FColor = Color;
            FPost = Post;
            FStepModel = StepModel;
        }

        /// <summary>
        /// Post can be replaced after construction, while Header and StepModel stay as constructed.
        /// </summary>
        [Browsable(false)]
        public string Post
        {
            get { return FPost; }
            set { FPost = value; }
        }

        [Browsable(false)]
        public int Height
        {
            get { return FHeight; }
            set { FHeight = value; }
        }

        [Browsable(false)]
        public string Header
        {
            get { return FHeader; }
        }

        [Browsable(false)]
        public TColor TestColor
        {
            get { return FColor; }
        }

        [Browsable(false)]
        public TStepMd StepModel
        {
            get { return FStepModel; }
        }

        /// <summary>
        /// Free and the methods below forward to TObjectHelper with this instance or the class
        /// reference Self; they hold no logic of their own.
        /// </summary>
        public void Free()
        {
            TObjectHelper.Free(this);
        }

        public TClass ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        /// <summary>
        /// Static class-level variant: takes the class reference Self instead of an instance.
        /// </summary>
        [TMethod(4u)]
        public static string ClassName(TRowClass Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethod(4u)]
        public static bool ClassNameIs(TRowClass Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethod(4u)]
        public static TClass ClassParent(TRowClass Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethod(4u)]
        public static Type ClassInfo(TRowClass Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethod(4u)]
        public static bool InheritsFrom(TRowClass Self, TClass AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(4u)]
        public static MemberInfo MethodAddress(TRowClass Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(4u)]
        public static string MethodName(TRowClass Self, MemberInfo ACode)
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
    internal partial class TTemplate
    {
        internal string FTemplateName;

        internal string FTemplateFile;

        internal bool FOwnTemplate;

        /// <summary>
        /// All three values are stored as passed, and each stays writable through its property, so
        /// a template entry can be renamed, pointed to another file or reflagged after creation.
        /// </summary>
        public TTemplate(string TemplateName, string TemplateFile, bool OwnTemplate)
        {
            FTemplateName = TemplateName;
            FTemplateFile = TemplateFile;
            FOwnTemplate = OwnTemplate;
        }

        /// <summary>
        /// The name is freely writable and is not checked against TemplateFile.
        /// </summary>
        [Browsable(false)]
        public string TemplateName
        {
            get { return FTemplateName; }
            set { FTemplateName = value; }
        }

        [Browsable(false)]
        public string TemplateFile
        {
            get { return FTemplateFile; }
            set { FTemplateFile = value; }
        }

        /// <summary>
        /// OwnTemplate is stored as a plain flag; nothing in this class acts on it.
        /// </summary>
        [Browsable(false)]
        public bool OwnTemplate
        {
            get { return FOwnTemplate; }
            set { FOwnTemplate = value; }
        }

        /// <summary>
        /// Forwards to TObjectHelper, like the other object-helper methods of this class.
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
        public static string ClassName(TTemplateClass Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethod(4u)]
        public static bool ClassNameIs(TTemplateClass Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethod(4u)]
        public static TClass ClassParent(TTemplateClass Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethod(4u)]
        public static Type ClassInfo(TTemplateClass Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethod(4u)]
        public static bool InheritsFrom(TTemplateClass Self, TClass AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(4u)]
        public static MemberInfo MethodAddress(TTemplateClass Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(4u)]
        public static string MethodName(TTemplateClass Self, MemberInfo ACode)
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

    internal partial class TRowCommon
    {
        /// <summary>
        /// A single-value enum whose only member is Default; it serves as the type of the
        /// CreateCommon constructor's last parameter.
        /// </summary>
        internal enum TCreateCommonMarker : byte
        {
            Default = 0
        }

        /// <summary>
        /// Like TRow's height, this starts at 0 and is set through the Height property.
        /// </summary>
        internal int FHeight;

        internal string FHeaderCommon;

        internal string FPostCommon;

        /// <summary>
        /// Read back through StepModelCommon, which has no setter.
        /// </summary>
        internal TStepMd FStepModelCommon;

        /// <summary>
        /// Marked with the identifier CreateCommon; the Marker parameter declares
        /// TCreateCommonMarker.Default as its default value.
        /// </summary>
        [TIdentifierAttribute("CreateCommon")]
        public TRowCommon(string Header, TStepMd StepModel, string Post, TBaseAppStorageUnit AppStorageUnit, [In][DefaultParameterValue(TCreateCommonMarker.Default)] TCreateCommonMarker Marker)
        {
            FHeight = 0;
            FHeaderCommon = Header;
            FPostCommon = Post;
            FStepModelCommon = StepModel;
        }

        /// <summary>
        /// Leaves every field at its default: Height is 0, and header, post and step model are
        /// null. HeaderCommon and StepModelCommon therefore stay null because they have no setters,
        /// while Post and Height can still be assigned.
        /// </summary>
        public TRowCommon()
        {
        }

        /// <summary>
        /// Reads and writes FPostCommon; this class uses the Common-suffixed fields instead of
        /// TRow's field names.
        /// </summary>
        [Browsable(false)]
        public string Post
        {
            get { return FPostCommon; }
            set { FPostCommon = value; }
        }

        [Browsable(false)]
        public int Height
        {
            get { return FHeight; }
            set { FHeight = value; }
        }

        /// <summary>
        /// Read-only after construction; only the CreateCommon constructor sets it.
        /// </summary>
        [Browsable(false)]
        public string HeaderCommon
        {
            get { return FHeaderCommon; }
        }

        [Browsable(false)]
        public TStepMd StepModelCommon
        {
            get { return FStepModelCommon; }
        }

        /// <summary>
        /// Forwards to TObjectHelper, as do the class-level methods below that take the class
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
        public static string ClassName(TRowCommonClass Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethod(4u)]
        public static bool ClassNameIs(TRowCommonClass Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethod(4u)]
        public static TClass ClassParent(TRowCommonClass Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethod(4u)]
        public static Type ClassInfo(TRowCommonClass Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethod(4u)]
        public static bool InheritsFrom(TRowCommonClass Self, TClass AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(4u)]
        public static MemberInfo MethodAddress(TRowCommonClass Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(4u)]
        public static string MethodName(TRowCommonClass Self, MemberInfo ACode)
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
