/*
 * Defines the abstract base for the language-specific checklist answer helpers. Subclasses supply
 * a fixed language code and the rule that decides whether a checklist row is disabled. The
 * remaining instance and static members forward standard object operations to Borland.Delphi's
 * TObjectHelper. A caller creates one concrete subclass, calls IsDisabledRow once, reads the
 * result and both ref outputs, and then frees the helper.
 */
namespace CheckListAnswer_InfoSystBaseUnit
{

	using Borland.Delphi;
    using System.Runtime.InteropServices;
    using MvModelUnit;

    [TUnitNameAttribute("CheckListAnswer_InfoSystBaseUnit")]public abstract partial class TChLiAnswer_InfoSysBase
	{
		/// <summary>
		/// Supplies the value behind LocalLanguage; each subclass returns its own fixed code.
		/// </summary>
		protected internal abstract string GetLocalLanguage();
        /// <summary>
        /// Decides whether checklist row ARow is disabled. Implementations always overwrite
        /// AnswerStr with guidance text and UpdateIndex with a branch number, so both act as
        /// outputs even though they are passed by ref.
        /// </summary>
        public abstract bool IsDisabledRow(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, System.Int32 ARow, ref string AnswerStr, ref System.Int32 UpdateIndex);
        /// <summary>
        /// Browsable(false) keeps this computed property out of designer property grids. The value
        /// is never stored; it always comes from the subclass override of GetLocalLanguage.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public string LocalLanguage
        {
            get
            {
                return GetLocalLanguage();
            }
        }
        /// <summary>
        /// Releases the instance through TObjectHelper, the same route the model code uses when it
        /// frees a helper after one IsDisabledRow call.
        /// </summary>
        public void Free()
        {
        	TObjectHelper.Free(this);
        }
        
        [return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
        public __na21253d601aa31a4612b438b ClassType()
        {
        	return TObjectHelper.ClassType(this);
        }
        
        [TMethodAttribute((byte)4)]
        static public string ClassName(TChLiAnswer_InfoSysBase.iw Self)
        {
        	return TObjectHelper.ClassName(Self);
        }
        
        [TMethodAttribute((byte)4)]
        static public bool ClassNameIs(TChLiAnswer_InfoSysBase.iw Self, [In]string Name)
        {
        	return TObjectHelper.ClassNameIs(Self, Name);
        }
        
        [TMethodAttribute((byte)4)]
        [return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
        static public __na21253d601aa31a4612b438b ClassParent(TChLiAnswer_InfoSysBase.iw Self)
        {
        	return TObjectHelper.ClassParent(Self);
        }
        
        [TMethodAttribute((byte)4)]
        static public System.Type ClassInfo(TChLiAnswer_InfoSysBase.iw Self)
        {
        	return TObjectHelper.ClassInfo(Self);
        }
        
        [TMethodAttribute((byte)4)]
        static public bool InheritsFrom(TChLiAnswer_InfoSysBase.iw Self, __na21253d601aa31a4612b438b AClass)
        {
        	return TObjectHelper.InheritsFrom(Self, AClass);
        }
        
        [TMethodAttribute((byte)4)]
        static public System.Reflection.MemberInfo MethodAddress(TChLiAnswer_InfoSysBase.iw Self, [In]string AName)
        {
        	return TObjectHelper.MethodAddress(Self, AName);
        }
        
        [TMethodAttribute((byte)4)]
        static public string MethodName(TChLiAnswer_InfoSysBase.iw Self, System.Reflection.MemberInfo ACode)
        {
        	return TObjectHelper.MethodName(Self, ACode);
     	}
        
        public object FieldAddress([In]string AName)
        {
        	return TObjectHelper.FieldAddress(this, AName);
        }
        
        public void Dispatch(ref object Message)
        {
        	TObjectHelper.Dispatch(this, ref Message);
        }

		/// <summary>
		/// Forces the unit-level class constructor to run before this type is first used, so
		/// whatever that unit initializes is ready before any helper exists.
		/// </summary>
		static TChLiAnswer_InfoSysBase()
		{
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CheckListAnswer_InfoSystBaseUnit.Units.CheckListAnswer_InfoSystBaseUnit).TypeHandle);
		}
		public TChLiAnswer_InfoSysBase()
		: base()
		{
		}
    }
}
