/*
 * Wraps the Win32 GetOpenFileName dialog in Comdlg32. OpenFileName is marshalled field by field
 * onto the native OPENFILENAME structure. A hook procedure repositions the dialog when it is first
 * created: it centres the dialog's parent window on the desktop and makes it topmost.
 * CommDlgExtendedError reports why the dialog call failed.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
namespace unzip.Utility
    {
    public class FilePickerHelper
        {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(UnCompressPage));
        /// <summary>
        /// The dialog calls this hook with the dialog handle, the message and its parameters;
        /// returning 0 lets the default dialog procedure process the message as well.
        /// </summary>
        public delegate int OFNHookProcDelegate(int hdlg, int msg, int wParam, int lParam);
        /// <summary>
        /// The field order and types mirror the native OPENFILENAME layout, so reordering, adding
        /// or removing a field breaks marshalling; the native call also expects structSize to hold
        /// the marshalled size.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public class OpenFileName
            {
            public int structSize = 0;
            public IntPtr dlgOwner = IntPtr.Zero;
            public IntPtr instance = IntPtr.Zero;
            public String filter = null;
            public string customFilter = null;
            public int maxCustFilter = 0;
            public int filterIndex = 0;
            /// <summary>
            /// This points to a caller-allocated buffer that receives the selected path, and
            /// maxFile gives that buffer's size in characters.
            /// </summary>
            public IntPtr file = IntPtr.Zero;
            public int maxFile = 0;
            public string fileTitle = null;
            public int maxFileTitle = 0;
            public string initialDir = null;
            public string title = null;
            public int flags = 0;
            public short fileOffset = 0;
            public short fileExtension = 0;
            public string defExt = null;
            public IntPtr custData = IntPtr.Zero;
            /// <summary>
            /// The dialog calls the hook only when flags enable hooking, and the delegate must stay
            /// referenced while the dialog is open or the garbage collector may collect it.
            /// </summary>
            public OFNHookProcDelegate hook = null;
            public string templateName = null;
            public IntPtr reservedPtr = IntPtr.Zero;
            public int reservedInt = 0;
            public int flagsEx = 0;
            }

        // 定义win32方法
        [DllImport("Comdlg32.dll", CharSet = CharSet.Auto)]
        public static extern bool GetOpenFileName([In, Out] OpenFileName ofn);
        /// <summary>
        /// When GetOpenFileName returns false, this returns the failure code; zero means the user
        /// cancelled.
        /// </summary>
        [DllImport("Comdlg32.dll")]
        public static extern uint CommDlgExtendedError();
        [DllImport("user32.dll", ExactSpelling = true, CharSet = CharSet.Auto)]
        public static extern IntPtr GetParent(int hWnd);
        /// <summary>
        /// hdlg is the hook's child dialog, so GetParent is used to reach the visible dialog
        /// window.
        /// </summary>
        private static int OFNHookProc(int hdlg, int uiMsg, int wParam, int lParam)
            {
            // 设置文件打开对话框窗口位置
            if (uiMsg == WM_INITDIALOG)
                {
                log.Debug("OFNHookProc() start...");
                PInvoke.RECT lpRect;
                PInvoke.User32.GetWindowRect(GetParent(hdlg), out lpRect);
                int windowWidth = lpRect.right - lpRect.left;
                int windowHeight = lpRect.bottom - lpRect.top;
                PInvoke.User32.GetWindowRect(PInvoke.User32.GetDesktopWindow(), out lpRect);
                // For example, a 1920x1080 desktop and an 800x600 window give left = (1920-800)/2
                // = 560 and top = (1080-600)/2 = 240.
                int left = (lpRect.right - windowWidth) / 2;
                int top = (lpRect.bottom - windowHeight) / 2;
                // A window larger than the desktop makes left or top negative, so the dialog is
                // placed at the desktop's top-left corner instead.
                if ((left < lpRect.left) || (top < lpRect.top) || (left > lpRect.right) || (top > lpRect.bottom))
                    {
                    left = lpRect.left;
                    top = lpRect.top;
                    }
                // Vista文件窗口被挡住解决办法 
                PInvoke.User32.SetWindowPos(GetParent(hdlg), PInvoke.User32.SpecialWindowHandles.HWND_TOPMOST, left,
                 top, 0, 0, PInvoke.User32.SetWindowPosFlags.SWP_NOSIZE);
                }
            return 0;
            }

        /// <summary>
        /// Windows sends this message to the hook once, as the dialog is created.
        /// </summary>
        public const uint WM_INITDIALOG = 0x0110;
        }
    }
