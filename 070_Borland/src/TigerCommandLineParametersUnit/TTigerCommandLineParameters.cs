/*
 * Translates named settings to and from command-line switches. Assigning a property appends a
 * switch and its quoted value to one static string shared by every instance, and GetParameters
 * hands that string out and clears it. Reading a property asks the inherited GetParameter for the
 * matching switch. GetInstance lazily builds one shared instance over a null list, and
 * isValidCommands accepts a list only if Klient_Id or FilePath yields something. UserName reads
 * through a write-once static flag, so IsUsingWindowsUserName has to be set before UserName is
 * used.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using CommandLineParametersUnit;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TigerCommandLineParametersUnit
{
    [TUnitName("TigerCommandLineParametersUnit")]
    public partial class TTigerCommandLineParameters : TCommandLineParameters
    {
        /// <summary>
        /// GetInstance passes null here, while isValidCommands passes the caller's list for a
        /// short-lived instance.
        /// </summary>
        public TTigerCommandLineParameters(TStrings aCmds) : base(aCmds)
        {
        }

        /// <summary>
        /// Static accumulator for outgoing switches, so setters on any instance, singleton or
        /// temporary, write into the same buffer until GetParameters empties it.
        /// </summary>
        internal static string FParameters;
        /// <summary>
        /// Lazily created by GetInstance and never replaced afterwards.
        /// </summary>
        internal static TTigerCommandLineParameters Finstance;
        /// <summary>
        /// Chooses which lookup GetUserName uses, and can only be changed through
        /// SetIsUsingWindowsUserName.
        /// </summary>
        internal static bool fIsUsingWindowsUserName;
        /// <summary>
        /// Once true, any further attempt to set IsUsingWindowsUserName throws.
        /// </summary>
        internal static bool fHasSetIsUsingWindowsUserName;

        /// <summary>
        /// Param and the quoted Value are joined with no space between them, so the separating
        /// space goes in front of each addition.
        /// </summary>
        internal void AddParameter(string Param, string Value)
        {
            // The outcome of __n5c13c701d68c16d38d30a747 on Param and EmptyStr picks the branch,
            // and SetUserName is the only setter that passes EmptyStr as Param.
            if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Param, SysUtils.EmptyStr) != 0)
            {
                // The appending branch: Param "/U" with Value x adds ` /U"x"` at the end, so
                // switches keep the order they were set in.
                FParameters = FParameters + " " + Param + SecureString(Value);
            }
            else
            {
                // The prepending branch puts the quoted value at the front with a leading space,
                // so it lands ahead of switches that were already added, e.g. ` "ABC" /U"x"`.
                FParameters = string.Concat(" ", SecureString(Value), FParameters);
            }
        }

        /// <summary>
        /// Browsable(false) keeps these properties out of designer property lists. Each setter
        /// appends to FParameters rather than storing a value, and each getter reads through
        /// GetParameter, so an assigned value is not simply read back.
        /// </summary>
        [Browsable(false)]
        public string DbUserName
        {
            get
            {
                return GetDbUserName();
            }
            set
            {
                SetDbUserName(value);
            }
        }

        [Browsable(false)]
        public string UserName
        {
            get
            {
                return GetUserName();
            }
            set
            {
                SetUserName(value);
            }
        }

        [Browsable(false)]
        public string UserPassword
        {
            get
            {
                return GetUserPassword();
            }
            set
            {
                SetUserPassword(value);
            }
        }

        [Browsable(false)]
        public string Respite_Id
        {
            get
            {
                return GetRespite_Id();
            }
            set
            {
                SetRespite_Id(value);
            }
        }

        [Browsable(false)]
        public string Respite_Form
        {
            get
            {
                return GetRespite_Form();
            }
            set
            {
                SetRespite_Form(value);
            }
        }

        [Browsable(false)]
        public string Admin_Id
        {
            get
            {
                return GetAdmin_Id();
            }
            set
            {
                SetAdmin_Id(value);
            }
        }

        [Browsable(false)]
        public string Klient_Id
        {
            get
            {
                return GetKlient_Id();
            }
            set
            {
                SetKlient_Id(value);
            }
        }

        [Browsable(false)]
        public string Period_Id
        {
            get
            {
                return GetPeriod_Id();
            }
            set
            {
                SetPeriod_Id(value);
            }
        }

        [Browsable(false)]
        public string Service_Id
        {
            get
            {
                return GetService_Id();
            }
            set
            {
                SetService_Id(value);
            }
        }

        [Browsable(false)]
        public string Stage_Id
        {
            get
            {
                return GetStage_Id();
            }
            set
            {
                SetStage_Id(value);
            }
        }

        [Browsable(false)]
        public string Document_Id
        {
            get
            {
                return GetDocument_Id();
            }
            set
            {
                SetDocument_Id(value);
            }
        }

        [Browsable(false)]
        public string FolderPath
        {
            get
            {
                return GetFolderPath();
            }
            set
            {
                SetFolderPath(value);
            }
        }

        [Browsable(false)]
        public string FilePath
        {
            get
            {
                return GetFilePath();
            }
            set
            {
                SetFilePath(value);
            }
        }

        [Browsable(false)]
        public string SessionId
        {
            get
            {
                return GetSessionId();
            }
            set
            {
                SetSessionId(value);
            }
        }

        [Browsable(false)]
        public bool WinKlientConversion
        {
            get
            {
                return GetWinKlientConversion();
            }
            set
            {
                SetWinKlientConversion(value);
            }
        }

        [Browsable(false)]
        public bool StartTransferWizard
        {
            get
            {
                return GetStartTransferWizard();
            }
            set
            {
                SetStartTransferWizard(value);
            }
        }

        [Browsable(false)]
        public bool StartFileImport
        {
            get
            {
                return GetStartFileImport();
            }
            set
            {
                SetStartFileImport(value);
            }
        }

        [Browsable(false)]
        public bool AppConnectionStart
        {
            get
            {
                return GetAppConnectionStart();
            }
            set
            {
                SetAppConnectionStart(value);
            }
        }

        [Browsable(false)]
        public bool StartInBackground
        {
            get
            {
                return GetStartInBackground();
            }
            set
            {
                SetStartInBackground(value);
            }
        }

        /// <summary>
        /// The switch literal here must match the one in GetDbUserName, or a written value can't be
        /// found again under the same property. The same pairing holds for every setter and getter
        /// below.
        /// </summary>
        internal void SetDbUserName(string Value)
        {
            AddParameter("/U", Value);
        }

        /// <summary>
        /// No switch name is written for the user name, and its value ends up first on the line
        /// through AddParameter's prepending branch.
        /// </summary>
        internal void SetUserName(string Value)
        {
            AddParameter(SysUtils.EmptyStr, Value);
        }

        internal void SetUserPassword(string Value)
        {
            AddParameter("/P", Value);
        }

        internal void SetRespite_Id(string Value)
        {
            AddParameter("/R_R_ID", Value);
        }

        internal void SetRespite_Form(string Value)
        {
            AddParameter("/RESPITE", Value);
        }

        internal void SetAdmin_Id(string Value)
        {
            AddParameter("/#AI=", Value);
        }

        internal void SetKlient_Id(string Value)
        {
            AddParameter("/C", Value);
        }

        internal void SetPeriod_Id(string Value)
        {
            AddParameter("/PE", Value);
        }

        internal void SetService_Id(string Value)
        {
            AddParameter("/SE", Value);
        }

        internal void SetStage_Id(string Value)
        {
            AddParameter("/ST", Value);
        }

        internal void SetDocument_Id(string Value)
        {
            AddParameter("/#DI=", Value);
        }

        internal void SetFolderPath(string Value)
        {
            AddParameter("/NF", Value);
        }

        internal void SetFilePath(string Value)
        {
            AddParameter("/D", Value);
        }

        internal void SetSessionId(string Value)
        {
            AddParameter("/_SessionId", Value);
        }

        /// <summary>
        /// A false value adds nothing, so once a flag is in FParameters it can only be removed by
        /// draining it through GetParameters. The same holds for the other flag setters.
        /// </summary>
        internal void SetWinKlientConversion(bool Value)
        {
            if (Value)
            {
                // The value is EmptyStr, so the switch goes out as `/WINKLIENT""`.
                AddParameter("/WINKLIENT", SysUtils.EmptyStr);
            }
        }

        internal void SetStartTransferWizard(bool Value)
        {
            if (Value)
            {
                AddParameter("/cynebex_transferwizard", SysUtils.EmptyStr);
            }
        }

        internal void SetStartFileImport(bool Value)
        {
            if (Value)
            {
                AddParameter("/fileimport", SysUtils.EmptyStr);
            }
        }

        internal void SetAppConnectionStart(bool Value)
        {
            if (Value)
            {
                AddParameter("/AppConnectionStart", SysUtils.EmptyStr);
            }
        }

        internal void SetStartInBackground(bool Value)
        {
            if (Value)
            {
                AddParameter("/_StartInBackground", SysUtils.EmptyStr);
            }
        }

        internal string GetDbUserName()
        {
            string Result = default;

            // The third and fourth arguments are the same in every getter except GetFilePath,
            // which passes "/debug" as the fourth.
            this.GetParameter("/U", ref Result, true, "");
            return Result;
        }

        /// <summary>
        /// Result starts as "" so that every rejected case returns an empty string.
        /// </summary>
        internal string GetUserName()
        {
            string Result = "";

            // When the flag is false the user name comes from the first raw program argument, not
            // from a named switch.
            if (!IsUsingWindowsUserName)
            {
                if (Borland.Delphi.Units.System.ParamCount() > 0)
                {
                    string S = Borland.Delphi.Units.System.ParamStr(1);
                    // The first argument is rejected if it contains "/", "\" or "-", or if it
                    // names an existing file. For example, abc becomes "ABC", while /U or C:\x.txt
                    // gives "".
                    if (Borland.Delphi.Units.System.Pos("/", S) == 0 && Borland.Delphi.Units.System.Pos("\\", S) == 0 && Borland.Delphi.Units.System.Pos("-", S) == 0 && !SysUtils.FileExists(S))
                    {
                        // Takes ParamStr(1) again and upper-cases it with the Ansi rules.
                        Result = SysUtils.AnsiUpperCase(Borland.Delphi.Units.System.ParamStr(1));
                    }
                }
            }
            else
            {
                // When the flag is true the /USR switch is tried first.
                this.GetParameter("/USR", ref Result, true, "");

                // Depending on __n5c13c701d68c16d38d30a747 on the /USR result and EmptyStr, the
                // value is replaced with the USERNAME environment variable.
                if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Result, SysUtils.EmptyStr) == 0)
                {
                    Result = SysUtils.GetEnvironmentVariable("USERNAME");
                }
            }

            return Result;
        }

        internal string GetUserPassword()
        {
            string Result = default;

            this.GetParameter("/P", ref Result, true, "");
            return Result;
        }

        internal string GetRespite_Id()
        {
            string Result = default;

            this.GetParameter("/R_R_ID", ref Result, true, "");
            return Result;
        }

        internal string GetRespite_Form()
        {
            string Result = default;

            this.GetParameter("/RESPITE", ref Result, true, "");
            return Result;
        }

        internal string GetAdmin_Id()
        {
            string Result = default;

            this.GetParameter("/#AI=", ref Result, true, "");
            return Result;
        }

        internal string GetKlient_Id()
        {
            string Result = default;

            this.GetParameter("/C", ref Result, true, "");
            return Result;
        }

        internal string GetPeriod_Id()
        {
            string Result = default;

            this.GetParameter("/PE", ref Result, true, "");
            return Result;
        }

        internal string GetService_Id()
        {
            string Result = default;

            this.GetParameter("/SE", ref Result, true, "");
            return Result;
        }

        internal string GetStage_Id()
        {
            string Result = default;

            this.GetParameter("/ST", ref Result, true, "");
            return Result;
        }

        internal string GetDocument_Id()
        {
            string Result = default;

            this.GetParameter("/#DI=", ref Result, true, "");
            return Result;
        }

        internal string GetFolderPath()
        {
            string Result = default;

            this.GetParameter("/NF", ref Result, true, "");

            // Both adjustments below only run when __n5c13c701d68c16d38d30a747 on Result and "" is
            // nonzero.
            if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Result, "") != 0)
            {
                // Both calls apply __n69a0037439630d3c9fbaef53 to Result, using positions from Pos
                // with a double quote. The first starts at 1, and the second starts at the quote
                // position found after the first call and spans Result's length.
                Borland.Delphi.Units.System.__n69a0037439630d3c9fbaef53(ref Result, 1, Borland.Delphi.Units.System.Pos("\"", Result));
                Borland.Delphi.Units.System.__n69a0037439630d3c9fbaef53(ref Result, Borland.Delphi.Units.System.Pos("\"", Result), Result?.Length ?? 0);
            }

            return Result;
        }

        internal string GetFilePath()
        {
            string Result = default;

            // This lookup alone passes "/debug" as its fourth argument.
            this.GetParameter("/D", ref Result, true, "/debug");
            // Every double quote is removed, not just the outer pair, so `"a b.txt"` comes back as
            // a b.txt.
            Result = SysUtils.StringReplace(Result, "\"", "", TReplaceFlags.rfReplaceAll);

            return Result;
        }

        internal string GetSessionId()
        {
            string Result = default;

            this.GetParameter("/_SessionId", ref Result, true, "");
            return Result;
        }

        internal bool GetWinKlientConversion()
        {
            string aString = default;
            // The flag getters ignore the text value and return GetParameter's bool result
            // directly.
            return this.GetParameter("/WINKLIENT", ref aString, true, "");
        }

        internal bool GetStartTransferWizard()
        {
            string aString = default;
            return this.GetParameter("/cynebex_transferwizard", ref aString, true, "");
        }

        internal bool GetStartFileImport()
        {
            string aString = default;
            return this.GetParameter("/fileimport", ref aString, true, "");
        }

        internal bool GetAppConnectionStart()
        {
            string aString = default;
            return this.GetParameter("/AppConnectionStart", ref aString, true, "");
        }

        internal bool GetStartInBackground()
        {
            string aString = default;
            return this.GetParameter("/_StartInBackground", ref aString, true, "");
        }

        /// <summary>
        /// The instance is built over a null command list and kept in Finstance, so later calls
        /// return that same object.
        /// </summary>
        public static TTigerCommandLineParameters GetInstance()
        {
            if (Finstance == null)
            {
                Finstance = new TTigerCommandLineParameters(null);
            }

            return Finstance;
        }

        /// <summary>
        /// With a list, a temporary instance parses it and is freed afterwards. With null, the
        /// shared instance is checked and left alive.
        /// </summary>
        public static bool isValidCommands(TStrings cmds)
        {
            TTigerCommandLineParameters TransMngrParameters;
            bool Result;

            if (cmds != null)
            {
                TransMngrParameters = new TTigerCommandLineParameters(cmds);

                // The list is rejected only when __n5c13c701d68c16d38d30a747 gives 0 for both
                // Klient_Id and FilePath against EmptyStr. One of the two is enough to accept it.
                Result = !(Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(TransMngrParameters.Klient_Id, SysUtils.EmptyStr) == 0 && Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(TransMngrParameters.FilePath, SysUtils.EmptyStr) == 0);
                // Frees only the temporary created above; the null branch must not free the
                // singleton.
                TransMngrParameters.Free();
            }
            else
            {
                TransMngrParameters = TTigerCommandLineParameters.GetInstance();

                Result = !(Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(TransMngrParameters.Klient_Id, SysUtils.EmptyStr) == 0 && Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(TransMngrParameters.FilePath, SysUtils.EmptyStr) == 0);
            }

            return Result;
        }

        /// <summary>
        /// Static, so the choice applies to every instance's GetUserName.
        /// </summary>
        [Browsable(false)]
        public static bool IsUsingWindowsUserName
        {
            get
            {
                return GetIsUsingWindowsUserName();
            }
            [param: In]
            set
            {
                SetIsUsingWindowsUserName(value);
            }
        }

        internal static bool GetIsUsingWindowsUserName()
        {
            return fIsUsingWindowsUserName;
        }

        /// <summary>
        /// Write-once: a second call throws even if it passes the same value, and the flag is
        /// marked set before the value is stored.
        /// </summary>
        internal static void SetIsUsingWindowsUserName([In] bool Value)
        {
            if (fHasSetIsUsingWindowsUserName)
            {
                throw new Exception("TTigerCommandLineParameters.IsUsingWindowsUserName has been set and should not be changed");
            }
            fHasSetIsUsingWindowsUserName = true;
            fIsUsingWindowsUserName = Value;
        }

        /// <summary>
        /// Reading the accumulated switches also consumes them, so a second call with no setter in
        /// between returns EmptyStr.
        /// </summary>
        public string GetParameters()
        {
            string Result = FParameters;
            // Clearing the static buffer lets the next batch of setter calls start fresh.
            FParameters = SysUtils.EmptyStr;

            return Result;
        }

        /// <summary>
        /// The caller must supply a non-null list, because pieces are only added to it and the list
        /// is never created here.
        /// </summary>
        public void GetParameterStrings([In] string aString, ref TStringList aStringList)
        {
            string in0 = aString;
            char[] tempArray0 = {' '};
            // Splits on every single space, so the leading space AddParameter adds yields an empty
            // first item, and doubled spaces yield empty items. Quotes aren't respected, so `"a
            // b"` becomes two items.
            var tempArray1 = in0.Split(tempArray0);

            for (int index = 0; index < tempArray1.Length; index++)
            {
                aStringList.Add(tempArray1[index]);
            }
        }

        /// <summary>
        /// Wraps the text in double quotes and leaves any quotes inside it as they are. For
        /// example, x becomes "x", and null gives "" because the concatenation treats null as
        /// empty.
        /// </summary>
        public string SecureString(string Str)
        {
            return "\"" + Str + "\"";
        }

        /// <summary>
        /// Forces the Units type's static initialisation to run before any member of this class is
        /// used.
        /// </summary>
        static TTigerCommandLineParameters()
        {
            RuntimeHelpers.RunClassConstructor(typeof(TigerCommandLineParametersUnit.Units.TigerCommandLineParametersUnit).TypeHandle);
        }
    }
}
