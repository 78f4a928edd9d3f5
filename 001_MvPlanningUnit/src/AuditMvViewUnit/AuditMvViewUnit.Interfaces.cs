/*
 * Declares two GUID-tagged interfaces. The first sets up a view's GUI inside a parent control,
 * given storage and a form; it also tears the GUI down and returns a help id. The second locks
 * single controls and has a follow-up call with no arguments.
 */
namespace AuditMvViewUnit {
    using System;
    using BaseAppStorageUnit;
    using AuditFormMdUnit;
    using Borland.Vcl;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// The Guid attribute fixes the interface's identity for GUID-based queries, so changing it
    /// gives the interface a new identity.
    /// </summary>
    [Guid("AD1E1A16-3C1E-4722-8929-7BA30C1B836B")]
    [Borland.Delphi.TUnitNameAttribute("AuditMvViewUnit")]
    public interface IAuditViewGui {
        
        void InitGui(TWinControl ParentGui, TBaseAppStorageUnit AppStorageUnit, TAuditFormMd AuditFormMd);
        
        void DoneGui();
        
        string GetHelpId();
    }
    
    [Guid("528E4C02-588A-4E29-A6AD-97DB89393631")]
    [Borland.Delphi.TUnitNameAttribute("AuditMvViewUnit")]
    public interface ILockView {
        
        /// <summary>
        /// Takes the control and a Lock flag and returns a bool for that one control.
        /// </summary>
        bool LockControl(TControl AControl, bool Lock);
        
        void AfterLock();
    }
}
