/*
 * A thin subclass of the VCL TObjectList: it adds a Destroy that runs the base cleanup at most
 * once, plus two constructors that pass straight through to the base list, one of them with the
 * AOwnsObjects setting.
 */
using Borland.Delphi;

namespace CyveviaFileInfoListUnit
{
    using TObject = Borland.Delphi.TObject;

    // список информации о файлах с сервера
    [TUnitNameAttribute("CyveviaFileInfoListUnit")]
	public class TCyveviaFileInfoList : Borland.Vcl.TObjectList
	{
        // уничтожение объекта
        public override void Destroy()
        {
            // Disposed_ turns a second Destroy call into a no-op, so base.Destroy runs only once
            // per instance.
            if (!Disposed_)
            {
                base.Destroy();

                Disposed_ = true;
            }
        }

        static TCyveviaFileInfoList()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CyveviaFileInfoListUnit.Units.CyveviaFileInfoListUnit).TypeHandle);
        }

		public TCyveviaFileInfoList() :
			base()
		{
		}

		public TCyveviaFileInfoList(bool AOwnsObjects) :
			base(AOwnsObjects)
		{
		}
	}
}
