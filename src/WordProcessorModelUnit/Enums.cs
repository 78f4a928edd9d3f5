// The notification codes a word-processor model sends its observers (view read, view changed, reload, save, text logo inserted),
// which the first commit names as Enums.wpoc... and does not declare.
namespace WordProcessorModelUnit
{
	public enum Enums : byte { wpocGetViewChanged, wpocSetViewChanged, wpocReloadDocument, wpocSaveView, wpocInsertTextLogo }
}
