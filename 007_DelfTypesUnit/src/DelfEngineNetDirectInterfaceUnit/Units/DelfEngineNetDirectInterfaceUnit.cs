/*
 * Declares TNotifyApp, a delegate that takes one untyped object and returns a string, and
 * TDelfNetDirect, a sealed class that declares no members.
 */
using System;
using Borland.Delphi.Units;
using Borland.Vcl.Units;

namespace DelfEngineNetDirectInterfaceUnit.Units
{
	/// <summary>
	/// ApiSystem для Dll
	/// </summary>
	public sealed class DelfEngineNetDirectInterfaceUnit
	{
        #region Nested type: TNotifyApp

        /// <summary>
        /// Уведомление приложения.
        /// </summary>
        public delegate string TNotifyApp(Object parameters);
        #endregion

        #region Nested type: TDelfNetDirect

        public sealed class TDelfNetDirect
        {
        }
        #endregion
	}
}
