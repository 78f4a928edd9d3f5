/*
 * Supplies a metaclass for each of six content manager types, so code holding a class reference
 * can create instances without naming the type. Every metaclass follows one pattern. Its
 * constructor stores the described type's handle in FInstanceTypeHandle, a method named
 * __n44d8890f883820620ec58307 passes its arguments straight to a matching constructor, and a
 * static constructor builds the private Instance and then forces the described type's class
 * constructor. All factory methods are public virtual except TContentManager's, which is protected
 * internal and takes no arguments.
 */
namespace ContentManagerUnit
{
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

[Borland.Delphi.TUnitNameAttribute("ContentManagerUnit")]
public partial class TContentManager : System.IDisposable
{
    /// <summary>
    /// The parameterless factory is protected internal, so only this assembly and subclasses can
    /// create TContentManager objects through the metaclass; the component code reaches the manager
    /// through GetInstance instead.
    /// </summary>
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class MetaTContentManager : Borland.Delphi.__na21253d601aa31a4612b438b
    {
        public MetaTContentManager()
        {
            FInstanceTypeHandle = typeof(TContentManager).TypeHandle;
        }

        protected internal virtual object __n44d8890f883820620ec58307()
        {
            return new TContentManager();
        }
        
        /// <summary>
        /// Running TContentManager's class constructor right after creating Instance means that
        /// class's static state is set before the metaclass hands out objects.
        /// </summary>
        static MetaTContentManager()
        {
            Instance = new MetaTContentManager();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TContentManager).TypeHandle);
        }

        private static readonly MetaTContentManager Instance;
    }
}

[Borland.Delphi.TUnitNameAttribute("ContentManagerUnit")]
public partial class TFileObj
{
    [System.Runtime.InteropServices.ComVisible(false)]
    [System.CLSCompliant(false)]
    public class MetaTFileObj : Borland.Delphi.__na21253d601aa31a4612b438b
    {
        public MetaTFileObj()
        {
            FInstanceTypeHandle = typeof(TFileObj).TypeHandle;
        }

        /// <summary>
        /// Arguments reach the TFileObj constructor in the same order. Hidden and DynamicCreate
        /// carry a metadata default of false; the other twelve parameters carry none.
        /// </summary>
        public virtual object __n44d8890f883820620ec58307(int Level, bool IsMenu, string Code, string Text, bool ValidDoc, string HelpContext, TEngineType TypeOfEngine, bool HasQuery, bool IsCaseParent, bool IsCaseDoc, string Modules, bool Demo, [System.Runtime.InteropServices.DefaultParameterValue(false)] bool Hidden, [System.Runtime.InteropServices.DefaultParameterValue(false)] bool DynamicCreate)
        {
            return new TFileObj(Level, IsMenu, Code, Text, ValidDoc, HelpContext, TypeOfEngine, HasQuery, IsCaseParent, IsCaseDoc, Modules, Demo, Hidden, DynamicCreate);
        }
        
        static MetaTFileObj()
        {
            Instance = new MetaTFileObj();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TFileObj).TypeHandle);
        }

        private static readonly MetaTFileObj Instance;
    }
}

[Borland.Delphi.TUnitNameAttribute("ContentManagerUnit")]
public partial class TTip
{
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class MetaTTip : Borland.Delphi.__na21253d601aa31a4612b438b
    {
        public MetaTTip()
        {
            FInstanceTypeHandle = typeof(TTip).TypeHandle;
        }

        /// <summary>
        /// Msg and Help, both int, go to the TTip constructor in that order.
        /// </summary>
        public virtual object __n44d8890f883820620ec58307(int Msg, int Help)
        {
            return new TTip(Msg, Help);
        }
        
        static MetaTTip()
        {
            Instance = new MetaTTip();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TTip).TypeHandle);
        }

        private static readonly MetaTTip Instance;
    }
}

internal partial class TObserverHelper
{
    [System.Runtime.InteropServices.ComVisible(false)]
    [System.CLSCompliant(false)]
    public class MetaTObserverHelper : Borland.Delphi.__na21253d601aa31a4612b438b
    {
        public MetaTObserverHelper()
        {
            FInstanceTypeHandle = typeof(TObserverHelper).TypeHandle;
        }

        /// <summary>
        /// Passes the TNotifyEvent callback as the only constructor argument of a new
        /// TObserverHelper.
        /// </summary>
        public virtual object __n44d8890f883820620ec58307(TNotifyEvent Callback)
        {
            return new TObserverHelper(Callback);
        }
        
        static MetaTObserverHelper()
        {
            Instance = new MetaTObserverHelper();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TObserverHelper).TypeHandle);
        }

        private static readonly MetaTObserverHelper Instance;
    }
}

[Borland.Delphi.TUnitNameAttribute("ContentManagerUnit")]
public partial class TContentManagerException : System.Exception
{
    [System.Runtime.InteropServices.ComVisible(false)]
    [System.CLSCompliant(false)]
    public class MetaTContentManagerException : Borland.Delphi.__na21253d601aa31a4612b438b
    {
        public MetaTContentManagerException()
        {
            FInstanceTypeHandle = typeof(TContentManagerException).TypeHandle;
        }

        /// <summary>
        /// The three overloads match the no-argument, message, and message-plus-inner-exception
        /// constructors, so the exception can be created through its class reference in any of
        /// those forms.
        /// </summary>
        public virtual object __n44d8890f883820620ec58307()
        {
            return new TContentManagerException();
        }

        public virtual object __n44d8890f883820620ec58307(string message)
        {
            return new TContentManagerException(message);
        }

        public virtual object __n44d8890f883820620ec58307(string message, System.Exception innerException)
        {
            return new TContentManagerException(message, innerException);
        }
        
        static MetaTContentManagerException()
        {
            Instance = new MetaTContentManagerException();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TContentManagerException).TypeHandle);
        }

        private static readonly MetaTContentManagerException Instance;
    }
}

[Borland.Delphi.TUnitNameAttribute("ContentManagerUnit")]
public partial class TModuleDescription
{
    [System.Runtime.InteropServices.ComVisible(false)]
    [System.CLSCompliant(false)]
    public class MetaTModuleDescription : Borland.Delphi.__na21253d601aa31a4612b438b
    {
        public MetaTModuleDescription()
        {
            FInstanceTypeHandle = typeof(TModuleDescription).TypeHandle;
        }

        /// <summary>
        /// IndexNo, Number and Name go to the TModuleDescription constructor in that order.
        /// </summary>
        public virtual object __n44d8890f883820620ec58307(int IndexNo, int Number, string Name)
        {
            return new TModuleDescription(IndexNo, Number, Name);
        }
        
        static MetaTModuleDescription()
        {
            Instance = new MetaTModuleDescription();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TModuleDescription).TypeHandle);
        }

        private static readonly MetaTModuleDescription Instance;
    }
}

}
