namespace CtlType {
    using Borland.Delphi;
    using System;
    using System.Runtime.CompilerServices;
    
    
    /// <summary>
    /// True 'struct' marked record
    /// </summary>
    public struct TMaskValue : IFormattable {
        
        public byte[] Data;
        
        /// <summary>
        /// True 'struct' marked record
        /// </summary>
        public TMaskValue(byte[] Value) {
            // Clears every field before assigning, as a struct constructor must assign all fields.
            this = default(TMaskValue);
            // The array is stored by reference, so later changes to the caller's array show
            // through this value.
            this.Data = Value;
        }
        
        /// <summary>
        /// Lets a byte array be used wherever a TMaskValue is expected.
        /// </summary>
        public static implicit operator TMaskValue(byte[] Value) {
            return new TMaskValue(Value);
        }
        
        /// <summary>
        /// Returns the stored array itself, so writes to the result change this value's data.
        /// </summary>
        public static implicit operator byte[](TMaskValue Value) {
            return Value.Data;
        }
        
        /// <summary>
        /// Represent the active field value as a string.
        /// </summary>
        public override string ToString() {
            return Borland.Delphi.Units.System.__n433a4fb8f6cf7cb9320e9275(this.Data);
        }
        
        /// <summary>
        /// Represent the active field value as a string.
        /// </summary>
        public string ToString(string AFormat, IFormatProvider AProvider) {
            return Borland.Delphi.Units.System.__nfec5edf5bb838e1b1db4365e(this.Data, AFormat, AProvider);
        }
    }
}
