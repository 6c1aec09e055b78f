/*
 * Wraps a native window handle as an IWin32Window: either a given handle or a process-wide primary
 * handle kept in a static field. It also exposes user32 SetParent for reparenting.
 * SetPrimaryGUIThreadHWnd must run before the parameterless constructor, or the wrapper holds
 * IntPtr.Zero.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Utilities
{
    public class WindowWrapper : IWin32Window
    {
        private IntPtr _hwnd;

        public static void SetParent(IntPtr childHandle, IntPtr parentHandle)
        {
            // A zero handle on either side skips the native call.
            if (childHandle == IntPtr.Zero || parentHandle == IntPtr.Zero)
                return;

            SetParent(childHandle.ToInt32(), parentHandle.ToInt32());
        }

        [DllImport("user32.dll", EntryPoint = "SetParent")]
        private static extern int SetParent(int child, int parent);
 
        public static void SetPrimaryGUIThreadHWnd(IntPtr hwnd)
        {
            _primaryGUIThreadHWnd = hwnd;
        }

        public WindowWrapper(IntPtr handle)
        {
            _hwnd = handle;
        }

        public WindowWrapper()
        {
            _hwnd = _primaryGUIThreadHWnd;
        }

        public IntPtr Handle
        {
            get { return _hwnd; }
        }

        private static IntPtr _primaryGUIThreadHWnd = IntPtr.Zero;

    }
}
