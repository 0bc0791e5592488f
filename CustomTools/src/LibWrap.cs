using System;
using System.Runtime.InteropServices;

/// <summary>
/// The time as GetSystemTime fills it (UTC), field by field as in the Win32 SYSTEMTIME.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public class SystemTime
{
	public ushort year;
	public ushort month;
	public ushort weekday;
	public ushort day;
	public ushort hour;
	public ushort minute;
	public ushort second;
	public ushort millisecond;
}

/// <summary>
/// The few Windows calls the console makes outside the Win32Api declarations.
/// </summary>
public class LibWrap
{
	[DllImport("wininet")]
	public static extern bool InternetGetConnectedState(int flags, int reserved);
	[DllImport("kernel32")]
	public static extern void GetSystemTime([In, Out] SystemTime st);
	[DllImport("user32")]
	public static extern bool SetForegroundWindow(int hWnd);
	[DllImport("user32")]
	public static extern bool ShowWindow(int hWnd, int nCmdShow);
}
