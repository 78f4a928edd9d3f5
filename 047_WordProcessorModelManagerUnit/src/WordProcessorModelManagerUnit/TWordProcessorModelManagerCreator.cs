/*
 * Supplies word processor model managers through the IMEPModelManagerCreator interface. Each
 * CreateModelManager call builds a new TWordProcessorModelManager, and Free, FieldAddress and
 * Dispatch pass this object on to TObjectHelper.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using DataModelTypes;
using NorteTo;

namespace WordProcessorModelManagerUnit
{
    internal class TWordProcessorModelManagerCreator : System.Object, IMEPModelManagerCreator
    {
        #region Methods

        internal IMEPModelManager CreateModelManager()
        {
            return new TWordProcessorModelManager();
        }

        /// <summary>
        /// Interface callers reach the internal method through this explicit implementation, so
        /// both paths return a fresh manager on every call.
        /// </summary>
        IMEPModelManager NorteTo.IMEPModelManagerCreator.CreateModelManager()
        {
            return this.CreateModelManager();
        }

        public void Free()
        {
            TObjectHelper.Free(this);
        }

        public object FieldAddress(string Name)
        {
            return TObjectHelper.FieldAddress(this, Name);
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this,
                                   ref Message);
        }
        #endregion
    }
}
