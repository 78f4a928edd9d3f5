/*
 * Plain holder pairing a caption with a string and an integer value; its static constructor first
 * runs the ReTypes unit initializer.
 */
namespace ReTypes
{
    using Borland.Delphi;
    using Borland.Delphi.System;

    public class TCaptionValueBox
    {
        static TCaptionValueBox()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.ReTypes).TypeHandle);
        }

        public string Caption;
        public string StrValue;
        public int IntValue;
    }
}
