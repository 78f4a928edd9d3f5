/*
 * Holds an image list that the key-ratio frame factory reads button glyphs from; the module is
 * created briefly and freed.
 */
using System.ComponentModel;
using Borland.Vcl;
namespace KeyRatioDataModuleUnit {
    [Borland.Delphi.TUnitNameAttribute("KeyRatioDataModuleUnit")]
    public class TKeyRatioDataModule : TDataModule {
        public Borland.Vcl.TImageList ImageList;
        public Borland.Vcl.TImageList GetImageList() {
            return ImageList;
        }
        public TKeyRatioDataModule(Component AOwner) : base(AOwner) {
        }
    }
}
