/*
 * Adapts a VCL TAction to the IExecuteCommand interface: Execute runs the wrapped action, or does
 * nothing when none was given. The remaining members forward the usual object helpers, such as
 * Free, ClassType and ClassName, to TObjectHelper. The static constructor runs the
 * ErrorRegistrationUnit unit initializer first.
 */
using System;
using System.Configuration.Assemblies;
using System.Data.SqlTypes;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml.XPath;

using Borland.Delphi;
using Borland.Vcl;

namespace ErrorRegistrationUnit
{
    [TUnitName("ErrorRegistrationUnit")]
    public partial class TExecuteAction : IExecuteCommand
    {
        /// <summary>
        /// The wrapped action; it may be null, in which case Execute does nothing.
        /// </summary>
        internal TAction FAction;

        public TExecuteAction(TAction Action)
        {
            FAction = Action;
        }

        /// <summary>
        /// The result of TAction.Execute is discarded, so callers cannot tell from this method
        /// whether the action ran.
        /// </summary>
        public void Execute()
        {
            if (FAction != null)
            {
                FAction.Execute();
            }
        }

        /// <summary>
        /// Forwards to TObjectHelper.Free; each member from here down to the static constructor
        /// likewise forwards to the matching TObjectHelper method.
        /// </summary>
        public void Free()
        {
            TObjectHelper.Free(this);
        }

        public TClass ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        [TMethodAttribute(4u)]
        public static string ClassName(TExecuteAction.yt Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethodAttribute(4u)]
        public static bool ClassNameIs(TExecuteAction.yt Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethodAttribute(4u)]
        public static TClass ClassParent(TExecuteAction.yt Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethodAttribute(4u)]
        public static System.Type ClassInfo(TExecuteAction.yt Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethodAttribute(4u)]
        public static bool InheritsFrom(TExecuteAction.yt Self, TClass AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethodAttribute(4u)]
        public static System.Reflection.MemberInfo MethodAddress(TExecuteAction.yt Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethodAttribute(4u)]
        public static string MethodName(TExecuteAction.yt Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        /// <summary>
        /// Runs the ErrorRegistrationUnit unit class's static constructor before this type is first
        /// used.
        /// </summary>
        static TExecuteAction()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ErrorRegistrationUnit.Units.ErrorRegistrationUnit).TypeHandle);
        }
    }

}
