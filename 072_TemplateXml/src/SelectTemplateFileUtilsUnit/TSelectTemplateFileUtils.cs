/*
 * Loads template metadata for a save dialog and answers two questions about a proposed template
 * name: whether it clashes with an existing template, and which file to write it to. The
 * constructor fills FTemplates from the output path and, if given, a search path, then drops
 * entries whose file names match. CheckExistingTemplates matches the typed name against template
 * descriptions and asks before allowing an overwrite. BuildFileName makes a file name in the
 * output path that does not yet exist. FTemplates is owned by the object and freed on Dispose.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Reflection;
using System.Windows.Forms.VisualStyles;

using Borland.Delphi;
using Borland.Delphi.Units;

using Borland.Vcl;
using Borland.Vcl.Units;

using TemplateStrings = TemplateManagementStrings.Units.TemplateManagementStrings;
using DelphiSystem = Borland.Delphi.Units.System;
using TTemplateMetadata = TemplateMetadataUnit.TTemplateMetadata;

namespace SelectTemplateFileUtilsUnit
{
    [TUnitNameAttribute("SelectTemplateFileUtilsUnit")]
    public partial class TSelectTemplateFileUtils : IDisposable
    {
        /// <summary>
        /// Metadata of every template found, cast to TTemplateMetadata when read; it is the list
        /// that CheckExistingTemplates searches.
        /// </summary>
        public TObjectList FTemplates;
        public string FOutputPath;
        public string FTemplateExtension;
        /// <summary>
        /// Stops Dispose from freeing FTemplates twice.
        /// </summary>
        protected internal bool Disposed_;

        /// <summary>
        /// Keeps the first entry for each file name, compared without case, and deletes later ones.
        /// The inner loop runs from the end down, so a deletion does not shift entries still to be
        /// checked. Example: [a.tpl, b.tpl, A.tpl] drops index 2. Since the output path is loaded
        /// first, its entries win over search-path entries with the same file name.
        /// </summary>
        internal void RemoveDuplicates()
        {
            int I;
            int J;
            for (I = 0; I <= FTemplates.Count - 1; I++)
            {
                for (J = FTemplates.Count - 1; J >= I + 1; J--)
                {
                    if (SysUtils.AnsiSameText(((TTemplateMetadata)FTemplates[I]).Filename, ((TTemplateMetadata)FTemplates[J]).Filename))
                    {
                        FTemplates.Delete(J);
                    }
                }
            }
        }

        public TSelectTemplateFileUtils(string aOutputPath, string aSearchPath, string aTemplateExtension, string aTemplateType, TemplateMetadataUnit.TTemplateKind aTemplateKind)
        {
            FOutputPath = aOutputPath;
            FTemplateExtension = aTemplateExtension;
            this.FTemplates = new TObjectList();
            // The list is filled in place: each GetTemplateList call adds to FTemplates using the
            // pattern "*." plus the extension.
            TemplateManagerUnit.TTemplateManager.GetTemplateList(TemplateManagerUnit.TTemplateManager.MetaTTemplateManager.Instance, FOutputPath, "*." + FTemplateExtension, aTemplateType, "", aTemplateKind, FTemplates, "");
            if (!string.IsNullOrEmpty(aSearchPath))
            {
                TemplateManagerUnit.TTemplateManager.GetTemplateList(TemplateManagerUnit.TTemplateManager.MetaTTemplateManager.Instance, aSearchPath, "*." + FTemplateExtension, aTemplateType, "", aTemplateKind, FTemplates, "");
                // Duplicates can only come from a second path, so the check runs only then.
                RemoveDuplicates();
            }
        }

        public virtual void Dispose()
        {
            if (Disposed_ == false)
            {
                FTemplates.Free();
                Disposed_ = true;
            }
        }

        public bool BuildFileName(out string TemplateFileName, string TemplateName, string FilePrefix = "")
        {
            // The name is made valid for a file name first, and the empty check is done on the
            // result, so a name that becomes empty is rejected.
            TemplateName = CyveviaSystemUtils.TFileUtils.MakeFileNameValid(TemplateName);
            int i;
            bool Result = false;
            if (!string.IsNullOrEmpty(TemplateName))
            {
                i = 0;
                // The first try has no number. Example: output path "Out", name "Report",
                // extension "tpl" gives Out\Report.tpl, and if that exists Out\Report0.tpl, then
                // Out\Report1.tpl, until a free name is found.
                TemplateFileName = SysUtils.IncludeTrailingPathDelimiter(FOutputPath) + FilePrefix + TemplateName + "." + FTemplateExtension;
                while (SysUtils.FileExists(TemplateFileName) == true)
                {
                    TemplateFileName = SysUtils.IncludeTrailingPathDelimiter(FOutputPath) + FilePrefix + TemplateName + SysUtils.IntToStr(i) + "." + FTemplateExtension;
                    i++;
                }
                Result = true;
            }
            else
            {
                // On failure the out value is an empty string and an error message is shown with
                // the cleaned name.
                TemplateFileName = "";
                CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.CYVEVIA_ERROR, 3900, SysUtils.Format(DelphiSystem.LoadResString(typeof(TemplateStrings), "TemplateManagementStrings:CouldNotCreateFilename"), new object[] { TemplateName }), "", "");
                Result = false;
            }
            return Result;
        }

        /// <summary>
        /// Returns true with MetaData null when no template has this description, which means a new
        /// file is needed. Matching is against Description, without case, and stops at the first
        /// match. A system template without the overwrite option gives an error and false.
        /// Otherwise the user is asked: Yes returns true with a copy of the match, and No returns
        /// false.
        /// </summary>
        public bool CheckExistingTemplates(bool OverWriteSystemTemplate,  out TTemplateMetadata MetaData, string TemplateName)
        {
            int I;
            bool Result = true;
            MetaData = null;
            for (I = 0; I <= FTemplates.Count - 1; I++)
            {
                if (SysUtils.AnsiSameText(TemplateName, ((TTemplateMetadata)FTemplates[I]).Description))
                {
                    Result = false;
                    if (((TTemplateMetadata)FTemplates[I]).State == TemplateXml.TTemplateState.tsSystem && OverWriteSystemTemplate == false)
                    {
                        CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.CYVEVIA_ERROR, 3901, SysUtils.Format(DelphiSystem.LoadResString(typeof(TemplateStrings), "TemplateManagementStrings:SameTemplateNameAsSystem"), new object[] { TemplateName }), "", "");
                    }
                    else
                    {
                        if (CYVEVIAMessagesUnit.TMEPMessages.AskMsg(3902, SysUtils.Format(DelphiSystem.LoadResString(typeof(TemplateStrings), "TemplateManagementStrings:SameTemplateName"), new object[] { TemplateName }), CYVEVIAMessagesUnit.TAskMsgBtn.abYesNo) == CYVEVIAMessagesUnit.TAskMsgResult.mbYes)
                        {
                            // A copy is returned, so the caller can change it without touching the
                            // list entry.
                            MetaData = ((TTemplateMetadata)FTemplates[I]).CreateCopy();
                            Result = true;
                        }
                    }
                    break;
                }
            }
            return Result;
        }

        // ------ TObject methods ------ //
        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [return: TAliasType(typeof(TClass))]
        public TClass ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        [TMethod(TMethodSelfParamConv.pcClass)] // class method
        public static string ClassName(MetaTSelectTemplateFileUtils Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethod(TMethodSelfParamConv.pcClass)] // class method
        public static bool ClassNameIs(MetaTSelectTemplateFileUtils Self, string @Name)
        {
            return TObjectHelper.ClassNameIs(Self, @Name);
        }

        [TMethod(TMethodSelfParamConv.pcClass)] // class method
        [return: TAliasType(typeof(TClass))]
        public static TClass ClassParent(MetaTSelectTemplateFileUtils Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethod(TMethodSelfParamConv.pcClass)] // class method
        public static System.Type ClassInfo(MetaTSelectTemplateFileUtils Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethod(TMethodSelfParamConv.pcClass)] // class method
        public static bool InheritsFrom(MetaTSelectTemplateFileUtils Self, TClass AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(TMethodSelfParamConv.pcClass)] // class method
        public static MemberInfo MethodAddress(MetaTSelectTemplateFileUtils Self, string @AName)
        {
            return TObjectHelper.MethodAddress(Self, @AName);
        }

        [TMethod(TMethodSelfParamConv.pcClass)] // class method
        public static string MethodName(MetaTSelectTemplateFileUtils Self, MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress(string @AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
        // ------ End ------ //


        static TSelectTemplateFileUtils()
        {
            RuntimeHelpers.RunClassConstructor(typeof(global::SelectTemplateFileUtilsUnit.Units.SelectTemplateFileUtilsUnit).TypeHandle);
        }
    }
}
