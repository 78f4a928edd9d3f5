/*
 * Sets up and tears down the static lists shared by the package types: a list of free root ids
 * with a next-id counter, and a list of package CRC values. The static constructor first hooks
 * Finalization to process exit and then runs Initialization. The lists therefore exist once a
 * member of DelfPackageUnit is first used, and are freed when the process ends.
 */
using System;
using Borland.Delphi.Units;
using System;
using Borland.Vcl;
using Borland.Vcl.Units;
using DelfTypesUnit.Units;

namespace DelfPackageUnit.Units
{
	/// <summary>
	/// Пакет и его владельцы root/base.
	/// </summary>
	public sealed class DelfPackageUnit
	{
		static DelfPackageUnit()
		{
			AppDomain.CurrentDomain.ProcessExit += delegate { Finalization(); };
			Initialization();
		}

		/// <summary>
		/// Освобождает списки пакетов.
		/// </summary>
		public static void Finalization()
		{
			// FreeAndNil takes its argument by ref as object, so each field is copied into a
			// local, freed through it, and written back with as. The field is left null when the
			// local comes back null.
			object packageCrc = global::DelfPackageUnit.TDelfPackage.FPackageCrc;
			SysUtils.FreeAndNil(ref packageCrc);
			global::DelfPackageUnit.TDelfPackage.FPackageCrc = packageCrc as TStringList;
			object freeRootIdList = global::DelfPackageUnit.TRootIdManager.FFreeRootIdList;
			SysUtils.FreeAndNil(ref freeRootIdList);
			global::DelfPackageUnit.TRootIdManager.FFreeRootIdList = freeRootIdList as TStringList;
		}

		/// <summary>
		/// Создает списки пакетов.
		/// </summary>
		public static void Initialization()
		{
			global::DelfPackageUnit.TRootIdManager.FFreeRootIdList = new TStringList();
			global::DelfPackageUnit.TRootIdManager.FNextRootId = -1;
			global::DelfPackageUnit.TDelfPackage.FPackageCrc = new TStringList();
		}

        #region Nested type: TRootIdManager

        /// <summary>
        /// Для доступа к пакетам root/base.
        /// </summary>
        public sealed class TRootIdManager
        {
			#region private section

			internal static TStringList FFreeRootIdList;
			internal static int FNextRootId;

			#endregion private section
        }
        #endregion

        #region Nested type: TDelfPackage

        /// <summary>
        /// Пакет.
        /// </summary>
        public sealed class TDelfPackage
        {
			#region private section

			internal static TStringList FPackageCrc;

			#endregion private section
        }
        #endregion
	}
}
