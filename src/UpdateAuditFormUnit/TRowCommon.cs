// 001: the CreateCommon marker under the name the update form's callers use, with the constructor taking it.
namespace UpdateAuditFormUnit
{
	partial class TRowCommon
	{
		internal enum aez : byte { Default = 0 }
		public TRowCommon(string Header, MvAuditStepModelsUnit.TStepMd StepModel, string Post, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, aez Marker) : this(Header, StepModel, Post, AppStorageUnit, TCreateCommonMarker.Default) { }
	}
}
