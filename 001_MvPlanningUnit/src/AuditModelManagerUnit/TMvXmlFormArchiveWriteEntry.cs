/*
 * Produces the stream saved as one archive entry. WriteFirst clears the step model's GUID
 * read/write list, then has the model manager save the whole model into a new memory stream,
 * tagged with the application's internal version, and returns that stream to the caller.
 */
namespace AuditModelManagerUnit
{
	using Borland.Delphi;
	using System;
	using System.Windows.Forms;
	using Borland.Vcl;
	
	class TMvXmlFormArchiveWriteEntry : TAuditCustomWriteEntry
	{
		protected internal override Borland.Vcl.TStream WriteFirst(StorageTypes.TWriteSettings aSettings)
		{
			Borland.Vcl.TStream Result = default;
			Result = new Borland.Vcl.TMemoryStream();
			// Runs before SaveToStream, so this list is reset before every save.
			MvAuditStepModelsUnit.TStepMd.ClearGuidReadWriteList(MvAuditStepModelsUnit.TStepMd.fp.bmv);
			this.FAuditModelManager.ModelManager.SaveToStream(AuditAppUnit.Units.AuditAppUnit.AuditApp.Version.Internal.ToString(), Result, null);
			return Result;
		}
		static TMvXmlFormArchiveWriteEntry() => System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditModelManagerUnit.Units.AuditModelManagerUnit).TypeHandle);
		public TMvXmlFormArchiveWriteEntry(TAuditModelManager AuditModelManager, System.String aType, System.String aDescription) : base(AuditModelManager, aType, aDescription)
		{
		}
	}
}
