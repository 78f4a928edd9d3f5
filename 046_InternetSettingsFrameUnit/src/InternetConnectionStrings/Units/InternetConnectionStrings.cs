using System;
using Borland.Vcl;

using Borland.Vcl.Units;
using Borland.Delphi.Units;
using Borland.Delphi;

namespace InternetConnectionStrings.Units
{
    /// <summary>
    /// Resource keys for localised messages. Each constant is a "unit:name" key that LoadResString
    /// resolves to text, not the text shown to the user.
    /// </summary>
    public sealed class InternetConnectionStrings
    {
        /// <summary>
        /// Windows line break, for building multi-line messages.
        /// </summary>
        public const System.String NewLine = "\r\n";
        [Borland.Delphi.TResourceKeyStringAttribute()]
        public const System.String QuestionPasswordDontMatch = @"InternetConnectionStrings:QuestionPasswordDontMatch";
        [Borland.Delphi.TResourceKeyStringAttribute()]
        public const System.String YouHaveNoInternetConnectionStr = @"InternetConnectionStrings:YouHaveNoInternetConnectionStr";
        [Borland.Delphi.TResourceKeyStringAttribute()]
        public const System.String DoYouWantToGoToTheWebPageStr = @"InternetConnectionStrings:DoYouWantToGoToTheWebPageStr";
        static InternetConnectionStrings()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InternetConnectionStrings).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            Initialization();
        }
        public static void Initialization() { }
    }
}
