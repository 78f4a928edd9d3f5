/*
 * Creates and deletes package roots and caches a CRC of a local .jar file. CreateRoot takes a root
 * id from TRootIdManager when asked for -1, puts it in a TBinMsgArgObj and sends notification 303
 * through Delf interface instance 0. DeleteRoot sends notification 305 between the pre- and
 * post-delete hooks, and returns the id to the manager only when the notification succeeds. GetCrc
 * computes the CRC32 of "Root.jar" beside the executable once per package id and keeps it in a
 * shared string list. TRootIdManager hands out ids from static shared state: a list of freed ids,
 * then a counter for new ones.
 */
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace DelfPackageUnit
{
    [TUnitName("DelfPackageUnit")]
    public partial class TDelfPackage
    {

        /// <summary>
        /// <para> Contains the crc values of the local .jar package, by package id </para>
        /// </summary>
        internal static TStringList FPackageCrc;
        /// <summary>
        /// <para> Create a new package root </para>
        /// </summary>
        /// <returns> Result = True: root could be create; False: root could not be created </returns>
        /// <param name = "PackageId"> package id </param>
        /// <param name = "Root"> On input: 'Root' = -1: the next free root is used; otherwise the root
        /// that should be used. On output it contains the real root id.
        /// </param>
        public static bool CreateRoot([In] string PackageId, ref int Root)

        {
            bool l;
            DelfTypesUnit.TBinMsgArgObj s = new DelfTypesUnit.TBinMsgArgObj();

            try

            {
                // Example: with an empty free list and FNextRootId at 0, Root becomes 1 and the
                // caller sees 1 through the ref parameter.
                if (Root == -1)
                    Root = TRootIdManager.GetFreeRootId(TRootIdManager.MetaTRootIdManager.Instance);
                s.BinPath.Root = Root;
                // The result of CreateRoot is the notification's result; the root id is chosen
                // before the notification is sent.
                l = DelfInterfaceUnit.TDelfInterface.GetInstance(0).NotifyDelf(303, s);
            }

            finally

            {
                // Freeing in finally releases the argument object even when GetFreeRootId or
                // NotifyDelf throws, in which case nothing is returned.
                s.Free();
            }
            return l;
        }/*CreateRoot*/

        /// <summary>
        /// <para> Deletes an existing (dynamic) root. </para>
        /// </summary>
        /// <returns> Result = True: deleting successful; False: deleting failed
        /// </returns>
        /// <param name = "PackageId"> package id </param>
        /// <param name = "Root"> root that should be deleted </param>
        public static bool DeleteRoot([In] string PackageId, int Root)

        {
            DelfTypesUnit.TBinMsgArgObj l = new DelfTypesUnit.TBinMsgArgObj();
            bool s;
            try
            {
                l.BinPath.Root = Root;
                // The pre-delete hook runs before the notification, whatever the notification's
                // outcome is.
                DelfInterfaceUnit.TDelfInterface.GetInstance(0).DoPreDeleteRoot(PackageId, Root);
                s = DelfInterfaceUnit.TDelfInterface.GetInstance(0).NotifyDelf(305, l);
                // The id is recycled and the post-delete hook runs only on success; after a failed
                // notification the root id stays allocated.
                if (s) {
                    TRootIdManager.SetRootIdFree(TRootIdManager.MetaTRootIdManager.Instance, Root);
                    DelfInterfaceUnit.TDelfInterface.GetInstance(0).DoPostDeleteRoot(PackageId, Root);
                }
            }
            finally
            {
                l.Free();
            }
            return s;
        }/*DeleteRoot*/

        /// <summary>
        /// <para> Returns the crc of the local .jar package </para>
        /// </summary>
        public static string GetCrc([In] string PackageId)
        {
            // get_Values reads the "PackageId=value" entry; an empty result means no CRC is cached
            // yet for this id.
            var l = FPackageCrc.get_Values(PackageId);
            if (string.IsNullOrEmpty(l)) {
                // The path is the directory of ParamStr(0), the executable, plus "Root.jar", so
                // every package id reads the same file.
                string s = Borland.Vcl.Units.SysUtils.ExtractFilePath(Borland.Delphi.Units.System.ParamStr(0)) + "Root" + ".jar";
                if (!Borland.Vcl.Units.SysUtils.FileExists(s))
                {
                    // Nothing is cached before this throw, so a later call looks for the file
                    // again.
                    throw new System.Exception(Borland.Vcl.Units.SysUtils.Format("TDelfPackage.GetCrc: \"%s\" not found.", new object[] { s }));
                }
                Borland.Delphi.AnsiString @as = new Borland.Delphi.AnsiString();
                // The path is turned into bytes with the system default code page, because the CRC
                // routine takes an AnsiString.
                @as.Data = System.Text.Encoding.Default.GetBytes(s);
                l = Borland.Vcl.Units.SysUtils.IntToStr(CYVEVIACrc32Unit.TMEPCrc32.Crc32OfFile(@as));
                // The CRC is stored as a decimal string, so later calls for this package id return
                // it without reading the file.
                FPackageCrc.set_Values(PackageId, l);
            }

            return l;
        }/*GetCrc*/

		public void Free() => TObjectHelper.Free(this);
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType() => TObjectHelper.ClassType(this);
		[TMethod(4u)]
		public static string ClassName(MetaTDelfPackage Self) => TObjectHelper.ClassName(Self);
		[TMethod(4u)]
		public static bool ClassNameIs(MetaTDelfPackage Self, [In] string Name) => TObjectHelper.ClassNameIs(Self, Name);
		[TMethod(4u)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(MetaTDelfPackage Self) => TObjectHelper.ClassParent(Self);
		[TMethod(4u)]
		public static System.Type ClassInfo(MetaTDelfPackage Self) => TObjectHelper.ClassInfo(Self);
		[TMethod(4u)]
		public static bool InheritsFrom(MetaTDelfPackage Self, __na21253d601aa31a4612b438b AClass) => TObjectHelper.InheritsFrom(Self, AClass);
		[TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(MetaTDelfPackage Self, [In] string AName) => TObjectHelper.MethodAddress(Self, AName);
		[TMethod(4u)]
		public static string MethodName(MetaTDelfPackage Self, System.Reflection.MemberInfo ACode) => TObjectHelper.MethodName(Self, ACode);
		public object FieldAddress([In] string AName) => TObjectHelper.FieldAddress(this, AName);
		public void Dispatch(ref object Message) => TObjectHelper.Dispatch(this, ref Message);
		/// <summary>
		/// Runs the unit class's static constructor first, so the unit's initialization has run
		/// before any TDelfPackage member is used.
		/// </summary>
		static TDelfPackage() { System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfPackageUnit.Units.DelfPackageUnit).TypeHandle); }

        public TDelfPackage()
        {
        }/*TDelfPackage*/
    }/*TDelfPackage*/


	[TUnitName("DelfPackageUnit")]
	public partial class TRootIdManager
	{
		/// <summary>
		/// Freed root ids, stored as decimal strings and reused last in, first out.
		/// </summary>
		internal static TStringList FFreeRootIdList;
		/// <summary>
		/// Highest id handed out so far; it is incremented before use, so a fresh id is always one
		/// more than the previous fresh one.
		/// </summary>
		internal static int FNextRootId;
		[TMethod(4u)]
		public static int GetFreeRootId(MetaTRootIdManager Self)
		{
			int r;
			// Example: ids 1 to 3 are handed out, then 2 and 3 are freed, leaving ["2","3"]; the
			// next calls return 3, then 2, then 4.
			if (FFreeRootIdList.Count > 0)
			{
				r = Borland.Vcl.Units.SysUtils.StrToInt(FFreeRootIdList[FFreeRootIdList.Count - 1]);
				FFreeRootIdList.Delete(FFreeRootIdList.Count - 1);
			}
			else
			{
				FNextRootId++;
				r = FNextRootId;
			}
			return r;
		}/*GetFreeRootId*/

		/// <summary>
		/// No duplicate check is made: an id freed twice is listed twice and can be handed out
		/// twice.
		/// </summary>
		[TMethod(4u)]
		public static void SetRootIdFree(MetaTRootIdManager Self, int RootId) => FFreeRootIdList.Add(Borland.Vcl.Units.SysUtils.IntToStr(RootId));
		public void Free() => TObjectHelper.Free(this);
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType() => TObjectHelper.ClassType(this);
		[TMethod(4u)]
		public static string ClassName(MetaTRootIdManager Self) => TObjectHelper.ClassName(Self);
		[TMethod(4u)]
		public static bool ClassNameIs(MetaTRootIdManager Self, [In] string Name) => TObjectHelper.ClassNameIs(Self, Name);
		[TMethod(4u)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(MetaTRootIdManager Self) => TObjectHelper.ClassParent(Self);
		[TMethod(4u)]
		public static System.Type ClassInfo(MetaTRootIdManager Self) => TObjectHelper.ClassInfo(Self);
		[TMethod(4u)]
		public static bool InheritsFrom(MetaTRootIdManager Self, __na21253d601aa31a4612b438b AClass) => TObjectHelper.InheritsFrom(Self, AClass);
		[TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(MetaTRootIdManager Self, [In] string AName) => TObjectHelper.MethodAddress(Self, AName);
		[TMethod(4u)]
		public static string MethodName(MetaTRootIdManager Self, System.Reflection.MemberInfo ACode) => TObjectHelper.MethodName(Self, ACode);
		public object FieldAddress([In] string AName) => TObjectHelper.FieldAddress(this, AName);
		public void Dispatch(ref object Message) => TObjectHelper.Dispatch(this, ref Message);
		/// <summary>
		/// Like TDelfPackage, this forces the unit class's static constructor so the unit is
		/// initialized before the static fields are used.
		/// </summary>
		static TRootIdManager() { System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfPackageUnit.Units.DelfPackageUnit).TypeHandle); }

		public TRootIdManager()
		{
		}/*TRootIdManager*/
	}/*TRootIdManager*/
}/*DelfPackageUnit*/
