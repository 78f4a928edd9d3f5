/*
 * Declares three GUID-tagged interfaces and two enums. One interface seeks errors in an app
 * storage at a given time point, one is notified when errors change, and one executes a command;
 * the enums hold the time points and validation types.
 */
namespace ErrorRegistrationUnit {
    using System;
    using BaseAppStorageUnit;
    using System.Runtime.InteropServices;
    
    [Guid("E5F3D493-5CA8-4827-97A5-70E542EFD6CE")]
    [Borland.Delphi.TUnitNameAttribute("ErrorRegistrationUnit")]
    public interface IErrorSeeker {
        
        /// <summary>
        /// TimePoint is either tpUpdateAll (0) or tpIdle (1), so one seeker can tell the two call
        /// times apart.
        /// </summary>
        void SeekErrors(TBaseAppStorageUnit AppStorageUnit, TTimePoint TimePoint);
    }
    
    [Guid("3BC3E8D2-FB4C-4052-BBD4-4CD494180AE7")]
    [Borland.Delphi.TUnitNameAttribute("ErrorRegistrationUnit")]
    public interface IErrorView {
        
        void ErrorsUpdated();
    }
    
    [Guid("50A6E269-DA88-4B72-9FB8-3F61595384E8")]
    [Borland.Delphi.TUnitNameAttribute("ErrorRegistrationUnit")]
    public interface IExecuteCommand {
        
        void Execute();
    }
    
    [Borland.Delphi.TUnitNameAttribute("ErrorRegistrationUnit")]
    public enum TTimePoint : byte {
        
        tpUpdateAll,
        
        tpIdle,
    }
    
    [Borland.Delphi.TUnitNameAttribute("ErrorRegistrationUnit")]
    public enum TValidationControlType : byte {
        
        /// <summary>
        /// vcUnknown, 0, is what an unset field holds; the aliases below share values 1 and 2.
        /// </summary>
        vcUnknown,
        
        vcWarning,
        
        vcHint,
        // the callers' other names: an error the user may dismiss is a hint, the others a warning
        ValidError = vcWarning, ValidIgnore = vcHint,
    }
}
