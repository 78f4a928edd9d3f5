// HelpSystemUnit: shows the help topic of a page or dialog through the help system that the program sets
// (073: THelpSystem.SetInterface(new HelpSystemMsHtmlHelp(...))).
namespace HelpSystemUnit
{
	public interface IHelpSystem
	{
		int GetMapNumber(string aTopicID);
		void ShowHelp(string aTopicID);
	}

	public static class THelpSystem
	{
		static IHelpSystem FInterface;
		public static void SetInterface(IHelpSystem Intf) { FInterface = Intf; }
		public static bool IsHelpSystemPresent() { return FInterface != null; }
		/// <summary>Without a help system there is no help to show.</summary>
		public static void ShowHelp(string aTopicID) { FInterface?.ShowHelp(aTopicID); }
	}
}

namespace HelpSystemUnit.Units
{
	public sealed class HelpSystemUnit { public static void __NamespaceInitializer__() { } }
}
