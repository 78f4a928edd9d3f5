/*
 * The static constructor hooks process exit to Finalization, which frees the TContentManager
 * instance and writes the nulled value back. GetFirstModule splits module numbers off a
 * pipe-separated string.
 */
using System;
using Borland.Delphi;
using Borland.Vcl.Units;

namespace ContentManagerUnit.Units
{
    public sealed class ContentManagerUnit
    {
        static ContentManagerUnit()
        {
            AppDomain.CurrentDomain.ProcessExit += delegate { Finalization(); };
        }

        /// <summary>
        /// Pos counts from 1. For "3|7|9", Index is 2, ModNr becomes 3 and ModStr becomes "7|9". A
        /// last "9" gives ModNr 9 and leaves ModStr empty; an empty string returns false.
        /// </summary>
        internal static bool GetFirstModule(ref string ModStr, ref int ModNr)
        {
            int Index;
            bool Success = false;
            Index = Borland.Delphi.Units.System.Pos("|", ModStr);
            if (Index > 0)
            {
                ModNr = SysUtils.StrToInt(ModStr.Substring(0, Index - 1));
                ModStr = ModStr.Substring(Index);
                Success = true;
            }
            else if (!string.IsNullOrEmpty(ModStr))
            {
                ModNr = SysUtils.StrToInt(ModStr);
                ModStr = "";
                Success = true;
            }

            return Success;
        }

        public static void Finalization()
        {
            // A ref argument must match the parameter type exactly, so the instance goes through
            // an Object local, and the nulled result is copied back.
            Object obj = TContentManager.Instance;
            SysUtils.FreeAndNil(ref obj);
            TContentManager.Instance = obj as TContentManager;
        }
    }
}
