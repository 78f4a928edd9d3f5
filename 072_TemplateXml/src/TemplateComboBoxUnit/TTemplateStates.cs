/*
 * Bit flags marking a template as system, user, or both (3).
 */
using System;

namespace TemplateComboBoxUnit
{
	[Flags]
	public enum TTemplateStates : byte
	{
		tsSystem = 1,
		tsUser = 2
	}
}
