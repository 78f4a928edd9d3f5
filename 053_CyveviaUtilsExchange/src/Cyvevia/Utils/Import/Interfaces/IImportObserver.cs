/*
 * Lets import code report progress to an observer as a percentage.
 */
using System;
using System.Runtime.InteropServices;

namespace Cyvevia.Utils.Import.Interfaces
{
	[
	  ComVisible (true),
	  Guid ("860A39E8-AF52-494B-B114-09032986F481")
	]
	public interface IImportObserver
	{
		void Progress(int Percent);
	}
}
