/*
 * Holds two readonly ushort arrays and RemoveTags, which rewrites a string passed by reference by
 * stepping from one '[' ... ']' section to the next. The static constructor fills the arrays
 * first, then forces the initialisers of the listed units to run in the order written, then calls
 * the empty Initialize. RemoveTags gathers its output in a 256-byte short-string buffer, Acc, and
 * at the end joins the buffer's content with whatever is left in Text.
 */
using System.Runtime.CompilerServices;

namespace CtlLabel.Units
{
    using Borland.Delphi.Units;
    using Borland.Vcl.Units;
    using CompRtti.Units;
    using CtlType.Units;
    using DelfViewBridgeUnit.Units;
    using DelfControlUnit.Units;
    using DelfControlCommandParams.Units;
    using ControlOwnerUnit.Units;
    using LogUnit.Units;
    using CyveviaSystemUtils.Units;
    using CtlBtn.Units;
    using CtlConst.Units;
    using DelfTypesUnit.Units;
    using MelneDex.Units;
    using EvdeVel.Units;
    using SimpleObjects.Units;
    using DelfAddressUnit.Units;
    using BelvaLin.Units;

    public sealed class CtlLabel
    {
        /// <summary>
        /// readonly fixes the array reference but not its elements, so code holding either array
        /// can still change its values; this one has indexes 0 to 2, WordWraps 0 and 1.
        /// </summary>
        public static readonly ushort[] LabelAlignments;
        public static readonly ushort[] WordWraps;
        static CtlLabel()
        {
            // Both arrays are assigned before any RunClassConstructor call, so they are already
            // set if a dependent unit's initializer reaches back into this type while this one is
            // still running.
            LabelAlignments = new ushort[3] { 0, 2, 1 };
            WordWraps = new ushort[2] { 0, 16 };
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::CompRtti.Units.CompRtti).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::CtlType.Units.CtlType).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::DelfViewBridgeUnit.Units.DelfViewBridgeUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::DelfControlUnit.Units.DelfControlUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::DelfControlCommandParams.Units.DelfControlCommandParams).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::ControlOwnerUnit.Units.ControlOwnerUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.WinUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::LogUnit.Units.LogUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::CyveviaSystemUtils.Units.CyveviaSystemUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::CtlBtn.Units.CtlBtn).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::CtlConst.Units.CtlConst).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::DelfTypesUnit.Units.DelfTypesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::MelneDex.Units.MelneDex).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::EvdeVel.Units.EvdeVel).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::SimpleObjects.Units.SimpleObjects).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::DelfAddressUnit.Units.DelfAddressUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::BelvaLin.Units.BelvaLin).TypeHandle);
            Initialize();
        }
        /// <summary>
        /// If Text holds no '[' with a ']' somewhere after it, the loop is skipped and the final
        /// concatenation joins the untouched buffer with the unchanged Text.
        /// </summary>
        public static void RemoveTags(ref string Text)
        {
            Borland.Delphi.ShortString Acc;
            byte Start;
            // The first byte of the buffer is cleared before use; each pass replaces Acc's content
            // with its old content concatenated with a piece of Text, passing 255 as the limit.
            Acc.Data = new byte[256];
            Acc.Data[0] = 0;
            // Pos is 1-based and returns 0 when not found, while Substring is 0-based, so
            // Text.Substring(Start) begins just after the '['. For "ab[c]" Start is 3 and the
            // checked tail is "c]", which holds ']', so the loop runs.
            Start = (byte)(uint)Borland.Delphi.Units.System.Pos("[", Text);
            if (Start > 0 && Borland.Delphi.Units.System.Pos("]", Text.Substring(Start)) == 0) Start = 0;
            if (Start > 0)
                do
                {
                    ref byte[] r = ref Acc.Data;
                    byte[] l = new byte[256];
                    Borland.Delphi.Units.System.__nf957b88e6f47dace8bdf982e(ref l, 255 /* high(s) */, string.Concat(Borland.Delphi.Units.System.__n433a4fb8f6cf7cb9320e9275(Acc.Data), Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(Text, 1, Start - 1)));
                    Borland.Delphi.Units.System.__n09688b0716ad84475c4fbc4d(ref r, l);
                    Borland.Delphi.Units.System.__n69a0037439630d3c9fbaef53(ref Text, 1, Start);
                    // Text[0] is the first character; when it is 'G' the comma step is applied one
                    // extra time before the common one.
                    if (Text[0] == 'G') Borland.Delphi.Units.System.__n69a0037439630d3c9fbaef53(ref Text, 1, (int)(uint)Borland.Delphi.Units.System.Pos(",", Text));
                    Borland.Delphi.Units.System.__n69a0037439630d3c9fbaef53(ref Text, 1, (int)(uint)Borland.Delphi.Units.System.Pos(",", Text));
                    // Start now holds the first ']' in the Text left by the comma steps and is
                    // used the same way the '[' position was above.
                    Start = (byte)(uint)Borland.Delphi.Units.System.Pos("]", Text);
                    ref byte[] r2 = ref Acc.Data;
                    byte[] l2 = new byte[256];
                    Borland.Delphi.Units.System.__nf957b88e6f47dace8bdf982e(ref l2, 255 /* high(s) */, string.Concat(Borland.Delphi.Units.System.__n433a4fb8f6cf7cb9320e9275(Acc.Data), Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(Text, 1, Start - 1)));
                    Borland.Delphi.Units.System.__n09688b0716ad84475c4fbc4d(ref r2, l2);
                    Borland.Delphi.Units.System.__n69a0037439630d3c9fbaef53(ref Text, 1, Start);
                    // Each further pass needs the same test as on entry, a '[' with a ']' after
                    // it; otherwise Start becomes 0 and the loop ends.
                    Start = (byte)(uint)Borland.Delphi.Units.System.Pos("[", Text);
                    if (Start > 0 && Borland.Delphi.Units.System.Pos("]", Text.Substring(Start)) == 0) Start = 0;
                }
                while (!(Start == 0));
            Text = string.Concat(Borland.Delphi.Units.System.__n433a4fb8f6cf7cb9320e9275(Acc.Data), Text);
            return;
        }
        public static void Initialize()
        {
        }
    }
}
