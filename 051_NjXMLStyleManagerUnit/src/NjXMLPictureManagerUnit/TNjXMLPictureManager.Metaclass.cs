/*
 * Gives TNjXMLPictureManager, a TStringList subclass, its class-reference object. It derives from
 * TStringList's own class-reference type rather than the common base, records its type handle and
 * parent, and creates managers from an ID and a base path.
 */
namespace NjXMLPictureManagerUnit
{
    using System;
    using global::Borland.Delphi;
    using global::Borland.Vcl;
    using global::Borland.Delphi.Units;

    [global::Borland.Delphi.TUnitNameAttribute("NjXMLPictureManagerUnit")]
    public partial class TNjXMLPictureManager : TStringList, global::System.IDisposable
    {
        [global::System.Runtime.InteropServices.ComVisible(false)][global::System.CLSCompliant(false)]
        public class z : global::Borland.Vcl.TStringList.__nc06299aa81f37dc9f40982cd
        {
            public z()
                : base()
            {
                FInstanceTypeHandle = typeof(TNjXMLPictureManager).TypeHandle;
                // FClassParent is taken from a static member of TStringList's class-reference
                // type, which links this object to the TStringList side.
                FClassParent = global::Borland.Vcl.TStringList.__nc06299aa81f37dc9f40982cd.__nb235c1e93c71e7796b98d39c;
            }

            static z()
            {
                ie = new global::NjXMLPictureManagerUnit.TNjXMLPictureManager.z();
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::NjXMLPictureManagerUnit.TNjXMLPictureManager).TypeHandle);
            }

            public virtual object __n44d8890f883820620ec58307(string aManagerID, [global::Borland.Vcl.TFileName]string aBasePath)
            {
                // aManagerID and aBasePath are passed on as given, and no checks are made here.
                return new TNjXMLPictureManager(aManagerID, aBasePath);
            }
        }
    }
}
