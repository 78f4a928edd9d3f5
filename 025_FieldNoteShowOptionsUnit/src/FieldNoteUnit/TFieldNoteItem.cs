/*
 * A text and a numeric value paired into one entry, with methods that write the pair to a VCL
 * stream and read it back. Writing puts the text first, through the stream helper, then the raw 8
 * bytes of the double. Reading takes the fields in that same order, so the two methods have to
 * stay in step for stored entries to read back correctly. Apart from that, the type offers plain
 * accessors and the standard Delphi object helpers.
 */
using Borland.Delphi;
using Borland.Vcl;
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using FieldNotesManagerUnit;
using FieldNoteListUnit;

namespace FieldNoteUnit
{
    [TUnitName("FieldNoteUnit")]
    public partial class TFieldNoteItem
    {
        /// <summary>
        /// Stored as a double and streamed as its 8 raw bytes.
        /// </summary>
        internal double FValue;
        /// <summary>
        /// Streamed ahead of the value through the stream helper's string format.
        /// </summary>
        internal string FText;


        public TFieldNoteItem(string aText, double aValue)
        {
            FText = aText;
            FValue = aValue;
        }

        public void WriteToStream(Borland.Vcl.TStream Stream)
        {
            // The text must come first: ReadFromStream reads the string before the value, so
            // changing the order here breaks reading of existing data.
            CyveviaSystemUtils.TStreamHelper.WriteString(Stream, FText);
            // 8 is the size of a double, so the whole value is written with nothing padded or cut
            // off.
            Stream.WriteBuffer(FValue, 8);
        }

        public void ReadFromStream(Borland.Vcl.TStream Stream)
        {
            FText = CyveviaSystemUtils.TStreamHelper.ReadString(Stream);
            // Overwrites FValue in place with the next 8 bytes, taken directly after the string.
            Stream.ReadBuffer(ref FValue, 8);
        }

        [Browsable(false)]
        public string Text
        {
            get
            {
                return FText;
            }
            set
            {
                FText = value;
            }
        }
        [Browsable(false)]
        public double Value
        {
            get
            {
                return FValue;
            }
            set
            {
                FValue = value;
            }
        }
        public void Free()
        {
            Borland.Delphi.TObjectHelper.Free(this);
        }

        [return: TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
        public Borland.Delphi.__na21253d601aa31a4612b438b ClassType()
        {
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }

        [TMethodAttribute(4u)]
        public static string ClassName(TFieldNoteItem.TMetaClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassName(Self);
        }

        [TMethodAttribute(4u)]
        public static bool ClassNameIs(TFieldNoteItem.TMetaClass Self, [In] string Name)
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethodAttribute(4u)]
        [return: TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
        public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(TFieldNoteItem.TMetaClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassParent(Self);
        }

        [TMethodAttribute(4u)]
        public static System.Type ClassInfo(TFieldNoteItem.TMetaClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }

        [TMethodAttribute(4u)]
        public static bool InheritsFrom(TFieldNoteItem.TMetaClass Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethodAttribute(4u)]
        public static System.Reflection.MemberInfo MethodAddress(TFieldNoteItem.TMetaClass Self, [In] string AName)
        {
            return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethodAttribute(4u)]
        public static string MethodName(TFieldNoteItem.TMetaClass Self, System.Reflection.MemberInfo ACode)
        {
            return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress([In] string AName)
        {
            return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }


        static TFieldNoteItem()
        {
            // Runs the unit's class constructor before this type is used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FieldNoteUnit.Units.FieldNoteUnit).TypeHandle);
        }
    }
}
