/*
 * Shows the native Windows open-file dialog with an extra "encoding" label and drop-down added
 * beneath its own controls, and reports the chosen file name and text encoding. ShowDialog fills
 * an OPENFILENAME record from the public properties, records the active form's screen and installs
 * HookProc, then calls GetOpenFileName. While the dialog is open, HookProc resizes and centres it
 * on that screen, creates the two controls, and fills the list from _encodings. When the user
 * confirms a file, HookProc maps the selected row back to an Encoding. The combo's row indexes and
 * the _encodings array indexes must stay aligned for that mapping to work.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;

namespace JalvoNix.Reader
{
    /// <summary>
    /// Wrapper whose public properties are read by ShowDialog and, for Encoding and FileName,
    /// written back after the user confirms.
    /// </summary>
    public class OpenFileDialogWithEncoding 
    {
        /// <summary>
        /// Win32 flag, message and style values passed to the native calls below; flag values are
        /// combined with bitwise OR.
        /// </summary>
        private const int OFN_ENABLEHOOK = 32;
        private const int OFN_EXPLORER = 524288;
        private const int OFN_FILEMUSTEXIST = 4096;
        private const int OFN_HIDEREADONLY = 4;
        private const int OFN_CREATEPROMPT = 8192;
        private const int OFN_NOTESTFILECREATE = 65536;
        private const int OFN_OVERWRITEPROMPT = 2;
        private const int OFN_PATHMUSTEXIST = 2048;
        private const int SWP_NOSIZE = 1;
        private const int SWP_NOMOVE = 2;
        private const int SWP_NOZORDER = 4;
        private const int WM_INITDIALOG = 272;
        private const int WM_DESTROY = 2;
        private const int WM_SETFONT = 48;
        private const int WM_GETFONT = 49;
        private const int CBS_SIMPLE = 1;
        private const int CBS_DROPDOWN = 2;
        private const int CBS_DROPDOWNLIST = 3;
        private const int CBS_OWNERDRAWFIXED = 16;
        private const int CBS_OWNERDRAWVARIABLE = 32;
        private const int CBS_AUTOHSCROLL = 64;
        private const int CBS_OEMCONVERT = 128;
        private const int CBS_SORT = 256;
        private const int CBS_HASSTRINGS = 512;
        private const int CBS_NOINTEGRALHEIGHT = 1024;
        private const int CBS_DISABLENOSCROLL = 2048;
        private const int CBS_UPPERCASE = 8192;
        private const int CBS_LOWERCASE = 16384;
        private const int SBS_HORZ = 0;
        private const int SBS_VERT = 1;
        private const int SBS_TOPALIGN = 2;
        private const int SBS_LEFTALIGN = 2;
        private const int SBS_BOTTOMALIGN = 4;
        private const int SBS_RIGHTALIGN = 4;
        private const int SBS_SIZEBOXTOPLEFTALIGN = 2;
        private const int SBS_SIZEBOXBOTTOMRIGHTALIGN = 4;
        private const int SBS_SIZEBOX = 8;
        private const int SBS_SIZEGRIP = 16;
        private const int CB_GETEDITSEL = 320;
        private const int CB_LIMITTEXT = 321;
        private const int CB_SETEDITSEL = 322;
        private const int CB_ADDSTRING = 323;
        private const int CB_DELETESTRING = 324;
        private const int CB_DIR = 325;
        private const int CB_GETCOUNT = 326;
        private const int CB_GETCURSEL = 327;
        private const int CB_GETLBTEXT = 328;
        private const int CB_GETLBTEXTLEN = 329;
        private const int CB_INSERTSTRING = 330;
        private const int CB_RESETCONTENT = 331;
        private const int CB_FINDSTRING = 332;
        private const int CB_SELECTSTRING = 333;
        private const int CB_SETCURSEL = 334;
        private const int CB_SHOWDROPDOWN = 335;
        private const int CB_GETITEMDATA = 336;
        private const int CB_SETITEMDATA = 337;
        private const int CB_GETDROPPEDCONTROLRECT = 338;
        private const int CB_SETITEMHEIGHT = 339;
        private const int CB_GETITEMHEIGHT = 340;
        private const int CB_SETEXTENDEDUI = 341;
        private const int CB_GETEXTENDEDUI = 342;
        private const int CB_GETDROPPEDSTATE = 343;
        private const int CB_FINDSTRINGEXACT = 344;
        private const int CB_SETLOCALE = 345;
        private const int CB_GETLOCALE = 346;
        private const int CB_GETTOPINDEX = 347;
        private const int CB_SETTOPINDEX = 348;
        private const int CB_GETHORIZONTALEXTENT = 349;
        private const int CB_SETHORIZONTALEXTENT = 350;
        private const int CB_GETDROPPEDWIDTH = 351;
        private const int CB_SETDROPPEDWIDTH = 352;
        private const int CB_INITSTORAGE = 353;
        private const int CB_MSGMAX = 354;
        /// <summary>
        /// Holds 347, the same value as CB_GETTOPINDEX.
        /// </summary>
        private const int CB_MSGMAX_351 = 347;
        private const uint WS_VISIBLE = 0x10000000;
        private const uint WS_CHILD = 0x40000000;
        private const uint WS_TABSTOP = 0x10000;
        private const uint WS_VSCROLL = 0x200000;
        private const int CDN_FILEOK = -606;
        private const int WM_NOTIFY = 78;

        /// <summary>
        /// Label caption, read only when the dialog initialises, so changes made while a dialog is
        /// open do not reach it.
        /// </summary>
        private string rs_encoding = "Encoding:";
        private string rs_title = "Open file";

        private string m_Filter = "";
        private string m_DefaultExt = "";
        private string m_InitialDirectory = "";
        private string m_FileName = "";
        /// <summary>
        /// Snapshot of the installed encodings taken at construction; row i of the combo shows
        /// entry i of this array.
        /// </summary>
        private EncodingInfo[] _encodings = Encoding.GetEncodings();
        /// <summary>
        /// Starts as UTF-16 (Encoding.Unicode) and is replaced only when the user confirms with a
        /// row selected.
        /// </summary>
        private Encoding _encoding = Encoding.Unicode;

        /// <summary>
        /// Handles of the created label and combo, set on WM_INITDIALOG and used by the later
        /// WM_NOTIFY and WM_DESTROY cases.
        /// </summary>
        private int m_LabelHandle;
        private int m_ComboHandle;
        /// <summary>
        /// Set by ShowDialog before the native call, because HookProc reads it on WM_INITDIALOG to
        /// centre the dialog.
        /// </summary>
        private Screen m_ActiveScreen;

        /// <summary>
        /// Sequential layout mirrors the native record, and lStructSize must equal its marshalled
        /// size or the native call rejects it.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        private struct OPENFILENAME
        {
            public int lStructSize;
            public IntPtr hwndOwner;
            public int hInstance;
            [MarshalAs(UnmanagedType.LPTStr)] public string lpstrFilter;
            [MarshalAs(UnmanagedType.LPTStr)] public string lpstrCustomFilter;
            public int nMaxCustFilter;
            public int nFilterIndex;
            [MarshalAs(UnmanagedType.LPTStr)] public string lpstrFile;
            public int nMaxFile;
            [MarshalAs(UnmanagedType.LPTStr)] public string lpstrFileTitle;
            public int nMaxFileTitle;
            [MarshalAs(UnmanagedType.LPTStr)] public string lpstrInitialDir;
            [MarshalAs(UnmanagedType.LPTStr)] public string lpstrTitle;
            public int Flags;
            public short nFileOffset;
            public short nFileExtension;
            [MarshalAs(UnmanagedType.LPTStr)] public string lpstrDefExt;
            public int lCustData;
            public OFNHookProcDelegate lpfnHook;
            [MarshalAs(UnmanagedType.LPTStr)] public string lpTemplateName;
            public int pvReserved;
            public int dwReserved;
            public int FlagsEx;
        }

        private struct POINT
        {
            public int X;
            public int Y;
        }

        private struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        [DllImport("Comdlg32.dll", EntryPoint = "GetOpenFileName", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern bool GetOpenFileName(ref OPENFILENAME lpofn);

        [DllImport("Comdlg32.dll", EntryPoint = "CommDlgExtendedError")]
        private static extern int CommDlgExtendedError();

        [DllImport("user32.dll", EntryPoint = "SetWindowPos")]
        private static extern bool SetWindowPos(int hWnd, int hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);

        [DllImport("user32.dll", EntryPoint = "GetWindowRect")]
        private static extern bool GetWindowRect(int hWnd, ref RECT lpRect);

        [DllImport("user32.dll", EntryPoint = "GetParent")]
        private static extern int GetParent(int hWnd);

        [DllImport("user32.dll", EntryPoint = "SetWindowText", CharSet = CharSet.Auto)]
        private static extern bool SetWindowText(int hWnd, string lpString);

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern int SendMessage(int hWnd, int Msg, int wParam, int lParam);

        [DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
        private static extern int SendMessage(int hWnd, int Msg, int wParam, string lParam);

        [DllImport("user32.dll", EntryPoint = "DestroyWindow")]
        private static extern bool DestroyWindow(int hwnd);

        [DllImport("user32.dll", EntryPoint = "GetDlgItem", CharSet = CharSet.Auto)]
        private static extern int GetDlgItem(int hDlg, int nIDDlgItem);

        [DllImport("user32.dll", EntryPoint = "CreateWindowEx", CharSet = CharSet.Auto)]
        private static extern int CreateWindowEx(int dwExStyle, string lpClassName, string lpWindowName, uint dwStyle, int x, int y, int nWidth, int nHeight, int hWndParent, int hMenu, int hInstance, int lpParam);

        [DllImport("user32.dll", EntryPoint = "ScreenToClient")]
        private static extern bool ScreenToClient(int hWnd, ref POINT lpPoint);

        /// <summary>
        /// Common header at the start of every WM_NOTIFY payload; only Code is read here.
        /// </summary>
        private struct NMHDR
        {
            public int HwndFrom;
            public int IdFrom;
            public int Code;
        }

        public string EncodingLabelText
        {
            get
            {
                return rs_encoding;
            }
            set
            {
                rs_encoding = value;
            }
        }

        public string Title
        {
            get
            {
                return rs_title;
            }
            set
            {
                rs_title = value;
            }
        }

        /// <summary>
        /// Dialog hook: hdlg is the child dialog the hook is attached to, so each case first works
        /// on its parent, the visible dialog window.
        /// </summary>
        private int HookProc(int hdlg, int msg, int wParam, int lParam)
        {
            switch (msg)
            {
                case WM_INITDIALOG:
                    // Bounds of the screen recorded by ShowDialog, used as the centring area.
                    Rectangle activeRect = m_ActiveScreen.Bounds;

                    // Change size
                    RECT rectDialog = new RECT();
                    int hDialog = GetParent(hdlg);
                    GetWindowRect(hDialog, ref rectDialog);
                    // Centering dialog
                    int winX = (activeRect.Right + activeRect.Left - (rectDialog.Right - rectDialog.Left)) / 2;
                    // Example: a screen spanning 0..1080 vertically and a 500-pixel-high dialog
                    // give (1080 + 0 - 500) / 2 = 290.
                    int winY = (activeRect.Bottom + activeRect.Top - (rectDialog.Bottom - rectDialog.Top)) / 2;
                    // Keeps the width but adds 32 pixels of height to make room for the new row;
                    // neither SWP_NOMOVE nor SWP_NOSIZE is set, so both position and size apply.
                    SetWindowPos(hDialog, 0, winX, winY, rectDialog.Right - rectDialog.Left, (rectDialog.Bottom - rectDialog.Top + 32), SWP_NOZORDER);

                    // add new label
                    int hCtl = GetDlgItem(hDialog, 1089);
                    RECT rectCtl = new RECT();
                    GetWindowRect(hCtl, ref rectCtl);
                    POINT pointBtnCancel = new POINT();
                    pointBtnCancel.X = rectCtl.Left;
                    pointBtnCancel.Y = rectCtl.Bottom;
                    // A child window's position is given in its parent's client coordinates, so
                    // the screen-space corner is converted first.
                    ScreenToClient(hDialog, ref pointBtnCancel);

                    // The label sits 14 pixels below the bottom-left corner of dialog item 1089,
                    // in a 200 by 100 box.
                    int LabelHwnd = CreateWindowEx(0, "STATIC", "mylabel", WS_CHILD | WS_VISIBLE | WS_TABSTOP, pointBtnCancel.X, pointBtnCancel.Y + 14, 200, 100, hDialog, 0, 0, 0);
                    SetWindowText(LabelHwnd, rs_encoding);
                    // Reuses item 1089's font so both new controls match the dialog's text.
                    int hFont = SendMessage(hCtl, WM_GETFONT, 0, 0);
                    SendMessage(LabelHwnd, WM_SETFONT, hFont, 0);

                    // add new Combo Box
                    int hCtlFileType = GetDlgItem(hDialog, 1136);
                    RECT rectCtlFileType = new RECT();
                    GetWindowRect(hCtlFileType, ref rectCtlFileType);
                    POINT pointBtnFileType = new POINT();
                    pointBtnFileType.X = rectCtlFileType.Left;
                    pointBtnFileType.Y = rectCtlFileType.Bottom;
                    ScreenToClient(hDialog, ref pointBtnFileType);

                    POINT pointBtnFileTypeRightTop = new POINT();
                    pointBtnFileTypeRightTop.X = rectCtlFileType.Right;
                    pointBtnFileTypeRightTop.Y = rectCtlFileType.Top;
                    // The top-right corner is converted too, so that the combo's width can be
                    // taken from the same coordinate space as its left edge.
                    ScreenToClient(hDialog, ref pointBtnFileTypeRightTop);

                    // Width equals item 1136's width and the top is 6 pixels below it; the 100
                    // height is the total extent including the drop-down list, and
                    // CBS_DROPDOWNLIST allows picking listed rows only.
                    int ComboHwnd = CreateWindowEx(0, "COMBOBOX", "mycombobox", CBS_DROPDOWNLIST | CBS_HASSTRINGS | WS_CHILD | WS_VISIBLE | WS_TABSTOP | WS_VSCROLL, pointBtnFileType.X, pointBtnFileType.Y + 6, pointBtnFileTypeRightTop.X - pointBtnFileType.X, 100, hDialog, 0, 0, 0);
                    SendMessage(ComboHwnd, WM_SETFONT, hFont, 0);

                    // CB_ADDSTRING appends in order because CBS_SORT is not set, so row i stays
                    // equal to _encodings index i.
                    for (int i = 0; i < _encodings.Length; i++)
                    {
                        SendMessage(ComboHwnd, CB_ADDSTRING, 0, _encodings[i].DisplayName);
                        // Preselects the row whose display name equals the current encoding's
                        // name; with a null encoding nothing is preselected.
                        if (_encoding != null && _encodings[i].DisplayName == _encoding.EncodingName)
                        {
                            SendMessage(ComboHwnd, CB_SETCURSEL, i, 0);
                        }
                    }

                    m_LabelHandle = LabelHwnd;
                    m_ComboHandle = ComboHwnd;

                    break;

                case WM_DESTROY:
                    if (m_ComboHandle != 0)
                    {
                        DestroyWindow(m_ComboHandle);
                    }
                    if (m_LabelHandle != 0)
                    {
                        DestroyWindow(m_LabelHandle);
                    }
                    break;

                case WM_NOTIFY:
                    // For WM_NOTIFY, lParam points to a structure that starts with an NMHDR
                    // header.
                    NMHDR nmhdr = (NMHDR)Marshal.PtrToStructure(new IntPtr(lParam), typeof(NMHDR));
                    if (nmhdr.Code == CDN_FILEOK)
                    {
                        // CB_GETCURSEL returns -1 when no row is selected, in which case the
                        // previous encoding is kept.
                        int index = SendMessage(m_ComboHandle, CB_GETCURSEL, 0, 0);
                        if (index >= 0)
                        {
                            // Looks up the encoding by its Name, using the aligned index, rather
                            // than reusing the display text.
                            _encoding = Encoding.GetEncoding(_encodings[index].Name);
                        }
                    }                    
                    break;
            }            
            // Returning 0 leaves every message to the dialog's default processing, so the user's
            // confirmation is never blocked here.
            return 0;
        }

        /// <summary>
        /// Signature the native dialog calls back with; HookProc matches it and is stored in
        /// lpfnHook.
        /// </summary>
        private delegate int OFNHookProcDelegate(int hdlg, int msg, int wParam, int lParam);

        public string DefaultExt
        {
            get
            {
                return m_DefaultExt;
            }
            set
            {
                m_DefaultExt = value;
            }
        }

        public string Filter
        {
            get
            {
                return m_Filter;
            }
            set
            {
                m_Filter = value;
            }
        }

        public string FileName
        {
            get
            {
                return m_FileName;
            }
            set
            {
                m_FileName = value;
            }
        }

        public string InitialDirectory
        {
            get
            {
                return m_InitialDirectory;
            }
            set
            {
                m_InitialDirectory = value;
            }
        }

        /// <summary>
        /// Before showing, selects which row is preselected; after an OK, holds the encoding of the
        /// chosen row.
        /// </summary>
        public Encoding Encoding
        {
            get
            {
                return _encoding;
            }
            set
            {
                _encoding = value;
            }
        }

        /// <summary>
        /// Requires an active form: its handle becomes the owner and its screen the centring area,
        /// and with no active form, reading Handle throws.
        /// </summary>
        public DialogResult ShowDialog()
        {
            OPENFILENAME ofn = new OPENFILENAME();
            ofn.lStructSize = System.Runtime.InteropServices.Marshal.SizeOf(ofn);
            // Turns the pipe-separated filter into the native null-separated list, e.g.
            // "Text|*.txt" becomes "Text\0*.txt\0", with the final extra null ending the list.
            ofn.lpstrFilter = m_Filter.Replace('|', '\0') + '\0';
            // Pads the initial name with 512 spaces (CBS_HASSTRINGS) so the native side has a
            // writable buffer; nMaxFile then reports that full length.
            ofn.lpstrFile = m_FileName + new string(' ', CBS_HASSTRINGS);
            ofn.nMaxFile = ofn.lpstrFile.Length;
            ofn.lpstrFileTitle = System.IO.Path.GetFileName(m_FileName) + new string(' ', CBS_HASSTRINGS);
            ofn.nMaxFileTitle = ofn.lpstrFileTitle.Length;
            ofn.lpstrTitle = rs_title;
            ofn.lpstrDefExt = m_DefaultExt;
            ofn.lpstrInitialDir = m_InitialDirectory;
            ofn.hwndOwner = System.Windows.Forms.Form.ActiveForm.Handle;
            m_ActiveScreen = System.Windows.Forms.Screen.FromControl(System.Windows.Forms.Form.ActiveForm);

            // OFN_EXPLORER together with OFN_ENABLEHOOK makes the hook receive messages for an
            // explorer-style child dialog, which is why HookProc works on GetParent(hdlg).
            ofn.Flags = OFN_NOTESTFILECREATE | OFN_PATHMUSTEXIST | OFN_OVERWRITEPROMPT | OFN_EXPLORER | OFN_HIDEREADONLY | OFN_ENABLEHOOK;
            ofn.lpfnHook = HookProc;

            // On non-NT platforms the last three int fields (pvReserved, dwReserved, FlagsEx), 12
            // bytes in all, are left out of the reported size.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                ofn.lStructSize = ofn.lStructSize - 12;
            }

            if (!GetOpenFileName(ref ofn))
            {
                // A false result with extended error 0 means the user closed the dialog; any
                // non-zero code is raised as an ApplicationException carrying that code.
                int ret = CommDlgExtendedError();
                if (ret != 0)
                {
                    throw new ApplicationException("Couldn't show file open dialog - " + ret.ToString());
                }
                else
                {
                    return DialogResult.Cancel;
                }
            }

            // Only a successful call updates FileName; on cancel or error it keeps the value it
            // had before.
            m_FileName = ofn.lpstrFile;

            return DialogResult.OK;
        }
    }

}
