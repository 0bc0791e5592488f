/*
 * Maps the native records and callback signatures used by the USER32, KERNEL32 and WINMM
 * declarations onto managed layouts. A caller creates an instance and sets any size field, such as
 * cbSize, dwLength or cbStruct, to Marshal.SizeOf of the same type. The caller then passes the
 * instance to the native call and reads the fields back. Fixed-length arrays are created with
 * their field, so the marshaller finds a buffer of the declared length. Fixed strings become
 * inline character arrays whose byte width follows the declared charset.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// The structures and callbacks that the USER32, KERNEL32 and WINMM declarations pass. The
/// structures are classes, so a declaration passes them by reference and [Out] fills them. Fields
/// follow the Win32 headers in order; handles and pointers are int, WORD is short, a nested POINT,
/// RECT or COORD is written out field by field. The multimedia ones keep mmsystem.h's byte packing.
/// </summary>
public partial class Win32Api
{
	/// <summary>
	/// Default packing puts a pad byte after fVirt, so key sits at offset 2 and the size is 6.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)] public class ACCEL { public byte fVirt; public short key; public short cmd; }
	/// <summary>
	/// cbSize is 12.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)] public class ACCESSTIMEOUT { public int cbSize; public int dwFlags; public int iTimeOutMSec; }
	/// <summary>
	/// cbSize is 8. A nonzero iMinAnimate means minimize and restore animation is on.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)] public class ANIMATIONINFO { public int cbSize; public int iMinAnimate; }
	/// <summary>
	/// Pack=1 keeps the mmsystem.h layout. szPname is 32 characters, which is 64 bytes under
	/// Unicode, so the size is 2 + 2 + 4 + 64 + 2 + 2 + 4 = 80.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1, CharSet=CharSet.Auto)] public class AUXCAPS
	{
		public short wMid; public short wPid; public int vDriverVersion;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=32)] public string szPname;
		public short wTechnology; public short wReserved1; public int dwSupport;
	}
	/// <summary>
	/// The file size is ((long)nFileSizeHigh &lt;&lt; 32) | (uint)nFileSizeLow, so high 1 and low 0
	/// gives 4 GiB. nFileIndexHigh and nFileIndexLow combine the same way into an ID for the file
	/// on its volume.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)] public class BY_HANDLE_FILE_INFORMATION
	{
		public int dwFileAttributes; public FILETIME ftCreationTime; public FILETIME ftLastAccessTime; public FILETIME ftLastWriteTime;
		public int dwVolumeSerialNumber; public int nFileSizeHigh; public int nFileSizeLow; public int nNumberOfLinks; public int nFileIndexHigh; public int nFileIndexLow;
	}
	/// <summary>
	/// A read waits at most ReadTotalTimeoutMultiplier times the bytes requested, plus
	/// ReadTotalTimeoutConstant, in milliseconds. For 100 bytes at 10 per byte plus 500, that is
	/// 1500 ms. Writes use the two write fields the same way, and 0 in both turns that total limit
	/// off.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)] public class COMMTIMEOUTS
	{
		public int ReadIntervalTimeout; public int ReadTotalTimeoutMultiplier; public int ReadTotalTimeoutConstant;
		public int WriteTotalTimeoutMultiplier; public int WriteTotalTimeoutConstant;
	}
	/// <summary>fCtsHold .. fTxim are the bits of "flags", in that order from bit 0.</summary>
	[StructLayout(LayoutKind.Sequential)] public class COMSTAT { public int flags; public int cbInQue; public int cbOutQue; }
	/// <summary>
	/// dwSize is the percentage of the character cell the cursor fills, from 1 to 100. bool
	/// marshals as a 4-byte BOOL.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)] public class CONSOLE_CURSOR_INFO { public int dwSize; public bool bVisible; }
	/// <summary>
	/// COORD and SMALL_RECT are flattened here. The window rectangle is inclusive, so the visible
	/// width is srWindowRight - srWindowLeft + 1, and 0 to 79 gives 80 columns.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)] public class CONSOLE_SCREEN_BUFFER_INFO
	{
		public short dwSizeX; public short dwSizeY; public short dwCursorPositionX; public short dwCursorPositionY; public short wAttributes;
		public short srWindowLeft; public short srWindowTop; public short srWindowRight; public short srWindowBottom;
		public short dwMaximumWindowSizeX; public short dwMaximumWindowSizeY;
	}
	/// <summary>
	/// MaxCharSize is 1 for single-byte code pages and 2 for double-byte ones. LeadByte holds
	/// lead-byte ranges as pairs, and both arrays start at their declared lengths so the marshaller
	/// copies exactly that many bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)] public class CPINFO
	{
		public int MaxCharSize;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=2)] public byte[] DefaultChar = new byte[2];
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=12)] public byte[] LeadByte = new byte[12];
	}
	/// <summary>
	/// The string fields go to native code as pointers to temporary copies that last only for the
	/// call. Grouping counts digits per group, such as 3 for thousands.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto)] public class CURRENCYFMT
	{
		public int NumDigits; public int LeadingZero; public int Grouping; public string lpDecimalSep; public string lpThousandSep;
		public int NegativeOrder; public int PositiveOrder; public string lpCurrencySymbol;
	}
	/// <summary>fBinary .. fAbortOnError (and fDummy2) are the bits of "flags", in that order from bit 0.</summary>
	[StructLayout(LayoutKind.Sequential)] public class DCB
	{
		public int DCBlength; public int BaudRate; public int flags; public short wReserved; public short XonLim; public short XoffLim;
		public byte ByteSize; public byte Parity; public byte StopBits; public byte XonChar; public byte XoffChar; public byte ErrorChar; public byte EofChar; public byte EvtChar;
		public short wReserved1;
	}
	/// <summary>
	/// Set dmSize to the marshalled size of this class and dmDriverExtra to 0 before passing it.
	/// dmFields has a bit for each later field that holds a valid value. The two names are 32
	/// characters each, 64 bytes under Unicode.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto)] public class DEVMODE
	{
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=32)] public string dmDeviceName;
		public short dmSpecVersion; public short dmDriverVersion; public short dmSize; public short dmDriverExtra; public int dmFields;
		public short dmOrientation; public short dmPaperSize; public short dmPaperLength; public short dmPaperWidth; public short dmScale; public short dmCopies; public short dmDefaultSource; public short dmPrintQuality;
		public short dmColor; public short dmDuplex; public short dmYResolution; public short dmTTOption; public short dmCollate;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=32)] public string dmFormName;
		public short dmLogPixels; public int dmBitsPerPel; public int dmPelsWidth; public int dmPelsHeight; public int dmDisplayFlags; public int dmDisplayFrequency;
		public int dmICMMethod; public int dmICMIntent; public int dmMediaType; public int dmDitherType; public int dmReserved1; public int dmReserved2; public int dmPanningWidth; public int dmPanningHeight;
	}
	/// <summary>
	/// Pack=2 gives 4 + 4 + 2 * 5 = 18 bytes, the WORD-aligned size a dialog template uses. Default
	/// packing would pad it to 20.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=2)] public class DLGTEMPLATE { public int style; public int dwExtendedStyle; public short cdit; public short x; public short y; public short cx; public short cy; }
	/// <summary>
	/// cbSize is 20. uiLengthDrawn is written back with the number of characters drawn.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)] public class DRAWTEXTPARAMS { public int cbSize; public int iTabLength; public int iLeftMargin; public int iRightMargin; public int uiLengthDrawn; }
	/// <summary>
	/// cbSize is 24, and the timings are in milliseconds.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)] public class FILTERKEYS { public int cbSize; public int dwFlags; public int iWaitMSec; public int iDelayMSec; public int iRepeatMSec; public int iBounceMSec; }
	/// <summary>
	/// fIcon is true for an icon and false for a cursor. The bitmaps in hbmMask and hbmColor
	/// returned by the system belong to the caller, who must delete them.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)] public class ICONINFO { public bool fIcon; public int xHotspot; public int yHotspot; public int hbmMask; public int hbmColor; }
	/// <summary>
	/// A struct rather than a class, so ICONMETRICS and NONCLIENTMETRICS hold it inline. Its size
	/// is 5 * 4 + 8 bytes plus 32 characters: 92 bytes under Unicode, 60 under ANSI. A negative
	/// lfHeight asks for a character height and a positive one for a cell height.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto)] public struct LOGFONT
	{
		public int lfHeight; public int lfWidth; public int lfEscapement; public int lfOrientation; public int lfWeight;
		public byte lfItalic; public byte lfUnderline; public byte lfStrikeOut; public byte lfCharSet; public byte lfOutPrecision; public byte lfClipPrecision; public byte lfQuality; public byte lfPitchAndFamily;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=32)] public string lfFaceName;
	}
	/// <summary>
	/// cbSize is 16 + 92 = 108 under Unicode.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto)] public class ICONMETRICS { public int cbSize; public int iHorzSpacing; public int iVertSpacing; public int iTitleWrap; public LOGFONT lfFont; }
	/// <summary>
	/// The w-named axis and button fields take 4 bytes each because the native ones are UINT. The
	/// three name strings are inline fixed arrays of 324 characters in all, so most of the
	/// marshalled size is text.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1, CharSet=CharSet.Auto)] public class JOYCAPS
	{
		public short wMid; public short wPid;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=32)] public string szPname;
		public int wXmin; public int wXmax; public int wYmin; public int wYmax; public int wZmin; public int wZmax; public int wNumButtons; public int wPeriodMin; public int wPeriodMax;
		public int wRmin; public int wRmax; public int wUmin; public int wUmax; public int wVmin; public int wVmax; public int wCaps; public int wMaxAxes; public int wNumAxes; public int wMaxButtons;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=32)] public string szRegKey;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=260)] public string szOEMVxD;
	}
	/// <summary>
	/// wButtons has one bit per button, with bit 0 for button 1.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1)] public class JOYINFO { public int wXpos; public int wYpos; public int wZpos; public int wButtons; }
	/// <summary>
	/// dwSize is 13 * 4 = 52. dwPOV is in hundredths of a degree clockwise from forward, so 9000 is
	/// right.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1)] public class JOYINFOEX
	{
		public int dwSize; public int dwFlags; public int dwXpos; public int dwYpos; public int dwZpos; public int dwRpos; public int dwUpos; public int dwVpos;
		public int dwButtons; public int dwButtonNumber; public int dwPOV; public int dwReserved1; public int dwReserved2;
	}
	/// <summary>
	/// dwLength is 32. dwMemoryLoad is a percentage from 0 to 100.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)] public class MEMORYSTATUS
	{
		public int dwLength; public int dwMemoryLoad; public int dwTotalPhys; public int dwAvailPhys;
		public int dwTotalPageFile; public int dwAvailPageFile; public int dwTotalVirtual; public int dwAvailVirtual;
	}
	/// <summary>
	/// Seven 4-byte fields, so the size passed with it is 28.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)] public class MEMORY_BASIC_INFORMATION
	{
		public int BaseAddress; public int AllocationBase; public int AllocationProtect; public int RegionSize; public int State; public int Protect; public int Type;
	}
	/// <summary>
	/// fMask tells which fields are read or written. dwTypeData is the item text when the type is a
	/// string, and cch holds its length in characters.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto)] public class MENUITEMINFO
	{
		public int cbSize; public int fMask; public int fType; public int fState; public int wID; public int hSubMenu; public int hbmpChecked; public int hbmpUnchecked;
		public int dwItemData; public string dwTypeData; public int cch; public int hbmpItem;
	}
	/// <summary>
	/// Eight header fields plus eight reserved ints make 64 bytes, the cbmh value the MIDI header
	/// calls take. lpData points to unmanaged memory of dwBufferLength bytes that must not move
	/// while the driver owns it.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1)] public class MIDIHDR
	{
		public int lpData; public int dwBufferLength; public int dwBytesRecorded; public int dwUser; public int dwFlags; public int lpNext; public int reserved; public int dwOffset;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=8)] public int[] dwReserved = new int[8];
	}
	/// <summary>
	/// Under Unicode the size is 2 + 2 + 4 + 64 + 4 = 76.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1, CharSet=CharSet.Auto)] public class MIDIINCAPS
	{
		public short wMid; public short wPid; public int vDriverVersion;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=32)] public string szPname;
		public int dwSupport;
	}
	/// <summary>
	/// wChannelMask has bit n set for channel n + 1, so 0xFFFF means all 16 channels.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1, CharSet=CharSet.Auto)] public class MIDIOUTCAPS
	{
		public short wMid; public short wPid; public int vDriverVersion;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=32)] public string szPname;
		public short wTechnology; public short wVoices; public short wNotes; public short wChannelMask; public int dwSupport;
	}
	/// <summary>
	/// cbSize is 20.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)] public class MINIMIZEDMETRICS { public int cbSize; public int iWidth; public int iHorzGap; public int iVertGap; public int iArrange; }
	/// <summary>
	/// cDestinations sets the valid dwDestination indices for MIXERLINE, from 0 to cDestinations -
	/// 1.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1, CharSet=CharSet.Auto)] public class MIXERCAPS
	{
		public short wMid; public short wPid; public int vDriverVersion;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=32)] public string szPname;
		public int fdwSupport; public int cDestinations;
	}
	/// <summary>cMultipleItems shares its place with hwndOwner.</summary>
	[StructLayout(LayoutKind.Sequential, Pack=1)] public class MIXERCONTROLDETAILS { public int cbStruct; public int dwControlID; public int cChannels; public int cMultipleItems; public int cbDetails; public int paDetails; }
	/// <summary>
	/// Set cbStruct, and the field named by the chosen info flag, before the call; the rest is
	/// filled in. cChannels, cConnections and cControls size the later queries on this line.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1, CharSet=CharSet.Auto)] public class MIXERLINE
	{
		public int cbStruct; public int dwDestination; public int dwSource; public int dwLineID; public int fdwLine; public int dwUser;
		public int dwComponentType; public int cChannels; public int cConnections; public int cControls;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=16)] public string szShortName;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=64)] public string szName;
		public int dwType; public int dwDeviceID; public short wMid; public short wPid; public int vDriverVersion;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=32)] public string szPname;
	}
	/// <summary>dwControlID shares its place with dwControlType.</summary>
	[StructLayout(LayoutKind.Sequential, Pack=1)] public class MIXERLINECONTROLS { public int cbStruct; public int dwLineID; public int dwControlID; public int cControls; public int cbmxctrl; public int pamxctrl; }
	/// <summary>
	/// ckid and fccType are FOURCC codes, such as the ones mmioStringToFOURCC builds. mmioDescend
	/// fills cksize and dwDataOffset and mmioAscend reads them back, so pass the same instance to
	/// both.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1)] public class MMCKINFO { public int ckid; public int cksize; public int fccType; public int dwDataOffset; public int dwFlags; }
	/// <summary>
	/// Eighteen 4-byte fields make 72 bytes. For a plain open all fields stay zero, because the
	/// buffer pointers matter only for direct buffer access through mmioGetInfo and mmioSetInfo.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1)] public class MMIOINFO
	{
		public int dwFlags; public int fccIOProc; public int pIOProc; public int wErrorRet; public int htask; public int cchBuffer;
		public int pchBuffer; public int pchNext; public int pchEndRead; public int pchEndWrite; public int lBufOffset; public int lDiskOffset;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=3)] public int[] adwInfo = new int[3];
		public int dwReserved1; public int dwReserved2; public int hmmio;
	}
	/// <summary>The union u: ms, sample, cb, ticks and the midi song pointer share one place with the smpte bytes.</summary>
	[StructLayout(LayoutKind.Explicit, Size=12)] public class MMTIME
	{
		/// <summary>
		/// Set wType before a position call to ask for a format, and read it afterwards because the
		/// driver may pick another. Only the union member that wType names holds a meaningful
		/// value.
		/// </summary>
		[FieldOffset(0)] public int wType;
		[FieldOffset(4)] public int ms; [FieldOffset(4)] public int sample; [FieldOffset(4)] public int cb; [FieldOffset(4)] public int ticks; [FieldOffset(4)] public int songptrpos;
		/// <summary>
		/// The SMPTE bytes occupy offsets 4 to 9, inside the 12-byte size.
		/// </summary>
		[FieldOffset(4)] public byte hour; [FieldOffset(5)] public byte min; [FieldOffset(6)] public byte sec; [FieldOffset(7)] public byte frame; [FieldOffset(8)] public byte fps; [FieldOffset(9)] public byte dummy;
	}
	/// <summary>
	/// cbSize is 28.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)] public class MOUSEKEYS { public int cbSize; public int dwFlags; public int iMaxSpeed; public int iTimeToMaxSpeed; public int iCtrlSpeed; public int dwReserved1; public int dwReserved2; }
	/// <summary>
	/// pt is flattened into ptX and ptY, for 7 * 4 = 28 bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)] public class MSG { public int hwnd; public int message; public int wParam; public int lParam; public int time; public int ptX; public int ptY; }
	/// <summary>
	/// The strings go as pointers valid only during the call. lpszIcon names an icon resource in
	/// hInstance.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto)] public class MSGBOXPARAMS
	{
		public int cbSize; public int hwndOwner; public int hInstance; public string lpszText; public string lpszCaption; public int dwStyle; public string lpszIcon;
		public int dwContextHelpId; public int lpfnMsgBoxCallback; public int dwLanguageId;
	}
	/// <summary>
	/// Under Unicode, set cbSize to 500: 6 ints, the caption font, 2 ints, the small caption font,
	/// 2 ints and three more fonts, or 24 + 92 + 8 + 92 + 8 + 3 * 92.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto)] public class NONCLIENTMETRICS
	{
		public int cbSize; public int iBorderWidth; public int iScrollWidth; public int iScrollHeight; public int iCaptionWidth; public int iCaptionHeight; public LOGFONT lfCaptionFont;
		public int iSmCaptionWidth; public int iSmCaptionHeight; public LOGFONT lfSmCaptionFont; public int iMenuWidth; public int iMenuHeight;
		public LOGFONT lfMenuFont; public LOGFONT lfStatusFont; public LOGFONT lfMessageFont;
	}
	/// <summary>
	/// The separators go as temporary string pointers. NumDigits is the count of fractional digits.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto)] public class NUMBERFMT
	{
		public int NumDigits; public int LeadingZero; public int Grouping; public string lpDecimalSep; public string lpThousandSep; public int NegativeOrder;
	}
	/// <summary>
	/// Declared ANSI, so szPathName is 128 bytes and the size is 1 + 1 + 2 + 2 + 2 + 128 = 136,
	/// which cBytes reports.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi)] public class OFSTRUCT
	{
		public byte cBytes; public byte fFixedDisk; public short nErrCode; public short Reserved1; public short Reserved2;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=128)] public string szPathName;
	}
	/// <summary>
	/// dwOSVersionInfoSize must hold the marshalled size: 20 + 256 = 276 under Unicode, or 20 + 128
	/// = 148 under ANSI.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto)] public class OSVERSIONINFO
	{
		public int dwOSVersionInfoSize; public int dwMajorVersion; public int dwMinorVersion; public int dwBuildNumber; public int dwPlatformId;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=128)] public string szCSDVersion;
	}
	/// <summary>
	/// Offset and OffsetHigh form the 64-bit file position. hEvent is signalled when the operation
	/// completes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)] public class OVERLAPPED { public int Internal; public int InternalHigh; public int Offset; public int OffsetHigh; public int hEvent; }
	/// <summary>
	/// rcPaint is flattened. With the 32 reserved bytes, the size is 4 + 4 + 16 + 4 + 4 + 32 = 64.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)] public class PAINTSTRUCT
	{
		public int hdc; public bool fErase; public int rcPaintLeft; public int rcPaintTop; public int rcPaintRight; public int rcPaintBottom; public bool fRestore; public bool fIncUpdate;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=32)] public byte[] rgbReserved = new byte[32];
	}
	[StructLayout(LayoutKind.Sequential)] public class POINT { public int x; public int y; }
	/// <summary>
	/// hProcess and hThread are open handles that the caller closes when done.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)] public class PROCESS_INFORMATION { public int hProcess; public int hThread; public int dwProcessId; public int dwThreadId; }
	/// <summary>
	/// right and bottom lie just outside the rectangle, so the width is right - left.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)] public class RECT { public int left; public int top; public int right; public int bottom; }
	/// <summary>
	/// cbSize is 28. fMask tells which fields are read or set.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)] public class SCROLLINFO { public int cbSize; public int fMask; public int nMin; public int nMax; public int nPage; public int nPos; public int nTrackPos; }
	/// <summary>
	/// nLength is 12. An lpSecurityDescriptor of 0 asks for the default.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)] public class SECURITY_ATTRIBUTES { public int nLength; public int lpSecurityDescriptor; public bool bInheritHandle; }
	/// <summary>
	/// The port names go as pointers valid only during the call.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto)] public class SERIALKEYS
	{
		public int cbSize; public int dwFlags; public string lpszActivePort; public string lpszPort; public int iBaudRate; public int iPortState; public int iActive;
	}
	/// <summary>
	/// The edges are inclusive, unlike RECT: Left 0 and Right 79 span 80 cells.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)] public class SMALL_RECT { public short Left; public short Top; public short Right; public short Bottom; }
	/// <summary>
	/// The effect timings are in milliseconds. lpszWindowsEffectDLL names the module that holds the
	/// custom effect.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto)] public class SOUNDSENTRY
	{
		public int cbSize; public int dwFlags; public int iFSTextEffect; public int iFSTextEffectMSec; public int iFSTextEffectColorBits; public int iFSGrafEffect;
		public int iFSGrafEffectMSec; public int iFSGrafEffectColor; public int iWindowsEffect; public int iWindowsEffectMSec; public string lpszWindowsEffectDLL; public int iWindowsEffectOrdinal;
	}
	/// <summary>
	/// cb must be set to the marshalled size. dwFlags decides which later fields are read, and
	/// wShowWindow and the standard handles are ignored unless their flags are set.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto)] public class STARTUPINFO
	{
		public int cb; public string lpReserved; public string lpDesktop; public string lpTitle; public int dwX; public int dwY; public int dwXSize; public int dwYSize;
		public int dwXCountChars; public int dwYCountChars; public int dwFillAttribute; public int dwFlags; public short wShowWindow; public short cbReserved2;
		public int lpReserved2; public int hStdInput; public int hStdOutput; public int hStdError;
	}
	/// <summary>STARTUPINFO as the system fills it: the strings are left as pointers.</summary>
	[StructLayout(LayoutKind.Sequential)] public class STARTUPINFO_I
	{
		/// <summary>
		/// The string fields are addresses that Marshal.PtrToStringAuto can read, and 0 means the
		/// string is absent.
		/// </summary>
		public int cb; public int lpReserved; public int lpDesktop; public int lpTitle; public int dwX; public int dwY; public int dwXSize; public int dwYSize;
		public int dwXCountChars; public int dwYCountChars; public int dwFillAttribute; public int dwFlags; public short wShowWindow; public short cbReserved2;
		public int lpReserved2; public int hStdInput; public int hStdOutput; public int hStdError;
	}
	/// <summary>
	/// cbSize is 8.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)] public class STICKYKEYS { public int cbSize; public int dwFlags; }
	/// <summary>
	/// wMonth runs from 1 to 12, and wDayOfWeek runs from 0 to 6 starting on Sunday.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)] public class SYSTEMTIME
	{
		public short wYear; public short wMonth; public short wDayOfWeek; public short wDay; public short wHour; public short wMinute; public short wSecond; public short wMilliseconds;
	}
	/// <summary>wProcessorArchitecture and wReserved share their place with dwOemId.</summary>
	[StructLayout(LayoutKind.Sequential)] public class SYSTEM_INFO
	{
		/// <summary>
		/// dwActiveProcessorMask has one bit for each processor the system uses.
		/// </summary>
		public short wProcessorArchitecture; public short wReserved; public int dwPageSize; public int lpMinimumApplicationAddress; public int lpMaximumApplicationAddress;
		public int dwActiveProcessorMask; public int dwNumberOfProcessors; public int dwProcessorType; public int dwAllocationGranularity; public short wProcessorLevel; public short wProcessorRevision;
	}
	/// <summary>
	/// BatteryLifePercent is 0 to 100, or 255 when unknown. The life times are in seconds, or -1
	/// when unknown.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)] public class SYSTEM_POWER_STATUS
	{
		public byte ACLineStatus; public byte BatteryFlag; public byte BatteryLifePercent; public byte Reserved1; public int BatteryLifeTime; public int BatteryFullLifeTime;
	}
	/// <summary>
	/// cbtc for timeGetDevCaps is 8.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1)] public class TIMECAPS { public int wPeriodMin; public int wPeriodMax; }
	/// <summary>StandardDate and DaylightDate are SYSTEMTIMEs: wYear .. wMilliseconds.</summary>
	[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)] public class TIME_ZONE_INFORMATION
	{
		/// <summary>
		/// UTC equals local time plus Bias minutes, so Bias 300 maps 10:00 local to 15:00 UTC.
		/// StandardBias or DaylightBias is added to Bias during those periods.
		/// </summary>
		public int Bias;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=32)] public string StandardName;
		/// <summary>
		/// When wYear, element 0, is 0, the date is a yearly rule. wDay, element 3, is then the
		/// week of the month from 1 to 5, and wDayOfWeek, element 2, is the weekday.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=8)] public short[] StandardDate = new short[8];
		public int StandardBias;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=32)] public string DaylightName;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=8)] public short[] DaylightDate = new short[8];
		public int DaylightBias;
	}
	[StructLayout(LayoutKind.Sequential)] public class TOGGLEKEYS { public int cbSize; public int dwFlags; }
	/// <summary>
	/// rcExclude is flattened, and cbSize is 20.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)] public class TPMPARAMS { public int cbSize; public int rcExcludeLeft; public int rcExcludeTop; public int rcExcludeRight; public int rcExcludeBottom; }
	/// <summary>
	/// cbSize is 16, and dwHoverTime is in milliseconds.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)] public class TRACKMOUSEEVENT { public int cbSize; public int dwFlags; public int hwndTrack; public int dwHoverTime; }
	/// <summary>
	/// Pack=1 gives 18 bytes. For 44100 Hz 16-bit stereo PCM, nBlockAlign is 4 and nAvgBytesPerSec
	/// is 44100 * 4 = 176400. cbSize counts extra format bytes and is 0 for PCM.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1)] public class WAVEFORMATEX
	{
		public short wFormatTag; public short nChannels; public int nSamplesPerSec; public int nAvgBytesPerSec; public short nBlockAlign; public short wBitsPerSample; public short cbSize;
	}
	/// <summary>
	/// Eight 4-byte fields, so cbwh is 32. The driver sets bits in dwFlags for prepared, queued and
	/// done. dwLoops counts repeats only for a header that starts a loop.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1)] public class WAVEHDR
	{
		public int lpData; public int dwBufferLength; public int dwBytesRecorded; public int dwUser; public int dwFlags; public int dwLoops; public int lpNext; public int reserved;
	}
	/// <summary>
	/// dwFormats has one bit per standard combination of rate, sample size and channels. wChannels
	/// is 1 for mono and 2 for stereo.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1, CharSet=CharSet.Auto)] public class WAVEINCAPS
	{
		public short wMid; public short wPid; public int vDriverVersion;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=32)] public string szPname;
		public int dwFormats; public short wChannels; public short wReserved1;
	}
	/// <summary>
	/// The dwSupport bits tell whether this device supports the pitch, playback rate and volume
	/// calls.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1, CharSet=CharSet.Auto)] public class WAVEOUTCAPS
	{
		public short wMid; public short wPid; public int vDriverVersion;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=32)] public string szPname;
		public int dwFormats; public short wChannels; public short wReserved1; public int dwSupport;
	}
	/// <summary>
	/// cAlternateFileName holds the 8.3 short name and is empty when the long name already fits
	/// that form. The file size combines nFileSizeHigh and nFileSizeLow as in
	/// BY_HANDLE_FILE_INFORMATION.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto)] public class WIN32_FIND_DATA
	{
		public int dwFileAttributes; public FILETIME ftCreationTime; public FILETIME ftLastAccessTime; public FILETIME ftLastWriteTime;
		public int nFileSizeHigh; public int nFileSizeLow; public int dwReserved0; public int dwReserved1;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=260)] public string cFileName;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=14)] public string cAlternateFileName;
	}
	/// <summary>
	/// length is 11 * 4 = 44. The min, max and normal positions are flattened POINTs and a RECT,
	/// and the normal rectangle is in workspace coordinates.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)] public class WINDOWPLACEMENT
	{
		public int length; public int flags; public int showCmd; public int ptMinPositionX; public int ptMinPositionY; public int ptMaxPositionX; public int ptMaxPositionY;
		public int rcNormalPositionLeft; public int rcNormalPositionTop; public int rcNormalPositionRight; public int rcNormalPositionBottom;
	}
	[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto)] public class WNDCLASS
	{
		/// <summary>
		/// lpfnWndProc is a function address, such as the one Marshal.GetFunctionPointerForDelegate
		/// returns. Its delegate must stay referenced while the class is registered.
		/// </summary>
		public int style; public int lpfnWndProc; public int cbClsExtra; public int cbWndExtra; public int hInstance; public int hIcon; public int hCursor; public int hbrBackground;
		public string lpszMenuName; public string lpszClassName;
	}
	[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto)] public class WNDCLASSEX
	{
		/// <summary>
		/// cbSize is 12 * 4 = 48.
		/// </summary>
		public int cbSize; public int style; public int lpfnWndProc; public int cbClsExtra; public int cbWndExtra; public int hInstance; public int hIcon; public int hCursor; public int hbrBackground;
		public string lpszMenuName; public string lpszClassName; public int hIconSm;
	}
	/// <summary>WNDCLASS as the system fills it: the names are left as pointers.</summary>
	[StructLayout(LayoutKind.Sequential)] public class WNDCLASS_I
	{
		public int style; public int lpfnWndProc; public int cbClsExtra; public int cbWndExtra; public int hInstance; public int hIcon; public int hCursor; public int hbrBackground;
		/// <summary>
		/// A name whose high word is 0 is an atom or resource number rather than a string address.
		/// </summary>
		public int lpszMenuName; public int lpszClassName;
	}
	/// <summary>WNDCLASSEX as the system fills it: the names are left as pointers.</summary>
	[StructLayout(LayoutKind.Sequential)] public class WNDCLASSEX_I
	{
		public int cbSize; public int style; public int lpfnWndProc; public int cbClsExtra; public int cbWndExtra; public int hInstance; public int hIcon; public int hCursor; public int hbrBackground;
		/// <summary>
		/// Read each name with Marshal.PtrToStringAuto unless its value fits in the low word, in
		/// which case it is a number.
		/// </summary>
		public int lpszMenuName; public int lpszClassName; public int hIconSm;
	}

	// callbacks; resource names and types may be numbers (MAKEINTRESOURCE), so they stay int
	public delegate bool CALINFO_ENUMPROC(string lpCalendarInfoString);
	/// <summary>
	/// Native code calls a delegate through a thunk that lives only while the delegate is
	/// referenced, so hold a reference until the callback can no longer fire. The enumeration
	/// callbacks end the enumeration early when they return false.
	/// </summary>
	public delegate bool CODEPAGE_ENUMPROC(string lpCodePageString);
	public delegate bool DATEFMT_ENUMPROC(string lpDateFormatString);
	public delegate bool DESKTOPENUMPROC(string lpszDesktop, int lParam);
	/// <summary>
	/// Return nonzero when the message was handled, or 0 to let the dialog manager handle it.
	/// </summary>
	public delegate int DLGPROC(int hwndDlg, int uMsg, int wParam, int lParam);
	public delegate bool DRAWSTATEPROC(int hdc, int lData, int wData, int cx, int cy);
	/// <summary>
	/// A name or type value whose high word is 0, so (value &gt;&gt; 16) == 0, is a resource
	/// number. Otherwise it is the address of a string.
	/// </summary>
	public delegate bool ENUMRESLANGPROC(int hModule, int lpszType, int lpszName, short wIDLanguage, int lParam);
	public delegate bool ENUMRESNAMEPROC(int hModule, int lpszType, int lpszName, int lParam);
	public delegate bool ENUMRESTYPEPROC(int hModule, int lpszType, int lParam);
	public delegate bool GRAYSTRINGPROC(int hDC, int lpData, int cchData);
	public delegate bool LOCALE_ENUMPROC(string lpLocaleString);
	public delegate void LPFIBER_START_ROUTINE(int lpParameter);
	/// <summary>
	/// lpmmioinfo is the address of the file's MMIOINFO. uMsg is the I/O request, and lParam1 and
	/// lParam2 depend on it.
	/// </summary>
	public delegate int LPMMIOPROC(int lpmmioinfo, int uMsg, int lParam1, int lParam2);
	public delegate void LPOVERLAPPED_COMPLETION_ROUTINE(int dwErrorCode, int dwNumberOfBytesTransfered, int lpOverlapped);
	/// <summary>
	/// The sizes and counts are long because the native values are 64-bit. The return value tells
	/// the copy to continue, cancel, stop or go on without further callbacks.
	/// </summary>
	public delegate int LPPROGRESS_ROUTINE(long TotalFileSize, long TotalBytesTransferred, long StreamSize, long StreamBytesTransferred, int dwStreamNumber, int dwCallbackReason, int hSourceFile, int hDestinationFile, int lpData);
	public delegate int LPTHREAD_START_ROUTINE(int lpParameter);
	/// <summary>
	/// Runs on a system timer thread, not the thread that called timeSetEvent. dwUser is the value
	/// passed there.
	/// </summary>
	public delegate void LPTIMECALLBACK(int uTimerID, int uMsg, int dwUser, int dw1, int dw2);
	public delegate void PAPCFUNC(int dwParam);
	/// <summary>
	/// Return true to mark the event handled, or false to pass it to the next handler. A dwCtrlType
	/// of 0 is Ctrl+C.
	/// </summary>
	public delegate bool PHANDLER_ROUTINE(int dwCtrlType);
	public delegate bool PROPENUMPROC(int hwnd, string lpszString, int hData);
	public delegate bool PROPENUMPROCEX(int hwnd, string lpszString, int hData, int dwData);
	/// <summary>
	/// The two values are the low and high halves of the time the timer fired, as a FILETIME.
	/// </summary>
	public delegate void PTIMERAPCROUTINE(int lpArgToCompletionRoutine, int dwTimerLowValue, int dwTimerHighValue);
	public delegate void SENDASYNCPROC(int hwnd, int uMsg, int dwData, int lResult);
	public delegate bool TIMEFMT_ENUMPROC(string lpTimeFormatString);
	/// <summary>
	/// dwTime is the system tick count, in milliseconds, when the message was posted.
	/// </summary>
	public delegate void TIMERPROC(int hwnd, int uMsg, int idEvent, int dwTime);
	public delegate bool WINSTAENUMPROC(string lpszWindowStation, int lParam);
	public delegate bool WNDENUMPROC(int hwnd, int lParam);
	/// <summary>
	/// Returning nonzero aborts the MCI command that is waiting.
	/// </summary>
	public delegate int YIELDPROC(int mciId, int dwYieldData);
}
