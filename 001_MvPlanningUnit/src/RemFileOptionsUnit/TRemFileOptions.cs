/*
 * Holds a set of clear options plus a free-text description, and converts them to and from one
 * comma-separated name=value string. GetAsStringValue writes a version entry and every option,
 * with booleans as t or f. LoadFromString parses such a string back: missing or non-t boolean
 * entries become false and a missing description becomes empty. The properties are plain accessors
 * over the F fields, and the remaining methods forward to TObjectHelper.
 */
using Borland.Delphi;
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RemFileOptionsUnit
{
    [Borland.Delphi.TUnitNameAttribute("RemFileOptionsUnit")]
    public partial class TRemFileOptions
    {
        /// <summary>
        /// Key names inside the serialized string. Renaming one makes strings written earlier load
        /// that option as false or empty.
        /// </summary>
        internal const string cVersion = @"version";
        internal const string cClearNotesOnAuditSteps = @"ClearNotesOnAuditSteps";
        internal const string cClearStatusOnWorkPapers = @"ClearStatusOnWorkPapers";
        internal const string cClearAttachments = @"ClearAttachments";
        internal const string cClearNotConnectedWpFiles = @"ClearNotConnectedWpFiles";
        internal const string cClearSigning = @"ClearSigning";
        internal const string cClearToPm = @"ClearToPm";
        internal const string cClearCheckList = @"ClearCheckList";
        internal const string cDescription = @"Description";
        /// <summary>
        /// The stored key is ClearInherentRisk_IfNoSR, which is spelled differently from the
        /// constant's name; serialized strings use that spelling.
        /// </summary>
        internal const string cClearInherentRisk_IfNotSR = @"ClearInherentRisk_IfNoSR";
        internal const string cClearInherentRisk_IfSR = @"ClearInherentRisk_IfSR";
        internal const string cClearControlRisk = @"ClearControlRisk";
        
        /// <summary>
        /// Backing fields: the booleans start false and FDescription starts null until it is set or
        /// loaded.
        /// </summary>
        internal bool FClearNotesOnAuditSteps;
        internal bool FClearStatusOnWorkPapers;
        internal bool FClearAttachments;
        internal bool FClearNotConnectedWpFiles;
        internal bool FClearSigning;
        internal bool FClearToPm;
        internal bool FClearCheckList;
        internal string FDescription;
        internal bool FClearInherentRisk_IfNotSR;
        internal bool FClearInherentRisk_IfSR;
        internal bool FClearControlRisk;

        /// <summary>
        /// Writes only "t" or "f"; StringToBool reads these back.
        /// </summary>
        internal string BoolToString(bool B)
        {
            return Borland.Vcl.Units.StrUtils.IfThen(B, @"t", @"f");
        } // BoolToString
        
        internal bool StringToBool(Borland.Vcl.TStringList List, string S)
        {
            bool Result = default;
            int I = default;
            I = List.IndexOfName(S);
            // True only when name S is present and its value equals "t" ignoring case, so "T" also
            // counts. A value of "f", an empty value, any other text, or a missing name gives
            // false.
            if (I >= 0 && Borland.Vcl.Units.SysUtils.AnsiSameText(List.get_Values(S), @"t")) Result = true;
            else Result = false;
            return Result;
        } // StringToBool
        
        internal string StringToString(Borland.Vcl.TStringList List, string S)
        {
            string Result = default;
            int I = default;
            I = List.IndexOfName(S);
            // A missing name yields an empty string, so an absent Description and an empty one
            // look the same after loading.
            if (I >= 0) Result = List.get_Values(S);
            else Result = @"";
            return Result;
        } // StringToString
        
        public TRemFileOptions()
        {
        }

        /// <summary>
        /// Example: "version=1,ClearAttachments=t" loads ClearAttachments and
        /// ClearNotConnectedWpFiles as true, every other flag as false, and Description as empty.
        /// The version entry is never read.
        /// </summary>
        public void LoadFromString(string ReadValue)
        {
            Borland.Vcl.TStringList Lst = new Borland.Vcl.TStringList();
            // CommaText splits on commas and also on unquoted spaces, so a value containing spaces
            // must be quoted in ReadValue, as GetAsStringValue's output is.
            Lst.CommaText = ReadValue;
            ClearNotesOnAuditSteps = StringToBool(Lst, cClearNotesOnAuditSteps);
            ClearStatusOnWorkPapers = StringToBool(Lst, cClearStatusOnWorkPapers);
            ClearAttachments = StringToBool(Lst, cClearAttachments);
            // Strings that lack this key take the ClearAttachments value instead of false.
            if (Lst.IndexOfName(cClearNotConnectedWpFiles) >= 0) ClearNotConnectedWpFiles = StringToBool(Lst, cClearNotConnectedWpFiles);
            else ClearNotConnectedWpFiles = ClearAttachments;
            ClearSigning = StringToBool(Lst, cClearSigning);
            ClearToPm = StringToBool(Lst, cClearToPm);
            ClearCheckList = StringToBool(Lst, cClearCheckList);
            Description = StringToString(Lst, cDescription);
            ClearInherentRisk_IfNotSR = StringToBool(Lst, cClearInherentRisk_IfNotSR);
            ClearInherentRisk_IfSR = StringToBool(Lst, cClearInherentRisk_IfSR);
            ClearControlRisk = StringToBool(Lst, cClearControlRisk);
        } // LoadFromString
        
        /// <summary>
        /// Entries are written in a fixed order beginning with version=1, giving for example
        /// "version=1,ClearNotesOnAuditSteps=f,ClearStatusOnWorkPapers=f,..." with each boolean as
        /// t or f.
        /// </summary>
        public string GetAsStringValue()
        {
            string Result = default;
            Borland.Vcl.TStringList Lst;
            Lst = new Borland.Vcl.TStringList();
            Lst.set_Values(cVersion, @"1");
            Lst.set_Values(cClearNotesOnAuditSteps, BoolToString(ClearNotesOnAuditSteps));
            Lst.set_Values(cClearStatusOnWorkPapers, BoolToString(ClearStatusOnWorkPapers));
            Lst.set_Values(cClearAttachments, BoolToString(ClearAttachments));
            Lst.set_Values(cClearNotConnectedWpFiles, BoolToString(ClearNotConnectedWpFiles));
            Lst.set_Values(cClearSigning, BoolToString(ClearSigning));
            Lst.set_Values(cClearToPm, BoolToString(ClearToPm));
            Lst.set_Values(cClearCheckList, BoolToString(ClearCheckList));
            // A Description with spaces or commas is quoted by CommaText, so it loads back as one
            // value. An empty Description makes set_Values remove the entry rather than write
            // "Description=", and it still loads as an empty string.
            Lst.set_Values(cDescription, Description);
            Lst.set_Values(cClearInherentRisk_IfNotSR, BoolToString(ClearInherentRisk_IfNotSR));
            Lst.set_Values(cClearInherentRisk_IfSR, BoolToString(ClearInherentRisk_IfSR));
            Lst.set_Values(cClearControlRisk, BoolToString(ClearControlRisk));
            
            Result = Lst.CommaText;
            return Result;
        } // GetAsStringValue
        
        /// <summary>
        /// The properties below are plain getters and setters over the fields. Browsable(false)
        /// hides them from the designer's property browser.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public bool ClearNotesOnAuditSteps
        {
            get
            {
                return FClearNotesOnAuditSteps;
            }
            set
            {
                FClearNotesOnAuditSteps = value;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public bool ClearStatusOnWorkPapers
        {
            get
            {
                return FClearStatusOnWorkPapers;
            }
            set
            {
                FClearStatusOnWorkPapers = value;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public bool ClearAttachments
        {
            get
            {
                return FClearAttachments;
            }
            set
            {
                FClearAttachments = value;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public bool ClearNotConnectedWpFiles
        {
            get
            {
                return FClearNotConnectedWpFiles;
            }
            set
            {
                FClearNotConnectedWpFiles = value;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public bool ClearSigning
        {
            get
            {
                return FClearSigning;
            }
            set
            {
                FClearSigning = value;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public bool ClearToPm
        {
            get
            {
                return FClearToPm;
            }
            set
            {
                FClearToPm = value;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public bool ClearCheckList
        {
            get
            {
                return FClearCheckList;
            }
            set
            {
                FClearCheckList = value;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public bool ClearInherentRisk_IfNotSR
        {
            get
            {
                return FClearInherentRisk_IfNotSR;
            }
            set
            {
                FClearInherentRisk_IfNotSR = value;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public bool ClearInherentRisk_IfSR
        {
            get
            {
                return FClearInherentRisk_IfSR;
            }
            set
            {
                FClearInherentRisk_IfSR = value;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public bool ClearControlRisk
        {
            get
            {
                return FClearControlRisk;
            }
            set
            {
                FClearControlRisk = value;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string Description
        {
            get
            {
                return FDescription;
            }
            set
            {
                FDescription = value;
            }
        }
        
        /// <summary>
        /// Free and ClassType forward this instance to TObjectHelper.
        /// </summary>
        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
        public global::Borland.Delphi.__na21253d601aa31a4612b438b ClassType()
        {
            return global::Borland.Delphi.TObjectHelper.ClassType(this);
        }

        /// <summary>
        /// The static class-reference methods below pass Self and their arguments unchanged to the
        /// matching TObjectHelper method and return its result.
        /// </summary>
        [TMethodAttribute((ushort)4)]
        public static string ClassName(TRemFileOptions.pd Self)
        {
            return TObjectHelper.ClassName(Self);
        } // ClassName
        
        [TMethodAttribute((ushort)4)]
        public static bool ClassNameIs(TRemFileOptions.pd Self, [In]string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        } // ClassNameIs
        
        [TMethodAttribute((ushort)4)]
        [return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
        public static global::Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(TRemFileOptions.pd Self)
        {
            return TObjectHelper.ClassParent(Self);
        } // ClassParent
        
        [TMethodAttribute((ushort)4)]
        public static Type ClassInfo(TRemFileOptions.pd Self)
        {
            return TObjectHelper.ClassInfo(Self);
        } // ClassInfo
        
        [TMethodAttribute((ushort)4)]
        public static bool InheritsFrom(TRemFileOptions.pd Self, global::Borland.Delphi.__na21253d601aa31a4612b438b AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        } // InheritsFrom
        
        [TMethodAttribute((ushort)4)]
        public static MemberInfo MethodAddress(TRemFileOptions.pd Self, [In]string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        } // MethodAddress
        
        [TMethodAttribute((ushort)4)]
        public static string MethodName(TRemFileOptions.pd Self, MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        } // MethodName
        
        /// <summary>
        /// Passes this instance and the field name to TObjectHelper.FieldAddress.
        /// </summary>
        public object FieldAddress([In]string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        } // FieldAddress
        
        /// <summary>
        /// Runs the unit class's static constructor so that unit-level initialisation is done
        /// before this type is used.
        /// </summary>
        static TRemFileOptions()
        {
            Type SelfType = typeof(RemFileOptionsUnit.Units.RemFileOptionsUnit);
            RuntimeHelpers.RunClassConstructor(SelfType.TypeHandle);
        }
        
        /// <summary>
        /// Passes Message by reference, so any change TObjectHelper.Dispatch makes to it reaches
        /// the caller.
        /// </summary>
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
    }
}
