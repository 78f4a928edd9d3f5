/*
 * Holds a caption, an xcl name and a default-selected flag, all set in the constructor and
 * changeable through properties with no validation. The rest of the class forwards object-level
 * operations (freeing, class name and parent queries, method and field lookup, message dispatch)
 * to TObjectHelper. The instance methods pass this, and the static ones pass the Meta class
 * reference Self.
 */
using System;

namespace GenericCheckListFrameUnit
{
    using System;
    using System.ComponentModel;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Borland.Delphi;

    [Borland.Delphi.TUnitNameAttribute("GenericCheckListFrameUnit")]
    public partial class TMultCheckItem
    {
        internal string FCaption;
        
        internal string FXclName;
        
        internal bool FDefaultSelected;
        
        /// <summary>
        /// Stores the three values unchanged. Null or empty strings are accepted as given.
        /// </summary>
        public TMultCheckItem([In] string Caption, [In] string XclName, bool DefaultSelected)
        {
            FCaption = Caption;
            FXclName = XclName;
            FDefaultSelected = DefaultSelected;
        }
        
        /// <summary>
        /// Browsable(false) hides these properties from design-time property browsers. They are
        /// read and written only from code.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public string Caption
        {
            get
            {
                return FCaption;
            }
            set
            {
                this.FCaption = value;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string XclName
        {
            get
            {
                return FXclName;
            }
            set
            {
                this.FXclName = value;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public bool DefaultSelected
        {
            get
            {
                return FDefaultSelected;
            }
            set
            {
                this.FDefaultSelected = value;
            }
        }
        
        /// <summary>
        /// Freeing is delegated to TObjectHelper rather than done here.
        /// </summary>
        public void Free()
        {
            TObjectHelper.Free(this);
        }
        
        [return: Borland.Delphi.TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
        public __na21253d601aa31a4612b438b ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        /// <summary>
        /// Static members take Meta Self, the class reference, and pass it on to TObjectHelper.
        /// Callers use TMultCheckItem.Meta.Instance, the same way other classes here are called.
        /// </summary>
        [Borland.Delphi.TMethodAttribute(4)]
        public static string ClassName(Meta Self)
        {
            return TObjectHelper.ClassName(Self);
        }
        
        [Borland.Delphi.TMethodAttribute(4)]
        public static bool ClassNameIs(Meta Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }
        
        [Borland.Delphi.TMethodAttribute(4)]
        [return: Borland.Delphi.TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(Meta Self)
        {
            return TObjectHelper.ClassParent(Self);
        }
        
        [Borland.Delphi.TMethodAttribute(4)]
        public static Type ClassInfo(Meta Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }
        
        [Borland.Delphi.TMethodAttribute(4)]
        public static bool InheritsFrom(Meta Self, __na21253d601aa31a4612b438b AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }
        
        [Borland.Delphi.TMethodAttribute(4)]
        public static MemberInfo MethodAddress(Meta Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }
        
        [Borland.Delphi.TMethodAttribute(4)]
        public static string MethodName(Meta Self, MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }
        
        /// <summary>
        /// Looks up a field of this instance by name through TObjectHelper.
        /// </summary>
        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }
        
        /// <summary>
        /// Message is passed by ref so the handler TObjectHelper reaches can change it.
        /// </summary>
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
        
        static TMultCheckItem()
        {
            // Makes sure the unit's class constructor has run before this type is first used.
            RuntimeHelpers.RunClassConstructor(typeof(GenericCheckListFrameUnit.Units.GenericCheckListFrameUnit).TypeHandle);
        }
    }
}
