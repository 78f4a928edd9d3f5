/*
 * Carries a drag-and-drop payload for an account row manager: a kind tag and an arbitrary data
 * object attached to the dragged control. The creator decides through aFreeData whether Dispose
 * frees the data. That flag can be changed later through FreeData, so the value it holds when
 * Dispose runs is the one that counts.
 */
namespace AccountRowManagerDragObjectUnit
{
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;

    [TUnitName("AccountRowManagerDragObjectUnit")]
    public class TAccountRowManagerDragObject : TDragControlObject, IDisposable
    {
        internal bool FFreeData;
        internal TAccountRowManagerDragKind FKind;
        internal object FData;
        protected internal bool Disposed_;

        public TAccountRowManagerDragObject(TControl AControl, TAccountRowManagerDragKind aKind, object aData, bool aFreeData) : base(AControl)
        {
            this.FKind = aKind;
            this.FData = aData;
            this.FFreeData = aFreeData;
        }

        /// <summary>
        /// The body runs once, because Disposed_ makes later calls do nothing, so the data is never
        /// freed twice. When FFreeData is false, the data object is left alone.
        /// </summary>
        public virtual void Dispose()
        {
            if (!this.Disposed_)
            {
                if (this.FFreeData)
                {
                    SysUtils.FreeAndNil(ref this.FData);
                }
                this.Disposed_ = true;
            }
        }

        [Browsable(false)]
        public TAccountRowManagerDragKind Kind
        {
            get => 
                this.FKind;
            set
            {
                this.FKind = value;
            }
        }

        [Browsable(false)]
        public object Data
        {
            get => 
                this.FData;
            set
            {
                this.FData = value;
            }
        }

        [Browsable(false)]
        public bool FreeData
        {
            get => 
                this.FFreeData;
            set
            {
                this.FFreeData = value;
            }
        }
        static TAccountRowManagerDragObject() => RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerDragObjectUnit.Units.AccountRowManagerDragObjectUnit).TypeHandle);
    }
}
