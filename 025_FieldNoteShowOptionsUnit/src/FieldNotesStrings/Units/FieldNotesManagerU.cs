/*
 * Wraps each field-notes unit in a sealed class whose static constructor calls its public
 * Initialization, so the unit's start-up code runs once, before the class is first used. Eleven of
 * the twelve Initialization bodies are empty. Where a nested DeclaredTypes class appears, it only
 * holds private static fields typed with the unit's declared types. The model-manager unit does
 * real work: Initialization registers a creator with TMEPModelManagerFactory under a key, and
 * Finalization unregisters that same key. FieldNotesRegisterComponents.Register places two
 * component classes on the "CYVEVIA" palette page.
 */
using Borland.Delphi;

namespace FieldNotesStrings.Units
{
    public sealed class FieldNotesStrings
    {
        /// <summary>
        /// Each value is the class name and the constant's own name joined by a colon, such as
        /// "FieldNotesStrings:QuestionAfterDlgChangeStr", marked with TResourceKeyString.
        /// </summary>
        [TResourceKeyString] public const string QuestionAfterDlgChangeStr = "FieldNotesStrings:QuestionAfterDlgChangeStr";
        [TResourceKeyString] public const string QuestionToDeleteSingleStr = "FieldNotesStrings:QuestionToDeleteSingleStr";
        [TResourceKeyString] public const string QuestionToDeleteMultiStr = "FieldNotesStrings:QuestionToDeleteMultiStr";

        /// <summary>
        /// A static constructor runs at most once per class, so Initialization runs once through
        /// this path however often the class is used.
        /// </summary>
        static FieldNotesStrings()
        {
            Initialization();
        }

        /// <summary>
        /// Public and empty, so calling it directly again changes nothing.
        /// </summary>
        public static void Initialization()
        {
        }
    }
}

namespace FieldNotesDlgUnit.Units
{
    using Borland.Vcl;
    
    using Borland.Vcl.Units;
    using FieldNoteUnit.Units;
    using FieldNotesTypes.Units;
    using FieldNoteShowOptionsUnit.Units;
    using HelpSystemUnit.Units;
    using CYVEVIAMessagesUnit.Units;
    using FieldNotesStrings.Units;
    
    public sealed class FieldNotesDlgUnit
    {
        /// <summary>
        /// A private nested static class with one private static field of type TFieldNotesDlg;
        /// nothing outside DeclaredTypes can reach that field.
        /// </summary>
        private static class DeclaredTypes
        {
            private static TFieldNotesDlg TFieldNotesDlg;
        }

        static FieldNotesDlgUnit()
        {
            Initialization();
        }

        public static void Initialization()
        {
        }
    }
}

namespace AllFieldNotesFormUnit.Units
{
    using Borland.Vcl;
    
    using Borland.Vcl.Units;
    using FieldNoteUnit.Units;
    using FieldNotesTypes.Units;
    using FieldNoteListListUnit.Units;
    using FieldNoteListUnit.Units;
    using FieldNotesStrings.Units;
    using CYVEVIAMessagesUnit.Units;
    
    public sealed class AllFieldNotesFormUnit
    {
        private static class DeclaredTypes
        {
            private static TAllFieldNotesForm TAllFieldNotesForm;
        }

        static AllFieldNotesFormUnit()
        {
            Initialization();
        }

        public static void Initialization()
        {
        }
    }
}

namespace FieldNotesProviderUnit.Units
{
    using FieldNoteListListUnit.Units;
    
    public sealed class FieldNotesProviderUnit
    {
        /// <summary>
        /// Here the field is typed with the provider interface rather than a class.
        /// </summary>
        private static class DeclaredTypes
        {
            private static IFieldNotesProvider IFieldNotesProvider;
        }

        static FieldNotesProviderUnit()
        {
            Initialization();
        }

        public static void Initialization()
        {
        }
    }
}

namespace FieldNotesManagerUnit.Units
{
    using Borland.Vcl;
    using FieldNoteListListUnit.Units;
    
    using FieldNotesTypes.Units;
    using FieldNoteUnit.Units;
    
    using FieldNoteShowOptionsUnit.Units;
    using PelviZo.Units;
    
    using Borland.Vcl.Units;
    using FieldNotesDlgUnit.Units;
    using AllFieldNotesFormUnit.Units;
    using FieldNoteListUnit.Units;
    using FieldNotesProviderUnit.Units;
    
    public sealed class FieldNotesManagerUnit
    {
        private static class DeclaredTypes
        {
            private static TFieldNotesManager TFieldNotesManager;
        }

        static FieldNotesManagerUnit()
        {
            Initialization();
        }

        public static void Initialization()
        {
        }
    }
}

namespace FieldNoteListUnit.Units
{
    using Borland.Vcl;
    
    using Borland.Vcl.Units;
    using FieldNoteUnit.Units;
    using FieldNotesTypes.Units;
    using FieldNoteShowOptionsUnit.Units;
    using FieldNotesManagerUnit.Units;
    
    public sealed class FieldNoteListUnit
    {
        private static class DeclaredTypes
        {
            private static TFieldNoteList TFieldNoteList;
        }

        static FieldNoteListUnit()
        {
            Initialization();
        }

        public static void Initialization()
        {
        }
    }
}

namespace FieldNoteUnit.Units
{
    using Borland.Vcl;
    using Borland.Vcl.Units;
    
    using FieldNotesTypes.Units;
    using CyveviaSystemUtils.Units;
    using FieldNoteListUnit.Units;
    
    public sealed class FieldNoteUnit
    {
        /// <summary>
        /// Lists four of the unit's types as fields: an item class, the printing delegate, the note
        /// interface and a note class.
        /// </summary>
        private static class DeclaredTypes
        {
            private static TFieldNoteItem TFieldNoteItem;
            private static TPrintFieldNote TPrintFieldNote;
            private static IFieldNote IFieldNote;
            private static TFieldNote TFieldNote;
        }

        static FieldNoteUnit()
        {
            Initialization();
        }

        public static void Initialization()
        {
        }
    }
}

namespace FieldNotesModelManagerSettingsUnit.Units
{
    using FieldNoteUnit.Units;
    using FieldNotesTypes.Units;
    
    public sealed class FieldNotesModelManagerSettingsUnit
    {
        private static class DeclaredTypes
        {
            private static TFieldNotesModelManagerSettings TFieldNotesModelManagerSettings;
        }

        static FieldNotesModelManagerSettingsUnit()
        {
            Initialization();
        }

        public static void Initialization()
        {
        }
    }
}

namespace FieldNotesModelManagerUnit.Units
{
    using Borland.Vcl;
    
    using Borland.Vcl.Units;
    using TorvaVio.Units;
    using DataModelTypes.Units;
    using FieldNotesModelManagerSettingsUnit.Units;
    using FieldNotesTypes.Units;
    using FieldNoteListListUnit.Units;
    
    using Borland.Vcl.Units;
    using Borland.Vcl.Units;
    using FieldNoteListUnit.Units;
    using AllFieldNotesFormUnit.Units;
    using NorteTo;
    using NorteTo.Units;
    using FieldNotesManagerUnit.Units;
    using FieldNotesProviderUnit.Units;
    using PelviZo.Units;
    
    public sealed class FieldNotesModelManagerUnit
    {
        private static class DeclaredTypes
        {
            private static TFieldNotesModelManager TFieldNotesModelManager;
        }

        /// <summary>
        /// Finalization is wrapped in a _FinalizeHandler and passed on before Initialization runs,
        /// so the unregister routine is handed over before the registration it undoes happens.
        /// </summary>
        static FieldNotesModelManagerUnit()
        {
            Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new _FinalizeHandler(Finalization));
            Initialization();
        }

        /// <summary>
        /// Uses the same key expression as Initialization; if the two drifted apart, the factory
        /// would be asked to remove an entry that was never added.
        /// </summary>
        public static void Finalization()
        {
            TMEPModelManagerFactory.UnregisterModelManager(TFieldNotesModelManager.m.au);
        }

        public static void Initialization()
        {
            // Registration happens during type initialization of this class, so a
            // TFieldNotesModelManagerCreator is in the factory only after
            // FieldNotesModelManagerUnit has been initialized.
            TMEPModelManagerFactory.RegisterModelManager(TFieldNotesModelManager.m.au, new TFieldNotesModelManagerCreator());
        }
    }
}

namespace FieldNotesModelManagerSettingsComponentUnit.Units
{
    using Borland.Vcl;
    
    using Borland.Vcl.Units;
    using FieldNotesTypes.Units;
    using FieldNotesModelManagerSettingsUnit.Units;
    using Borland.Vcl.Units;
    
    public sealed class FieldNotesModelManagerSettingsComponentUnit
    {
        /// <summary>
        /// Unlike the other units, this class has no DeclaredTypes holder, only the static
        /// constructor and the empty Initialization.
        /// </summary>
        static FieldNotesModelManagerSettingsComponentUnit()
        {
            Initialization();
        }

        public static void Initialization()
        {
        }
    }
}

namespace FieldNotesModelManagerComponentUnit.Units
{
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using RalvoTo.Units;
    using FieldNotesModelManagerUnit.Units;
    using FieldNotesModelManagerSettingsComponentUnit.Units;
    using FieldNotesTypes.Units;
    using FieldNotesModelManagerSettingsUnit.Units;
    
    public sealed class FieldNotesModelManagerComponentUnit
    {
        private static class DeclaredTypes
        {
            private static TFieldNotesModelManagerComponent TFieldNotesModelManagerComponent;
        }

        static FieldNotesModelManagerComponentUnit()
        {
            Initialization();
        }

        public static void Initialization()
        {
        }
    }
}

namespace FieldNotesRegisterComponents.Units
{
    using Borland.Vcl;
    
    using Borland.Vcl.Units;
    using FieldNotesModelManagerSettingsComponentUnit.Units;
    using FieldNotesModelManagerComponentUnit.Units;
    
    public sealed class FieldNotesRegisterComponents
    {
        /// <summary>
        /// Builds the component class array and hands it to the VCL's RegisterComponents, which
        /// installs the classes on the named page of the component palette.
        /// </summary>
        public static void Register()
        {
            string palettePage = "CYVEVIA";
            // The array length of 2 matches the two assignments that follow; adding a third
            // component means enlarging it, or the new index would throw IndexOutOfRangeException.
            Borland.Delphi.__na21253d601aa31a4612b438b[] componentClasses = new Borland.Delphi.__na21253d601aa31a4612b438b[2];
            componentClasses[0] = global::FieldNotesModelManagerSettingsComponentUnit.TFieldNotesModelManagerSettingsComponent.n.av;
            componentClasses[1] = global::FieldNotesModelManagerComponentUnit.TFieldNotesModelManagerComponent.o.aw;
            // Both classes go onto the single page held in palettePage.
            Borland.Vcl.Units.Classes.RegisterComponents(palettePage, componentClasses);
        }

        /// <summary>
        /// Initialization is empty here, so registration happens only when Register is called, not
        /// when the class is initialized.
        /// </summary>
        static FieldNotesRegisterComponents()
        {
            Initialization();
        }

        public static void Initialization()
        {
        }
    }
}
