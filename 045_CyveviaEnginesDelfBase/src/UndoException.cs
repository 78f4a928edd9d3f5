/*
 * A serializable application exception that can be created with or without a message.
 */
using Cyvevia;

namespace Cyvevia.Engines.Delf.Base
{
	[System.Serializable]
	public class UndoException : System.ApplicationException {
		public UndoException() {}
		public UndoException(string s) : base(s) {}
	}
}
