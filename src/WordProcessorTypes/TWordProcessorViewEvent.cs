// The product's word-processor view event (unit WordProcessorTypes), fired as a custom event so the open view of a model
// can act on a command (save before the document is read); written from its caller in 047.
namespace WordProcessorTypes
{
	public class TWordProcessorViewEvent
	{
		public TWordProcessorViewCommand Command;
		public object Model, ModelManager;
		public TWordProcessorViewEvent(TWordProcessorViewCommand aCommand, object aModel, object aModelManager) { Command = aCommand; Model = aModel; ModelManager = aModelManager; }
		public void Free() { }
	}
}
