/*
 * Keeps lightweight person records, each holding id, name and Ssn strings, in a plain VCL TList,
 * and frees every entry when the list is destroyed. TtiPersonLight itself holds only the three
 * public strings, plus TObject-style members that forward to TObjectHelper.
 */
using System;
using Borland.Delphi;

namespace tiPersonLightListUnit
{
    using TObject = Borland.Delphi.TObject;

    // Список информации о физических лицах через объекты tiPersonLight
    [TUnitNameAttribute("tiPersonLightListUnit")]
	public class TtiPersonLightList : Borland.Vcl.TList
	{
        // уничтожение объекта
        public override void Destroy()
        {
            // The base TList does not free its entries, so each item is freed here before
            // base.Destroy runs. With Count 0 the loop is skipped. An entry that is null, or is
            // not a TtiPersonLight, makes the as-cast return null, and the Free call then throws
            // NullReferenceException.
            if (!Disposed_)
            {
                int _stop_11, I;

                {
                    _stop_11 = Count - 1;
                    I = 0;
                    if (_stop_11 >= I)
                        do {
                            //Освобождение памяти занимаемой элементами списка
                            (get_Items(I) as TtiPersonLight).Free();
                            I = I + 1;
                        } while (!(I == (_stop_11 + 1)));
                }

                base.Destroy();

                Disposed_ = true;
            }
        }
        static TtiPersonLightList()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(tiPersonLightListUnit.Units.tiPersonLightListUnit).TypeHandle);
        }
	}
	
    // объект хранения информации о физических лицах
    [TUnitNameAttribute("tiPersonLightListUnit")]
	public partial class TtiPersonLight
	{
        /// <summary>
        /// No constructor sets these fields, so all three are null until assigned.
        /// </summary>
        public string person_id; // идентификатор
        public string Name; // имя-фамилия
        public string Ssn; // ссн

        /// <summary>
        /// Free and the members below forward to TObjectHelper: the instance ones pass this, the
        /// static ones pass their Self argument.
        /// </summary>
        public void Free() { Borland.Delphi.TObjectHelper.Free(this); }
        public Borland.Delphi.__na21253d601aa31a4612b438b ClassType()
        {
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }

        public static string ClassName(am Self)
        {
            return Borland.Delphi.TObjectHelper.ClassName(Self);
        }

        public static bool ClassNameIs(am Self, string Name)
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }

        public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(am Self)
        {
            return Borland.Delphi.TObjectHelper.ClassParent(Self);
        }

        public static System.Type ClassInfo(am Self)
        {
            return Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }

        public static bool InheritsFrom(am Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }

        public static System.Reflection.MemberInfo MethodAddress(am Self, string AName)
        {
            return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }

        public static string MethodName(am Self, System.Reflection.MemberInfo ACode)
        {
            return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress(string AName)
        {
            return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }

        /// <summary>
        /// Runs the tiPersonLightListUnit unit class constructor before this type is first used.
        /// </summary>
        static TtiPersonLight()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(tiPersonLightListUnit.Units.tiPersonLightListUnit).TypeHandle);
        }
    }
}
