/*
 * Names TOpenDgdTemplatesEvent, TOpenDgdTemplatesServiceEvent and TOpenDgdTemplatesService through
 * private static fields; Initialize is empty.
 */
namespace OpenDgdTemplatesService.Units {
	using global::System;

	public sealed class OpenDgdTemplatesService {
		static OpenDgdTemplatesService() {
			Initialize();
		}
		public static void Initialize() {
		}
		static class TypeReferences {
			private static TOpenDgdTemplatesEvent TOpenDgdTemplatesEvent;
			private static TOpenDgdTemplatesServiceEvent TOpenDgdTemplatesServiceEvent;
			private static TOpenDgdTemplatesService TOpenDgdTemplatesService;
		}
	}
}
