/*
 * Command object attached to audit step error entries. It remembers a post Id and, when executed,
 * passes the command name "AuditStepViewCommand" and that Id to the application's
 * AuditApp.EnqueueCommand. The remaining members forward TObject-style calls to TObjectHelper, so
 * the class holds no other state.
 */
using AuditAppUnit;
using Borland.Vcl.Units;
using ErrorRegistrationUnit;

namespace MvAuditStepErrorUnit
{
    /// <summary>
    /// Auditstepcontroll execute.</summary>
    [global::Borland.Delphi.TUnitName("MvAuditStepErrorUnit")]
    internal partial class TExecuteAuditStep : global::ErrorRegistrationUnit.IExecuteCommand
    {
        /// <summary>
        /// The post Id is set once by the constructor. Execute passes it on unchanged, so an empty
        /// or null Id is handed over exactly as given.
        /// </summary>
        internal string FPost;
        public TExecuteAuditStep(string Post)
        {
            FPost = Post;
        }

        /// <summary>
        /// Makes one EnqueueCommand call per Execute, so executing the same object twice enqueues
        /// the command twice with the same post Id.
        /// </summary>
        public void Execute()
        {
            global::AuditAppUnit.Units.AuditAppUnit.AuditApp.EnqueueCommand("AuditStepViewCommand", FPost);
        }

        /// <summary>
        /// Free and the following TObject-style members delegate to TObjectHelper, passing either
        /// this or the MetaClass Self. None of them touches FPost.
        /// </summary>
        public void Free()
        {
            global::Borland.Delphi.TObjectHelper.Free(this);
        }
        [return: global::Borland.Delphi.TAliasType(typeof(global::Borland.Delphi.__na21253d601aa31a4612b438b))]
        public global::Borland.Delphi.__na21253d601aa31a4612b438b ClassType()
        {
            return global::Borland.Delphi.TObjectHelper.ClassType(this);
        }
        /// <summary>
        /// Class-level member: marked TMethod(4u) and taking MetaClass Self, it works on the class
        /// reference and needs no TExecuteAuditStep instance.
        /// </summary>
        [global::Borland.Delphi.TMethod(4u)]
        public static global::System.String ClassName(MetaClass Self)
        {
            return global::Borland.Delphi.TObjectHelper.ClassName(Self);
        }
        [global::Borland.Delphi.TMethod(4u)]
        public static global::System.Boolean ClassNameIs(MetaClass Self, [global::System.Runtime.InteropServices.In] global::System.String Name)
        {
            return global::Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }
        [global::Borland.Delphi.TMethod(4u)]
        [return: global::Borland.Delphi.TAliasType(typeof(global::Borland.Delphi.__na21253d601aa31a4612b438b))]
        public static global::Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(MetaClass Self)
        {
            return global::Borland.Delphi.TObjectHelper.ClassParent(Self);
        }
        [global::Borland.Delphi.TMethod(4u)]
        public static global::System.Type ClassInfo(MetaClass Self)
        {
            return global::Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }
        [global::Borland.Delphi.TMethod(4u)]
        public static global::System.Boolean InheritsFrom(MetaClass Self, global::Borland.Delphi.__na21253d601aa31a4612b438b AClass)
        {
            return global::Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }
        [global::Borland.Delphi.TMethod(4u)]
        public static global::System.Reflection.MemberInfo MethodAddress(MetaClass Self, [global::System.Runtime.InteropServices.In] global::System.String AName)
        {
            return global::Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }
        [global::Borland.Delphi.TMethod(4u)]
        public static global::System.String MethodName(MetaClass Self, global::System.Reflection.MemberInfo ACode)
        {
            return global::Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        }
        public global::System.Object FieldAddress([global::System.Runtime.InteropServices.In] global::System.String AName)
        {
            return global::Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }
        public void Dispatch(ref global::System.Object Message)
        {
            global::Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }

    }
}
