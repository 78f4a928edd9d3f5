/*
 * Saves an audit storage unit's audit steps as a template. The template handler first supplies
 * metadata and a name. Only when it returns true is a stream of the audit steps built and handed
 * back to it to save.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;

namespace AuditStepTemplateUnit
{
	[TUnitNameAttribute("AuditStepTemplateUnit")]
	public class TAuditStepTemplate
	{
		public static void SaveTemplate(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
		{
			AuditStorageUnit.TAuditStorageUnit AuditStorage = (AuditStorageUnit.TAuditStorageUnit) AppStorageUnit;
			Borland.Vcl.TStream Astream;
			TemplatesUnit.TTemplateMetaDataRec MetaData = new TemplatesUnit.TTemplateMetaDataRec();
			string TemplateName = default(string);
			// A null AppStorageUnit casts to null and skips the whole save, and so does a false
			// result from GetMetaData, such as when no name is supplied.
			if (AuditStorage != null && TemplatesUnit.TTemplateHandler.GetMetaData(TemplatesUnit.TTemplateHandler.Meta.Instance, AuditStorage, TemplatesUnit.TTemplate.tpAuditStepTemplate, ref MetaData, ref TemplateName))
			{
				Astream = MvAuditStepModelsUnit.TAuditStepHandler.GetAuditStepStream(AuditStorage);
				try
				{
					TemplatesUnit.TTemplateHandler.SaveTemplate(TemplatesUnit.TTemplateHandler.Meta.Instance, TemplateName, MetaData, Astream);
				}
				finally
				{
					// The stream is freed even when SaveTemplate throws.
					Astream.Free();
				}
			}
		}
		
		static TAuditStepTemplate()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.AuditStepTemplateUnit).TypeHandle);
		}
	}
}
