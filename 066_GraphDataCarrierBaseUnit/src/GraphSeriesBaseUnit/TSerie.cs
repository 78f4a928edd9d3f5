/*
 * Holds one graph data series: an array of doubles plus a description, an axis unit, a selection
 * flag and a color. Values are copied on the way in by SetData, which the constructor also uses,
 * and on the way out by GetData, so neither caller keeps a reference to the stored array. Dispose
 * empties the data instead of nulling it. The members from Free onward pass this or Self straight
 * to TObjectHelper.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Borland.Delphi;
using Borland.Vcl;

namespace GraphSeriesBaseUnit
{
    [TUnitName("GraphSeriesBaseUnit")]
    public class TSerie : IDisposable
    {
        /// <summary>
        /// SetData and Dispose each leave this as a new array, of length zero for null input or
        /// after disposal.
        /// </summary>
        internal System.Double[] FData;
        internal System.String FDescription;
        internal System.String FAxisUnit;
        internal System.Boolean FSelected;
        internal Color FColor;
        /// <summary>
        /// True after destructor has been called
        /// </summary>
        protected internal System.Boolean Disposed_;
        public TSerie(System.String aDescription, System.String aAxisUnit, System.Double[] aDataList, Color aColor)
        {
            FDescription = aDescription;
            FAxisUnit = aAxisUnit;
            // Routed through SetData so the caller's array is copied; a null list gives an empty
            // series, not a null field.
            SetData(aDataList);
            // Every new series starts out selected, whatever the other arguments are.
            FSelected = true;
            FColor = aColor;
        }

        public virtual void Dispose()
        {
            // The flag makes a second Dispose call do nothing.
            if (!Disposed_)
            {
                // An empty array instead of null keeps GetData and GetNoOfData usable after
                // disposal; they then return an empty array and 0.
                FData = new System.Double[0];
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Setzen der Datenlage
        /// </summary>
        /// <param name="aDataList">Variablenname des Array of Double</param>
        public void SetData(System.Double[] aDataList)
        {
            // The ternary treats null as length 0, and the loop bound then becomes -1, so the body
            // never runs. For example, the input {1.5, 2.5} gives a new two-element array holding
            // the same values.
            FData = new System.Double[(aDataList != null ? aDataList.Length : 0)];
            for (int i = 0; i <= (aDataList != null ? aDataList.Length - 1 : -1); i += 1)
                FData[i] = aDataList[i];
        }

        /// <returns>Kopie der Daten</returns>
        public System.Double[] GetData()
        {
            // Same null handling as SetData; a fresh array is built on every call, so edits to the
            // result never reach FData.
            System.Double[] result = new System.Double[(FData != null ? FData.Length : 0)];
            for (int i = 0; i <= (FData != null ? FData.Length - 1 : -1); i += 1)
                result[i] = FData[i];
            return result;
        }

        /// <returns>Aktuelle Anzahl der Elemente in FData</returns>
        public System.Int32 GetNoOfData()
        {
            System.Int32 result;
            // Evaluates Length - 1 + 1, which is the element count; a null FData gives -1 + 1 = 0.
            result = (FData != null ? FData.Length - 1 : -1) + 1;
            return result;
        }

        /// <summary>
        /// Browsable(false) hides this and the following properties from design-time property
        /// grids; each one reads or writes its field directly, with no checks.
        /// </summary>
        [Browsable(false)]
        public System.String Description
        {
            get
            {
                return FDescription;
            }

            set
            {
                FDescription = value;
            }
        }

        [Browsable(false)]
        public System.String AxisUnit
        {
            get
            {
                return FAxisUnit;
            }

            set
            {
                FAxisUnit = value;
            }
        }

        [Browsable(false)]
        public System.Boolean Selected
        {
            get
            {
                return FSelected;
            }

            set
            {
                FSelected = value;
            }
        }

        [Browsable(false)]
        public Color Color
        {
            get
            {
                return FColor;
            }

            set
            {
                FColor = value;
            }
        }

        /// <summary>
        /// Hands this instance to TObjectHelper.Free; the calls below likewise forward their
        /// arguments unchanged and return its result.
        /// </summary>
        public void Free()
        {
            TObjectHelper.Free(this);
        }

        /// <returns>TClass</returns>
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public __na21253d601aa31a4612b438b ClassType()
        {
            return TObjectHelper.ClassType(this);
        }
        [TMethod(4u)]
        public static System.String ClassName(__na21253d601aa31a4612b438b Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethod(4u)]
        public static System.Boolean ClassNameIs(__na21253d601aa31a4612b438b Self, System.String Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethod(4u)]
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(__na21253d601aa31a4612b438b Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethod(4u)]
        public static System.Type ClassInfo(__na21253d601aa31a4612b438b Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethod(4u)]
        public static System.Boolean InheritsFrom(__na21253d601aa31a4612b438b Self, __na21253d601aa31a4612b438b AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(4u)]
        public static System.Reflection.MemberInfo MethodAddress(__na21253d601aa31a4612b438b Self, System.String AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(4u)]
        public static System.String MethodName(__na21253d601aa31a4612b438b Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }
        /// <summary>
        /// Declaring class TObject
        /// </summary>
        public System.Object FieldAddress(System.String AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref Object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
    }
}
