/*
 * Declares signatures for calls across a native or COM boundary: a stdcall progress callback
 * taking two IDispatch objects, a callback that reports one study's fields, a view mode enum, and
 * a timer or wait callback.
 */
namespace Interop {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// Native code calls this delegate through a stdcall function pointer, and both arguments are
    /// marshaled in only as IDispatch interfaces.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate void ProgressCallback2(
        [MarshalAs(UnmanagedType.IDispatch)] [In] object sender, 
        [MarshalAs(UnmanagedType.IDispatch)] [In] object progress);
    
    public delegate void StudyFoundCallback(
        string gridname, 
        string ae_uid, 
        string patientName, 
        string patientID, 
        string ExamDate, 
        string StudyDesc, 
        string Modality, 
        string PatientAcc, 
        string RefPhysician, 
        int imagecount, 
        long StudySize);
    
    public enum ViewMode {
        
        /// <summary>
        /// FHidden hides the zero default from type library browsers, while COM clients can still
        /// pass it.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        Unspecified = 0,
        
        First = 1,
        
        Second = 2,
        
        Third = 3,
        
        Fourth = 4,
    }
    
    /// <summary>
    /// The flag is taken as a 32-bit int rather than a bool.
    /// </summary>
    internal delegate void TimerWaitCallback(IntPtr lpParameter, int TimerOrWaitFired);
}
