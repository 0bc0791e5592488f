/*
 * Exposes USER32 window, message, menu, input, clipboard, caret, cursor, desktop and rectangle
 * functions to managed code as static extern methods of the nested User32 class, each bound to a
 * native export by a DllImport attribute with an explicit EntryPoint. No managed state is kept
 * here: every call goes straight to the native function, and window, menu, device-context and
 * other handles travel as plain int values that one call returns and a later call consumes.
 * Several native functions must be used in pairs or sequences, such as BeginPaint before EndPaint,
 * GetDC before ReleaseDC, and OpenClipboard before clipboard reads and writes, and the caller has
 * to keep that order. Members whose names end in _I are private, so only code inside the class can
 * reach them.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
public partial class Win32Api
{
	public partial class User32
	{
  /// <summary>
  /// CharSet.Auto with an EntryPoint that has no A or W suffix lets the marshaler look for the
  /// suffixed export that matches the platform string encoding and fall back to the bare name when
  /// there is none, which is how exports without string variants, such as this one, still bind. The
  /// result is the previously active layout handle, or zero on failure, so a caller that switches
  /// layouts for a while can keep it and pass it back later to restore the old layout.
  /// </summary>
  [DllImport("USER32", EntryPoint="ActivateKeyboardLayout", CharSet=CharSet.Auto )] 
    public static extern int ActivateKeyboardLayout( [In]int hkl,  [In]int Flags) ;
  /// <summary>
  /// Grows a client rectangle in place into the window rectangle that the style needs, so lpRect
  /// must hold the wanted client area before the call. A 640 by 480 client area comes back larger
  /// on every side that the frame occupies.
  /// </summary>
  [DllImport("USER32", EntryPoint="AdjustWindowRect", CharSet=CharSet.Auto )] 
    public static extern  bool  AdjustWindowRect(  [In] [Out] RECT lpRect,  [In]int dwStyle,  [In]bool bMenu) ;
  [DllImport("USER32", EntryPoint="AdjustWindowRectEx", CharSet=CharSet.Auto )] 
    public static extern  bool  AdjustWindowRectEx(  [In] [Out] RECT lpRect,  [In]int dwStyle,  [In]bool bMenu,  [In]int dwExStyle) ;
  [DllImport("USER32", EntryPoint="AnyPopup", CharSet=CharSet.Auto )] 
    public static extern   bool  AnyPopup() ;
  /// <summary>
  /// uFlags decides how lpNewItem is read. When the menu is a window's menu bar, DrawMenuBar must
  /// run afterwards for the new item to appear.
  /// </summary>
  [DllImport("USER32", EntryPoint="AppendMenu", CharSet=CharSet.Auto )] 
    public static extern   bool  AppendMenu( int hMenu,  int uFlags,  int uIDNewItem,  string lpNewItem) ;
  [DllImport("USER32", EntryPoint="ArrangeIconicWindows", CharSet=CharSet.Auto )] 
    public static extern  int ArrangeIconicWindows( [In]int hWnd) ;
  /// <summary>
  /// Thread ids can come from GetWindowThreadProcessId. Each attach with fAttach true needs a
  /// matching call with fAttach false on the same pair, or the two threads keep sharing focus and
  /// key state.
  /// </summary>
  [DllImport("USER32", EntryPoint="AttachThreadInput", CharSet=CharSet.Auto )] 
    public static extern  bool  AttachThreadInput( [In]int idAttach,  [In]int idAttachTo,  [In]bool fAttach) ;
  /// <summary>
  /// Starts a batch of window moves. Its handle feeds the first DeferWindowPos, each DeferWindowPos
  /// returns the handle for the next call, and EndDeferWindowPos applies all queued moves in one
  /// update. nNumWindows only sizes the first allocation.
  /// </summary>
  [DllImport("USER32", EntryPoint="BeginDeferWindowPos", CharSet=CharSet.Auto )] 
    public static extern  int BeginDeferWindowPos( [In]int nNumWindows) ;
  /// <summary>
  /// Opens painting for a WM_PAINT message, returns a display context and fills lpPaint with the
  /// invalid area. The same PAINTSTRUCT must go to EndPaint when drawing is done; without EndPaint
  /// the caret stays hidden.
  /// </summary>
  [DllImport("USER32", EntryPoint="BeginPaint", CharSet=CharSet.Auto )] 
    public static extern  int BeginPaint( [In]int hWnd,  [Out]PAINTSTRUCT lpPaint) ;
  [DllImport("USER32", EntryPoint="BringWindowToTop", CharSet=CharSet.Auto )] 
    public static extern  bool  BringWindowToTop( [In]int hWnd) ;
  /// <summary>
  /// The int array carries the recipient flags in and the recipients that got the message back out,
  /// so pass a one-element array and read element zero afterwards. A result of -1 means the
  /// broadcast failed.
  /// </summary>
  [DllImport("USER32", EntryPoint="BroadcastSystemMessage", CharSet=CharSet.Auto )] 
    public static extern  int BroadcastSystemMessage( [In]int anonymous0,  [In]int[] anonymous1,  [In]int anonymous2,  [In]int anonymous3,  [In]int anonymous4) ;
  [DllImport("USER32", EntryPoint="CallMsgFilter", CharSet=CharSet.Auto )] 
    public static extern   bool  CallMsgFilter(MSG lpMsg,  int nCode) ;
  /// <summary>
  /// Forwards a message to a window procedure address, such as the one SetWindowLong returned when
  /// the window was subclassed. Going through this call instead of calling the address directly
  /// lets the system convert between string encodings when the procedures need it.
  /// </summary>
  [DllImport("USER32", EntryPoint="CallWindowProc", CharSet=CharSet.Auto )] 
    public static extern   int CallWindowProc( int lpPrevWndFunc,  int hWnd,  int Msg,  int wParam,  int lParam) ;
  /// <summary>
  /// Returns, as a short, how many windows were arranged, with zero meaning failure. Passing null
  /// for lpKids arranges every child of hwndParent; otherwise only the cKids listed windows move.
  /// </summary>
  [DllImport("USER32", EntryPoint="CascadeWindows", CharSet=CharSet.Auto )] 
    public static extern   short CascadeWindows( int hwndParent,  int wHow,  RECT lpRect,  int cKids,  int[] lpKids) ;
  /// <summary>
  /// hWndNewNext must be the handle that SetClipboardViewer returned when hWndRemove joined the
  /// chain; a wrong handle cuts off every viewer after it.
  /// </summary>
  [DllImport("USER32", EntryPoint="ChangeClipboardChain", CharSet=CharSet.Auto )] 
    public static extern  bool  ChangeClipboardChain( [In]int hWndRemove,  [In]int hWndNewNext) ;
  /// <summary>
  /// The result is a status code, not a flag: zero means success, positive values ask for further
  /// action, and negative values mean failure.
  /// </summary>
  [DllImport("USER32", EntryPoint="ChangeDisplaySettingsEx", CharSet=CharSet.Auto )] 
    public static extern  int ChangeDisplaySettingsEx( string lpszDeviceName,  DEVMODE lpDevMode,  int hwnd,  int dwflags,  int lParam) ;
  [DllImport("USER32", EntryPoint="ChangeDisplaySettings", CharSet=CharSet.Auto )] 
    public static extern   int ChangeDisplaySettings( DEVMODE lpDevMode,  int dwFlags) ;
  [DllImport("USER32", EntryPoint="ChangeMenu", CharSet=CharSet.Auto )] 
    public static extern   bool  ChangeMenu( int hMenu,  int cmd,  string lpszNewItem,  int cmdInsert,  int flags) ;
  /// <summary>
  /// Converts the first cchLength characters in place and returns how many were processed. A
  /// builder holding "ABC" with cchLength 2 becomes "abC" and the result is 2.
  /// </summary>
  [DllImport("USER32", EntryPoint="CharLowerBuff", CharSet=CharSet.Auto )] 
    public static extern  int CharLowerBuff(  StringBuilder lpsz,  int cchLength) ;
  [DllImport("USER32", EntryPoint="CharLower", CharSet=CharSet.Auto )] 
    public static extern  int CharLower(  StringBuilder lpsz) ;
  /// <summary>
  /// Binds the A export explicitly with CharSet.Ansi because it steps through multibyte text of a
  /// given code page. lpCurrentChar is a raw address into such a buffer, and the result is the
  /// address of the next character, one or two bytes further on.
  /// </summary>
  [DllImport("USER32", EntryPoint="CharNextExA", CharSet=CharSet.Ansi )] 
    public static extern  int CharNextExA( [In]short CodePage,  [In]int lpCurrentChar,  [In]int dwFlags) ;
  /// <summary>
  /// Works on raw addresses rather than strings, so the pointer must lead into pinned or unmanaged
  /// memory. At the terminating null the result equals the address passed in.
  /// </summary>
  [DllImport("USER32", EntryPoint="CharNext", CharSet=CharSet.Auto )] 
    public static extern   int CharNext( int lpsz) ;
  /// <summary>
  /// lpStart bounds the backward walk, and when lpCurrentChar already equals lpStart the result is
  /// lpStart itself.
  /// </summary>
  [DllImport("USER32", EntryPoint="CharPrevExA", CharSet=CharSet.Ansi )] 
    public static extern  int CharPrevExA( [In]short CodePage,  [In]int lpStart,  [In]int lpCurrentChar,  [In]int dwFlags) ;
  [DllImport("USER32", EntryPoint="CharPrev", CharSet=CharSet.Auto )] 
    public static extern   int CharPrev( int lpszStart,  int lpszCurrent) ;
  /// <summary>
  /// Bound to the ANSI export, so lpszSrc is marshaled to the ANSI code page before conversion.
  /// cchDstLength counts the characters to convert and must not exceed the capacity of the
  /// StringBuilder.
  /// </summary>
  [DllImport("USER32", EntryPoint="CharToOemBuff", CharSet=CharSet.Ansi )] 
    public static extern  bool  CharToOemBuff(  string lpszSrc,  StringBuilder lpszDst,  int cchDstLength) ;
  /// <summary>
  /// The call has no length argument, so the destination needs capacity for the whole source plus a
  /// terminator; a 10-character source needs at least 11.
  /// </summary>
  [DllImport("USER32", EntryPoint="CharToOem", CharSet=CharSet.Ansi )] 
    public static extern  bool  CharToOem(  string lpszSrc,  StringBuilder lpszDst) ;
  [DllImport("USER32", EntryPoint="CharUpperBuff", CharSet=CharSet.Auto )] 
    public static extern  int CharUpperBuff(  StringBuilder lpsz,  int cchLength) ;
  [DllImport("USER32", EntryPoint="CharUpper", CharSet=CharSet.Auto )] 
    public static extern  int CharUpper(  StringBuilder lpsz) ;
  /// <summary>
  /// uCheck selects unchecked, checked or, for three-state buttons, indeterminate;
  /// IsDlgButtonChecked reports these same three values.
  /// </summary>
  [DllImport("USER32", EntryPoint="CheckDlgButton", CharSet=CharSet.Auto )] 
    public static extern  bool  CheckDlgButton( [In]int hDlg,  [In]int nIDButton,  [In]int uCheck) ;
  /// <summary>
  /// Returns the item's previous check state, or -1 when the item does not exist, so the int is not
  /// a success flag.
  /// </summary>
  [DllImport("USER32", EntryPoint="CheckMenuItem", CharSet=CharSet.Auto )] 
    public static extern  int CheckMenuItem( [In]int hMenu,  [In]int uIDCheckItem,  [In]int uCheck) ;
  [DllImport("USER32", EntryPoint="CheckMenuRadioItem", CharSet=CharSet.Auto )] 
    public static extern  bool  CheckMenuRadioItem( [In]int anonymous0,  [In]int anonymous1,  [In]int anonymous2,  [In]int anonymous3,  [In]int anonymous4) ;
  /// <summary>
  /// Clears every button whose identifier lies between the first and last identifiers inclusive,
  /// except the one being checked, so the group needs consecutive identifiers. With IDs 101 to 104
  /// and 103 chosen, 101, 102 and 104 are cleared.
  /// </summary>
  [DllImport("USER32", EntryPoint="CheckRadioButton", CharSet=CharSet.Auto )] 
    public static extern  bool  CheckRadioButton( [In]int hDlg,  [In]int nIDFirstButton,  [In]int nIDLastButton,  [In]int nIDCheckButton) ;
  /// <summary>
  /// The native function takes a POINT by value, and this declaration passes the x and y of that
  /// point as two separate ints in its place. The point is in the parent's client coordinates. The
  /// result is the parent itself when the point lies over no child, and zero when the point is
  /// outside the parent.
  /// </summary>
  [DllImport("USER32", EntryPoint="ChildWindowFromPoint", CharSet=CharSet.Auto )] 
    private static extern  int ChildWindowFromPoint_I( [In]int hWndParent,  [In]int Point_x,  int Point_y) ;
  /// <summary>
  /// uFlags can make the search skip invisible, disabled or transparent children, which the plain
  /// form does not do.
  /// </summary>
  [DllImport("USER32", EntryPoint="ChildWindowFromPointEx", CharSet=CharSet.Auto )] 
    private static extern  int ChildWindowFromPointEx_I(  int hWndParent,  int Point_x,  int Point_y,  int uFlags) ;
  /// <summary>
  /// Converts in place. For a client area whose top-left corner is at screen (200, 150), the point
  /// (10, 20) becomes (210, 170).
  /// </summary>
  [DllImport("USER32", EntryPoint="ClientToScreen", CharSet=CharSet.Auto )] 
    public static extern  bool  ClientToScreen( [In]int hWnd,  [In] [Out]POINT lpPoint) ;
  /// <summary>
  /// The confinement applies to the whole system, not just this window, so a caller that sets it
  /// should first save GetClipCursor and restore that rectangle afterwards.
  /// </summary>
  [DllImport("USER32", EntryPoint="ClipCursor", CharSet=CharSet.Auto )] 
    public static extern  bool  ClipCursor(  [In]RECT lpRect) ;
  /// <summary>
  /// Until this runs, no other window can open the clipboard.
  /// </summary>
  [DllImport("USER32", EntryPoint="CloseClipboard", CharSet=CharSet.Auto )] 
    public static extern   bool  CloseClipboard() ;
  [DllImport("USER32", EntryPoint="CloseDesktop", CharSet=CharSet.Auto )] 
    public static extern  bool  CloseDesktop( [In]int hDesktop) ;
  /// <summary>
  /// Despite its name, this minimizes the window; DestroyWindow is the call that removes a window.
  /// </summary>
  [DllImport("USER32", EntryPoint="CloseWindow", CharSet=CharSet.Auto )] 
    public static extern  bool  CloseWindow( [In]int hWnd) ;
  [DllImport("USER32", EntryPoint="CloseWindowStation", CharSet=CharSet.Auto )] 
    public static extern  bool  CloseWindowStation( [In]int hWinSta) ;
  /// <summary>
  /// Returns the number of entries in the table when no destination is given; otherwise it returns
  /// the number copied into lpAccelDst.
  /// </summary>
  [DllImport("USER32", EntryPoint="CopyAcceleratorTable", CharSet=CharSet.Auto )] 
    public static extern   int CopyAcceleratorTable( int hAccelSrc,  ACCEL lpAccelDst,  int cAccelEntries) ;
  [DllImport("USER32", EntryPoint="CopyIcon", CharSet=CharSet.Auto )] 
    public static extern  int CopyIcon( [In]int hIcon) ;
  [DllImport("USER32", EntryPoint="CopyImage", CharSet=CharSet.Auto )] 
    public static extern  int CopyImage( [In]int anonymous0,  [In]int anonymous1,  [In]int anonymous2,  [In]int anonymous3,  [In]int anonymous4) ;
  [DllImport("USER32", EntryPoint="CopyRect", CharSet=CharSet.Auto )] 
    public static extern  bool  CopyRect(  [Out]RECT lprcDst,  [In]RECT lprcSrc) ;
  [DllImport("USER32", EntryPoint="CountClipboardFormats", CharSet=CharSet.Auto )] 
    public static extern   int CountClipboardFormats() ;
  [DllImport("USER32", EntryPoint="CreateAcceleratorTable", CharSet=CharSet.Auto )] 
    public static extern   int CreateAcceleratorTable( ACCEL anonymous0,  int anonymous1) ;
  /// <summary>
  /// A message queue has only one caret, so creating one replaces any existing caret. The new caret
  /// stays hidden until ShowCaret is called.
  /// </summary>
  [DllImport("USER32", EntryPoint="CreateCaret", CharSet=CharSet.Auto )] 
    public static extern  bool  CreateCaret( [In]int hWnd,  [In]int hBitmap,  [In]int nWidth,  [In]int nHeight) ;
  /// <summary>
  /// The AND and XOR masks use one bit per pixel, so a 32 by 32 cursor needs 32 × 32 / 8 = 128
  /// bytes in each array. The cursor handle must later be freed with DestroyCursor.
  /// </summary>
  [DllImport("USER32", EntryPoint="CreateCursor", CharSet=CharSet.Auto )] 
    public static extern  int CreateCursor( [In]int hInst,  [In]int xHotSpot,  [In]int yHotSpot,  [In]int nWidth,  [In]int nHeight,  [In]sbyte[] pvANDPlane,  [In]sbyte[] pvXORPlane) ;
  /// <summary>
  /// lpszDevice and pDevmode are reserved by the native function and are not used. A desktop with
  /// the given name that already exists is opened instead of created.
  /// </summary>
  [DllImport("USER32", EntryPoint="CreateDesktop", CharSet=CharSet.Auto )] 
    public static extern  int CreateDesktop(  string lpszDesktop,  string lpszDevice,  DEVMODE pDevmode,  int dwFlags,  int dwDesiredAccess,  SECURITY_ATTRIBUTES lpsa) ;
  /// <summary>
  /// Returns at once with the handle of a modeless dialog. Messages for it must pass through
  /// IsDialogMessage for keyboard navigation to work, and the DLGPROC delegate must stay referenced
  /// while the dialog lives, because the native side keeps it after this call returns.
  /// </summary>
  [DllImport("USER32", EntryPoint="CreateDialogIndirectParam", CharSet=CharSet.Auto )] 
    public static extern  int CreateDialogIndirectParam( int hInstance,  DLGTEMPLATE lpTemplate,  int hWndParent,  DLGPROC lpDialogFunc,  int dwInitParam) ;
  [DllImport("USER32", EntryPoint="CreateDialogParam", CharSet=CharSet.Auto )] 
    public static extern  int CreateDialogParam( int hInstance,  string lpTemplateName,  int hWndParent,  DLGPROC lpDialogFunc,  int dwInitParam) ;
  /// <summary>
  /// cPlanes and cBitsPixel describe only the XOR bitmap; the AND mask stays at one bit per pixel.
  /// A 32 by 32 icon needs 128 bytes of AND bits and 32 × 32 × 32 / 8 = 4096 bytes of XOR bits at
  /// 32 bits per pixel.
  /// </summary>
  [DllImport("USER32", EntryPoint="CreateIcon", CharSet=CharSet.Auto )] 
    public static extern  int CreateIcon( [In]int hInstance,  [In]int nWidth,  [In]int nHeight,  [In]sbyte cPlanes,  [In]sbyte cBitsPixel,  [In]sbyte[] lpbANDbits,  [In]sbyte[] lpbXORbits) ;
  [DllImport("USER32", EntryPoint="CreateIconFromResource", CharSet=CharSet.Auto )] 
    public static extern  int CreateIconFromResource( [In]object presbits,  [In]int dwResSize,  [In]bool fIcon,  [In]int dwVer) ;
  [DllImport("USER32", EntryPoint="CreateIconFromResourceEx", CharSet=CharSet.Auto )] 
    public static extern  int CreateIconFromResourceEx( [In]object presbits,  [In]int dwResSize,  [In]bool fIcon,  [In]int dwVer,  [In]int cxDesired,  [In]int cyDesired,  [In]int Flags) ;
  /// <summary>
  /// The system copies the ICONINFO bitmaps, so the caller still owns and deletes the ones it
  /// passed in.
  /// </summary>
  [DllImport("USER32", EntryPoint="CreateIconIndirect", CharSet=CharSet.Auto )] 
    public static extern  int CreateIconIndirect( [In]ICONINFO piconinfo) ;
  [DllImport("USER32", EntryPoint="CreateMDIWindow", CharSet=CharSet.Auto )] 
    public static extern   int CreateMDIWindow( string lpClassName,  string lpWindowName,  int dwStyle,  int X,  int Y,  int nWidth,  int nHeight,  int hWndParent,  int hInstance,  int lParam) ;
  /// <summary>
  /// The menu must be freed with DestroyMenu unless SetMenu has assigned it to a window, which then
  /// destroys it along with itself.
  /// </summary>
  [DllImport("USER32", EntryPoint="CreateMenu", CharSet=CharSet.Auto )] 
    public static extern   int CreateMenu() ;
  [DllImport("USER32", EntryPoint="CreatePopupMenu", CharSet=CharSet.Auto )] 
    public static extern   int CreatePopupMenu() ;
  /// <summary>
  /// The creation messages reach the window procedure before this returns, so that procedure must
  /// already handle them. lpParam arrives in the creation data of WM_CREATE, and the result is zero
  /// on failure.
  /// </summary>
  [DllImport("USER32", EntryPoint="CreateWindowEx", CharSet=CharSet.Auto )] 
    public static extern   int CreateWindowEx( int dwExStyle,  string lpClassName,  string lpWindowName,  int dwStyle,  int X,  int Y,  int nWidth,  int nHeight,  int hWndParent,  int hMenu,  int hInstance,  int lpParam) ;
  [DllImport("USER32", EntryPoint="CreateWindowStation", CharSet=CharSet.Auto )] 
    public static extern  int CreateWindowStation(  string lpwinsta,  int dwReserved,  int dwDesiredAccess,  SECURITY_ATTRIBUTES lpsa) ;
  /// <summary>
  /// Dialog classes with their own window procedure pass unhandled messages here instead of to
  /// DefWindowProc.
  /// </summary>
  [DllImport("USER32", EntryPoint="DefDlgProc", CharSet=CharSet.Auto )] 
    public static extern   int DefDlgProc( int hDlg,  int Msg,  int wParam,  int lParam) ;
  [DllImport("USER32", EntryPoint="DefFrameProc", CharSet=CharSet.Auto )] 
    public static extern   int DefFrameProc( int hWnd,  int hWndMDIClient,  int uMsg,  int wParam,  int lParam) ;
  [DllImport("USER32", EntryPoint="DefMDIChildProc", CharSet=CharSet.Auto )] 
    public static extern   int DefMDIChildProc( int hWnd,  int uMsg,  int wParam,  int lParam) ;
  /// <summary>
  /// Handles every message the window procedure leaves alone. Returning zero from WM_NCCREATE
  /// without calling it stops the window from being created.
  /// </summary>
  [DllImport("USER32", EntryPoint="DefWindowProc", CharSet=CharSet.Auto )] 
    public static extern   int DefWindowProc( int hWnd,  int Msg,  int wParam,  int lParam) ;
  /// <summary>
  /// The result replaces hWinPosInfo for the next call and may be a different handle. A zero result
  /// means the whole batch was discarded, and EndDeferWindowPos must not be called for it.
  /// </summary>
  [DllImport("USER32", EntryPoint="DeferWindowPos", CharSet=CharSet.Auto )] 
    public static extern   int DeferWindowPos( int hWinPosInfo,  int hWnd,  int hWndInsertAfter,  int x,  int y,  int cx,  int cy,  int uFlags) ;
  /// <summary>
  /// Also destroys any submenu the item opens, unlike RemoveMenu. uFlags says whether uPosition is
  /// an identifier or a zero-based position.
  /// </summary>
  [DllImport("USER32", EntryPoint="DeleteMenu", CharSet=CharSet.Auto )] 
    public static extern  bool  DeleteMenu( [In]int hMenu,  [In]int uPosition,  [In]int uFlags) ;
  [DllImport("USER32", EntryPoint="DestroyAcceleratorTable", CharSet=CharSet.Auto )] 
    public static extern  bool  DestroyAcceleratorTable( [In]int hAccel) ;
  /// <summary>
  /// Destroys the caret only when it belongs to a window of the calling thread.
  /// </summary>
  [DllImport("USER32", EntryPoint="DestroyCaret", CharSet=CharSet.Auto )] 
    public static extern   bool  DestroyCaret() ;
  /// <summary>
  /// Shared cursors loaded from system resources must not be passed here.
  /// </summary>
  [DllImport("USER32", EntryPoint="DestroyCursor", CharSet=CharSet.Auto )] 
    public static extern  bool  DestroyCursor( [In]int hCursor) ;
  [DllImport("USER32", EntryPoint="DestroyIcon", CharSet=CharSet.Auto )] 
    public static extern  bool  DestroyIcon( [In]int hIcon) ;
  [DllImport("USER32", EntryPoint="DestroyMenu", CharSet=CharSet.Auto )] 
    public static extern  bool  DestroyMenu( [In]int hMenu) ;
  /// <summary>
  /// Also destroys all child windows, and only the thread that created the window can call it.
  /// </summary>
  [DllImport("USER32", EntryPoint="DestroyWindow", CharSet=CharSet.Auto )] 
    public static extern  bool  DestroyWindow( [In]int hWnd) ;
  /// <summary>
  /// Runs its own modal loop and returns only after EndDialog, giving back the nResult passed
  /// there, or -1 on failure.
  /// </summary>
  [DllImport("USER32", EntryPoint="DialogBoxIndirectParam", CharSet=CharSet.Auto )] 
    public static extern  int DialogBoxIndirectParam( int hInstance,  DLGTEMPLATE hDialogTemplate,  int hWndParent,  DLGPROC lpDialogFunc,  int dwInitParam) ;
  [DllImport("USER32", EntryPoint="DialogBoxParam", CharSet=CharSet.Auto )] 
    public static extern  int DialogBoxParam( int hInstance,  string lpTemplateName,  int hWndParent,  DLGPROC lpDialogFunc,  int dwInitParam) ;
  /// <summary>
  /// Returns whatever the window procedure returned; in a message loop it follows TranslateMessage
  /// for the same message.
  /// </summary>
  [DllImport("USER32", EntryPoint="DispatchMessage", CharSet=CharSet.Auto )] 
    public static extern   int DispatchMessage(  MSG lpMsg) ;
  /// <summary>
  /// lpPathSpec is read as the pattern and may be rewritten with the directory part, so its
  /// capacity must exceed the pattern length.
  /// </summary>
  [DllImport("USER32", EntryPoint="DlgDirListComboBox", CharSet=CharSet.Auto )] 
    public static extern   int DlgDirListComboBox( int hDlg,  StringBuilder lpPathSpec,  int nIDComboBox,  int nIDStaticPath,  int uFiletype) ;
  [DllImport("USER32", EntryPoint="DlgDirList", CharSet=CharSet.Auto )] 
    public static extern   int DlgDirList( int hDlg,  StringBuilder lpPathSpec,  int nIDListBox,  int nIDStaticPath,  int uFileType) ;
  /// <summary>
  /// The result is true when the selection is a directory or drive, not whether the call succeeded;
  /// at most nCount characters are copied.
  /// </summary>
  [DllImport("USER32", EntryPoint="DlgDirSelectComboBoxEx", CharSet=CharSet.Auto )] 
    public static extern   bool  DlgDirSelectComboBoxEx( int hDlg,  StringBuilder lpString,  int nCount,  int nIDComboBox) ;
  [DllImport("USER32", EntryPoint="DlgDirSelectEx", CharSet=CharSet.Auto )] 
    public static extern   bool  DlgDirSelectEx( int hDlg,  StringBuilder lpString,  int nCount,  int nIDListBox) ;
  /// <summary>
  /// Private; the starting POINT is passed as separate x and y. The call captures the mouse and
  /// returns true once the mouse leaves the drag rectangle around that point with the left button
  /// held.
  /// </summary>
  [DllImport("USER32", EntryPoint="DragDetect", CharSet=CharSet.Auto )] 
    private static extern  bool  DragDetect_I( int hWnd,  int Point_x,  int Point_y) ;
  [DllImport("USER32", EntryPoint="DragObject", CharSet=CharSet.Auto )] 
    public static extern  int DragObject( [In]int anonymous0,  [In]int anonymous1,  [In]int anonymous2,  [In]int anonymous3,  [In]int anonymous4) ;
  [DllImport("USER32", EntryPoint="DrawAnimatedRects", CharSet=CharSet.Auto )] 
    public static extern  bool  DrawAnimatedRects( [In]int hwnd,  [In]int idAni,  [In]RECT lprcFrom,  [In]RECT lprcTo) ;
  [DllImport("USER32", EntryPoint="DrawCaption", CharSet=CharSet.Auto )] 
    public static extern  bool  DrawCaption( [In]int anonymous0,  [In]int anonymous1,  [In]RECT anonymous2,  [In]int anonymous3) ;
  /// <summary>
  /// With the adjust flag set, the rectangle is shrunk by the edge that was drawn, which is why it
  /// is declared as both in and out.
  /// </summary>
  [DllImport("USER32", EntryPoint="DrawEdge", CharSet=CharSet.Auto )] 
    public static extern  bool  DrawEdge( [In]int hdc,  [In] [Out]RECT qrc,  [In]int edge,  [In]int grfFlags) ;
  /// <summary>
  /// Draws with XOR, so a second call with identical coordinates erases the rectangle; both calls
  /// must use the same rectangle.
  /// </summary>
  [DllImport("USER32", EntryPoint="DrawFocusRect", CharSet=CharSet.Auto )] 
    public static extern  bool  DrawFocusRect( [In]int hDC,  [In]RECT lprc) ;
  [DllImport("USER32", EntryPoint="DrawFrameControl", CharSet=CharSet.Auto )] 
    public static extern  bool  DrawFrameControl( [In]int anonymous0,  [In] [Out]RECT anonymous1,  [In]int anonymous2,  [In]int anonymous3) ;
  [DllImport("USER32", EntryPoint="DrawIcon", CharSet=CharSet.Auto )] 
    public static extern  bool  DrawIcon( [In]int hDC,  [In]int X,  [In]int Y,  [In]int hIcon) ;
  /// <summary>
  /// istepIfAniCur picks the frame of an animated cursor. A nonzero hbrFlickerFreeDraw makes the
  /// call draw into an offscreen bitmap first.
  /// </summary>
  [DllImport("USER32", EntryPoint="DrawIconEx", CharSet=CharSet.Auto )] 
    public static extern  bool  DrawIconEx( [In]int hdc,  [In]int xLeft,  [In]int yTop,  [In]int hIcon,  [In]int cxWidth,  [In]int cyWidth,  [In]int istepIfAniCur,  [In]int hbrFlickerFreeDraw,  [In]int diFlags) ;
  [DllImport("USER32", EntryPoint="DrawMenuBar", CharSet=CharSet.Auto )] 
    public static extern  bool  DrawMenuBar( [In]int hWnd) ;
  [DllImport("USER32", EntryPoint="DrawState", CharSet=CharSet.Auto )] 
    public static extern   bool  DrawState( int hdc,  int hbr,  DRAWSTATEPROC lpOutputFunc,  int lData,  int wData,  int x,  int y,  int cx,  int cy,  int fuFlags) ;
  [DllImport("USER32", EntryPoint="DrawTextEx", CharSet=CharSet.Auto )] 
    public static extern   int DrawTextEx( int anonymous0,  string anonymous1,  int anonymous2,  RECT anonymous3,  int anonymous4,  DRAWTEXTPARAMS anonymous5) ;
  /// <summary>
  /// An nCount of -1 makes the call measure the null-terminated string itself. The result is the
  /// text height, and with the calculate-rectangle flag nothing is drawn and the rectangle is sized
  /// to fit the text.
  /// </summary>
  [DllImport("USER32", EntryPoint="DrawText", CharSet=CharSet.Auto )] 
    public static extern   int DrawText( int hDC,  string lpString,  int nCount,  RECT lpRect,  int uFormat) ;
  /// <summary>
  /// The clipboard must be open, and this must run before SetClipboardData so that the opening
  /// window becomes the owner of the new data.
  /// </summary>
  [DllImport("USER32", EntryPoint="EmptyClipboard", CharSet=CharSet.Auto )] 
    public static extern   bool  EmptyClipboard() ;
  /// <summary>
  /// uEnable carries both the new state and whether uIDEnableItem is a position or an identifier.
  /// </summary>
  [DllImport("USER32", EntryPoint="EnableMenuItem", CharSet=CharSet.Auto )] 
    public static extern  bool  EnableMenuItem( [In]int hMenu,  [In]int uIDEnableItem,  [In]int uEnable) ;
  [DllImport("USER32", EntryPoint="EnableScrollBar", CharSet=CharSet.Auto )] 
    public static extern  bool  EnableScrollBar( [In]int hWnd,  [In]int wSBflags,  [In]int wArrows) ;
  /// <summary>
  /// Returns true when the window was already disabled before the call, so the result says nothing
  /// about success.
  /// </summary>
  [DllImport("USER32", EntryPoint="EnableWindow", CharSet=CharSet.Auto )] 
    public static extern  bool  EnableWindow( [In]int hWnd,  [In]bool bEnable) ;
  /// <summary>
  /// Applies all queued moves and frees the batch, so the handle cannot be used afterwards.
  /// </summary>
  [DllImport("USER32", EntryPoint="EndDeferWindowPos", CharSet=CharSet.Auto )] 
    public static extern  bool  EndDeferWindowPos( [In]int hWinPosInfo) ;
  /// <summary>
  /// nResult becomes the return value of the DialogBox call. The dialog is destroyed only after the
  /// dialog procedure returns to the modal loop.
  /// </summary>
  [DllImport("USER32", EntryPoint="EndDialog", CharSet=CharSet.Auto )] 
    public static extern  bool  EndDialog( [In]int hDlg,  [In]int nResult) ;
  [DllImport("USER32", EntryPoint="EndPaint", CharSet=CharSet.Auto )] 
    public static extern  bool  EndPaint( [In]int hWnd,  [In]PAINTSTRUCT lpPaint) ;
  /// <summary>
  /// Visits grandchildren as well and stops when the callback returns false; lParam goes to every
  /// call unchanged. The enumeration ends before this returns, so the delegate only needs to live
  /// for the call.
  /// </summary>
  [DllImport("USER32", EntryPoint="EnumChildWindows", CharSet=CharSet.Auto )] 
    public static extern  bool  EnumChildWindows( [In]int hWndParent,  [In]WNDENUMPROC lpEnumFunc,  [In]int lParam) ;
  /// <summary>
  /// Needs an open clipboard. Start with 0 and pass each returned format back in; a return of 0
  /// marks the end or an error.
  /// </summary>
  [DllImport("USER32", EntryPoint="EnumClipboardFormats", CharSet=CharSet.Auto )] 
    public static extern  int EnumClipboardFormats( [In]int format) ;
  [DllImport("USER32", EntryPoint="EnumDesktopWindows", CharSet=CharSet.Auto )] 
    public static extern  bool  EnumDesktopWindows( [In]int hDesktop,  [In]WNDENUMPROC lpfn,  int lParam) ;
  [DllImport("USER32", EntryPoint="EnumDesktops", CharSet=CharSet.Auto )] 
    public static extern   bool  EnumDesktops( int hwinsta,  DESKTOPENUMPROC lpEnumFunc,  int lParam) ;
  /// <summary>
  /// Counting iModeNum up from 0 until the result is false lists every graphics mode of the device,
  /// one DEVMODE per call.
  /// </summary>
  [DllImport("USER32", EntryPoint="EnumDisplaySettings", CharSet=CharSet.Auto )] 
    public static extern  bool  EnumDisplaySettings(  string lpszDeviceName,  int iModeNum,  DEVMODE lpDevMode) ;
  /// <summary>
  /// The result is the last value the callback returned, or -1 when the window has no properties.
  /// </summary>
  [DllImport("USER32", EntryPoint="EnumPropsEx", CharSet=CharSet.Auto )] 
    public static extern   int EnumPropsEx( int hWnd,  PROPENUMPROCEX lpEnumFunc,  int lParam) ;
  [DllImport("USER32", EntryPoint="EnumProps", CharSet=CharSet.Auto )] 
    public static extern   int EnumProps( int hWnd,  PROPENUMPROC lpEnumFunc) ;
  [DllImport("USER32", EntryPoint="EnumThreadWindows", CharSet=CharSet.Auto )] 
    public static extern  bool  EnumThreadWindows( [In]int dwThreadId,  [In]WNDENUMPROC lpfn,  [In]int lParam) ;
  [DllImport("USER32", EntryPoint="EnumWindowStations", CharSet=CharSet.Auto )] 
    public static extern  bool  EnumWindowStations(  WINSTAENUMPROC lpEnumFunc,  int lParam) ;
  /// <summary>
  /// Covers top-level windows only, calling the callback with each handle and lParam until the
  /// callback returns false or all windows have been visited.
  /// </summary>
  [DllImport("USER32", EntryPoint="EnumWindows", CharSet=CharSet.Auto )] 
    public static extern  bool  EnumWindows( [In]WNDENUMPROC lpEnumFunc,  [In]int lParam) ;
  [DllImport("USER32", EntryPoint="EqualRect", CharSet=CharSet.Auto )] 
    public static extern  bool  EqualRect(  [In]RECT lprc1,  [In]RECT lprc2) ;
  [DllImport("USER32", EntryPoint="ExcludeUpdateRgn", CharSet=CharSet.Auto )] 
    public static extern  int ExcludeUpdateRgn( [In]int hDC,  [In]int hWnd) ;
  [DllImport("USER32", EntryPoint="ExitWindowsEx", CharSet=CharSet.Auto )] 
    public static extern  bool  ExitWindowsEx( [In]int uFlags,  [In]int dwReserved) ;
  /// <summary>
  /// The fill includes the left and top edges and excludes the right and bottom ones. hbr may also
  /// be a system color index plus one.
  /// </summary>
  [DllImport("USER32", EntryPoint="FillRect", CharSet=CharSet.Auto )] 
    public static extern  int FillRect( [In]int hDC,  [In]RECT lprc,  [In]int hbr) ;
  /// <summary>
  /// Searches the children of the first handle, or top-level windows when it is zero, starting
  /// after the second handle. Feeding each result back in as the second argument walks through
  /// every match.
  /// </summary>
  [DllImport("USER32", EntryPoint="FindWindowEx", CharSet=CharSet.Auto )] 
    public static extern   int FindWindowEx( int anonymous0,  int anonymous1,  string anonymous2,  string anonymous3) ;
  /// <summary>
  /// A null class or window name matches any value, only top-level windows are searched, and zero
  /// means that nothing matched.
  /// </summary>
  [DllImport("USER32", EntryPoint="FindWindow", CharSet=CharSet.Auto )] 
    public static extern   int FindWindow( string lpClassName,  string lpWindowName) ;
  [DllImport("USER32", EntryPoint="FlashWindow", CharSet=CharSet.Auto )] 
    public static extern  bool  FlashWindow( [In]int hWnd,  [In]bool bInvert) ;
  [DllImport("USER32", EntryPoint="FrameRect", CharSet=CharSet.Auto )] 
    public static extern  int FrameRect( [In]int hDC,  [In]RECT lprc,  [In]int hbr) ;
  /// <summary>
  /// Returns zero when the calling thread's queue has no active window; the active windows of other
  /// threads are not returned.
  /// </summary>
  [DllImport("USER32", EntryPoint="GetActiveWindow", CharSet=CharSet.Auto )] 
    public static extern   int GetActiveWindow() ;
  /// <summary>
  /// The high bit is set while the key is down, so a negative short means pressed; 0x8000 reads as
  /// -32768. The state is read at the moment of the call, not from the message queue.
  /// </summary>
  [DllImport("USER32", EntryPoint="GetAsyncKeyState", CharSet=CharSet.Auto )] 
    public static extern  short GetAsyncKeyState( [In]int vKey) ;
  [DllImport("USER32", EntryPoint="GetCapture", CharSet=CharSet.Auto )] 
    public static extern   int GetCapture() ;
  [DllImport("USER32", EntryPoint="GetCaretBlinkTime", CharSet=CharSet.Auto )] 
    public static extern   int GetCaretBlinkTime() ;
  [DllImport("USER32", EntryPoint="GetCaretPos", CharSet=CharSet.Auto )] 
    public static extern  bool  GetCaretPos( [Out]POINT lpPoint) ;
  /// <summary>
  /// Private; fills WNDCLASSEX_I, a type separate from the WNDCLASSEX that RegisterClassEx takes.
  /// The native structure's size member must be set before the call.
  /// </summary>
  [DllImport("USER32", EntryPoint="GetClassInfoEx", CharSet=CharSet.Auto )] 
    private static extern  bool  GetClassInfoEx_I( int hInstance,  string lpszClass,  WNDCLASSEX_I lpwcxi) ;
  /// <summary>
  /// Private; an hInstance of zero looks up system classes such as the standard controls.
  /// </summary>
  [DllImport("USER32", EntryPoint="GetClassInfo", CharSet=CharSet.Auto )] 
    private static extern  bool  GetClassInfo_I( int hInstance,  string lpszClass,  WNDCLASS_I lpWndClassi) ;
  /// <summary>
  /// nIndex is a byte offset into the extra class memory or a negative predefined index.
  /// </summary>
  [DllImport("USER32", EntryPoint="GetClassLong", CharSet=CharSet.Auto )] 
    public static extern   int GetClassLong( int hWnd,  int nIndex) ;
  /// <summary>
  /// Copies at most nMaxCount - 1 characters plus a terminator and returns the number copied. A
  /// capacity of 256 with nMaxCount 256 fits names of up to 255 characters.
  /// </summary>
  [DllImport("USER32", EntryPoint="GetClassName", CharSet=CharSet.Auto )] 
    public static extern   int GetClassName( int hWnd,  StringBuilder lpClassName,  int nMaxCount) ;
  [DllImport("USER32", EntryPoint="GetClassWord", CharSet=CharSet.Auto )] 
    public static extern  short GetClassWord( [In]int hWnd,  [In]int nIndex) ;
  /// <summary>
  /// The rectangle is in client coordinates, so left and top come back as zero and right and bottom
  /// give the width and height.
  /// </summary>
  [DllImport("USER32", EntryPoint="GetClientRect", CharSet=CharSet.Auto )] 
    public static extern  bool  GetClientRect(  [In]int hWnd,  [Out]RECT lpRect) ;
  [DllImport("USER32", EntryPoint="GetClipCursor", CharSet=CharSet.Auto )] 
    public static extern  bool  GetClipCursor(  [Out]RECT lpRect) ;
  /// <summary>
  /// The returned handle stays owned by the clipboard: the caller must not free it and must copy
  /// the data out before CloseClipboard.
  /// </summary>
  [DllImport("USER32", EntryPoint="GetClipboardData", CharSet=CharSet.Auto )] 
    public static extern  int GetClipboardData( [In]int uFormat) ;
  [DllImport("USER32", EntryPoint="GetClipboardFormatName", CharSet=CharSet.Auto )] 
    public static extern   int GetClipboardFormatName( int format,  StringBuilder lpszFormatName,  int cchMaxCount) ;
  [DllImport("USER32", EntryPoint="GetClipboardOwner", CharSet=CharSet.Auto )] 
    public static extern   int GetClipboardOwner() ;
  [DllImport("USER32", EntryPoint="GetClipboardViewer", CharSet=CharSet.Auto )] 
    public static extern   int GetClipboardViewer() ;
  [DllImport("USER32", EntryPoint="GetCursor", CharSet=CharSet.Auto )] 
    public static extern  int GetCursor() ;
  [DllImport("USER32", EntryPoint="GetCursorPos", CharSet=CharSet.Auto )] 
    public static extern  bool  GetCursorPos(  [Out]POINT lpPoint) ;
  /// <summary>
  /// Each DC must be returned through ReleaseDC with the same window handle; an hWnd of zero gives
  /// a DC for the whole screen.
  /// </summary>
  [DllImport("USER32", EntryPoint="GetDC", CharSet=CharSet.Auto )] 
    public static extern  int GetDC( [In]int hWnd) ;
  [DllImport("USER32", EntryPoint="GetDCEx", CharSet=CharSet.Auto )] 
    public static extern  int GetDCEx( [In]int hWnd,  [In]int hrgnClip,  [In]int flags) ;
  [DllImport("USER32", EntryPoint="GetDesktopWindow", CharSet=CharSet.Auto )] 
    public static extern   int GetDesktopWindow() ;
  /// <summary>
  /// The low 16 bits are the horizontal base unit and the high 16 bits the vertical one; 0x00100008
  /// means 8 horizontal and 16 vertical.
  /// </summary>
  [DllImport("USER32", EntryPoint="GetDialogBaseUnits", CharSet=CharSet.Auto )] 
    public static extern   int GetDialogBaseUnits() ;
  [DllImport("USER32", EntryPoint="GetDlgCtrlID", CharSet=CharSet.Auto )] 
    public static extern  int GetDlgCtrlID( [In]int hWnd) ;
  [DllImport("USER32", EntryPoint="GetDlgItem", CharSet=CharSet.Auto )] 
    public static extern  int GetDlgItem( [In]int hDlg,  [In]int nIDDlgItem) ;
  /// <summary>
  /// The first element of the one-element lpTranslated array becomes false when the text is not a
  /// valid number, which is how a failure is told apart from a genuine zero.
  /// </summary>
  [DllImport("USER32", EntryPoint="GetDlgItemInt", CharSet=CharSet.Auto )] 
    public static extern  int GetDlgItemInt( [In]int hDlg,  [In]int nIDDlgItem,  [Out]bool[] lpTranslated,  [In]bool bSigned) ;
  [DllImport("USER32", EntryPoint="GetDlgItemText", CharSet=CharSet.Auto )] 
    public static extern   int GetDlgItemText( int hDlg,  int nIDDlgItem,  StringBuilder lpString,  int nMaxCount) ;
  [DllImport("USER32", EntryPoint="GetDoubleClickTime", CharSet=CharSet.Auto )] 
    public static extern   int GetDoubleClickTime() ;
  /// <summary>
  /// Returns the focus window only when it belongs to the calling thread's queue, and zero
  /// otherwise.
  /// </summary>
  [DllImport("USER32", EntryPoint="GetFocus", CharSet=CharSet.Auto )] 
    public static extern   int GetFocus() ;
  [DllImport("USER32", EntryPoint="GetForegroundWindow", CharSet=CharSet.Auto )] 
    public static extern   int GetForegroundWindow() ;
  /// <summary>
  /// The mask and color bitmaps written into ICONINFO are new objects that the caller must delete.
  /// </summary>
  [DllImport("USER32", EntryPoint="GetIconInfo", CharSet=CharSet.Auto )] 
    public static extern  bool  GetIconInfo(  [In]int hIcon,  [Out]ICONINFO piconinfo) ;
  [DllImport("USER32", EntryPoint="GetInputState", CharSet=CharSet.Auto )] 
    public static extern  bool  GetInputState() ;
  [DllImport("USER32", EntryPoint="GetKBCodePage", CharSet=CharSet.Auto )] 
    public static extern   int GetKBCodePage() ;
  /// <summary>
  /// lParam is laid out like the lParam of a keyboard message, with the scan code in bits 16 to 23
  /// and the extended-key flag in bit 24.
  /// </summary>
  [DllImport("USER32", EntryPoint="GetKeyNameText", CharSet=CharSet.Auto )] 
    public static extern   int GetKeyNameText( int lParam,  StringBuilder lpString,  int nSize) ;
  /// <summary>
  /// Reflects the state as of the last message read from the queue. The high bit means down and the
  /// low bit means toggled, so Caps Lock switched on and not held gives 1.
  /// </summary>
  [DllImport("USER32", EntryPoint="GetKeyState", CharSet=CharSet.Auto )] 
    public static extern  short GetKeyState( [In]int nVirtKey) ;
  [DllImport("USER32", EntryPoint="GetKeyboardLayout", CharSet=CharSet.Auto )] 
    public static extern  int GetKeyboardLayout( [In]int dwLayout) ;
  /// <summary>
  /// Calling with nBuff 0 returns only the count of layouts; a second call then passes an array of
  /// that length. With two layouts loaded, the first call returns 2.
  /// </summary>
  [DllImport("USER32", EntryPoint="GetKeyboardLayoutList", CharSet=CharSet.Auto )] 
    public static extern  int GetKeyboardLayoutList( [In]int nBuff,  [Out]int[] lpList) ;
  /// <summary>
  /// The identifier is written as hexadecimal, so the StringBuilder needs room for eight characters
  /// plus a terminator.
  /// </summary>
  [DllImport("USER32", EntryPoint="GetKeyboardLayoutName", CharSet=CharSet.Auto )] 
    public static extern   bool  GetKeyboardLayoutName(  StringBuilder pwszKLID) ;
  /// <summary>
  /// lpKeyState must have 256 elements. A byte with its high bit set means the key is down and, as
  /// an sbyte, reads negative: 0x80 is -128.
  /// </summary>
  [DllImport("USER32", EntryPoint="GetKeyboardState", CharSet=CharSet.Auto )] 
    public static extern  bool  GetKeyboardState( [Out]sbyte[] lpKeyState) ;
  [DllImport("USER32", EntryPoint="GetKeyboardType", CharSet=CharSet.Auto )] 
    public static extern  int GetKeyboardType( [In]int nTypeFlag) ;
  [DllImport("USER32", EntryPoint="GetLastActivePopup", CharSet=CharSet.Auto )] 
    public static extern  int GetLastActivePopup( [In]int hWnd) ;
  [DllImport("USER32", EntryPoint="GetMenu", CharSet=CharSet.Auto )] 
    public static extern  int GetMenu( [In]int hWnd) ;
  [DllImport("USER32", EntryPoint="GetMenuCheckMarkDimensions", CharSet=CharSet.Auto )] 
    public static extern   int GetMenuCheckMarkDimensions() ;
  [DllImport("USER32", EntryPoint="GetMenuContextHelpId", CharSet=CharSet.Auto )] 
    public static extern  int GetMenuContextHelpId( [In]int anonymous0) ;
  /// <summary>
  /// Returns -1 when the menu has no default item; fByPos decides whether the result is a position
  /// or an identifier.
  /// </summary>
  [DllImport("USER32", EntryPoint="GetMenuDefaultItem", CharSet=CharSet.Auto )] 
    public static extern   int GetMenuDefaultItem( int hMenu,  int fByPos,  int gmdiFlags) ;
  [DllImport("USER32", EntryPoint="GetMenuItemCount", CharSet=CharSet.Auto )] 
    public static extern  int GetMenuItemCount( [In]int hMenu) ;
  /// <summary>
  /// Returns -1 both for an item that opens a submenu and for a position out of range.
  /// </summary>
  [DllImport("USER32", EntryPoint="GetMenuItemID", CharSet=CharSet.Auto )] 
    public static extern  int GetMenuItemID( [In]int hMenu,  [In]int nPos) ;
  /// <summary>
  /// The MENUITEMINFO size and mask must be set before the call, and the mask chooses which members
  /// are filled; the bool makes the second argument a position when true.
  /// </summary>
  [DllImport("USER32", EntryPoint="GetMenuItemInfo", CharSet=CharSet.Auto )] 
    public static extern   bool  GetMenuItemInfo( int anonymous0,  int anonymous1,  bool anonymous2,  MENUITEMINFO anonymous3) ;
  [DllImport("USER32", EntryPoint="GetMenuItemRect", CharSet=CharSet.Auto )] 
    public static extern  bool  GetMenuItemRect( int hWnd,  int hMenu,  int uItem,  RECT lprcItem) ;
  /// <summary>
  /// For an item that opens a submenu, the high byte holds the submenu's item count; -1 means the
  /// item was not found.
  /// </summary>
  [DllImport("USER32", EntryPoint="GetMenuState", CharSet=CharSet.Auto )] 
    public static extern  int GetMenuState( [In]int hMenu,  [In]int uId,  [In]int uFlags) ;
  [DllImport("USER32", EntryPoint="GetMenuString", CharSet=CharSet.Auto )] 
    public static extern  int GetMenuString( int hMenu,  int uIDItem,  StringBuilder lpString,  int nMaxCount,  int uFlag) ;
  [DllImport("USER32", EntryPoint="GetMessageExtraInfo", CharSet=CharSet.Auto )] 
    public static extern   int GetMessageExtraInfo() ;
  /// <summary>
  /// Packs x in the low 16 bits and y in the high 16 bits, each a signed short because secondary
  /// monitors can lie at negative positions. 0x00C80064 gives x = 100 and y = 200.
  /// </summary>
  [DllImport("USER32", EntryPoint="GetMessagePos", CharSet=CharSet.Auto )] 
    public static extern   int GetMessagePos() ;
  /// <summary>
  /// Milliseconds since system start, wrapping around, so two times are compared by subtracting
  /// them rather than with less-than.
  /// </summary>
  [DllImport("USER32", EntryPoint="GetMessageTime", CharSet=CharSet.Auto )] 
    public static extern   int GetMessageTime() ;
  /// <summary>
  /// Private, and declared to return int because the native result has three outcomes: nonzero for
  /// a message, zero when WM_QUIT is retrieved, and -1 on error. A loop that tests only for nonzero
  /// would keep running after an error.
  /// </summary>
  [DllImport("USER32", EntryPoint="GetMessage", CharSet=CharSet.Auto )] 
    private static extern  int GetMessage_I(  MSG lpMsg,  int hWnd,  int wMsgFilterMin,  int wMsgFilterMax) ;
  [DllImport("USER32", EntryPoint="GetNextDlgGroupItem", CharSet=CharSet.Auto )] 
    public static extern  int GetNextDlgGroupItem( [In]int hDlg,  [In]int hCtl,  [In]bool bPrevious) ;
  [DllImport("USER32", EntryPoint="GetNextDlgTabItem", CharSet=CharSet.Auto )] 
    public static extern  int GetNextDlgTabItem( [In]int hDlg,  [In]int hCtl,  [In]bool bPrevious) ;
  [DllImport("USER32", EntryPoint="GetOpenClipboardWindow", CharSet=CharSet.Auto )] 
    public static extern   int GetOpenClipboardWindow() ;
  /// <summary>
  /// Returns the parent for a child window and the owner for a top-level pop-up.
  /// </summary>
  [DllImport("USER32", EntryPoint="GetParent", CharSet=CharSet.Auto )] 
    public static extern  int GetParent( [In]int hWnd) ;
  /// <summary>
  /// Returns the first listed format that the clipboard holds, zero when the clipboard is empty, or
  /// -1 when none of the listed formats is present.
  /// </summary>
  [DllImport("USER32", EntryPoint="GetPriorityClipboardFormat", CharSet=CharSet.Auto )] 
    public static extern  int GetPriorityClipboardFormat(  [Out]int[] paFormatPriorityList,  [In]int cFormats) ;
  [DllImport("USER32", EntryPoint="GetProp", CharSet=CharSet.Auto )] 
    public static extern   int GetProp( int hWnd,  string lpString) ;
  /// <summary>
  /// The high 16 bits give the kinds of message now in the queue, and the low 16 bits the kinds
  /// added since the last check.
  /// </summary>
  [DllImport("USER32", EntryPoint="GetQueueStatus", CharSet=CharSet.Auto )] 
    public static extern  int GetQueueStatus( [In]int flags) ;
  /// <summary>
  /// The SCROLLINFO size and mask must be set, and the mask chooses among range, page and position.
  /// </summary>
  [DllImport("USER32", EntryPoint="GetScrollInfo", CharSet=CharSet.Auto )] 
    public static extern   bool  GetScrollInfo( int anonymous0,  int anonymous1,  SCROLLINFO anonymous2) ;
  [DllImport("USER32", EntryPoint="GetScrollPos", CharSet=CharSet.Auto )] 
    public static extern  int GetScrollPos( [In]int hWnd,  [In]int nBar) ;
  /// <summary>
  /// lpMinPos and lpMaxPos are one-element arrays whose first element receives each limit.
  /// </summary>
  [DllImport("USER32", EntryPoint="GetScrollRange", CharSet=CharSet.Auto )] 
    public static extern  bool  GetScrollRange( [In]int hWnd,  [Out]int nBar,  [Out]int[] lpMinPos,  int[] lpMaxPos) ;
  [DllImport("USER32", EntryPoint="GetSubMenu", CharSet=CharSet.Auto )] 
    public static extern  int GetSubMenu( [In]int hMenu,  [In]int nPos) ;
  /// <summary>
  /// A COLORREF with red in the low byte, then green, then blue: pure red is 0x000000FF, or 255.
  /// </summary>
  [DllImport("USER32", EntryPoint="GetSysColor", CharSet=CharSet.Auto )] 
    public static extern  int GetSysColor( [In]int nIndex) ;
  [DllImport("USER32", EntryPoint="GetSysColorBrush", CharSet=CharSet.Auto )] 
    public static extern  int GetSysColorBrush( [In]int nIndex) ;
  [DllImport("USER32", EntryPoint="GetSystemMenu", CharSet=CharSet.Auto )] 
    public static extern  int GetSystemMenu( [In]int hWnd,  [In]bool bRevert) ;
  [DllImport("USER32", EntryPoint="GetSystemMetrics", CharSet=CharSet.Auto )] 
    public static extern  int GetSystemMetrics( [In]int nIndex) ;
  /// <summary>
  /// Packs width in the low 16 bits and height in the high 16 bits; with nTabPositions zero, tab
  /// stops fall every eight average character widths.
  /// </summary>
  [DllImport("USER32", EntryPoint="GetTabbedTextExtent", CharSet=CharSet.Auto )] 
    public static extern   int GetTabbedTextExtent( int hDC,  string lpString,  int nCount,  int nTabPositions,  int[] lpnTabStopPositions) ;
  [DllImport("USER32", EntryPoint="GetTopWindow", CharSet=CharSet.Auto )] 
    public static extern  int GetTopWindow( [In]int hWnd) ;
  [DllImport("USER32", EntryPoint="GetUpdateRect", CharSet=CharSet.Auto )] 
    public static extern  bool  GetUpdateRect( [In]int hWnd,  [Out]RECT lpRect,  [In]bool bErase) ;
  [DllImport("USER32", EntryPoint="GetUpdateRgn", CharSet=CharSet.Auto )] 
    public static extern  int GetUpdateRgn( [In]int hWnd,  [In]int hRgn,  [In]bool bErase) ;
  /// <summary>
  /// The one-element lpnLengthNeeded array receives the byte size the information needs, so a call
  /// with too small an nLength reports how much to allocate.
  /// </summary>
  [DllImport("USER32", EntryPoint="GetUserObjectInformation", CharSet=CharSet.Auto )] 
    public static extern  bool  GetUserObjectInformation( int hObj,  int nIndex,  object pvInfo,  int nLength,  int[] lpnLengthNeeded) ;
  [DllImport("USER32", EntryPoint="GetWindow", CharSet=CharSet.Auto )] 
    public static extern  int GetWindow( [In]int hWnd,  [In]int uCmd) ;
  [DllImport("USER32", EntryPoint="GetWindowContextHelpId", CharSet=CharSet.Auto )] 
    public static extern  int GetWindowContextHelpId( [In]int anonymous0) ;
  [DllImport("USER32", EntryPoint="GetWindowDC", CharSet=CharSet.Auto )] 
    public static extern  int GetWindowDC( [In]int hWnd) ;
  /// <summary>
  /// nIndex is a byte offset into the extra window memory or a negative predefined index such as
  /// the styles or the window procedure.
  /// </summary>
  [DllImport("USER32", EntryPoint="GetWindowLong", CharSet=CharSet.Auto )] 
    public static extern  int GetWindowLong( int hWnd,  int nIndex) ;
  /// <summary>
  /// The length member of WINDOWPLACEMENT must be set before the call.
  /// </summary>
  [DllImport("USER32", EntryPoint="GetWindowPlacement", CharSet=CharSet.Auto )] 
    public static extern  bool  GetWindowPlacement( [In]int hWnd,  [Out]WINDOWPLACEMENT lpwndpl) ;
  /// <summary>
  /// Screen coordinates including the frame; the width is right - left, so a window spanning 100 to
  /// 740 is 640 wide.
  /// </summary>
  [DllImport("USER32", EntryPoint="GetWindowRect", CharSet=CharSet.Auto )] 
    public static extern  bool  GetWindowRect( [In]int hWnd,  [Out]RECT lpRect) ;
  [DllImport("USER32", EntryPoint="GetWindowRgn", CharSet=CharSet.Auto )] 
    public static extern  int GetWindowRgn( [In]int hWnd,  [In]int hRgn) ;
  /// <summary>
  /// May report more than the text that is later read, so a buffer of this length plus one is
  /// enough: for 12, use a capacity and nMaxCount of 13.
  /// </summary>
  [DllImport("USER32", EntryPoint="GetWindowTextLength", CharSet=CharSet.Auto )] 
    public static extern   int GetWindowTextLength( int hWnd) ;
  /// <summary>
  /// Copies at most nMaxCount - 1 characters plus a terminator; it cannot read the text of a
  /// control that belongs to another process.
  /// </summary>
  [DllImport("USER32", EntryPoint="GetWindowText", CharSet=CharSet.Auto )] 
    public static extern   int GetWindowText( int hWnd,  StringBuilder lpString,  int nMaxCount) ;
  /// <summary>
  /// Returns the id of the creating thread and writes the process id into element zero of the
  /// one-element array, giving both from one call.
  /// </summary>
  [DllImport("USER32", EntryPoint="GetWindowThreadProcessId", CharSet=CharSet.Auto )] 
    public static extern   int GetWindowThreadProcessId( [In]int hWnd,  [Out]int[] lpdwProcessId) ;
  [DllImport("USER32", EntryPoint="GetWindowWord", CharSet=CharSet.Auto )] 
    public static extern  short GetWindowWord( [In]int hWnd,  [In]int nIndex) ;
  [DllImport("USER32", EntryPoint="GrayString", CharSet=CharSet.Auto )] 
    public static extern   bool  GrayString( int hDC,  int hBrush,  GRAYSTRINGPROC lpOutputFunc,  int lpData,  int nCount,  int X,  int Y,  int nWidth,  int nHeight) ;
  /// <summary>
  /// Hides add up: two HideCaret calls need two ShowCaret calls before the caret reappears.
  /// </summary>
  [DllImport("USER32", EntryPoint="HideCaret", CharSet=CharSet.Auto )] 
    public static extern  bool  HideCaret( [In]int hWnd) ;
  [DllImport("USER32", EntryPoint="HiliteMenuItem", CharSet=CharSet.Auto )] 
    public static extern  bool  HiliteMenuItem( [In]int hWnd,  [In]int hMenu,  [In]int uIDHiliteItem,  [In]int uHilite) ;
  [DllImport("USER32", EntryPoint="InSendMessage", CharSet=CharSet.Auto )] 
    public static extern   bool  InSendMessage() ;
  /// <summary>
  /// Adds dx to the left and right and dy to the top and bottom, and negative values shrink the
  /// rectangle. (10, 10, 50, 50) grown by 5 and 2 becomes (5, 8, 55, 52).
  /// </summary>
  [DllImport("USER32", EntryPoint="InflateRect", CharSet=CharSet.Auto )] 
    public static extern  bool  InflateRect( [In] [Out]RECT lprc,  [In]int dx,  [In]int dy) ;
  [DllImport("USER32", EntryPoint="InsertMenuItem", CharSet=CharSet.Auto )] 
    public static extern   bool  InsertMenuItem( int anonymous0,  int anonymous1,  bool anonymous2,  MENUITEMINFO anonymous3) ;
  /// <summary>
  /// The new item goes in before the item that uPosition names, and uFlags decides whether
  /// uPosition is a position or an identifier.
  /// </summary>
  [DllImport("USER32", EntryPoint="InsertMenu", CharSet=CharSet.Auto )] 
    public static extern   bool  InsertMenu( int hMenu,  int uPosition,  int uFlags,  int uIDNewItem,  string lpNewItem) ;
  /// <summary>
  /// Returns false and leaves an empty rectangle when the two do not overlap; (0, 0, 10, 10) and
  /// (5, 5, 20, 20) overlap in (5, 5, 10, 10).
  /// </summary>
  [DllImport("USER32", EntryPoint="IntersectRect", CharSet=CharSet.Auto )] 
    public static extern  bool  IntersectRect(  [Out]RECT lprcDst,  [In]RECT lprcSrc1,  [In]RECT lprcSrc2) ;
  /// <summary>
  /// Only adds the area to the update region; painting happens at the next WM_PAINT, and bErase
  /// true erases the background first.
  /// </summary>
  [DllImport("USER32", EntryPoint="InvalidateRect", CharSet=CharSet.Auto )] 
    public static extern  bool  InvalidateRect( [In]int hWnd,  [In]RECT lpRect,  [In]bool bErase) ;
  [DllImport("USER32", EntryPoint="InvalidateRgn", CharSet=CharSet.Auto )] 
    public static extern  bool  InvalidateRgn( [In]int hWnd,  [In]int hRgn,  [In]bool bErase) ;
  [DllImport("USER32", EntryPoint="InvertRect", CharSet=CharSet.Auto )] 
    public static extern  bool  InvertRect( [In]int hDC,  [In]RECT lprc) ;
  /// <summary>
  /// These character tests follow the language the user has selected, not a fixed table.
  /// </summary>
  [DllImport("USER32", EntryPoint="IsCharAlphaNumeric", CharSet=CharSet.Auto )] 
    public static extern  bool  IsCharAlphaNumeric( char ch) ;
  [DllImport("USER32", EntryPoint="IsCharAlpha", CharSet=CharSet.Auto )] 
    public static extern   bool  IsCharAlpha( char ch) ;
  [DllImport("USER32", EntryPoint="IsCharLower", CharSet=CharSet.Auto )] 
    public static extern   bool  IsCharLower( char ch) ;
  [DllImport("USER32", EntryPoint="IsCharUpper", CharSet=CharSet.Auto )] 
    public static extern   bool  IsCharUpper( char ch) ;
  [DllImport("USER32", EntryPoint="IsChild", CharSet=CharSet.Auto )] 
    public static extern  bool  IsChild( [In]int hWndParent,  [In]int hWnd) ;
  [DllImport("USER32", EntryPoint="IsClipboardFormatAvailable", CharSet=CharSet.Auto )] 
    public static extern   bool  IsClipboardFormatAvailable( [In]int format) ;
  /// <summary>
  /// Returns true when the message was handled as a dialog message; such a message must not then go
  /// to TranslateMessage or DispatchMessage.
  /// </summary>
  [DllImport("USER32", EntryPoint="IsDialogMessage", CharSet=CharSet.Auto )] 
    public static extern   bool  IsDialogMessage( int hDlg,  MSG lpMsg) ;
  [DllImport("USER32", EntryPoint="IsDlgButtonChecked", CharSet=CharSet.Auto )] 
    public static extern  int IsDlgButtonChecked( [In]int hDlg,  [In]int nIDButton) ;
  [DllImport("USER32", EntryPoint="IsIconic", CharSet=CharSet.Auto )] 
    public static extern  bool  IsIconic( [In]int hWnd) ;
  [DllImport("USER32", EntryPoint="IsMenu", CharSet=CharSet.Auto )] 
    public static extern  bool  IsMenu( [In]int hMenu) ;
  [DllImport("USER32", EntryPoint="IsRectEmpty", CharSet=CharSet.Auto )] 
    public static extern  bool  IsRectEmpty(  [In]RECT lprc) ;
  /// <summary>
  /// A true result means only that the handle names some window now; handles are reused, so it may
  /// not be the same window.
  /// </summary>
  [DllImport("USER32", EntryPoint="IsWindow", CharSet=CharSet.Auto )] 
    public static extern  bool  IsWindow( [In]int hWnd) ;
  [DllImport("USER32", EntryPoint="IsWindowEnabled", CharSet=CharSet.Auto )] 
    public static extern  bool  IsWindowEnabled( [In]int hWnd) ;
  [DllImport("USER32", EntryPoint="IsWindowUnicode", CharSet=CharSet.Auto )] 
    public static extern  bool  IsWindowUnicode( [In]int hWnd) ;
  /// <summary>
  /// Checks the visible style bit, so it returns true for a covered window and false when any
  /// ancestor lacks the style.
  /// </summary>
  [DllImport("USER32", EntryPoint="IsWindowVisible", CharSet=CharSet.Auto )] 
    public static extern  bool  IsWindowVisible( [In]int hWnd) ;
  [DllImport("USER32", EntryPoint="IsZoomed", CharSet=CharSet.Auto )] 
    public static extern  bool  IsZoomed( [In]int hWnd) ;
  /// <summary>
  /// hWnd and uIDEvent must match the SetTimer call, or uIDEvent must be the ID that SetTimer
  /// returned when its hWnd was zero.
  /// </summary>
  [DllImport("USER32", EntryPoint="KillTimer", CharSet=CharSet.Auto )] 
    public static extern  bool  KillTimer( [In]int hWnd,  [In]int uIDEvent) ;
  /// <summary>
  /// The int overload passes an integer resource identifier where the native parameter expects a
  /// name pointer, and the string overload passes a named resource; the LoadBitmap, LoadCursor,
  /// LoadIcon and LoadMenu overload pairs follow the same pattern.
  /// </summary>
  [DllImport("USER32", EntryPoint="LoadAccelerators", CharSet=CharSet.Auto )] 
    public static extern   int LoadAccelerators( int hInstance,  int lpTableName) ;
  [DllImport("USER32", EntryPoint="LoadAccelerators", CharSet=CharSet.Auto )] 
    public static extern   int LoadAccelerators( int hInstance,  string lpTableName) ;
  [DllImport("USER32", EntryPoint="LoadBitmap", CharSet=CharSet.Auto )] 
    public static extern   int LoadBitmap( int hInstance,  int lpBitmapName) ;
  [DllImport("USER32", EntryPoint="LoadBitmap", CharSet=CharSet.Auto )] 
    public static extern   int LoadBitmap( int hInstance,  string lpBitmapName) ;
  [DllImport("USER32", EntryPoint="LoadCursorFromFile", CharSet=CharSet.Auto )] 
    public static extern   int LoadCursorFromFile( string lpFileName) ;
  /// <summary>
  /// With hInstance zero, the integer selects a predefined system cursor, which is shared and must
  /// not be destroyed.
  /// </summary>
  [DllImport("USER32", EntryPoint="LoadCursor", CharSet=CharSet.Auto )] 
    public static extern   int LoadCursor( int hInstance,  int lpCursorName) ;
  [DllImport("USER32", EntryPoint="LoadCursor", CharSet=CharSet.Auto )] 
    public static extern   int LoadCursor( int hInstance,  string lpCursorName) ;
  [DllImport("USER32", EntryPoint="LoadIcon", CharSet=CharSet.Auto )] 
    public static extern   int LoadIcon( int hInstance,  int lpIconName) ;
  [DllImport("USER32", EntryPoint="LoadIcon", CharSet=CharSet.Auto )] 
    public static extern   int LoadIcon( int hInstance,  string lpIconName) ;
  /// <summary>
  /// The flags decide whether the string names a resource or a file and whether the image is
  /// shared. Shared images must not be destroyed.
  /// </summary>
  [DllImport("USER32", EntryPoint="LoadImage", CharSet=CharSet.Auto )] 
    public static extern   int LoadImage( int anonymous0,  string anonymous1,  int anonymous2,  int anonymous3,  int anonymous4,  int anonymous5) ;
  /// <summary>
  /// pwszKLID is a hexadecimal layout identifier in the form GetKeyboardLayoutName writes.
  /// </summary>
  [DllImport("USER32", EntryPoint="LoadKeyboardLayout", CharSet=CharSet.Auto )] 
    public static extern   int LoadKeyboardLayout(  string pwszKLID,  int Flags) ;
  [DllImport("USER32", EntryPoint="LoadMenuIndirect", CharSet=CharSet.Auto )] 
    public static extern   int LoadMenuIndirect( int lpMenuTemplate) ;
  [DllImport("USER32", EntryPoint="LoadMenu", CharSet=CharSet.Auto )] 
    public static extern   int LoadMenu( int hInstance,  int lpMenuName) ;
  [DllImport("USER32", EntryPoint="LoadMenu", CharSet=CharSet.Auto )] 
    public static extern   int LoadMenu( int hInstance,  string lpMenuName) ;
  /// <summary>
  /// Copies at most nBufferMax - 1 characters plus a terminator and returns zero when the resource
  /// is missing.
  /// </summary>
  [DllImport("USER32", EntryPoint="LoadString", CharSet=CharSet.Auto )] 
    public static extern   int LoadString( int hInstance,  int uID,  StringBuilder lpBuffer,  int nBufferMax) ;
  /// <summary>
  /// Only one window can be locked at a time; passing zero unlocks it.
  /// </summary>
  [DllImport("USER32", EntryPoint="LockWindowUpdate", CharSet=CharSet.Auto )] 
    public static extern  bool  LockWindowUpdate( [In]int hWndLock) ;
  [DllImport("USER32", EntryPoint="LookupIconIdFromDirectory", CharSet=CharSet.Auto )] 
    public static extern   int LookupIconIdFromDirectory( [In]object presbits,  [In]bool fIcon) ;
  [DllImport("USER32", EntryPoint="LookupIconIdFromDirectoryEx", CharSet=CharSet.Auto )] 
    public static extern   int LookupIconIdFromDirectoryEx( [In]object presbits,  [In]bool fIcon,  [In]int cxDesired,  [In]int cyDesired,  [In]int Flags) ;
  /// <summary>
  /// Converts dialog units to pixels in place: horizontal units are a quarter of the base width, so
  /// with a base width of 8, 100 units become 200 pixels.
  /// </summary>
  [DllImport("USER32", EntryPoint="MapDialogRect", CharSet=CharSet.Auto )] 
    public static extern  bool  MapDialogRect( [In]int hDlg,  [In] [Out]RECT lpRect) ;
  /// <summary>
  /// uMapType picks the direction of translation among virtual keys, scan codes and characters;
  /// zero means that no translation exists.
  /// </summary>
  [DllImport("USER32", EntryPoint="MapVirtualKeyEx", CharSet=CharSet.Auto )] 
    public static extern  int MapVirtualKeyEx( int uCode,  int uMapType,  int dwhkl) ;
  [DllImport("USER32", EntryPoint="MapVirtualKey", CharSet=CharSet.Auto )] 
    public static extern   int MapVirtualKey( int uCode,  int uMapType) ;
  /// <summary>
  /// lpPoints holds pairs of x and y, so the array has 2 × cPoints elements, and a rectangle stored
  /// as four ints uses cPoints 2. The result packs the horizontal offset in its low 16 bits and the
  /// vertical offset in its high 16 bits.
  /// </summary>
  [DllImport("USER32", EntryPoint="MapWindowPoints", CharSet=CharSet.Auto )] 
    public static extern  int MapWindowPoints( [In]int hWndFrom,  [In]int hWndTo,  [In] [Out]int[] lpPoints,  [In]int cPoints) ;
  /// <summary>
  /// Private; the point, in screen coordinates, is passed as x and y. The result is the zero-based
  /// item position under the point, or -1.
  /// </summary>
  [DllImport("USER32", EntryPoint="MenuItemFromPoint", CharSet=CharSet.Auto )] 
    private static extern  int MenuItemFromPoint_I(  int hWnd,  int hMenu,  int ptScreen_x,  int ptStreen_y) ;
  [DllImport("USER32", EntryPoint="MessageBeep", CharSet=CharSet.Auto )] 
    public static extern   bool  MessageBeep( [In]int uType) ;
  [DllImport("USER32", EntryPoint="MessageBoxEx", CharSet=CharSet.Auto )] 
    public static extern   int MessageBoxEx( int hWnd,  string lpText,  string lpCaption,  int uType,  short wLanguageId) ;
  [DllImport("USER32", EntryPoint="MessageBoxIndirect", CharSet=CharSet.Auto )] 
    public static extern   int MessageBoxIndirect( MSGBOXPARAMS anonymous0) ;
  /// <summary>
  /// Blocks until the box closes and returns the identifier of the pressed button, or zero on
  /// failure.
  /// </summary>
  [DllImport("USER32", EntryPoint="MessageBox", CharSet=CharSet.Auto )] 
    public static extern   int MessageBox( int hWnd,  string lpText,  string lpCaption,  int uType) ;
  /// <summary>
  /// When the replaced item opens a submenu, that old submenu is destroyed.
  /// </summary>
  [DllImport("USER32", EntryPoint="ModifyMenu", CharSet=CharSet.Auto )] 
    public static extern  bool  ModifyMenu( int hMnu,  int uPosition,  int uFlags,  int uIDNewItem,  string lpNewItem) ;
  /// <summary>
  /// X and Y are screen coordinates for top-level windows and the parent's client coordinates for
  /// children; bRepaint false leaves repainting to the caller.
  /// </summary>
  [DllImport("USER32", EntryPoint="MoveWindow", CharSet=CharSet.Auto )] 
    public static extern  bool  MoveWindow( [In]int hWnd,  [In]int X,  [In]int Y,  [In]int nWidth,  [In]int nHeight,  [In]bool bRepaint) ;
  /// <summary>
  /// A result equal to nCount means input of a kind in dwWakeMask has arrived. With two handles, 0
  /// or 1 names the handle that was signaled and 2 means a message is waiting.
  /// </summary>
  [DllImport("USER32", EntryPoint="MsgWaitForMultipleObjects", CharSet=CharSet.Auto )] 
    public static extern  int MsgWaitForMultipleObjects( [In]int nCount,  [In]int[] pHandles,  [In]bool fWaitAll,  [In]int dwMilliseconds,  [In]int dwWakeMask) ;
  [DllImport("USER32", EntryPoint="MsgWaitForMultipleObjectsEx", CharSet=CharSet.Auto )] 
    public static extern  int MsgWaitForMultipleObjectsEx( [In]int nCount,  [In]int[] pHandles,  [In]int dwMilliseconds,  [In]int dwWakeMask,  [In]int dwFlags) ;
  [DllImport("USER32", EntryPoint="OemKeyScan", CharSet=CharSet.Auto )] 
    public static extern   int OemKeyScan( [In]short wOemChar) ;
  /// <summary>
  /// Bound to the A export; cchDstLength must not exceed the capacity of the StringBuilder.
  /// </summary>
  [DllImport("USER32", EntryPoint="OemToCharBuff", CharSet=CharSet.Ansi )] 
    public static extern   bool  OemToCharBuff(  string lpszSrc,  StringBuilder lpszDst,  int cchDstLength) ;
  [DllImport("USER32", EntryPoint="OemToChar", CharSet=CharSet.Ansi )] 
    public static extern   bool  OemToChar(  string lpszSrc,  StringBuilder lpszDst) ;
  /// <summary>
  /// Moves without resizing: (10, 10, 50, 50) shifted by 5 and -3 becomes (15, 7, 55, 47).
  /// </summary>
  [DllImport("USER32", EntryPoint="OffsetRect", CharSet=CharSet.Auto )] 
    public static extern  bool  OffsetRect( [In] [Out]RECT lprc,  [In]int dx,  [In]int dy) ;
  /// <summary>
  /// Fails while another window has the clipboard open, and every successful open needs a
  /// CloseClipboard call.
  /// </summary>
  [DllImport("USER32", EntryPoint="OpenClipboard", CharSet=CharSet.Auto )] 
    public static extern   bool  OpenClipboard( int hWndNewOwner) ;
  [DllImport("USER32", EntryPoint="OpenDesktop", CharSet=CharSet.Auto )] 
    public static extern   int OpenDesktop(  string lpszDesktop,  int dwFlags,  bool fInherit,  int dwDesiredAccess) ;
  [DllImport("USER32", EntryPoint="OpenIcon", CharSet=CharSet.Auto )] 
    public static extern  bool  OpenIcon( [In]int hWnd) ;
  [DllImport("USER32", EntryPoint="OpenInputDesktop", CharSet=CharSet.Auto )] 
    public static extern  int OpenInputDesktop( [In]int dwFlags,  [In]bool fInherit,  [In]int dwDesiredAccess) ;
  [DllImport("USER32", EntryPoint="OpenWindowStation", CharSet=CharSet.Auto )] 
    public static extern   int OpenWindowStation( string lpszWinSta,  bool fInherit,  int dwDesiredAccess) ;
  [DllImport("USER32", EntryPoint="PaintDesktop", CharSet=CharSet.Auto )] 
    public static extern  bool  PaintDesktop( [In]int hdc) ;
  /// <summary>
  /// Returns at once, false when no message is waiting; wRemoveMsg decides whether the message is
  /// taken off the queue or left for GetMessage.
  /// </summary>
  [DllImport("USER32", EntryPoint="PeekMessage", CharSet=CharSet.Auto )] 
    public static extern   bool  PeekMessage(  MSG lpMsg,  int hWnd,  int wMsgFilterMin,  int wMsgFilterMax,  int wRemoveMsg) ;
  /// <summary>
  /// Returns without waiting. The compiler picks an object overload whenever an argument is not an
  /// int, and the marshaler then converts that argument by its runtime type.
  /// </summary>
  [DllImport("USER32", EntryPoint="PostMessage", CharSet=CharSet.Auto )] 
    public static extern   bool  PostMessage( int hWnd,  int Msg,  int wParam,  int lParam) ;
  [DllImport("USER32", EntryPoint="PostMessage", CharSet=CharSet.Auto )] 
    public static extern   bool  PostMessage( int hWnd,  int Msg,  int wParam,  object lParam) ;
  [DllImport("USER32", EntryPoint="PostMessage", CharSet=CharSet.Auto )] 
    public static extern   bool  PostMessage( int hWnd,  int Msg,  object wParam,  object lParam) ;
  /// <summary>
  /// Makes the next GetMessage on this thread return zero; nExitCode becomes the wParam of WM_QUIT.
  /// </summary>
  [DllImport("USER32", EntryPoint="PostQuitMessage", CharSet=CharSet.Auto )] 
    public static extern   void  PostQuitMessage( [In]int nExitCode) ;
  /// <summary>
  /// The message has no window, so no window procedure receives it; the target thread must already
  /// have a message queue.
  /// </summary>
  [DllImport("USER32", EntryPoint="PostThreadMessage", CharSet=CharSet.Auto )] 
    public static extern   bool  PostThreadMessage( int idThread,  int Msg,  int wParam,  int lParam) ;
  [DllImport("USER32", EntryPoint="PostThreadMessage", CharSet=CharSet.Auto )] 
    public static extern   bool  PostThreadMessage( int idThread,  int Msg,  int wParam,  object lParam) ;
  [DllImport("USER32", EntryPoint="PostThreadMessage", CharSet=CharSet.Auto )] 
    public static extern   bool  PostThreadMessage( int idThread,  int Msg,  object wParam,  object lParam) ;
  /// <summary>
  /// Private, with the point passed as x and y. The right and bottom edges are outside: for (0, 0,
  /// 10, 10), (9, 9) is inside and (10, 10) is not.
  /// </summary>
  [DllImport("USER32", EntryPoint="PtInRect", CharSet=CharSet.Auto )] 
    private static extern  bool  PtInRect_I( RECT lprc,  int pt_x,  int pt_y) ;
  [DllImport("USER32", EntryPoint="RedrawWindow", CharSet=CharSet.Auto )] 
    public static extern  bool  RedrawWindow( [In]int hWnd,  [In]RECT lprcUpdate,  [In]int hrgnUpdate,  [In]int flags) ;
  /// <summary>
  /// Registered class atoms lie in the upper half of the 16-bit range, so a successful short result
  /// reads negative and zero means failure.
  /// </summary>
  [DllImport("USER32", EntryPoint="RegisterClassEx", CharSet=CharSet.Auto )] 
    public static extern   short RegisterClassEx(  WNDCLASSEX lpcwcx) ;
  [DllImport("USER32", EntryPoint="RegisterClass", CharSet=CharSet.Auto )] 
    public static extern   short RegisterClass(  WNDCLASS lpWndClass) ;
  [DllImport("USER32", EntryPoint="RegisterClipboardFormat", CharSet=CharSet.Auto )] 
    public static extern   int RegisterClipboardFormat(  string lpszFormat) ;
  /// <summary>
  /// Fails when another registration already holds the combination; UnregisterHotKey with the same
  /// hWnd and id releases it.
  /// </summary>
  [DllImport("USER32", EntryPoint="RegisterHotKey", CharSet=CharSet.Auto )] 
    public static extern  bool  RegisterHotKey( [In]int hWnd,  [In]int id,  [In]int fsModifiers,  [In]int vk) ;
  [DllImport("USER32", EntryPoint="RegisterWindowMessage", CharSet=CharSet.Auto )] 
    public static extern   int RegisterWindowMessage(  string lpString) ;
  [DllImport("USER32", EntryPoint="ReleaseCapture", CharSet=CharSet.Auto )] 
    public static extern   bool  ReleaseCapture() ;
  /// <summary>
  /// Returns 1 when the DC was released; hWnd must be the window that was passed to GetDC or
  /// GetWindowDC.
  /// </summary>
  [DllImport("USER32", EntryPoint="ReleaseDC", CharSet=CharSet.Auto )] 
    public static extern  int ReleaseDC( [In]int hWnd,  [In]int hDC) ;
  /// <summary>
  /// Unlike DeleteMenu, it leaves any submenu alive, and the caller keeps that handle.
  /// </summary>
  [DllImport("USER32", EntryPoint="RemoveMenu", CharSet=CharSet.Auto )] 
    public static extern  bool  RemoveMenu( [In]int hMenu,  [In]int uPosition,  [In]int uFlags) ;
  /// <summary>
  /// Returns the stored data so the caller can free it; every property must be removed before the
  /// window is destroyed.
  /// </summary>
  [DllImport("USER32", EntryPoint="RemoveProp", CharSet=CharSet.Auto )] 
    public static extern   int RemoveProp( int hWnd,  string lpString) ;
  /// <summary>
  /// Lets the sending thread continue with lResult while this procedure keeps running; it has no
  /// effect for messages sent from the same thread.
  /// </summary>
  [DllImport("USER32", EntryPoint="ReplyMessage", CharSet=CharSet.Auto )] 
    public static extern  bool  ReplyMessage( [In]int lResult) ;
  /// <summary>
  /// The reverse of ClientToScreen: for the same window, (210, 170) becomes (10, 20) again.
  /// </summary>
  [DllImport("USER32", EntryPoint="ScreenToClient", CharSet=CharSet.Auto )] 
    public static extern  bool  ScreenToClient( [In]int hWnd,  [In] [Out]POINT lpPoint) ;
  [DllImport("USER32", EntryPoint="ScrollDC", CharSet=CharSet.Auto )] 
    public static extern  bool  ScrollDC( [In]int hDC,  [In]int dx,  [In]int dy,  [In]RECT lprcScroll,  [In]RECT lprcClip,  [In]int hrgnUpdate,  [Out]RECT lprcUpdate) ;
  [DllImport("USER32", EntryPoint="ScrollWindow", CharSet=CharSet.Auto )] 
    public static extern  bool  ScrollWindow( [In]int hWnd,  [In]int XAmount,  [In]int YAmount,  [In]RECT lpRect,  [In]RECT lpClipRect) ;
  /// <summary>
  /// flags decide whether the uncovered area is invalidated and erased and whether child windows
  /// move with the contents.
  /// </summary>
  [DllImport("USER32", EntryPoint="ScrollWindowEx", CharSet=CharSet.Auto )] 
    public static extern   int ScrollWindowEx( [In]int hWnd,  [In]int dx,  [In]int dy,  [In]RECT prcScroll,  [In]RECT prcClip,  [In]int hrgnUpdate,  [Out]RECT prcUpdate,  [In]int flags) ;
  [DllImport("USER32", EntryPoint="SendDlgItemMessage", CharSet=CharSet.Auto )] 
    public static extern   int SendDlgItemMessage( int hDlg,  int nIDDlgItem,  int Msg,  int wParam,  int lParam) ;
  [DllImport("USER32", EntryPoint="SendDlgItemMessage", CharSet=CharSet.Auto )] 
    public static extern   int SendDlgItemMessage( int hDlg,  int nIDDlgItem,  int Msg,  object wParam,  object lParam) ;
  /// <summary>
  /// Returns at once; the callback runs with dwData only when the calling thread retrieves
  /// messages. The delegate must stay referenced until then.
  /// </summary>
  [DllImport("USER32", EntryPoint="SendMessageCallback", CharSet=CharSet.Auto )] 
    public static extern   bool  SendMessageCallback( int hWnd,  int Msg,  int wParam,  int lParam,  SENDASYNCPROC lpResultCallBack,  int dwData) ;
  [DllImport("USER32", EntryPoint="SendMessageCallback", CharSet=CharSet.Auto )] 
    public static extern   bool  SendMessageCallback( int hWnd,  int Msg,  object wParam,  object lParam,  SENDASYNCPROC lpResultCallBack,  object dwData) ;
  /// <summary>
  /// Zero means failure or timeout; the message result goes into element zero of the one-element
  /// lpdwResult array.
  /// </summary>
  [DllImport("USER32", EntryPoint="SendMessageTimeout", CharSet=CharSet.Auto )] 
    public static extern   int SendMessageTimeout( int hWnd,  int Msg,  int wParam,  int lParam,  int fuFlags,  int uTimeout,  int[] lpdwResult) ;
  [DllImport("USER32", EntryPoint="SendMessageTimeout", CharSet=CharSet.Auto )] 
    public static extern   int SendMessageTimeout( int hWnd,  int Msg,  object wParam,  object lParam,  int fuFlags,  int uTimeout,  int[] lpdwResult) ;
  /// <summary>
  /// Blocks until the target procedure has handled the message and returns its result, waiting on
  /// the target thread if that thread is a different one.
  /// </summary>
  [DllImport("USER32", EntryPoint="SendMessage", CharSet=CharSet.Auto )] 
    public static extern   int SendMessage( int hWnd,  int Msg,  int wParam,  int lParam) ;
  [DllImport("USER32", EntryPoint="SendMessage", CharSet=CharSet.Auto )] 
    public static extern   int SendMessage( int hWnd,  int Msg,  int wParam,  object lParam) ;
  [DllImport("USER32", EntryPoint="SendMessage", CharSet=CharSet.Auto )] 
    public static extern   int SendMessage( int hWnd,  int Msg,  object wParam,  object lParam) ;
  /// <summary>
  /// Returns at once for windows of other threads, but behaves like SendMessage for windows of the
  /// calling thread.
  /// </summary>
  [DllImport("USER32", EntryPoint="SendNotifyMessage", CharSet=CharSet.Auto )] 
    public static extern   bool  SendNotifyMessage( int hWnd,  int Msg,  int wParam,  int lParam) ;
  [DllImport("USER32", EntryPoint="SendNotifyMessage", CharSet=CharSet.Auto )] 
    public static extern   bool  SendNotifyMessage( int hWnd,  int Msg,  object wParam,  object lParam) ;
  [DllImport("USER32", EntryPoint="SetActiveWindow", CharSet=CharSet.Auto )] 
    public static extern  int SetActiveWindow( [In]int hWnd) ;
  /// <summary>
  /// Returns the previous capture window; capture lasts until ReleaseCapture.
  /// </summary>
  [DllImport("USER32", EntryPoint="SetCapture", CharSet=CharSet.Auto )] 
    public static extern  int SetCapture( [In]int hWnd) ;
  [DllImport("USER32", EntryPoint="SetCaretBlinkTime", CharSet=CharSet.Auto )] 
    public static extern  bool  SetCaretBlinkTime( [In]int uMSeconds) ;
  [DllImport("USER32", EntryPoint="SetCaretPos", CharSet=CharSet.Auto )] 
    public static extern  bool  SetCaretPos( [In]int X,  [In]int Y) ;
  [DllImport("USER32", EntryPoint="SetClassLong", CharSet=CharSet.Auto )] 
    public static extern   int SetClassLong( int hWnd,  int nIndex,  int dwNewLong) ;
  [DllImport("USER32", EntryPoint="SetClassWord", CharSet=CharSet.Auto )] 
    public static extern  short SetClassWord( [In]int hWnd,  [In]int nIndex,  [In]short wNewWord) ;
  /// <summary>
  /// After success the system owns hMem, and the caller must neither free nor lock it.
  /// </summary>
  [DllImport("USER32", EntryPoint="SetClipboardData", CharSet=CharSet.Auto )] 
    public static extern  int SetClipboardData( [In]int uFormat,  [In]int hMem) ;
  /// <summary>
  /// Returns the next viewer in the chain, which the window must keep in order to forward clipboard
  /// messages and to call ChangeClipboardChain later.
  /// </summary>
  [DllImport("USER32", EntryPoint="SetClipboardViewer", CharSet=CharSet.Auto )] 
    public static extern   int SetClipboardViewer( [In]int hWndNewViewer) ;
  [DllImport("USER32", EntryPoint="SetCursor", CharSet=CharSet.Auto )] 
    public static extern  int SetCursor( [In]int hCursor) ;
  [DllImport("USER32", EntryPoint="SetCursorPos", CharSet=CharSet.Auto )] 
    public static extern  bool  SetCursorPos( [In]int X,  [In]int Y) ;
  [DllImport("USER32", EntryPoint="SetDebugErrorLevel", CharSet=CharSet.Auto )] 
    public static extern   void  SetDebugErrorLevel( [In]int dwLevel) ;
  /// <summary>
  /// bSigned false formats the bits as unsigned, so -5 appears as 4294967291.
  /// </summary>
  [DllImport("USER32", EntryPoint="SetDlgItemInt", CharSet=CharSet.Auto )] 
    public static extern  bool  SetDlgItemInt( [In]int hDlg,  [In]int nIDDlgItem,  [In]int uValue,  [In]bool bSigned) ;
  [DllImport("USER32", EntryPoint="SetDlgItemText", CharSet=CharSet.Auto )] 
    public static extern   bool  SetDlgItemText( int hDlg,  int nIDDlgItem,  string lpString) ;
  [DllImport("USER32", EntryPoint="SetDoubleClickTime", CharSet=CharSet.Auto )] 
    public static extern   bool  SetDoubleClickTime( [In]int anonymous0) ;
  [DllImport("USER32", EntryPoint="SetFocus", CharSet=CharSet.Auto )] 
    public static extern  int SetFocus( [In]int hWnd) ;
  /// <summary>
  /// The system can refuse the request and flash the taskbar button instead, in which case the
  /// result is false.
  /// </summary>
  [DllImport("USER32", EntryPoint="SetForegroundWindow", CharSet=CharSet.Auto )] 
    public static extern  bool  SetForegroundWindow( [In]int hWnd) ;
  /// <summary>
  /// lpKeyState needs 256 elements; the change affects GetKeyState but not GetAsyncKeyState.
  /// </summary>
  [DllImport("USER32", EntryPoint="SetKeyboardState", CharSet=CharSet.Auto )] 
    public static extern  bool  SetKeyboardState( [In]sbyte[] lpKeyState) ;
  [DllImport("USER32", EntryPoint="SetLastErrorEx", CharSet=CharSet.Auto )] 
    public static extern   void  SetLastErrorEx( [In]int dwErrCode,  [In]int dwType) ;
  /// <summary>
  /// The previous menu is not destroyed, so the caller must destroy it.
  /// </summary>
  [DllImport("USER32", EntryPoint="SetMenu", CharSet=CharSet.Auto )] 
    public static extern   bool  SetMenu( [In]int hWnd,  [In]int hMenu) ;
  [DllImport("USER32", EntryPoint="SetMenuContextHelpId", CharSet=CharSet.Auto )] 
    public static extern  bool  SetMenuContextHelpId( [In]int anonymous0,  [In]int anonymous1) ;
  /// <summary>
  /// Passing -1 as uItem removes the default item.
  /// </summary>
  [DllImport("USER32", EntryPoint="SetMenuDefaultItem", CharSet=CharSet.Auto )] 
    public static extern   bool  SetMenuDefaultItem( int hMenu,  int uItem,  int fByPos) ;
  [DllImport("USER32", EntryPoint="SetMenuItemBitmaps", CharSet=CharSet.Auto )] 
    public static extern  bool  SetMenuItemBitmaps( [In]int hMenu,  [In]int uPosition,  [In]int uFlags,  [In]int hBitmapUnchecked,  [In]int hBitmapChecked) ;
  [DllImport("USER32", EntryPoint="SetMenuItemInfo", CharSet=CharSet.Auto )] 
    public static extern  bool  SetMenuItemInfo( int anonymous0,  int anonymous1,  bool anonymous2,  MENUITEMINFO anonymous3) ;
  [DllImport("USER32", EntryPoint="SetMessageExtraInfo", CharSet=CharSet.Auto )] 
    public static extern  int SetMessageExtraInfo( [In]int lParam) ;
  [DllImport("USER32", EntryPoint="SetMessageQueue", CharSet=CharSet.Auto )] 
    public static extern  bool  SetMessageQueue( [In]int cMessagesMax) ;
  /// <summary>
  /// Returns the previous parent; the window's style bits are not changed by this call.
  /// </summary>
  [DllImport("USER32", EntryPoint="SetParent", CharSet=CharSet.Auto )] 
    public static extern  int SetParent( [In]int hWndChild,  [In]int hWndNewParent) ;
  [DllImport("USER32", EntryPoint="SetProcessWindowStation", CharSet=CharSet.Auto )] 
    public static extern  bool  SetProcessWindowStation( [In]int hWinSta) ;
  /// <summary>
  /// The value must be removed with RemoveProp before the window is destroyed.
  /// </summary>
  [DllImport("USER32", EntryPoint="SetProp", CharSet=CharSet.Auto )] 
    public static extern   bool  SetProp( int hWnd,  string lpString,  int hData) ;
  [DllImport("USER32", EntryPoint="SetRect", CharSet=CharSet.Auto )] 
    public static extern  bool  SetRect(  [Out]RECT lprc,  [In]int xLeft,  [In]int yTop,  [In]int xRight,  [In]int yBottom) ;
  [DllImport("USER32", EntryPoint="SetRectEmpty", CharSet=CharSet.Auto )] 
    public static extern  bool  SetRectEmpty(  [Out]RECT lprc) ;
  [DllImport("USER32", EntryPoint="SetScrollInfo", CharSet=CharSet.Auto )] 
    public static extern   int SetScrollInfo( int anonymous0,  int anonymous1,  SCROLLINFO anonymous2,  bool anonymous3) ;
  [DllImport("USER32", EntryPoint="SetScrollPos", CharSet=CharSet.Auto )] 
    public static extern  int SetScrollPos( [In]int hWnd,  [In]int nBar,  [In]int nPos,  [In]bool bRedraw) ;
  [DllImport("USER32", EntryPoint="SetScrollRange", CharSet=CharSet.Auto )] 
    public static extern  bool  SetScrollRange( [In]int hWnd,  [In]int nBar,  [In]int nMinPos,  [In]int nMaxPos,  [In]bool bRedraw) ;
  /// <summary>
  /// Both arrays need cElements entries, and the new colors apply to every window for the session.
  /// </summary>
  [DllImport("USER32", EntryPoint="SetSysColors", CharSet=CharSet.Auto )] 
    public static extern  bool  SetSysColors( [In]int cElements,  [In]int[] lpaElements,  [In]int[] lpaRgbValues) ;
  /// <summary>
  /// hcur is destroyed by the call, so the handle must not be used or freed again.
  /// </summary>
  [DllImport("USER32", EntryPoint="SetSystemCursor", CharSet=CharSet.Auto )] 
    public static extern  bool  SetSystemCursor( [In]int hcur,  [In]int id) ;
  [DllImport("USER32", EntryPoint="SetThreadDesktop", CharSet=CharSet.Auto )] 
    public static extern  bool  SetThreadDesktop( [In]int hDesktop) ;
  /// <summary>
  /// With hWnd zero, the result is a new timer ID that KillTimer needs. The TIMERPROC is called
  /// from the message loop long after this returns, so the delegate must stay referenced while the
  /// timer runs.
  /// </summary>
  [DllImport("USER32", EntryPoint="SetTimer", CharSet=CharSet.Auto )] 
    public static extern  int SetTimer( [In]int hWnd,  [In]int nIDEvent,  [In]int uElapse,  [In]TIMERPROC lpTimerFunc) ;
  [DllImport("USER32", EntryPoint="SetUserObjectInformation", CharSet=CharSet.Auto )] 
    public static extern  bool  SetUserObjectInformation( int hObj,  int nIndex,  object pvInfo,  int nLength) ;
  [DllImport("USER32", EntryPoint="SetWindowContextHelpId", CharSet=CharSet.Auto )] 
    public static extern  bool  SetWindowContextHelpId( [In]int hwnd,  [In]int dwContextHelpid) ;
  /// <summary>
  /// Returns the previous value; when the window procedure is replaced, that old address must be
  /// kept for CallWindowProc.
  /// </summary>
  [DllImport("USER32", EntryPoint="SetWindowLong", CharSet=CharSet.Auto )] 
    public static extern   int SetWindowLong( int hWnd,  int nIndex,  int dwNewLong) ;
  [DllImport("USER32", EntryPoint="SetWindowLong", CharSet=CharSet.Auto )] 
    public static extern   int SetWindowLong( int hWnd,  int nIndex,  object dwNewLong) ;
  [DllImport("USER32", EntryPoint="SetWindowPlacement", CharSet=CharSet.Auto )] 
    public static extern  bool  SetWindowPlacement( [In]int hWnd,  [In]WINDOWPLACEMENT lpwndpl) ;
  /// <summary>
  /// The no-move and no-size flags make X, Y, cx and cy ignored, so only the z-order changes.
  /// </summary>
  [DllImport("USER32", EntryPoint="SetWindowPos", CharSet=CharSet.Auto )] 
    public static extern  bool  SetWindowPos( [In]int hWnd,  [In]int hWndInsertAfter,  [In]int X,  [In]int Y,  [In]int cx,  [In]int cy,  [In]int uFlags) ;
  /// <summary>
  /// After success the system owns hRgn, and the caller must not use or delete it; zero removes the
  /// region.
  /// </summary>
  [DllImport("USER32", EntryPoint="SetWindowRgn", CharSet=CharSet.Auto )] 
    public static extern  int SetWindowRgn( [In]int hWnd,  [In]int hRgn,  [In]bool bRedraw) ;
  [DllImport("USER32", EntryPoint="SetWindowText", CharSet=CharSet.Auto )] 
    public static extern   bool  SetWindowText( int hWnd,  string lpString) ;
  [DllImport("USER32", EntryPoint="SetWindowWord", CharSet=CharSet.Auto )] 
    public static extern  short SetWindowWord( [In]int hWnd,  [In]int nIndex,  [In]short wNewWord) ;
  [DllImport("USER32", EntryPoint="ShowCaret", CharSet=CharSet.Auto )] 
    public static extern  bool  ShowCaret( [In]int hWnd) ;
  /// <summary>
  /// Returns a display counter, and the cursor shows while the counter is at zero or above. From 0,
  /// two calls with false give -1 and then -2, so two calls with true are needed to show the cursor
  /// again.
  /// </summary>
  [DllImport("USER32", EntryPoint="ShowCursor", CharSet=CharSet.Auto )] 
    public static extern   int ShowCursor( [In]bool bShow) ;
  [DllImport("USER32", EntryPoint="ShowOwnedPopups", CharSet=CharSet.Auto )] 
    public static extern  bool  ShowOwnedPopups( [In]int hWnd,  [In]bool fShow) ;
  [DllImport("USER32", EntryPoint="ShowScrollBar", CharSet=CharSet.Auto )] 
    public static extern   bool  ShowScrollBar( [In]int hWnd,  [In]int wBar,  [In]bool bShow) ;
  /// <summary>
  /// The result is whether the window was visible before the call, not whether the call succeeded.
  /// </summary>
  [DllImport("USER32", EntryPoint="ShowWindow", CharSet=CharSet.Auto )] 
    public static extern  bool  ShowWindow( [In]int hWnd,  [In]int nCmdShow) ;
  /// <summary>
  /// Posts the request instead of waiting, so it does not block on a window whose thread is not
  /// responding.
  /// </summary>
  [DllImport("USER32", EntryPoint="ShowWindowAsync", CharSet=CharSet.Auto )] 
    public static extern  bool  ShowWindowAsync( [In]int hWnd,  [In]int nCmdShow) ;
  /// <summary>
  /// Subtracts only when the result is still a rectangle, otherwise copying lprcSrc1; (0, 0, 10,
  /// 10) minus (0, 0, 10, 4) gives (0, 4, 10, 10).
  /// </summary>
  [DllImport("USER32", EntryPoint="SubtractRect", CharSet=CharSet.Auto )] 
    public static extern  bool  SubtractRect(  [Out]RECT lprcDst,  [In]RECT lprcSrc1,  [In]RECT lprcSrc2) ;
  [DllImport("USER32", EntryPoint="SwapMouseButton", CharSet=CharSet.Auto )] 
    public static extern  bool  SwapMouseButton( [In]bool fSwap) ;
  [DllImport("USER32", EntryPoint="SwitchDesktop", CharSet=CharSet.Auto )] 
    public static extern   bool  SwitchDesktop( int hDesktop) ;
  /// <summary>
  /// uiAction picks the setting. Integer settings go through a one-element int array, bool settings
  /// through a bool array, and settings held in a structure through the matching typed overload;
  /// fWinIni decides whether a change is saved and broadcast.
  /// </summary>
  [DllImport("USER32", EntryPoint="SystemParametersInfo", CharSet=CharSet.Auto )] 
    public static extern  bool  SystemParametersInfo( int uiAction,  int uiParam,  int[] pvParam,  int fWinIni) ;
  [DllImport("USER32", EntryPoint="SystemParametersInfo", CharSet=CharSet.Auto )] 
    public static extern  bool  SystemParametersInfo( int uiAction,  int uiParam,  bool[] pvParam,  int fWinIni) ;
  /// <summary>
  /// For structure settings, the native size member of the structure must be set before the call.
  /// </summary>
  [DllImport("USER32", EntryPoint="SystemParametersInfo", CharSet=CharSet.Auto )] 
    public static extern  bool  SystemParametersInfo( int uiAction,  int uiParam,  ACCESSTIMEOUT pvParam,  int fWinIni) ;
  [DllImport("USER32", EntryPoint="SystemParametersInfo", CharSet=CharSet.Auto )] 
    public static extern  bool  SystemParametersInfo( int uiAction,  int uiParam,  ANIMATIONINFO pvParam,  int fWinIni) ;
  [DllImport("USER32", EntryPoint="SystemParametersInfo", CharSet=CharSet.Auto )] 
    public static extern  bool  SystemParametersInfo( int uiAction,  int uiParam,  FILTERKEYS pvParam,  int fWinIni) ;
  [DllImport("USER32", EntryPoint="SystemParametersInfo", CharSet=CharSet.Auto )] 
    private static extern  bool  SystemParametersInfo_I( int uiAction,  int uiParam,  object pvParam,  int fWinIni) ;
  [DllImport("USER32", EntryPoint="SystemParametersInfo", CharSet=CharSet.Auto )] 
    public static extern  bool  SystemParametersInfo( int uiAction,  int uiParam,  ICONMETRICS pvParam,  int fWinIni) ;
  [DllImport("USER32", EntryPoint="SystemParametersInfo", CharSet=CharSet.Auto )] 
    public static extern  bool  SystemParametersInfo( int uiAction,  int uiParam,  MINIMIZEDMETRICS pvParam,  int fWinIni) ;
  [DllImport("USER32", EntryPoint="SystemParametersInfo", CharSet=CharSet.Auto )] 
    public static extern  bool  SystemParametersInfo( int uiAction,  int uiParam,  MOUSEKEYS pvParam,  int fWinIni) ;
  [DllImport("USER32", EntryPoint="SystemParametersInfo", CharSet=CharSet.Auto )] 
    public static extern  bool  SystemParametersInfo( int uiAction,  int uiParam,  NONCLIENTMETRICS pvParam,  int fWinIni) ;
  [DllImport("USER32", EntryPoint="SystemParametersInfo", CharSet=CharSet.Auto )] 
    public static extern  bool  SystemParametersInfo( int uiAction,  int uiParam,  SERIALKEYS pvParam,  int fWinIni) ;
  [DllImport("USER32", EntryPoint="SystemParametersInfo", CharSet=CharSet.Auto )] 
    public static extern  bool  SystemParametersInfo( int uiAction,  int uiParam,  SOUNDSENTRY pvParam,  int fWinIni) ;
  [DllImport("USER32", EntryPoint="SystemParametersInfo", CharSet=CharSet.Auto )] 
    public static extern  bool  SystemParametersInfo( int uiAction,  int uiParam,  STICKYKEYS pvParam,  int fWinIni) ;
  [DllImport("USER32", EntryPoint="SystemParametersInfo", CharSet=CharSet.Auto )] 
    public static extern  bool  SystemParametersInfo( int uiAction,  int uiParam,  TOGGLEKEYS pvParam,  int fWinIni) ;
  /// <summary>
  /// Packs width in the low 16 bits and height in the high 16 bits, and measures tab stops from
  /// nTabOrigin.
  /// </summary>
  [DllImport("USER32", EntryPoint="TabbedTextOut", CharSet=CharSet.Auto )] 
    public static extern   int TabbedTextOut( int hDC,  int X,  int Y,  string lpString,  int nCount,  int nTabPositions,  int[] lpnTabStopPositions,  int nTabOrigin) ;
  [DllImport("USER32", EntryPoint="TileWindows", CharSet=CharSet.Auto )] 
    public static extern   short TileWindows( int hwndParent,  int wHow,  RECT lpRect,  int cKids,  int[] lpKids) ;
  /// <summary>
  /// lpChar needs two elements; the result is 0 for no character, 1 for one, and 2 when a stored
  /// dead key could not combine with this key.
  /// </summary>
  [DllImport("USER32", EntryPoint="ToAscii", CharSet=CharSet.Auto )] 
    public static extern  int ToAscii( [In]int uVirtKey,  [In]int uScanCode,  [In]sbyte[] lpKeyState,  [Out]short[] lpChar,  [In]int uFlags) ;
  [DllImport("USER32", EntryPoint="ToAsciiEx", CharSet=CharSet.Auto )] 
    public static extern  int ToAsciiEx( [In]int uVirtKey,  [In]int uScanCode,  [In]sbyte[] lpKeyState,  [Out]short[] lpChar,  [In]int uFlags,  [In]int dwhkl) ;
  /// <summary>
  /// cchBuff must not exceed the capacity of pwszBuff. A negative result means a dead key was
  /// stored for the next key, and a positive one counts the characters written.
  /// </summary>
  [DllImport("USER32", EntryPoint="ToUnicode", CharSet=CharSet.Unicode )] 
    public static extern   int ToUnicode( [In]int wVirtKey,  [In]int wScanCode,  [In]sbyte[] lpKeyState,  [Out]StringBuilder pwszBuff,  [In]int cchBuff,  [In]int wFlags) ;
  [DllImport("USER32", EntryPoint="ToUnicodeEx", CharSet=CharSet.Unicode )] 
    public static extern   int ToUnicodeEx( [In]int wVirtKey,  [In]int wScanCode,  [In]sbyte[] lpKeyState,  [Out]StringBuilder pwszBuff,  [In]int cchBuff,  [In]int wFlags,  [In]int dwhkl) ;
  /// <summary>
  /// Each request ends when its hover or leave message arrives, so it has to be renewed afterwards;
  /// the size member of the structure must be set.
  /// </summary>
  [DllImport("USER32", EntryPoint="TrackMouseEvent", CharSet=CharSet.Auto )] 
    public static extern  bool  TrackMouseEvent( [In] [Out]TRACKMOUSEEVENT lpEventTrack) ;
  /// <summary>
  /// With the return-command flag the result is the identifier of the chosen item, or zero when the
  /// menu was dismissed; without it the choice arrives as WM_COMMAND.
  /// </summary>
  [DllImport("USER32", EntryPoint="TrackPopupMenu", CharSet=CharSet.Auto )] 
    public static extern   int TrackPopupMenu( [In]int hMenu,  [In]int uFlags,  [In]int x,  [In]int y,  [In]int nReserved,  [In]int hWnd,  [In]RECT prcRect) ;
  [DllImport("USER32", EntryPoint="TrackPopupMenuEx", CharSet=CharSet.Auto )] 
    public static extern   int TrackPopupMenuEx( [In]int anonymous0,  [In]int anonymous1,  [In]int anonymous2,  [In]int anonymous3,  [In]int anonymous4,  [In]TPMPARAMS anonymous5) ;
  /// <summary>
  /// A nonzero result means the message became a command and must not go on to TranslateMessage or
  /// DispatchMessage.
  /// </summary>
  [DllImport("USER32", EntryPoint="TranslateAccelerator", CharSet=CharSet.Auto )] 
    public static extern   int TranslateAccelerator( int hWnd,  int hAccTable,  MSG lpMsg) ;
  [DllImport("USER32", EntryPoint="TranslateMDISysAccel", CharSet=CharSet.Auto )] 
    public static extern  bool  TranslateMDISysAccel( [In]int hWndClient,  [In]MSG lpMsg) ;
  /// <summary>
  /// Posts character messages made from key messages and runs before DispatchMessage for the same
  /// message.
  /// </summary>
  [DllImport("USER32", EntryPoint="TranslateMessage", CharSet=CharSet.Auto )] 
    public static extern   bool  TranslateMessage( [In]MSG lpMsg) ;
  /// <summary>
  /// (0, 0, 10, 10) and (5, 5, 20, 20) give (0, 0, 20, 20).
  /// </summary>
  [DllImport("USER32", EntryPoint="UnionRect", CharSet=CharSet.Auto )] 
    public static extern  bool  UnionRect(  [Out]RECT lprcDst,  [In]RECT lprcSrc1,  [In]RECT lprcSrc2) ;
  [DllImport("USER32", EntryPoint="UnloadKeyboardLayout", CharSet=CharSet.Auto )] 
    public static extern  bool  UnloadKeyboardLayout( [In]int hkl) ;
  /// <summary>
  /// Fails while any window of the class still exists.
  /// </summary>
  [DllImport("USER32", EntryPoint="UnregisterClass", CharSet=CharSet.Auto )] 
    public static extern   bool  UnregisterClass( string lpClassName,  int hInstance) ;
  [DllImport("USER32", EntryPoint="UnregisterHotKey", CharSet=CharSet.Auto )] 
    public static extern  bool  UnregisterHotKey( [In]int hWnd,  [In]int id) ;
  /// <summary>
  /// Sends WM_PAINT directly to the window procedure, bypassing the queue, and only when the update
  /// region is not empty.
  /// </summary>
  [DllImport("USER32", EntryPoint="UpdateWindow", CharSet=CharSet.Auto )] 
    public static extern  bool  UpdateWindow( [In]int hWnd) ;
  [DllImport("USER32", EntryPoint="ValidateRect", CharSet=CharSet.Auto )] 
    public static extern  bool  ValidateRect( [In]int hWnd,  [In]RECT lpRect) ;
  [DllImport("USER32", EntryPoint="ValidateRgn", CharSet=CharSet.Auto )] 
    public static extern  bool  ValidateRgn( [In]int hWnd,  [In]int hRgn) ;
  [DllImport("USER32", EntryPoint="VkKeyScanEx", CharSet=CharSet.Auto )] 
    public static extern  short VkKeyScanEx( char ch,  int dwhkl) ;
  /// <summary>
  /// The low byte is the virtual-key code and the high byte the shift state, with 1 meaning Shift,
  /// so 0x0141 is code 0x41 with Shift; -1 means that no key produces the character.
  /// </summary>
  [DllImport("USER32", EntryPoint="VkKeyScan", CharSet=CharSet.Auto )] 
    public static extern   short VkKeyScan( char ch) ;
  /// <summary>
  /// Returns 0 once the process is idle and waiting for input; hProcess is a process handle, not a
  /// process id.
  /// </summary>
  [DllImport("USER32", EntryPoint="WaitForInputIdle", CharSet=CharSet.Auto )] 
    public static extern  int WaitForInputIdle( [In]int hProcess,  [In]int dwMilliseconds) ;
  /// <summary>
  /// Only messages that arrive after the queue was last checked end the wait.
  /// </summary>
  [DllImport("USER32", EntryPoint="WaitMessage", CharSet=CharSet.Auto )] 
    public static extern   bool  WaitMessage() ;
  [DllImport("USER32", EntryPoint="WinHelp", CharSet=CharSet.Auto )] 
    public static extern   bool  WinHelp( int hWndMain,  string lpszHelp,  int uCommand,  int dwData) ;
  [DllImport("USER32", EntryPoint="WindowFromDC", CharSet=CharSet.Auto )] 
    public static extern   int WindowFromDC( [In]int hDC) ;
  /// <summary>
  /// Private; takes the point as screen x and y and skips hidden and disabled windows.
  /// </summary>
  [DllImport("USER32", EntryPoint="WindowFromPoint", CharSet=CharSet.Auto )] 
    private static extern  int WindowFromPoint_I(  int Point_x,  int Point_y) ;
  /// <summary>
  /// bVk and bScan are sbyte, so codes above 127 need an unchecked cast: 160 is passed as -96.
  /// Press and release are separate calls, and the second one carries the key-up flag.
  /// </summary>
  [DllImport("USER32", EntryPoint="keybd_event", CharSet=CharSet.Auto )] 
    public static extern  void keybd_event( [In]sbyte bVk,  [In]sbyte bScan,  [In]int dwFlags,  [In]int dwExtraInfo) ;
  /// <summary>
  /// With the absolute flag, dx and dy are scaled to 0 through 65535 across the screen, so the
  /// center is about 32768 on each axis at any resolution; without it they are relative movements.
  /// </summary>
  [DllImport("USER32", EntryPoint="mouse_event", CharSet=CharSet.Auto )] 
    public static extern  void mouse_event( [In]int dwFlags,  [In]int dx,  [In]int dy,  [In]int dwData,  [In]int dwExtraInfo);
  }
}
