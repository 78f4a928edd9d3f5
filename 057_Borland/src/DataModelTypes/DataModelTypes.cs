/*
 * Converts a VCL modal result into the data model's view result, and declares the storage unit id
 * as an alias of int.
 */
namespace DataModelTypes
{
	using System;
	using StorageTypes;
	using Borland.Delphi;
	using Borland.Vcl;

	#region TViewResultConverter
	[TUnitName("DataModelTypes")]
	public class TViewResultConverter
	{
		#region Class methods
		#region Cnv

		public static DataModelTypes.TViewResult Cnv(Borland.Vcl.TModalResult ModalResult)
		{
			DataModelTypes.TViewResult result;
			// The enum is compared as an int, so only mrNone, mrOk and mrCancel map to a view
			// result, and any other modal result throws with its numeric value in the message.
			switch ((int)ModalResult)
			{
				case Borland.Vcl.Units.Controls.mrNone:
				{
					result = DataModelTypes.TViewResult.vrNone;
					break;
				}
				case Borland.Vcl.Units.Controls.mrOk:
				{
					result = DataModelTypes.TViewResult.vrOk;
					break;
				}
				case Borland.Vcl.Units.Controls.mrCancel:
				{
					result = DataModelTypes.TViewResult.vrCancel;
					break;
				}
				default:
				{
					throw ExceptionHelper.CreateFmt(Borland.Delphi.Units.System.GetMetaFromHandle(typeof(System.Exception).TypeHandle), "Can not convert TModalResult to TViewResult %d", new object[] {ModalResult });
				}
			}
			return result;
		}

		#endregion

		#endregion

	}
	#endregion

	[TAlias(typeof(int))]
	public class TStorageUnitId : Borland.Delphi.TUniqueTypeModifier
	{
		/// <summary>
		/// Returns int as the underlying type behind the TStorageUnitId alias.
		/// </summary>
		public static System.Type GetImplType()
		{
			Type result = typeof(int);
			return result;
		}

	}

}
