/*
 * Holds two groups of string constants, braced GUIDs and date-format texts, and runs a fixed list
 * of other units' static initialization before its own. The static constructor calls
 * RuntimeHelpers.RunClassConstructor on each dependency in the listed order, then calls the empty
 * InitializeUnit hook. The class has no fields that change and no instance members. Because the
 * constants are const, reading them never triggers that initialization chain; only touching a
 * non-const static member, such as InitializeUnit, does.
 */
namespace AuditReportSveDocumentUnit.Units
{
    using System.Runtime.CompilerServices;

    public sealed class AuditReportSveDocumentUnit
    {
        /// <summary>
        /// Each cSveRbGuid constant is a GUID in braces stored as plain text, not a System.Guid, so
        /// callers compare or pass it as a string. Being const, its value is copied into every
        /// assembly that references it at compile time. Changing one therefore only takes effect in
        /// callers that are rebuilt.
        /// </summary>
        public const string cSveRbGuid_AB = "{D82E8D5B-762A-485E-8CA5-D9269DF49EE7}";
        
        public const string cSveRbGuid_EK = "{4AA90B07-FC97-4A49-AA0C-B8758AEDB365}";
        
        public const string cSveRbGuid_HB = "{6F5EC9B4-7293-4833-9A43-CECEEDEDE5D1}";
        
        public const string cSveRbGuid_KB = "{6F5EC9B4-7293-4833-9A43-CECEEDEDE5D1}";
        
        public const string cSveRbGuid_RT_Forsamling = "{04377CB4-83EF-46EF-8689-E098BAF34BD8}";
        
        public const string cSveRbGuid_RT_Samfallighet = "{F5E3C7B8-8D57-4BFB-8283-2EF842A6E9AD}";
        
        public const string cSveRbGuid_RT_Stift = "{2F888CB3-0170-4EDB-9E9E-807B6F0F8278}";
        
        public const string cSveRbGuid_ST_Bokslut = "{6BCC4ECC-0081-4D8D-A789-14C0B36E1EAC}";
        
        public const string cSveRbGuid_ST_Sammanstallning = "{D5B6F139-CD16-40DE-B81D-5BD493DB125E}";
        
        public const string cSveRbGuid_ST_AR = "{5FA272AA-761E-40C8-A013-ABA54C3319A3}";
        
        public const string cSveRbGuid_Bost = "{03C5EB14-5732-46B5-B860-3C422E4EEB34}";
        
        public const string cSveRbGuid_Idee = "{DA75265F-A780-4DF1-BE11-1CF15835B5A4}";
        
        /// <summary>
        /// These three date-format texts are plain literals with no formatting logic here. Whatever
        /// code compares against them must match their exact spelling, including the non-ASCII
        /// letters in cSveDateFormat2.
        /// </summary>
        public const string cSveDateFormat1 = "den 1 januari 20xx";
        
        public const string cSveDateFormat2 = "åååå-mm-dd";
        
        public const string cSveDateFormat3 = "Eget format";
        
        /// <summary>
        /// The runtime runs this once per application domain, before the first access to
        /// InitializeUnit. If any dependency's static constructor throws, RunClassConstructor
        /// rethrows it as TypeInitializationException, and this type stays unusable for the rest of
        /// the process.
        /// </summary>
        static AuditReportSveDocumentUnit()
        {
            // RunClassConstructor returns without doing anything when the dependency has already
            // been initialized. The order below therefore only decides which units start first on
            // the very first load.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvNavigationTreeUnit.Units.MvNavigationTreeUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditFormMdUnit.Units.AuditFormMdUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvUtilsUnit.Units.MvUtilsUnit).TypeHandle);
            // AuditReportSveFrameUnit's static constructor calls RunClassConstructor on this class
            // in turn. The runtime returns at once from that nested request because this type is
            // already being initialized on the same thread. The frame unit thus runs before this
            // class's InitializeUnit has been reached.
            RuntimeHelpers.RunClassConstructor(typeof(AuditReportSveFrameUnit.Units.AuditReportSveFrameUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TopPanelFrameUnit.Units.TopPanelFrameUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CompDataUnit.Units.CompDataUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CustMsgUnit.Units.CustMsgUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CYVEVIADateUnit.Units.CYVEVIADateUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditBasicUnit.Units.AuditBasicUnit).TypeHandle);
            // QualifiedOpininionHandlerUnit also asks for this class in its own static
            // constructor, closing a second cycle that the runtime resolves the same way as the
            // frame unit's.
            RuntimeHelpers.RunClassConstructor(typeof(QualifiedOpininionHandlerUnit.Units.QualifiedOpininionHandlerUnit).TypeHandle);
            // Called last so that any code placed in InitializeUnit can rely on every unit listed
            // above having started initialization.
            InitializeUnit();
        }

        /// <summary>
        /// Empty hook. A first outside call here runs the static constructor beforehand, and that
        /// constructor calls this method too. Anything added to the body would therefore run twice
        /// on that first call and once on each later call.
        /// </summary>
        public static void InitializeUnit()
        {
        }
        
    }
}
