using System;
using System.Threading;
using Microsoft.Win32.SafeHandles;

/*
 * CanlibWaitEvent class
 */

namespace EngSim {
    /// <summary>
    /// CanlibWaitEvent class
    /// 
    /// An instance of CanlibWaitEvent can be used as object in canBusOn(object) or
    /// canBusOff(object) if such an function is called asynchronously by CANLib.
    /// </summary>
    class CanlibWaitEvent : WaitHandle {
        /// <summary>
        /// CanlibWaitEvent constructor
        /// </summary>
        /// <param name="we"> Handle to a Windows event created by CreateEvent()</param>
        public CanlibWaitEvent(object we) {
            // The passed object must unbox to an IntPtr, otherwise the cast throws
            // InvalidCastException. Passing false leaves the native handle to CANlib, which
            // owns it, so releasing the wrapper does not close it.
            SafeWaitHandle sw = new SafeWaitHandle((IntPtr)we, false);
            // Assigning this lets the instance be waited on like any other WaitHandle.
            this.SafeWaitHandle = sw;
        }

        /// <summary>
        /// Destructor of the CanlibWaitEvent class
        /// </summary>
        ~CanlibWaitEvent() {
            /* Make this handle invalid to avoid closing it twice */
            this.SafeWaitHandle.SetHandleAsInvalid();
        }
    }
}
