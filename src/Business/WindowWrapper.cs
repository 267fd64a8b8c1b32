/*
 * Adapts a raw window handle to IWin32Window so that it can be passed as the owner of a WinForms
 * dialog.
 */
using System;
using System.Windows.Forms;

namespace DordaVik.Business
{
    public class WindowWrapper : IWin32Window
    {
        private IntPtr _hwnd;
        public WindowWrapper(IntPtr handle)
        {
            _hwnd = handle;
        }
        public IntPtr Handle
        {
            get
            {
                return _hwnd;
            }
        }
    }
}
