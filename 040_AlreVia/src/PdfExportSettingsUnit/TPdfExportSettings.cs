/*
 * Holds the options for one PDF export. Only the two e-mail flags are persisted: the constructor
 * reads them from the "PDFExportSettings" section of TMEPSettings, and Dispose writes them back.
 * Saving happens only when SaveSettingsOnDestroy is true and SMTP is active. Every other option,
 * including passwords, file name and attachment flags, exists only in memory and starts at the
 * field default. Duplicate copies most options into a fresh instance, and the dialogs edit these
 * properties directly.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Delphi.Units;
using CYVEVIASettingsUnit;

namespace PdfExportSettingsUnit
{
    [TUnitName("PdfExportSettingsUnit")]
    public partial class TPdfExportSettings : IDisposable
    {
        /// <summary>
        /// These four attachment flags are never set in the constructor, so they start false. Only
        /// Duplicate and the property setters change them.
        /// </summary>
        internal bool FEmbeddAttachments;
        internal bool FConvertToPdf;
        internal bool FEmbeddAsPartOfDocument;
        internal bool FAddBookmarkToAttachments;
        internal bool FRemoveFileAfterEMail;
        internal bool FViewFile;
        internal bool FEMailFile;
        internal string FOwnerPassword;
        internal string FUserPassword;
        internal string FFileName;
        /// <summary>
        /// The constructor sets this to true. When it is false, Dispose writes nothing back to the
        /// settings store.
        /// </summary>
        internal bool FSaveSettingsOnDestroy;
        internal bool FSaveToBureau;
        /// <summary>
        /// Set by the first Dispose, so later calls return without writing the settings again.
        /// </summary>
        protected internal bool Disposed_;

        /// <summary>
        /// Loads only the two e-mail options from the shared settings, so ViewFile and
        /// SaveToBureau always start false and the remaining options keep their field defaults.
        /// </summary>
        public TPdfExportSettings()
        {
            TMEPSettings Settings = TMEPSettings.GetInstance();
            FSaveSettingsOnDestroy = true;
            FViewFile = false;

            // When SMTP is inactive both e-mail options are forced off, so a new instance can
            // never start out mailing or deleting a file; else they are read back as Dispose
            // stored them.
            if (!(PdfExportSettingsUnit.Units.PdfExportSettingsUnit.GetSmtpActive()))
            {
                FEMailFile = false;
                FRemoveFileAfterEMail = false;
            }
            else
            {
                FEMailFile = Settings.ReadBool("PDFExportSettings", "EMailFile", false, false);
                FRemoveFileAfterEMail = Settings.ReadBool("PDFExportSettings", "RemoveFile", false, false);
            }

            FSaveToBureau = false;
        }

        public virtual void Dispose()
        {
            // The guard makes Dispose idempotent, and the flags are written at most once per
            // instance.
            if (!(Disposed_))
            {
                TMEPSettings Settings = TMEPSettings.GetInstance();

                // The SMTP check matches the constructor, so flags forced off while SMTP was
                // inactive never overwrite the stored values.
                if (FSaveSettingsOnDestroy && PdfExportSettingsUnit.Units.PdfExportSettingsUnit.GetSmtpActive())
                {
                    Settings.WriteBool("PDFExportSettings", "EMailFile", FEMailFile, false);
                    Settings.WriteBool("PDFExportSettings", "RemoveFile", FRemoveFileAfterEMail, false);
                }

                Disposed_ = true;
            }
        }

        public TPdfExportSettings Duplicate()
        {
            // The new instance runs the normal constructor first, so it briefly reads the stored
            // e-mail flags. The assignments below then overwrite them with this instance's values.
            TPdfExportSettings Result = new TPdfExportSettings();
            // The copy inherits the save flag, so disposing a copy can also persist its e-mail
            // flags.
            Result.SaveSettingsOnDestroy = FSaveSettingsOnDestroy;
            Result.FileName = FFileName;
            Result.OwnerPassword = FOwnerPassword;
            Result.UserPassword = FUserPassword;
            Result.ViewFile = FViewFile;
            Result.EMailFile = FEMailFile;
            Result.RemoveFileAfterEMail = FRemoveFileAfterEMail;
            // SaveToBureau is not copied, so a duplicate keeps the false value set by its
            // constructor.
            Result.EmbeddAttachments = EmbeddAttachments;
            Result.ConvertToPdf = ConvertToPdf;
            Result.EmbeddAsPartOfDocument = EmbeddAsPartOfDocument;
            Result.AddBookmarkToAttachments = AddBookmarkToAttachments;
            return Result;
        }

        /// <summary>
        /// TSavePdfDialog.Execute copies this into the dialog before showing it and reads the
        /// chosen name back afterwards.
        /// </summary>
        [Browsable(false)]
        [TFileName]
        public string FileName
        {
            [return: TFileName]
            get
            {
                return FFileName;
            }
            [param: TFileName]
            set
            {
                FFileName = value;
            }
        }

        [Browsable(false)]
        public string OwnerPassword
        {
            get
            {
                return FOwnerPassword;
            }
            set
            {
                FOwnerPassword = value;
            }
        }

        [Browsable(false)]
        public string UserPassword
        {
            get
            {
                return FUserPassword;
            }
            set
            {
                FUserPassword = value;
            }
        }

        [Browsable(false)]
        public bool ViewFile
        {
            get
            {
                return FViewFile;
            }
            set
            {
                FViewFile = value;
            }
        }

        [Browsable(false)]
        public bool EMailFile
        {
            get
            {
                return FEMailFile;
            }
            set
            {
                FEMailFile = value;
            }
        }

        [Browsable(false)]
        public bool RemoveFileAfterEMail
        {
            get
            {
                return FRemoveFileAfterEMail;
            }
            set
            {
                FRemoveFileAfterEMail = value;
            }
        }

        [Browsable(false)]
        public bool EmbeddAttachments
        {
            get
            {
                return FEmbeddAttachments;
            }
            set
            {
                FEmbeddAttachments = value;
            }
        }

        [Browsable(false)]
        public bool ConvertToPdf
        {
            get
            {
                return FConvertToPdf;
            }
            set
            {
                FConvertToPdf = value;
            }
        }

        [Browsable(false)]
        public bool EmbeddAsPartOfDocument
        {
            get
            {
                return FEmbeddAsPartOfDocument;
            }
            set
            {
                FEmbeddAsPartOfDocument = value;
            }
        }

        [Browsable(false)]
        public bool AddBookmarkToAttachments
        {
            get
            {
                return FAddBookmarkToAttachments;
            }
            set
            {
                FAddBookmarkToAttachments = value;
            }
        }

        [Browsable(false)]
        public bool SaveSettingsOnDestroy
        {
            get
            {
                return FSaveSettingsOnDestroy;
            }
            set
            {
                FSaveSettingsOnDestroy = value;
            }
        }

        /// <summary>
        /// TSavePdfDialog.Execute sets this to true when the bureau callback reports success. It is
        /// otherwise false from the constructor.
        /// </summary>
        [Browsable(false)]
        public bool SaveToBureau
        {
            get
            {
                return FSaveToBureau;
            }
            set
            {
                FSaveToBureau = value;
            }
        }

        /// <summary>
        /// Forwards to TObjectHelper, the same pattern used by the class-level helpers below.
        /// </summary>
        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [return: TAliasType(typeof(TClass))]
        public TClass ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        /// <summary>
        /// These static helpers receive Self explicitly and forward it to the matching
        /// TObjectHelper routine.
        /// </summary>
        [TMethod(4u)]
        public static string ClassName(TPdfExportSettings.eb Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethod(4u)]
        public static bool ClassNameIs(TPdfExportSettings.eb Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethod(4u)]
        [return: TAliasType(typeof(TClass))]
        public static TClass ClassParent(TPdfExportSettings.eb Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethod(4u)]
        public static Type ClassInfo(TPdfExportSettings.eb Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethod(4u)]
        public static bool InheritsFrom(TPdfExportSettings.eb Self, TClass AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(4u)]
        public static System.Reflection.MemberInfo MethodAddress(TPdfExportSettings.eb Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(4u)]
        public static string MethodName(TPdfExportSettings.eb Self, System.Reflection.MemberInfo ACode)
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

        static TPdfExportSettings()
        {
            // Makes the unit's class initializer run before this type is used, since the
            // constructor and Dispose call GetSmtpActive from that unit.
            RuntimeHelpers.RunClassConstructor(typeof(PdfExportSettingsUnit.Units.PdfExportSettingsUnit).TypeHandle);
        }
    }
}
