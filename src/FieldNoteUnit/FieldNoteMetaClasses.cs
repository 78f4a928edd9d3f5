// The metaclasses (class references) that the field-note units' static TObject methods name.
using Borland.Delphi;
namespace FieldNoteUnit
{
  public partial class TFieldNoteItem { public class TMetaClass : __na21253d601aa31a4612b438b { public TMetaClass() : base(typeof(TFieldNoteItem)) { } } }
}
namespace FieldNoteListUnit
{
  public abstract partial class TFieldNoteList { public class TMetaClass : __na21253d601aa31a4612b438b { public TMetaClass() : base(typeof(TFieldNoteList)) { } } }
}
namespace FieldNoteListListUnit
{
  public partial class TFieldNoteListList
  {
    public class TMetaClass : __na21253d601aa31a4612b438b { public TMetaClass() : base(typeof(TFieldNoteListList)) { } }
    internal partial class TFieldNoteListListItem { public class TMetaClass : __na21253d601aa31a4612b438b { public TMetaClass() : base(typeof(TFieldNoteListListItem)) { } } }
  }
}
namespace FieldNoteShowOptionsUnit
{
  public partial class TFieldNoteShowOptions { public class TMetaClass : __na21253d601aa31a4612b438b { public TMetaClass() : base(typeof(TFieldNoteShowOptions)) { } } }
}
namespace AllFieldNotesFormUnit
{
  internal partial class TFieldNotePair { public class TFieldNotePairClass : __na21253d601aa31a4612b438b { public TFieldNotePairClass() : base(typeof(TFieldNotePair)) { } } }
}
namespace FieldNotesModelManagerSettingsUnit
{
  public partial class TFieldNotesModelManagerSettings { public class TFieldNotesModelManagerSettingsClass : __na21253d601aa31a4612b438b { public TFieldNotesModelManagerSettingsClass() : base(typeof(TFieldNotesModelManagerSettings)) { } } }
}
namespace FieldNotesModelManagerUnit
{
  internal partial class TFieldNotesModelManagerCreator { public class TFieldNotesModelManagerCreatorClass : __na21253d601aa31a4612b438b { public TFieldNotesModelManagerCreatorClass() : base(typeof(TFieldNotesModelManagerCreator)) { } } }
}
namespace FieldNotesModelManagerUnit
{
  public partial class TFieldNotesModelManager { public class m : __na21253d601aa31a4612b438b { public static readonly m au = new m(); public m() : base(typeof(TFieldNotesModelManager)) { } } }
}
namespace FieldNotesModelManagerSettingsComponentUnit
{
  public partial class TFieldNotesModelManagerSettingsComponent
  {
    internal FieldNotesTypes.TPrintFieldNoteHeader FOnPrintFieldNoteHeader;
    public class n : __na21253d601aa31a4612b438b { public static readonly n av = new n(); public n() : base(typeof(TFieldNotesModelManagerSettingsComponent)) { } }
  }
}
namespace FieldNotesModelManagerComponentUnit
{
  public partial class TFieldNotesModelManagerComponent { public class o : __na21253d601aa31a4612b438b { public static readonly o aw = new o(); public o() : base(typeof(TFieldNotesModelManagerComponent)) { } } }
}
namespace FieldNoteUnit
{
  // the class references RalveRio's field notes derive theirs from
  public abstract partial class TFieldNote { public class __Class : __na21253d601aa31a4612b438b { public static __Class Instance = new __Class(); public __Class() : base(typeof(TFieldNote)) { } } }
}
namespace FieldNoteListUnit
{
  public abstract partial class TFieldNoteList { public class __Class : __na21253d601aa31a4612b438b { public static __Class Instance = new __Class(); public __Class() : base(typeof(TFieldNoteList)) { } } }
}
namespace FieldNotesDlgUnit
{
  // the CreateNew constructors the forms' class references call
  public partial class TFieldNotesDlg { public TFieldNotesDlg(System.ComponentModel.Component AOwner, int Dummy, Borland.Vcl.TCustomForm.TCreateMode aCreateMode) : base(AOwner, Dummy, aCreateMode) { } }
}
namespace AllFieldNotesFormUnit
{
  public partial class TAllFieldNotesForm { public TAllFieldNotesForm(System.ComponentModel.Component AOwner, int Dummy, Borland.Vcl.TCustomForm.TCreateMode aCreateMode) : base(AOwner, Dummy, aCreateMode) { } }
}
