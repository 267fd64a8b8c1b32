/*
 * Finds window handles for processes through Win32 window enumeration. The public
 * GetCurrentWindowHandle overloads first check the static processWnd cache for the process id and
 * reuse an entry only while IsWindow still accepts it. Otherwise EnumWindows runs EnumWindowsProc,
 * which records the first parentless window of that process and stops the walk. GetWindowsHandle
 * instead looks the process up by name and returns its main window handle. The private instance
 * methods run a separate enumeration that also requires the window to be visible and unowned.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace DordaVik.Common
{
    internal class WinApi
	{
		public delegate bool EnumThreadWindowsCallback(IntPtr hWnd, IntPtr lParam);

		public delegate bool WNDENUMPROC(IntPtr hwnd, uint lParam);

		[DllImport("user32.dll", CharSet = CharSet.Auto, ExactSpelling = true)]
		public static extern IntPtr GetWindow(HandleRef hWnd, int uCmd);

		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		public static extern bool IsWindowVisible(HandleRef hWnd);

		[DllImport("user32.dll", SetLastError = true, CharSet = CharSet.Auto)]
		public static extern bool EnumWindows(EnumThreadWindowsCallback callback, IntPtr extraData);

		[DllImport("user32.dll", SetLastError = true, CharSet = CharSet.Auto)]
		public static extern int GetWindowThreadProcessId(HandleRef handle, out int processId);

		[DllImport("user32.dll", SetLastError = true)]
		public static extern bool EnumWindows(WNDENUMPROC lpEnumFunc, uint lParam);

		[DllImport("user32.dll", SetLastError = true)]
		public static extern IntPtr GetParent(IntPtr hWnd);

		[DllImport("user32.dll")]
		public static extern uint GetWindowThreadProcessId(IntPtr hWnd, ref uint lpdwProcessId);

		[DllImport("user32.dll")]
		public static extern bool IsWindow(IntPtr hWnd);

		[DllImport("kernel32.dll")]
		public static extern void SetLastError(uint dwErrCode);

		private bool IsWindowExist(IntPtr handle)
		{
			// Command 4 is GW_OWNER, so windows that have an owner are rejected.
			if (GetWindow(new HandleRef(this, handle), 4) != IntPtr.Zero)
			{
				return false;
			}
			if (!IsWindowVisible(new HandleRef(this, handle)))
			{
				return false;
			}

            return true;
		}

        private IntPtr GetWindowHandle(int processId)
        {
		    IntPtr windowHandle = IntPtr.Zero;
		    // Returning false stops EnumWindows at the first visible, unowned window of processId;
		    // windowHandle stays zero when none matches.
		    EnumThreadWindowsCallback callback = delegate(IntPtr handle, IntPtr extraParameter)
		    {
                int processId2 = 0;
                GetWindowThreadProcessId(new HandleRef(this, handle), out processId2);
                if (processId2 == processId && IsWindowExist(handle))
                {
                    windowHandle = handle;
                    return false;
                }
                return true;
            };
		    EnumWindows(callback, IntPtr.Zero);
		    // Keeps the delegate reachable until EnumWindows returns, since native code calls it
		    // throughout the walk.
		    GC.KeepAlive(callback);
		    return windowHandle;
		}

        public static IntPtr GetWindowsHandle(string WindowName)
        {
            var Wnd = IntPtr.Zero;
            // The argument is a process name without extension; with several matches only the
            // first process's main window is used, and zero is returned when none is running.
            Process[] Local = Process.GetProcessesByName(WindowName);
            if (Local.Length > 0)
            {
                Wnd = Local[0].MainWindowHandle;
            }
            return Wnd;
        }

        public static IntPtr GetCurrentWindowHandle()
        {
            IntPtr ptr = IntPtr.Zero;
            uint lParam = (uint)Process.GetCurrentProcess().Id;
            object cached = processWnd[lParam];
            if (cached != null)
            {
                ptr = (IntPtr)cached;
                if ((ptr != IntPtr.Zero) && IsWindow(ptr))
                {
                    return ptr;
                }
                ptr = IntPtr.Zero;
            }
            // EnumWindows also returns false on failure; the zero last error set by
            // EnumWindowsProc shows the walk stopped on a match, and only then is the cache read
            // again.
            if (!EnumWindows(new WNDENUMPROC(EnumWindowsProc), lParam) && (Marshal.GetLastWin32Error() == 0))
            {
                cached = processWnd[lParam];
                if (cached != null)
                {
                    ptr = (IntPtr)cached;
                }
            }
            return ptr;
        }

        private static bool EnumWindowsProc(IntPtr hwnd, uint lParam)
        {
            uint processId = 0;
            if (GetParent(hwnd) == IntPtr.Zero)
            {
                GetWindowThreadProcessId(hwnd, ref processId);
                if (processId == lParam)
                {
                    processWnd[processId] = hwnd;
                    // Clears the last error so the caller can tell this deliberate stop from a
                    // failed enumeration.
                    SetLastError(0);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Same lookup as the parameterless overload, but for the given process id instead of the
        /// current one.
        /// </summary>
        public static IntPtr GetCurrentWindowHandle(uint proid)
        {
            IntPtr ptr = IntPtr.Zero;
            uint lParam = proid;
            object cached = processWnd[lParam];
            if (cached != null)
            {
                ptr = (IntPtr)cached;
                if ((ptr != IntPtr.Zero) && IsWindow(ptr))
                {
                    return ptr;
                }
                ptr = IntPtr.Zero;
            }
            if (!EnumWindows(new WNDENUMPROC(EnumWindowsProc), lParam) && (Marshal.GetLastWin32Error() == 0))
            {
                cached = processWnd[lParam];
                if (cached != null)
                {
                    ptr = (IntPtr)cached;
                }
            }
            return ptr;
        }
        /// <summary>
        /// Maps a process id, boxed as uint, to its window handle; the indexer yields null for an
        /// unknown id, and entries are only ever added or overwritten, never removed.
        /// </summary>
        private static Hashtable processWnd = new Hashtable();
    }
}
