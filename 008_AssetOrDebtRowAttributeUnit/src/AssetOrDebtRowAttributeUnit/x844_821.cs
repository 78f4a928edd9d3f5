#pragma warning disable 1090
#pragma warning disable 1717
#pragma warning disable 1911

namespace AssetOrDebtRowAttributeUnit {

  /// <summary>
  /// Byte-sized kind stored by the attribute; adkNothing means the row is neither asset nor debt.
  /// </summary>
  [Borland.Delphi.TUnitNameAttribute("AssetOrDebtRowAttributeUnit")]
  public enum TAssetOrDebtKind : byte {
    adkNothing = 0,
    adkAsset = 1,
    adkDebt = 2
  }

#if ROW_UNIT_REPEAT // repeat: the fuller TAssetOrDebtRowAttribute is built from another file
  [Borland.Delphi.TUnitNameAttribute("AssetOrDebtRowAttributeUnit")]
  public partial class TAssetOrDebtRowAttribute : RowAttributeUnit.TCustomRowAttribute {
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public partial class MetaTAssetOrDebtRowAttribute : RowAttributeUnit.TCustomRowAttribute.__n16ce8390f21994e36c8d608e {

      /// <summary>
      /// Metaclass factory letting the attribute be built from a row attribute kind and an
      /// asset-or-debt kind.
      /// </summary>
      public virtual object __n44d8890f883820620ec58307(AccountRowManagerTypes.TRowAttributeKind aKind, TAssetOrDebtKind aADKind) {
        object result = new TAssetOrDebtRowAttribute(aKind, aADKind);
        return result;
      }
      public MetaTAssetOrDebtRowAttribute() { FInstanceTypeHandle = typeof(TAssetOrDebtRowAttribute).TypeHandle; FClassParent = RowAttributeUnit.TCustomRowAttribute.__n16ce8390f21994e36c8d608e.__nb235c1e93c71e7796b98d39c; }
      static MetaTAssetOrDebtRowAttribute() { instance = new TAssetOrDebtRowAttribute.MetaTAssetOrDebtRowAttribute(); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TAssetOrDebtRowAttribute).TypeHandle); }
    }

    public partial class TExcludedAccountList : Borland.Vcl.TStringList {
      [System.CLSCompliant(false)]
      [System.Runtime.InteropServices.ComVisible(false)]
      public partial class MetaTExcludedAccountList : Borland.Vcl.TStringList.__nc06299aa81f37dc9f40982cd {

        public virtual object __n44d8890f883820620ec58307() {
          object result = new TAssetOrDebtRowAttribute.TExcludedAccountList();
          return result;
        }
        public MetaTExcludedAccountList() { FInstanceTypeHandle = typeof(TAssetOrDebtRowAttribute.TExcludedAccountList).TypeHandle; FClassParent = Borland.Vcl.TStringList.__nc06299aa81f37dc9f40982cd.__nb235c1e93c71e7796b98d39c; }
        static MetaTExcludedAccountList() { instance = new TAssetOrDebtRowAttribute.TExcludedAccountList.MetaTExcludedAccountList(); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TAssetOrDebtRowAttribute.TExcludedAccountList).TypeHandle); }
      }
    }

    internal partial class TError : RowAttributeUnit.TAttributeError, System.IDisposable {
      [System.CLSCompliant(false)]
      [System.Runtime.InteropServices.ComVisible(false)]
      public partial class MetaTError : RowAttributeUnit.TAttributeError.__na6ac421e74c02b33a610e8de {

        /// <summary>
        /// Metaclass factory for an error tied to a visual row, carrying the asset-or-debt kind and
        /// the row's state.
        /// </summary>
        public virtual object __n44d8890f883820620ec58307(TAssetOrDebtKind aKind, AccountVisualRows.TVisualAccountRow Row, TAssetOrDebtRowAttribute.TAssetOrDebtState aState) {
          object result = new TAssetOrDebtRowAttribute.TError(aKind, Row, aState);
          return result;
        }
        public MetaTError() { FInstanceTypeHandle = typeof(TAssetOrDebtRowAttribute.TError).TypeHandle; FClassParent = RowAttributeUnit.TAttributeError.__na6ac421e74c02b33a610e8de.__nb235c1e93c71e7796b98d39c; }
        static MetaTError() { instance = new TAssetOrDebtRowAttribute.TError.MetaTError(); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TAssetOrDebtRowAttribute.TError).TypeHandle); }
      }
    }

    internal partial class TMetaData : RowAttributeUnit.TCustomRowAttributeMetaData, System.IDisposable {

      internal partial class TErrorSetting {
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public partial class MetaTErrorSetting : Borland.Delphi.__na21253d601aa31a4612b438b {

          public virtual object __n44d8890f883820620ec58307() {
            object result = new TAssetOrDebtRowAttribute.TMetaData.TErrorSetting();
            return result;
          }
          public MetaTErrorSetting() { FInstanceTypeHandle = typeof(TAssetOrDebtRowAttribute.TMetaData.TErrorSetting).TypeHandle; }
          static MetaTErrorSetting() { instance = new TAssetOrDebtRowAttribute.TMetaData.TErrorSetting.MetaTErrorSetting(); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TAssetOrDebtRowAttribute.TMetaData.TErrorSetting).TypeHandle); }
        }
      }

      [System.CLSCompliant(false)]
      [System.Runtime.InteropServices.ComVisible(false)]
      public partial class MetaTMetaData : RowAttributeUnit.TCustomRowAttributeMetaData.__na56a28e868ee2f168bbf058f {

        public virtual object __n44d8890f883820620ec58307() {
          object result = new TAssetOrDebtRowAttribute.TMetaData();
          return result;
        }
        public MetaTMetaData() { FInstanceTypeHandle = typeof(TAssetOrDebtRowAttribute.TMetaData).TypeHandle; FClassParent = RowAttributeUnit.TCustomRowAttributeMetaData.__na56a28e868ee2f168bbf058f.__nb235c1e93c71e7796b98d39c; }
        static MetaTMetaData() { instance = new TAssetOrDebtRowAttribute.TMetaData.MetaTMetaData(); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TAssetOrDebtRowAttribute.TMetaData).TypeHandle); }
      }
    }

    internal partial class TConstructor : RowAttributeFactoryUnit.IRowAttributeConstructor, System.IDisposable {
      [System.CLSCompliant(false)]
      [System.Runtime.InteropServices.ComVisible(false)]
      public partial class MetaTConstructor : Borland.Delphi.__na21253d601aa31a4612b438b {

        public virtual object __n44d8890f883820620ec58307() {
          object result = new TAssetOrDebtRowAttribute.TConstructor();
          return result;
        }
        public MetaTConstructor() { FInstanceTypeHandle = typeof(TAssetOrDebtRowAttribute.TConstructor).TypeHandle; }
        static MetaTConstructor() { instance = new TAssetOrDebtRowAttribute.TConstructor.MetaTConstructor(); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TAssetOrDebtRowAttribute.TConstructor).TypeHandle); }
      }
    }
  }
#endif
}
