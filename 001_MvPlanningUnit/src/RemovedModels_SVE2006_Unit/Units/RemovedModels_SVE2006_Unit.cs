/*
 * Registers three model types (company info, description and quotation) with the model registry
 * instance that GetInstance returns. Registration happens in Initialize, after the static
 * constructor has started MvModelUnit and XmlIntf.
 */
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using Borland.Delphi;
using Borland.Delphi.Classes;
using Borland.Delphi.Exceptions;
using Borland.Delphi.System;
using MvModelUnit.Units;
using Borland.Vcl.XmlIntf;

namespace RemovedModels_SVE2006_Unit.Units
{
	public sealed class RemovedModels_SVE2006_Unit
	{
		/// <summary>
		/// The static constructor already calls this method, and an outside call first fires that
		/// constructor, so such a call makes the three RegisterModel calls a second time.
		/// </summary>
		public static void Initialize()
		{
			// Each line calls GetInstance again with the same argument and passes RegisterModel a
			// value taken from the model type, in the order company info, description, quotation.
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.__ncfe382fed0df6903244c284a.__nb235c1e93c71e7796b98d39c).RegisterModel(TMvCompanyInfoModel.adx.cku);
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.__ncfe382fed0df6903244c284a.__nb235c1e93c71e7796b98d39c).RegisterModel(TMvDescriptionModel.adv.cks);
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.__ncfe382fed0df6903244c284a.__nb235c1e93c71e7796b98d39c).RegisterModel(TMvQuotationModel.adw.ckt);
		}
		private static class TypeReferences
		{
			private static TMvCompanyInfoModel TMvCompanyInfoModel;
			private static TMvDescriptionModel TMvDescriptionModel;
			private static TMvQuotationModel TMvQuotationModel;
		}
		static RemovedModels_SVE2006_Unit()
		{
			RuntimeHelpers.RunClassConstructor(typeof(RemovedModels_SVE2006_Unit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::MvModelUnit.Units.MvModelUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.XmlIntf).TypeHandle);
			Initialize();
		}
	}
}
