using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using static Borland.Delphi.Units.System;
using Borland.Vcl;
using static Borland.Vcl.Units.SysUtils;
using static Borland.Vcl.Units.Dialogs;
using SieReaderTypesUnit;
using CyveviaSystemUtils;
using SieFileSelectionFormUnit;

namespace SieFileSelectionUnit
{
    /// <summary>
    /// Form component that makes it possible to show the SieFileSelectionForm as
    /// a component on a form in Delphi.<br/>
    /// With TSieFileSelection you get a dialog that lets you choose a file from
    /// the file system.<br/>
    /// In addition, it is possible, if you want, to have some special controls
    /// on the form that is shown.<br/>
    /// Read more about the properties.<p/>
    /// Note that this component can also be used outside of Renbenor Bokslut.
    /// </summary> 
    [TUnitName("SieFileSelectionUnit")]
    public partial class TSieFileSelection : IDisposable
    {
        internal TSieFileSelectionKnownWish FKnownWish;
        internal TApproveSieFileFunction FApproveSieFileFunction;
        internal string FPath;
        internal TSetOfSieTypes FWantedSieTypes;
        internal bool FShowWantedSieTypesAsDefault;
        internal string FWantedOrgRegNo;
        internal TSieFileCreationProgramsWhenLookingAtFileExtension FWantedSieFileCreationProgramsLookAtFileExtension;
        internal TSetOfSieFileCreationProgramsWhenLookingAtProgramRecord FWantedSieFileCreationProgramsLookAtProgramRecord;
        internal string FUnwantedFileExtensions;
        internal bool FShowSieTypeSelectionComboBox;
        internal bool FShowLastFinancialYearAsDefault;
        internal string FShowThisFinancialYearAsDefault;
        internal bool FUse16ColorIcons;
        internal string FCustomEmbeddedHelpHeader;
        internal string FCustomEmbeddedHelpText;
        internal string FCustomEmbeddedHelpTextWhenNotOnlySpecifiedOrgRegNoIsShown;
        internal bool FShowOnlyShowSpecifiedOrgRegNoCheckBox;
        internal TShowSpecifiedOrgRegNoAsDefault FShowSpecifiedOrgRegNoAsDefault;
        internal bool FShowMakeDefaultPathButton;
        internal bool FShowHelpButton;
        internal string FHelpTopicId;
        internal string FSymbolThatWillBeReplacedWithTheDefaultText;
        internal string FWantedSieFileMask;
        internal string FWantedSieFileCreationProgramNames;
        internal string FFileNameExclusivePath;
        internal string FFileNameInclusivePath;
        internal bool FPathChanged;
        internal string FPathWhenClosingDialog;
        internal string FNewDefaultPath;
        internal string FFinancialYearWhenOpeningDialog;
        internal string FFinancialYearWhenClosingDialog;
        internal bool FUserChosedAFile;
        protected internal bool Disposed_;
        
        internal void SetDefaultValues()
        {
            FKnownWish = TSieFileSelectionKnownWish.sfskwNoKnownWishChosen;
            set_ApproveSieFileFunction(null);
            Path = Copy(TFileUtils.GetWindowsFolder(false), 1, 2) + PathDelim + "SIE";
            WantedSieTypes = TSetOfSieTypes.stSieType1;
            ShowWantedSieTypesAsDefault = true;
            WantedOrgRegNo = EmptyStr;
            WantedSieFileCreationProgramsLookAtFileExtension = TSieFileCreationProgramsWhenLookingAtFileExtension.sfcpwlafeNoDemandOnSieFileCreationProgram;
            WantedSieFileCreationProgramsLookAtProgramRecord = 0;
            UnwantedFileExtensions = EmptyStr;
            ShowSieTypeSelectionComboBox = true;
            ShowLastFinancialYearAsDefault = false;
            ShowThisFinancialYearAsDefault = EmptyStr;
            Use16ColorIcons = false;
            CustomEmbeddedHelpHeader = EmptyStr;
            CustomEmbeddedHelpText = EmptyStr;
            CustomEmbeddedHelpTextWhenNotOnlySpecifiedOrgRegNoIsShown = EmptyStr;
            ShowOnlyShowSpecifiedOrgRegNoCheckBox = true;
            ShowSpecifiedOrgRegNoAsDefault = TShowSpecifiedOrgRegNoAsDefault.ssornadIfFilesExist;
            ShowMakeDefaultPathButton = true;
            ShowHelpButton = true;
            HelpTopicId = "SieReader_SieFileSelectionForm";
            FSymbolThatWillBeReplacedWithTheDefaultText = "";
            FFileNameInclusivePath = EmptyStr;
            FFileNameExclusivePath = EmptyStr;
            FPathChanged = false;
            FPathWhenClosingDialog = EmptyStr;
            FNewDefaultPath = EmptyStr;
            FUserChosedAFile = false;
        }

        internal void SetKnownWish(TSieFileSelectionKnownWish AKnownWish)
        {
            SetDefaultValues();
            FKnownWish = AKnownWish;
            switch (FKnownWish)
            {
                case TSieFileSelectionKnownWish.sfskwRenbenorBASAnalysis:
                    WantedSieTypes = TSetOfSieTypes.stSieType1 | TSetOfSieTypes.stSieType2 | TSetOfSieTypes.stSieType3 | TSetOfSieTypes.stSieType4E;
                    UnwantedFileExtensions = "sta";
                    break;
                case TSieFileSelectionKnownWish.sfskwRenbenorTax:
                    WantedSieTypes = TSetOfSieTypes.stSieType1 | TSetOfSieTypes.stSieType2 | TSetOfSieTypes.stSieType3 | TSetOfSieTypes.stSieType4E;
                    break;
                case TSieFileSelectionKnownWish.sfskwRenbenorTransactionAnalysis:
                    WantedSieTypes = TSetOfSieTypes.stSieType4E;
                    break;
            }
        }

        internal void SetWantedSieFileCreationProgramsLookAtFileExtension(TSieFileCreationProgramsWhenLookingAtFileExtension AWantedSieFileCreationProgramsLookAtFileExtension)
        {
            FWantedSieFileCreationProgramsLookAtFileExtension = AWantedSieFileCreationProgramsLookAtFileExtension;
            switch (AWantedSieFileCreationProgramsLookAtFileExtension)
            {
                case TSieFileCreationProgramsWhenLookingAtFileExtension.sfcpwlafeRenbenorBookBalancing:
                    FWantedSieFileMask = "*.*a";
                    break;
                case TSieFileCreationProgramsWhenLookingAtFileExtension.sfcpwlafeRenbenorBookkeepingAndVismaBookkeeping:
                    FWantedSieFileMask = "*.*c";
                    break;
                default:
                    FWantedSieFileMask = "*.*";
                    break;
            }
        }

        internal void SetWantedSieFileCreationProgramsLookAtProgramRecord(TSetOfSieFileCreationProgramsWhenLookingAtProgramRecord AWantedSieFileCreationProgramsLookAtProgramRecord)
        {
            FWantedSieFileCreationProgramsLookAtProgramRecord = AWantedSieFileCreationProgramsLookAtProgramRecord;
            FWantedSieFileCreationProgramNames = EmptyStr;
            if ((AWantedSieFileCreationProgramsLookAtProgramRecord & TSetOfSieFileCreationProgramsWhenLookingAtProgramRecord.sfcpwlaprRenbenorAccounting) != 0)
            {
                FWantedSieFileCreationProgramNames = FWantedSieFileCreationProgramNames + "\u0001" + "Mamut Enterprise" + "\u0001" + "Renbenor Redovisning" + "\u0001" + "Renbenor Affärssystem" + "\u0001" + "Renbenor Aff„rssystem" + "\u0001" + "Renbenor AffŽrssystem" + "\u0001" + "Ralrenor Regnskap";
            }
            if ((AWantedSieFileCreationProgramsLookAtProgramRecord & TSetOfSieFileCreationProgramsWhenLookingAtProgramRecord.sfcpwlaprRenbenorBookBalancing) != 0)
            {
                FWantedSieFileCreationProgramNames = FWantedSieFileCreationProgramNames + "\u0001" + "Renbenor Bokslut" + "\u0001" + "Ralrenor Bokslut" + "\u0001" + "Ralrenor Årsavslutning" + "\u0001" + "Ralrenor \u008Frsavslutning" + "\u0001" + "Ralrenor †rsavslutning";
            }
            if ((AWantedSieFileCreationProgramsLookAtProgramRecord & TSetOfSieFileCreationProgramsWhenLookingAtProgramRecord.sfcpwlaprRenbenorBookkeeping) != 0)
            {
                FWantedSieFileCreationProgramNames = FWantedSieFileCreationProgramNames + "\u0001" + "Renbenor Compact" + "\u0001" + "Ralrenor Compact";
            }
            if ((AWantedSieFileCreationProgramsLookAtProgramRecord & TSetOfSieFileCreationProgramsWhenLookingAtProgramRecord.sfcpwlaprVismaBookkeeping) != 0)
            {
                FWantedSieFileCreationProgramNames = FWantedSieFileCreationProgramNames + "\u0001" + "Visma Compact" + "\u0001" + "XOR Compact";
            }
            if (FWantedSieFileCreationProgramNames != EmptyStr)
            {
                Delete(ref FWantedSieFileCreationProgramNames, 1, 1);
            }
        }
        
        internal void SetWantedSieTypes(TSetOfSieTypes AWantedSieTypes)
        {
            FWantedSieTypes = AWantedSieTypes;
            if (FWantedSieTypes == 0)
            {
                ShowMessage("Error in TSieFileSelection.WantedSieTypes property. It's empty.");
                FWantedSieTypes = TSetOfSieTypes.stSieType1;
            }
            else if ((FWantedSieTypes & TSetOfSieTypes.stSieType4E) != 0 && (FWantedSieTypes & TSetOfSieTypes.stSieType4I) != 0)
            {
                ShowMessage("Error in TSieFileSelection.WantedSieTypes property. It contains both SIE type 4E and 4I, which isn't allowed.");
                FWantedSieTypes = TSetOfSieTypes.stSieType1;
            }
        }

        /// <summary>
        /// Class constructor.
        /// </summary> 
        public TSieFileSelection()
        {
            SetDefaultValues();
        }
        
        /// <summary> 
        /// Releases the resources used by the component.
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                Disposed_ = true;
            }
        }
        
        /// <summary> 
        /// Shows a file selection form on the screen.
        /// </summary>
        public void ShowDialog()
        {
            TSieFileSelectionForm Sff = new TSieFileSelectionForm(null);
            try
            {
                Sff.set_ApproveSieFileFunction(get_ApproveSieFileFunction());
                Sff.Path = Path;
                Sff.WantedSieTypes = WantedSieTypes;
                Sff.ShowWantedSieTypesAsDefault = ShowWantedSieTypesAsDefault;
                Sff.WantedOrgRegNo = WantedOrgRegNo;
                Sff.WantedSieFileMask = FWantedSieFileMask;
                Sff.WantedSieFileCreationProgramNames = FWantedSieFileCreationProgramNames;
                Sff.ProgramNameSeparator = "\u0001";
                Sff.UnwantedFileExtensions = UnwantedFileExtensions;
                Sff.ShowSieTypeSelectionComboBox = ShowSieTypeSelectionComboBox;
                Sff.ShowLastFinancialYearAsDefault = ShowLastFinancialYearAsDefault;
                Sff.ShowThisFinancialYearAsDefault = ShowThisFinancialYearAsDefault;
                Sff.Use16ColorIcons = Use16ColorIcons;
                Sff.CustomEmbeddedHelpHeader = CustomEmbeddedHelpHeader;
                Sff.CustomEmbeddedHelpText = CustomEmbeddedHelpText;
                Sff.CustomEmbeddedHelpTextWhenNotOnlySpecifiedOrgRegNoIsShown = CustomEmbeddedHelpTextWhenNotOnlySpecifiedOrgRegNoIsShown;
                Sff.ShowOnlyShowSpecifiedOrgRegNoCheckBox = ShowOnlyShowSpecifiedOrgRegNoCheckBox;
                switch (ShowSpecifiedOrgRegNoAsDefault)
                {
                    case TShowSpecifiedOrgRegNoAsDefault.ssornadFalse:
                        Sff.ShowSpecifiedOrgRegNoAsDefault = TShowSpecifiedOrgRegNoAsDefaultInForm.ssornadifFalse;
                        break;
                    case TShowSpecifiedOrgRegNoAsDefault.ssornadTrue:
                        Sff.ShowSpecifiedOrgRegNoAsDefault = TShowSpecifiedOrgRegNoAsDefaultInForm.ssornadifTrue;
                        break;
                    case TShowSpecifiedOrgRegNoAsDefault.ssornadTrueAndDisableCheckBox:
                        Sff.ShowSpecifiedOrgRegNoAsDefault = TShowSpecifiedOrgRegNoAsDefaultInForm.ssornadifTrueAndDisableCheckBox;
                        break;
                    case TShowSpecifiedOrgRegNoAsDefault.ssornadIfFilesExist:
                        Sff.ShowSpecifiedOrgRegNoAsDefault = TShowSpecifiedOrgRegNoAsDefaultInForm.ssornadifIfFilesExist;
                        break;
                    case TShowSpecifiedOrgRegNoAsDefault.ssornadIfFilesExistAndDisableCheckBoxIfFilesExist:
                        Sff.ShowSpecifiedOrgRegNoAsDefault = TShowSpecifiedOrgRegNoAsDefaultInForm.ssornadifIfFilesExistAndDisableCheckBoxIfFilesExist;
                        break;
                }
                Sff.ShowMakeDefaultPathButton = ShowMakeDefaultPathButton;
                Sff.ShowHelpButton = ShowHelpButton;
                Sff.HelpTopicId = HelpTopicId;
                Sff.SymbolThatWillBeReplacedWithTheDefaultText = SymbolThatWillBeReplacedWithTheDefaultText;
                Sff.PrepareForShowingDialog();
                FUserChosedAFile = Sff.ShowModal() == Borland.Vcl.Units.Controls.mrOk;
                FFileNameInclusivePath = Sff.FileName;
                FFileNameExclusivePath = ExtractFileName(FileNameInclusivePath);
                FPathWhenClosingDialog = Sff.Path;
                FPathChanged = IncludeTrailingPathDelimiter(UpperCase(PathWhenClosingDialog, TLocaleOptions.loUserLocale)) != IncludeTrailingPathDelimiter(UpperCase(Path, TLocaleOptions.loUserLocale));
                if (!string.IsNullOrEmpty(Sff.NewDefaultPath) && IncludeTrailingPathDelimiter(UpperCase(Sff.NewDefaultPath, TLocaleOptions.loUserLocale)) != IncludeTrailingPathDelimiter(UpperCase(Path, TLocaleOptions.loUserLocale)))
                {
                    FNewDefaultPath = Sff.NewDefaultPath;
                }
                else
                {
                    FNewDefaultPath = EmptyStr;
                }
                FFinancialYearWhenOpeningDialog = Sff.FinancialYearWhenOpeningDialog;
                if (Sff.LastFinancialYearEndYearComboBox.ItemIndex == 0)
                {
                    FFinancialYearWhenClosingDialog = "All";
                }
                else
                {
                    FFinancialYearWhenClosingDialog = Sff.LastFinancialYearEndYearComboBox.Items[Sff.LastFinancialYearEndYearComboBox.ItemIndex];
                }
            }
            finally
            {
                Sff.Free();
            }
        }

        /// <summary>
        /// Choose KnownWish to tell specifically what this component is to be used for.
        /// </summary> 
        [Browsable(false)]
        public TSieFileSelectionKnownWish KnownWish
        {
            get { return FKnownWish; }
            set { SetKnownWish(value); }
        }
        
        /// <summary>
        /// Gets the function that is used to check the file further.
        /// </summary> 
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TApproveSieFileFunction get_ApproveSieFileFunction()
        {
            return FApproveSieFileFunction;
        }
        
        /// <summary>
        /// Sets the function that is used to check the file further.
        /// </summary> 
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_ApproveSieFileFunction(TApproveSieFileFunction Value)
        {
            FApproveSieFileFunction = Value;
        }
        
        /// <summary>
        /// Can be used to check the file further. If the function returns false for
        /// a specific file that file name won't be shown in the list.<br/>
        /// If this property is not set from the application program (or set to nil), it
        /// will not be used. 
        /// </summary> 
        [Browsable(false)]
        public event TApproveSieFileFunction ApproveSieFileFunction
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { set_ApproveSieFileFunction(value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (FApproveSieFileFunction == value)
                {
                    set_ApproveSieFileFunction(null);
                }
            }
        }
        
        /// <summary>
        /// Sets the path of the folder that is to be listed in the file selection form.
        /// </summary> 
        [Browsable(false)]
        public string Path
        {
            get { return FPath; }
            set { FPath = value; }
        }
        
        /// <summary>
        /// Tells the SIE types that can be opened with the file selection form.
        /// </summary> 
        [Browsable(false)]
        public TSetOfSieTypes WantedSieTypes
        {
            get { return FWantedSieTypes; }
            set { SetWantedSieTypes(value); }
        }
        
        /// <summary>
        /// Sets if WantedSieTypes shall be the default setting in the file selection form.<br/>
        /// If set to false, SIE type 1 will be the default setting and if WantedSieTypes is then not stSieType1,
        /// the file selection form will be sorted so those file types that fulfill the requirements
        /// will be listed first.
        /// </summary> 
        [Browsable(false)]
        public bool ShowWantedSieTypesAsDefault
        {
            get { return FShowWantedSieTypesAsDefault; }
            set { FShowWantedSieTypesAsDefault = value; }
        }
        
        /// <summary>
        /// Sets the organisation number the file(s) must match. Only files having this
        /// org. reg. num. will be accepted to be opened with the file selection form.<br/>
        /// Leave an empty string to specify no constraints.<br/>
        /// The property also sets the default org. reg. num. shown in the menu.<br/>
        /// Set ShowSpecifiedOrgRegNoAsDefault if you want to check the
        /// CheckBoxSpecifiedOrgRegNo in the file selection form.
        /// </summary> 
        [Browsable(false)]
        public string WantedOrgRegNo
        {
            get { return FWantedOrgRegNo; }
            set { FWantedOrgRegNo = value; }
        }

        /// <summary>
        /// Sets the wanted program that must have created the file 
        /// if that files extension implies a certain program.
        /// </summary> 
        [Browsable(false)]
        public TSieFileCreationProgramsWhenLookingAtFileExtension WantedSieFileCreationProgramsLookAtFileExtension
        {
            get { return FWantedSieFileCreationProgramsLookAtFileExtension; }
            set { SetWantedSieFileCreationProgramsLookAtFileExtension(value); }
        }
        
        /// <summary>
        /// Sets the wanted program names that must have created the file 
        /// if that program can be identified by the program name stored in the file.
        /// </summary> 
        [Browsable(false)]
        public TSetOfSieFileCreationProgramsWhenLookingAtProgramRecord WantedSieFileCreationProgramsLookAtProgramRecord
        {
            get { return FWantedSieFileCreationProgramsLookAtProgramRecord; }
            set { SetWantedSieFileCreationProgramsLookAtProgramRecord(value); }
        }
        
        /// <summary>
        /// A list of the file types that are unwanted.
        /// </summary> 
        [Browsable(false)]
        public string UnwantedFileExtensions
        {
            get { return FUnwantedFileExtensions; }
            set { FUnwantedFileExtensions = value; }
        }
        
        /// <summary>
        /// Shows the ComboBox for SieType selection.
        /// </summary> 
        [Browsable(false)]
        public bool ShowSieTypeSelectionComboBox
        {
            get { return FShowSieTypeSelectionComboBox; }
            set { FShowSieTypeSelectionComboBox = value; }
        }
        
        /// <summary>
        /// Sets if the last financial year will be selected by default.
        /// </summary> 
        [Browsable(false)]
        public bool ShowLastFinancialYearAsDefault
        {
            get { return FShowLastFinancialYearAsDefault; }
            set { FShowLastFinancialYearAsDefault = value; }
        }
        
        /// <summary>
        /// Note that the section string must be in the form "YYYYMMDD-YYYYMMDD".
        /// </summary> 
        [Browsable(false)]
        public string ShowThisFinancialYearAsDefault
        {
            get { return FShowThisFinancialYearAsDefault; }
            set { FShowThisFinancialYearAsDefault = value; }
        }
        
        /// <summary>
        /// Shows 16 color icons.
        /// </summary> 
        [Browsable(false)]
        public bool Use16ColorIcons
        {
            get { return FUse16ColorIcons; }
            set { FUse16ColorIcons = value; }
        }
        
        /// <summary>
        /// Can be used to write a custom help header in the form's side menu instead of the default help header.
        /// </summary> 
        [Browsable(false)]
        public string CustomEmbeddedHelpHeader
        {
            get { return FCustomEmbeddedHelpHeader; }
            set { FCustomEmbeddedHelpHeader = value; }
        }
        
        /// <summary>
        /// Can be used to write custom help text in the form's side menu instead of the default help text.
        /// </summary> 
        [Browsable(false)]
        public string CustomEmbeddedHelpText
        {
            get { return FCustomEmbeddedHelpText; }
            set { FCustomEmbeddedHelpText = value; }
        }

        /// <summary>
        /// Can be set if you want another text in the help when the user have chosen to hide/not show files from organizations other than the one specified.
        /// </summary> 
        [Browsable(false)]
        public string CustomEmbeddedHelpTextWhenNotOnlySpecifiedOrgRegNoIsShown
        {
            get { return FCustomEmbeddedHelpTextWhenNotOnlySpecifiedOrgRegNoIsShown; }
            set { FCustomEmbeddedHelpTextWhenNotOnlySpecifiedOrgRegNoIsShown = value; }
        }
        
        /// <summary>
        /// Show CheckBoxSpecifiedOrgRegNo.
        /// </summary> 
        [Browsable(false)]
        public bool ShowOnlyShowSpecifiedOrgRegNoCheckBox
        {
            get { return FShowOnlyShowSpecifiedOrgRegNoCheckBox; }
            set { FShowOnlyShowSpecifiedOrgRegNoCheckBox = value; }
        }

        /// <summary>
        /// Sets if CheckBoxSpecifiedOrgRegNo shall be checked by default in the file selection form.
        /// </summary> 
        [Browsable(false)]
        public TShowSpecifiedOrgRegNoAsDefault ShowSpecifiedOrgRegNoAsDefault
        {
            get { return FShowSpecifiedOrgRegNoAsDefault; }
            set { FShowSpecifiedOrgRegNoAsDefault = value; }
        }
        
        /// <summary>
        /// Show the button by which you change the default path.
        /// </summary> 
        [Browsable(false)]
        public bool ShowMakeDefaultPathButton
        {
            get { return FShowMakeDefaultPathButton; }
            set { FShowMakeDefaultPathButton = value; }
        }
        
        /// <summary>
        /// Show help button.
        /// </summary> 
        [Browsable(false)]
        public bool ShowHelpButton
        {
            get { return FShowHelpButton; }
            set { FShowHelpButton = value; }
        }
        
        /// <summary>
        /// Sets help topic id.
        /// </summary> 
        [Browsable(false)]
        public string HelpTopicId
        {
            get { return FHelpTopicId; }
            set { FHelpTopicId = value; }
        }
        
        /// <summary>
        /// This symbol will be replaced with the default text. For example, if the default text is "Database", if you set SymbolThatWillBeReplacedWithTheDefaultText to "&" and write this text
        /// in the edit in the embedded help form:<br/>
        /// The default text or value for the specified path is &. Make sure you write the text exactly the same
        /// way as in the application, including upper case and lower case letters.<br/>
        /// The user will see this:<br/>
        /// The default text or value for the specified path is Database. Make sure you write the text exactly the same
        /// way as in the application, including upper case and lower case letters.
        /// </summary> 
        [Browsable(false)]
        public string SymbolThatWillBeReplacedWithTheDefaultText
        {
            get { return FSymbolThatWillBeReplacedWithTheDefaultText; }
        }
        
        /// <summary>
        /// The file name without the directory part of the path.
        /// </summary> 
        [Browsable(false)]
        public string FileNameExclusivePath
        {
            get { return FFileNameExclusivePath; }
        }
        
        /// <summary>
        /// The path to the file including the directory part of the path.
        /// </summary> 
        [Browsable(false)]
        public string FileNameInclusivePath
        {
            get { return FFileNameInclusivePath; }
        }
        
        /// <summary>
        /// Did the user change the path?
        /// </summary> 
        [Browsable(false)]
        public bool PathChanged
        {
            get { return FPathChanged; }
        }
        
        /// <summary>
        /// Which path did the user have?
        /// </summary> 
        [Browsable(false)]
        public string PathWhenClosingDialog
        {
            get { return FPathWhenClosingDialog; }
        }
        
        /// <summary>
        /// String that contains the new default path, if one was set and it is not the same as the old default path.
        /// </summary> 
        [Browsable(false)]
        public string NewDefaultPath
        {
            get { return FNewDefaultPath; }
        }
        
        /// <summary>
        /// Financial year in the form of strings "YYYYMMDD-YYYYMMDD".
        /// </summary> 
        [Browsable(false)]
        public string FinancialYearWhenOpeningDialog
        {
            get { return FFinancialYearWhenOpeningDialog; }
        }
        
        /// <summary>
        /// Financial year in the form of strings "YYYYMMDD-YYYYMMDD", or "All".
        /// </summary> 
        [Browsable(false)]
        public string FinancialYearWhenClosingDialog
        {
            get { return FFinancialYearWhenClosingDialog; }
        }
        
        /// <summary>
        /// Did the user close the dialog by clicking OK?
        /// </summary> 
        [Browsable(false)]
        public bool UserChosedAFile
        {
            get { return FUserChosedAFile; }
        }

        #region Generated code for inheritance declarations
        /// <summary>
        /// Free the object.
        /// </summary>
        public void Free()
        {
            TObjectHelper.Free(this);
        }
        
        /// <summary>
        /// The underlying type of a type reference value that refers to the dynamic type of an object.
        /// </summary>
        [return: TAliasType(typeof(TClass))]
        public TClass ClassType()
        {
            return TObjectHelper.ClassType(this);
        }
        
        /// <summary>
        /// The name of a class, not including any qualifying unit name.
        /// </summary> 
        [TMethod(4u)]
        public static string ClassName(TClass Self)
        {
            return TObjectHelper.ClassName(Self);
        }
        
        /// <summary>
        /// Determines whether a string (case insensitively) matches the name of a class, not including any qualifying unit name.
        /// </summary>
        [TMethod(4u)]
        public static bool ClassNameIs(TClass Self, string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }
        
        /// <summary>
        /// The underlying type of a type reference value that refers to the immediate ancestor of a class.
        /// </summary>
        [return: TAliasType(typeof(TClass))]
        [TMethod(4u)]
        public static TClass ClassParent(TClass Self)
        {
            return TObjectHelper.ClassParent(Self);
        }
        
        /// <summary>
        /// The underlying type of a type reference value that refers to a class.
        /// </summary>
        [TMethod(4u)]
        public static System.Type ClassInfo(TClass Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }
        
        /// <summary>
        /// Check if the class is of a specified type.
        /// </summary>
        [TMethod(4u)]
        public static bool InheritsFrom(TClass Self, TClass AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }
        
        /// <summary>
        /// Gets the method that will be called, instead of a derived AMethod, by code that uses early binding.
        /// </summary>
        [TMethod(4u)]
        public static System.Reflection.MemberInfo MethodAddress(TClass Self, string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }
        
        /// <summary>
        /// Gets the name of an AMethod that is assigned to a specified method pointer for an object.
        /// </summary>
        [TMethod(4u)]
        public static string MethodName(TClass Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }
        
        /// <summary>
        /// The address of a field in an object.
        /// </summary>
        public object FieldAddress(string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }
        
        /// <summary>
        /// Dispatch a message to a recipient.
        /// </summary>
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
        
        #endregion
        
        static TSieFileSelection()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Units.SieFileSelectionUnit).TypeHandle);
        }
    }
}
