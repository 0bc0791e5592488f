/*
 * Declares static P/Invoke entry points into KERNEL32 inside the nested Kernel32 class of the
 * partial Win32Api class, so managed callers can reach process, thread, fiber, memory, file, pipe,
 * comm port, console, tape, locale, profile and synchronization functions directly. Most entries
 * use CharSet.Auto, which binds the wide variant of each function and marshals strings as UTF-16;
 * a few are fixed to Ansi, and one is fixed to Unicode. Handles and pointers travel as int. Scalar
 * out-values come back through one-element arrays, and text comes back through a StringBuilder
 * sized by a separate length argument. The class keeps no state of its own, so any required call
 * order is the native one, such as create, use, then close. The private entries with an _I suffix
 * are callable only from inside Kernel32; most of them are console calls whose COORD argument is
 * packed into one int.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

public partial class Win32Api {
  public partial class Kernel32 {

    /// <summary>
    /// Adds the string to the process-local atom table and returns its 16-bit atom, or 0 on
    /// failure. The return type is short, so string atoms, which start at 0xC000, read as negative:
    /// 0xC001 comes back as -16383. Adding the same string again raises its reference count, and
    /// DeleteAtom lowers it.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="AddAtom", CharSet=CharSet.Auto)]
    public static extern short AddAtom (string lpString);

    /// <summary>
    /// Gives the process a new console. The call fails when the process already has one, so
    /// FreeConsole must come first when switching consoles.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="AllocConsole", CharSet=CharSet.Auto)]
    public static extern bool AllocConsole ();

    [DllImport("KERNEL32", EntryPoint="AreFileApisANSI", CharSet=CharSet.Auto)]
    public static extern bool AreFileApisANSI ();

    /// <summary>
    /// Reads a file's streams, and its security data when bProcessSecurity is true, in backup
    /// format. lpContext is a one-element array whose slot holds the native context between calls.
    /// Zero it before the first call, pass the same array on every call for that file, and finish
    /// with a call where bAbort is true so that the context is released. A true return with
    /// lpNumberOfBytesRead[0] equal to 0 marks the end of the data.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="BackupRead", CharSet=CharSet.Auto)]
    public static extern bool BackupRead ([In]int hFile, [Out]sbyte[] lpBuffer, [In]int nNumberOfBytesToRead, [Out]int[] lpNumberOfBytesRead, [In]bool bAbort, [In]bool bProcessSecurity, [Out]int[] lpContext);
    
    /// <summary>
    /// Binds the same native function as the overload above but types the buffer as Object; the
    /// context lifecycle is unchanged.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="BackupRead", CharSet=CharSet.Auto)]
    public static extern bool BackupRead (int hFile, Object lpBuffer, int nNumberOfBytesToRead, int[] lpNumberOfBytesRead, bool bAbort, bool bProcessSecurity, int[] lpContext);

    /// <summary>
    /// Skips forward inside the current stream of an ongoing BackupRead sequence and needs that
    /// sequence's context slot. The 64-bit distance is split into two ints: 5,000,000,000 bytes is
    /// high 1 and low 705,032,704. The distance actually skipped comes back split the same way.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="BackupSeek", CharSet=CharSet.Auto)]
    public static extern bool BackupSeek ([In]int hFile, [In]int dwLowBytesToSeek, [In]int dwHighBytesToSeek, [Out]int[] lpdwLowByteSeeked, [Out]int[] lpdwHighByteSeeked, [In]int[] lpContext);

    /// <summary>
    /// Restores data in the format BackupRead produces. The context slot follows the same rules,
    /// including the final call with bAbort set to true.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="BackupWrite", CharSet=CharSet.Auto)]
    public static extern bool BackupWrite ([In]int hFile, [In]sbyte[] lpBuffer, [In]int nNumberOfBytesToWrite, [Out]int[] lpNumberOfBytesWritten, [In]bool bAbort, [In]bool bProcessSecurity, [Out]int[] lpContext);

    [DllImport("KERNEL32", EntryPoint="BackupWrite", CharSet=CharSet.Auto)]
    public static extern bool BackupWrite (int hFile, Object lpBuffer, int nNumberOfBytesToWrite, int[] lpNumberOfBytesWritten, bool bAbort, bool bProcessSecurity, int[] lpContext);

    /// <summary>
    /// dwFreq is in hertz and dwDuration in milliseconds; the call blocks the thread for the whole
    /// duration.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="Beep", CharSet=CharSet.Auto)]
    public static extern bool Beep ([In]int dwFreq, [In]int dwDuration);

    /// <summary>
    /// Returns an update handle, or 0 on failure, that collects UpdateResource changes in memory.
    /// Nothing reaches pFileName until EndUpdateResource runs with fDiscard false. With
    /// bDeleteExistingResources true, the file's current resources are dropped when the update is
    /// committed.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="BeginUpdateResource", CharSet=CharSet.Auto)]
    public static extern int BeginUpdateResource (string pFileName, bool bDeleteExistingResources);

    /// <summary>
    /// Parses a mode-style definition such as "baud=9600 parity=N data=8 stop=1" into the DCB, and
    /// the timeouts object where the string gives timeouts. Nothing is applied to a port until
    /// these objects go to SetCommState and SetCommTimeouts.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="BuildCommDCBAndTimeouts", CharSet=CharSet.Auto)]
    public static extern bool BuildCommDCBAndTimeouts (string lpDef, DCB lpDCB, COMMTIMEOUTS lpCommTimeouts);

    [DllImport("KERNEL32", EntryPoint="BuildCommDCB", CharSet=CharSet.Auto)]
    public static extern bool BuildCommDCB (string lpDef, DCB lpDCB);

    /// <summary>
    /// In one call, waits up to nTimeOut ms for a free instance of a message-mode pipe, writes one
    /// request, reads one reply and closes the connection. lpBytesRead[0] receives the reply
    /// length.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="CallNamedPipe", CharSet=CharSet.Auto)]
    public static extern bool CallNamedPipe (string lpNamedPipeName, Object lpInBuffer, int nInBufferSize, Object lpOutBuffer, int nOutBufferSize, int[] lpBytesRead, int nTimeOut);

    /// <summary>
    /// Cancels only the pending I/O that the calling thread issued on hFile. The cancelled
    /// operations still complete, with an aborted status, so their OVERLAPPED must stay alive until
    /// then.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="CancelIo", CharSet=CharSet.Auto)]
    public static extern bool CancelIo ([In]int hFile);

    [DllImport("KERNEL32", EntryPoint="CancelWaitableTimer", CharSet=CharSet.Auto)]
    public static extern bool CancelWaitableTimer ([In]int hTimer);

    [DllImport("KERNEL32", EntryPoint="ClearCommBreak", CharSet=CharSet.Auto)]
    public static extern bool ClearCommBreak ([In]int hFile);

    /// <summary>
    /// Clears the port's error state so I/O can resume after a comm error. lpErrors[0] receives the
    /// error bits, and COMSTAT receives queue counts such as the bytes waiting to be read.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="ClearCommError", CharSet=CharSet.Auto)]
    public static extern bool ClearCommError ([In]int hFile, [Out]int[] lpErrors, [Out]COMSTAT lpStat);

    /// <summary>
    /// Releases a kernel handle obtained from the Create and Open entry points here. Close each
    /// handle once: the number can be reused by a newer handle, so a second close may hit an
    /// unrelated object. Search handles from FindFirstFile go to FindClose instead.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="CloseHandle", CharSet=CharSet.Auto)]
    public static extern bool CloseHandle ([In, Out]int hObject);

    /// <summary>
    /// Returns -1 when the first time is earlier, 0 when the two are equal and 1 when it is later.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="CompareFileTime", CharSet=CharSet.Auto)]
    public static extern int CompareFileTime ([In]FILETIME lpFileTime1, [In]FILETIME lpFileTime2);

    /// <summary>
    /// Returns 1 for less, 2 for equal and 3 for greater, and 0 on failure, so subtracting 2 gives
    /// the usual sign convention. A count of -1 measures the string up to its terminator.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="CompareString", CharSet=CharSet.Auto)]
    public static extern int CompareString (int Locale, int dwCmpFlags, string lpString1, int cchCount1, string lpString2, int cchCount2);

    /// <summary>
    /// A server waits here for a client on an instance from CreateNamedPipe. If a client connected
    /// between CreateNamedPipe and this call, the call returns false and GetLastError reports that
    /// the pipe is connected, which counts as success. In overlapped mode, false with a pending
    /// status means the OVERLAPPED event is signaled later.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="ConnectNamedPipe", CharSet=CharSet.Auto)]
    public static extern bool ConnectNamedPipe ([In]int hNamedPipe, [In]OVERLAPPED lpOverlapped);

    /// <summary>
    /// The debuggee stays frozen after each debug event until this call. The process and thread ids
    /// must be the ones the event reported.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="ContinueDebugEvent", CharSet=CharSet.Auto)]
    public static extern bool ContinueDebugEvent ([In]int dwProcessId, [In]int dwThreadId, [In]int dwContinueStatus);

    [DllImport("KERNEL32", EntryPoint="ConvertDefaultLocale", CharSet=CharSet.Auto)]
    public static extern int ConvertDefaultLocale (int Locale);

    /// <summary>
    /// Only a fiber can switch to another fiber, so this must run on a thread before it uses
    /// CreateFiber or SwitchToFiber. It returns the fiber address as an int, or 0 on failure;
    /// lpParameter becomes the fiber data.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="ConvertThreadToFiber", CharSet=CharSet.Auto)]
    public static extern int ConvertThreadToFiber ([In]int lpParameter);

    /// <summary>
    /// Like CopyFile, but native code calls the progress routine during the copy, and the routine's
    /// return value decides whether to continue. Setting pbCancel[0] to nonzero from another thread
    /// also cancels the copy. The routine object must stay referenced until CopyFileEx returns.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="CopyFileEx", CharSet=CharSet.Auto)]
    public static extern bool CopyFileEx (string lpExistingFileName, string lpNewFileName, LPPROGRESS_ROUTINE lpProgressRoutine, int lpData, int[] pbCancel, int dwCopyFlags);

    /// <summary>
    /// With bFailIfExists true, the copy fails when lpNewFileName already exists; with false, the
    /// existing file is overwritten.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="CopyFile", CharSet=CharSet.Auto)]
    public static extern bool CopyFile (string lpExistingFileName, string lpNewFileName, bool bFailIfExists);

    /// <summary>
    /// The new buffer is shown only after SetConsoleActiveScreenBuffer. lpScreenBufferData is
    /// reserved and passed as 0, and the call returns -1 on failure.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="CreateConsoleScreenBuffer", CharSet=CharSet.Auto)]
    public static extern int CreateConsoleScreenBuffer ([In]int dwDesiredAccess, [In]int dwShareMode, [In]SECURITY_ATTRIBUTES lpSecurityAttributes, [In]int dwFlags, [In]int lpScreenBufferData);

    [DllImport("KERNEL32", EntryPoint="CreateDirectoryEx", CharSet=CharSet.Auto)]
    public static extern bool CreateDirectoryEx (string lpTemplateDirectory, string lpNewDirectory, SECURITY_ATTRIBUTES lpSecurityAttributes);

    [DllImport("KERNEL32", EntryPoint="CreateDirectory", CharSet=CharSet.Auto)]
    public static extern bool CreateDirectory (string lpPathName, SECURITY_ATTRIBUTES lpSecurityAttributes);

    /// <summary>
    /// Returns 0 on failure, unlike CreateFile, which returns -1. When a named event already
    /// exists, the call returns a handle to it, GetLastError reports "already exists", and
    /// bManualReset and bInitialState are ignored. A manual-reset event stays signaled until
    /// ResetEvent; an auto-reset event releases one waiter and resets itself.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="CreateEvent", CharSet=CharSet.Auto)]
    public static extern int CreateEvent (SECURITY_ATTRIBUTES lpEventAttributes, bool bManualReset, bool bInitialState, string lpName);

    /// <summary>
    /// The fiber does not run until SwitchToFiber selects it. A dwStackSize of 0 takes the default
    /// size. Native code calls the start routine later, so the routine object must stay referenced
    /// for as long as the fiber can run.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="CreateFiber", CharSet=CharSet.Auto)]
    public static extern int CreateFiber ([In]int dwStackSize, [In]LPFIBER_START_ROUTINE lpStartAddress, [In]int lpParameter);

    /// <summary>
    /// An hFile of -1 backs the mapping with the paging file, and the size must then be nonzero.
    /// The maximum size is split across two ints: 6 GiB is high 1 and low 0x80000000, which reads
    /// as -2147483648. The call returns 0 on failure; a name already in use yields the existing
    /// mapping and sets "already exists".
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="CreateFileMapping", CharSet=CharSet.Auto)]
    public static extern int CreateFileMapping (int hFile, SECURITY_ATTRIBUTES lpFileMappingAttributes, int flProtect, int dwMaximumSizeHigh, int dwMaximumSizeLow, string lpName);

    /// <summary>
    /// Returns -1 on failure, not 0, so compare the result with -1. dwCreationDisposition decides
    /// how existing and missing files are handled: 3 opens only an existing file, and 2 creates the
    /// file or truncates it. The handle must later go to CloseHandle.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="CreateFile", CharSet=CharSet.Auto)]
    public static extern int CreateFile (string lpFileName, int dwDesiredAccess, int dwShareMode, SECURITY_ATTRIBUTES lpSecurityAttributes, int dwCreationDisposition, int dwFlagsAndAttributes, int hTemplateFile);

    /// <summary>
    /// With FileHandle -1 and ExistingCompletionPort 0, the call creates a new port. With a file
    /// handle and an existing port, it attaches the file to that port and returns the same port
    /// handle. Every completion on that file comes back with CompletionKey.
    /// NumberOfConcurrentThreads 0 allows one thread per processor.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="CreateIoCompletionPort", CharSet=CharSet.Auto)]
    public static extern int CreateIoCompletionPort ([In]int FileHandle, [In]int ExistingCompletionPort, [In]int CompletionKey, [In]int NumberOfConcurrentThreads);

    /// <summary>
    /// Returns -1 on failure. An lReadTimeout of -1 makes reads wait forever and 0 makes them
    /// return at once; an nMaxMessageSize of 0 allows messages of any size.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="CreateMailslot", CharSet=CharSet.Auto)]
    public static extern int CreateMailslot (string lpName, int nMaxMessageSize, int lReadTimeout, SECURITY_ATTRIBUTES lpSecurityAttributes);

    /// <summary>
    /// With bInitialOwner true, the calling thread owns the new mutex at once. When the name
    /// already exists, the flag is ignored and GetLastError reports "already exists", which callers
    /// can use to detect a second instance.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="CreateMutex", CharSet=CharSet.Auto)]
    public static extern int CreateMutex (SECURITY_ATTRIBUTES lpMutexAttributes, bool bInitialOwner, string lpName);

    /// <summary>
    /// Returns -1 on failure. Each call creates one instance of the pipe; nMaxInstances caps how
    /// many instances may share the name, and 255 means no limit. The two buffer sizes are only
    /// advisory.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="CreateNamedPipe", CharSet=CharSet.Auto)]
    public static extern int CreateNamedPipe (string lpName, int dwOpenMode, int dwPipeMode, int nMaxInstances, int nOutBufferSize, int nInBufferSize, int nDefaultTimeOut, SECURITY_ATTRIBUTES lpSecurityAttributes);

    /// <summary>
    /// The read end lands in hReadPipe[0] and the write end in hWritePipe[0], and each must be
    /// closed separately. A reader sees end-of-file only after every write handle is closed,
    /// including inherited copies. An nSize of 0 uses the default buffer size.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="CreatePipe", CharSet=CharSet.Auto)]
    public static extern bool CreatePipe ([Out]int[] hReadPipe, [Out]int[] hWritePipe, [In]SECURITY_ATTRIBUTES lpPipeAttributes, [In]int nSize);

    /// <summary>
    /// On success, the new process and its primary thread each get a handle in the
    /// process-information object. The caller must close both, even unused, or the process object
    /// outlives the process. dwCreationFlags 4 starts the main thread suspended until ResumeThread.
    /// bInheritHandles true passes inheritable handles to the child.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="CreateProcess", CharSet=CharSet.Auto)]
    public static extern bool CreateProcess (string lpApplicationName, string lpCommandLine, SECURITY_ATTRIBUTES lpProcessAttributes, SECURITY_ATTRIBUTES lpThreadAttributes, bool bInheritHandles, int dwCreationFlags, int lpEnvironment, string lpCurrentDirectory, STARTUPINFO lpStartupInfo, PROCESS_INFORMATION lpProcessInformation);

    /// <summary>
    /// Starts a thread inside the process that hProcess names. The start address and parameter must
    /// be valid in that process's address space, not in this one. lpThreadId[0] receives the thread
    /// id, and the returned handle needs CloseHandle.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="CreateRemoteThread", CharSet=CharSet.Auto)]
    public static extern int CreateRemoteThread ([In]int hProcess, [In]SECURITY_ATTRIBUTES lpThreadAttributes, [In]int dwStackSize, [In]LPTHREAD_START_ROUTINE lpStartAddress, [In]int lpParameter, [In]int dwCreationFlags, [Out]int[] lpThreadId);

    /// <summary>
    /// lInitialCount must lie between 0 and lMaximumCount. Each successful wait lowers the count by
    /// one, and ReleaseSemaphore raises it, but never past the maximum.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="CreateSemaphore", CharSet=CharSet.Auto)]
    public static extern int CreateSemaphore (SECURITY_ATTRIBUTES lpSemaphoreAttributes, int lInitialCount, int lMaximumCount, string lpName);

    /// <summary>
    /// Returns a Win32 error code, 0 for success, rather than a BOOL; the other tape calls here
    /// that return int do the same.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="CreateTapePartition", CharSet=CharSet.Auto)]
    public static extern int CreateTapePartition ([In]int hDevice, [In]int dwPartitionMethod, [In]int dwCount, [In]int dwSize);

    /// <summary>
    /// Returns the thread handle, or 0 on failure, and writes the id into lpThreadId[0].
    /// dwCreationFlags 4 creates the thread suspended. Native code calls the start routine on the
    /// new thread, so the routine object must stay referenced while that thread runs.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="CreateThread", CharSet=CharSet.Auto)]
    public static extern int CreateThread ([In]SECURITY_ATTRIBUTES lpThreadAttributes, [In]int dwStackSize, [In]LPTHREAD_START_ROUTINE lpStartAddress, [In]int lpParameter, [In]int dwCreationFlags, [Out]int[] lpThreadId);

    /// <summary>
    /// Returns 0 on failure. The timer stays inactive until SetWaitableTimer arms it.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="CreateWaitableTimer", CharSet=CharSet.Auto)]
    public static extern int CreateWaitableTimer (SECURITY_ATTRIBUTES lpTimerAttributes, bool bManualReset, string lpTimerName);

    /// <summary>
    /// After attaching, the caller must receive the debug events and resume the target each time
    /// with ContinueDebugEvent, or the target stays frozen.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="DebugActiveProcess", CharSet=CharSet.Auto)]
    public static extern bool DebugActiveProcess ([In]int dwProcessId);

    [DllImport("KERNEL32", EntryPoint="DebugBreak", CharSet=CharSet.Auto)]
    public static extern void DebugBreak ();

    /// <summary>
    /// With dwFlags 0, the call adds a mapping from a device name such as "Q:" to lpTargetPath;
    /// other flag values change how the target is read or remove a mapping.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="DefineDosDevice", CharSet=CharSet.Auto)]
    public static extern bool DefineDosDevice (int dwFlags, string lpDeviceName, string lpTargetPath);

    /// <summary>
    /// Lowers the atom's reference count. Unlike most calls here, it returns 0 on success and the
    /// atom itself on failure.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="DeleteAtom", CharSet=CharSet.Auto)]
    public static extern short DeleteAtom ([In]short nAtom);

    /// <summary>
    /// Deleting the fiber that is currently running ends the thread, so switch to another fiber
    /// before deleting this one.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="DeleteFiber", CharSet=CharSet.Auto)]
    public static extern void DeleteFiber ([In]int lpFiber);

    [DllImport("KERNEL32", EntryPoint="DeleteFile", CharSet=CharSet.Auto)]
    public static extern bool DeleteFile (string lpFileName);

    /// <summary>
    /// Sends dwIoControlCode to the driver behind hDevice. This overload passes both buffers as raw
    /// addresses, so that memory must be unmanaged or pinned for the call. lpBytesReturned[0]
    /// receives the number of output bytes written.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="DeviceIoControl", CharSet=CharSet.Auto)]
    public static extern bool DeviceIoControl ([In]int hDevice, [In]int dwIoControlCode, [In]int lpInBuffer, [In]int nInBufferSize, [Out]int lpOutBuffer, [In]int nOutBufferSize, [Out]int[] lpBytesReturned, [In]OVERLAPPED lpOverlapped);

    /// <summary>
    /// Binds the same native function but types the buffers as Object instead of raw addresses.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="DeviceIoControl", CharSet=CharSet.Auto)]
    public static extern bool DeviceIoControl (int hDevice, int dwIoControlCode, Object lpInBuffer, int nInBufferSize, Object lpOutBuffer, int nOutBufferSize, int[] lpBytesReturned, OVERLAPPED lpOverlapped);

    /// <summary>
    /// Stops thread-attach and thread-detach notifications to the module hLibModule names.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="DisableThreadLibraryCalls", CharSet=CharSet.Auto)]
    public static extern bool DisableThreadLibraryCalls ([In]int hLibModule);

    /// <summary>
    /// Any data the client has not read yet is discarded, so FlushFileBuffers usually comes first.
    /// After this call, ConnectNamedPipe can serve a new client on the same instance.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="DisconnectNamedPipe", CharSet=CharSet.Auto)]
    public static extern bool DisconnectNamedPipe ([In]int hNamedPipe);

    /// <summary>
    /// A FAT time packs hours into bits 11 to 15, minutes into bits 5 to 10 and seconds divided by
    /// two into bits 0 to 4, so 14:30:20 is (14&lt;&lt;11)|(30&lt;&lt;5)|10 = 29,642. From 16:00
    /// on, bit 15 is set and the short goes negative: 20:00 is 40,960 and reads as -24,576.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="DosDateTimeToFileTime", CharSet=CharSet.Auto)]
    public static extern bool DosDateTimeToFileTime ([In]short wFatDate, [In]short wFatTime, [Out]FILETIME lpFileTime);

    /// <summary>
    /// lpTargetHandle[0] receives a handle that is valid in the target process, not necessarily in
    /// this one. dwOptions 2 copies the source access and ignores dwDesiredAccess, and dwOptions 1
    /// closes the source handle. The new handle must eventually be closed in the target process.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="DuplicateHandle", CharSet=CharSet.Auto)]
    public static extern bool DuplicateHandle ([In]int hSourceProcessHandle, [In]int hSourceHandle, [In]int hTargetProcessHandle, [Out]int[] lpTargetHandle, [In]int dwDesiredAccess, [In]bool bInheritHandle, [In]int dwOptions);

    /// <summary>
    /// Writes the collected changes into the file unless fDiscard is true; the update handle is
    /// released in both cases.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="EndUpdateResource", CharSet=CharSet.Auto)]
    public static extern bool EndUpdateResource (int hUpdate, bool fDiscard);

    /// <summary>
    /// Native code calls the callback once per value during this call, and a false return from the
    /// callback stops the enumeration early.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="EnumCalendarInfo", CharSet=CharSet.Auto)]
    public static extern bool EnumCalendarInfo (CALINFO_ENUMPROC lpCalInfoEnumProc, int Locale, int Calendar, int CalType);

    [DllImport("KERNEL32", EntryPoint="EnumDateFormats", CharSet=CharSet.Auto)]
    public static extern bool EnumDateFormats (DATEFMT_ENUMPROC lpDateFmtEnumProc, int Locale, int dwFlags);

    /// <summary>
    /// lParam is handed unchanged to every callback call, so callers use it to carry context into
    /// the callback.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="EnumResourceLanguages", CharSet=CharSet.Auto)]
    public static extern bool EnumResourceLanguages (int hModule, string lpType, string lpName, ENUMRESLANGPROC lpEnumFunc, int lParam);

    [DllImport("KERNEL32", EntryPoint="EnumResourceNames", CharSet=CharSet.Auto)]
    public static extern bool EnumResourceNames (int hModule, string lpType, ENUMRESNAMEPROC lpEnumFunc, int lParam);

    [DllImport("KERNEL32", EntryPoint="EnumResourceTypes", CharSet=CharSet.Auto)]
    public static extern bool EnumResourceTypes (int hModule, ENUMRESTYPEPROC lpEnumFunc, int lParam);

    [DllImport("KERNEL32", EntryPoint="EnumSystemCodePages", CharSet=CharSet.Auto)]
    public static extern bool EnumSystemCodePages (CODEPAGE_ENUMPROC lpCodePageEnumProc, int dwFlags);

    [DllImport("KERNEL32", EntryPoint="EnumSystemLocales", CharSet=CharSet.Auto)]
    public static extern bool EnumSystemLocales (LOCALE_ENUMPROC lpLocaleEnumProc, int dwFlags);

    [DllImport("KERNEL32", EntryPoint="EnumTimeFormats", CharSet=CharSet.Auto)]
    public static extern bool EnumTimeFormats (TIMEFMT_ENUMPROC lpTimeFmtEnumProc, int Locale, int dwFlags);

    [DllImport("KERNEL32", EntryPoint="EraseTape", CharSet=CharSet.Auto)]
    public static extern int EraseTape ([In]int hDevice, [In]int dwEraseType, [In]bool bImmediate);

    /// <summary>
    /// dwFunc picks one extended action, such as raising or dropping DTR or RTS, or setting or
    /// clearing a break.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="EscapeCommFunction", CharSet=CharSet.Auto)]
    public static extern bool EscapeCommFunction ([In]int hFile, [In]int dwFunc);

    /// <summary>
    /// Does not return: every thread of the process ends, and the loaded DLLs get detach
    /// notifications.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="ExitProcess", CharSet=CharSet.Auto)]
    public static extern void ExitProcess (int uExitCode);

    [DllImport("KERNEL32", EntryPoint="ExitThread", CharSet=CharSet.Auto)]
    public static extern void ExitThread (int dwExitCode);

    /// <summary>
    /// Replaces each %NAME% reference with the variable's value and leaves unknown names as they
    /// are. The return value is the size needed, in characters, including the terminator: expanded
    /// text of 20 characters returns 21. A result larger than nSize means the buffer was too small
    /// and the call should be repeated with a bigger one; 0 means failure.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="ExpandEnvironmentStrings", CharSet=CharSet.Auto)]
    public static extern int ExpandEnvironmentStrings (string lpSrc, StringBuilder lpDst, int nSize);

    /// <summary>
    /// Shows a message box with lpMessageText and then ends the process; uAction must be 0.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="FatalAppExit", CharSet=CharSet.Auto)]
    public static extern void FatalAppExit (int uAction, string lpMessageText);

    [DllImport("KERNEL32", EntryPoint="FatalExit", CharSet=CharSet.Auto)]
    public static extern void FatalExit ([In]int ExitCode);

    /// <summary>
    /// FAT time keeps seconds in two-second steps, so the odd second is lost: 14:30:21 and 14:30:20
    /// both yield 29,642.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="FileTimeToDosDateTime", CharSet=CharSet.Auto)]
    public static extern bool FileTimeToDosDateTime ([In]FILETIME lpFileTime, [Out]short[] lpFatDate, [Out]short[] lpFatTime);

    /// <summary>
    /// Applies the time-zone bias in effect now, not the one in effect at the given time, so a
    /// converted summer time can be off by the daylight offset during winter.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="FileTimeToLocalFileTime", CharSet=CharSet.Auto)]
    public static extern bool FileTimeToLocalFileTime ([In]FILETIME lpFileTime, [Out]FILETIME lpLocalFileTime);

    /// <summary>
    /// A FILETIME counts 100-nanosecond intervals; this call breaks it into year, month, day, hour
    /// and the remaining calendar fields, without any time-zone change.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="FileTimeToSystemTime", CharSet=CharSet.Auto)]
    public static extern bool FileTimeToSystemTime ([In]FILETIME lpFileTime, [Out]SYSTEMTIME lpSystemTime);

    /// <summary>
    /// Writes one attribute into nLength consecutive cells from dwWriteCoord, wrapping onto the
    /// next rows and stopping at the end of the buffer. The COORD is packed into an int with X in
    /// the low 16 bits and Y in the high 16 bits, so column 10 of row 3 is (3&lt;&lt;16)|10 =
    /// 196,618. lpNumberOfAttrsWritten[0] receives the count.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="FillConsoleOutputAttribute", CharSet=CharSet.Auto)]
    private static extern bool FillConsoleOutputAttribute_I ([In]int hConsoleOutput, [In]short wAttribute, [In]int nLength, [In]int dwWriteCoord, [Out]int[] lpNumberOfAttrsWritten);

    /// <summary>
    /// Uses the same packed coordinate. Clearing an 80-by-25 buffer means filling 80*25 = 2,000
    /// cells with a space from packed coordinate 0, then filling the attributes the same way.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="FillConsoleOutputCharacter", CharSet=CharSet.Auto)]
    private static extern bool FillConsoleOutputCharacter_I ([In]int hConsoleOutput, [In]char cCharacter, [In]int nLength, [In]int dwWriteCoord, [Out]int[] lpNumberOfCharsWritten);

    /// <summary>
    /// Returns 0 when the string is not in the process-local atom table.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="FindAtom", CharSet=CharSet.Auto)]
    public static extern short FindAtom (string lpString);

    /// <summary>
    /// Closes a search handle from FindFirstFile or FindFirstFileEx; CloseHandle is not the
    /// matching call for these handles.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="FindClose", CharSet=CharSet.Auto)]
    public static extern bool FindClose ([In, Out]int hFindFile);

    [DllImport("KERNEL32", EntryPoint="FindCloseChangeNotification", CharSet=CharSet.Auto)]
    public static extern bool FindCloseChangeNotification ([In]int hChangeHandle);

    /// <summary>
    /// Returns -1 on failure. Wait on the handle, handle the change, then call
    /// FindNextChangeNotification to re-arm it before waiting again, and finally close it with
    /// FindCloseChangeNotification. The signal says only that something changed, not what changed.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="FindFirstChangeNotification", CharSet=CharSet.Auto)]
    public static extern int FindFirstChangeNotification (string lpPathName, bool bWatchSubtree, int dwNotifyFilter);

    /// <summary>
    /// fInfoLevelId sets how much detail each result carries, and fSearchOp can limit results, for
    /// example to directories. Like FindFirstFile, it returns -1 on failure.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="FindFirstFileEx", CharSet=CharSet.Auto)]
    public static extern int FindFirstFileEx (string lpFileName, int fInfoLevelId, Object lpFindFileData, int fSearchOp, Object lpSearchFilter, int dwAdditionalFlags);

    /// <summary>
    /// Returns a search handle with the first match, or -1 when nothing matches or the call fails.
    /// Call FindNextFile until it returns false with "no more files", then FindClose. A wildcard
    /// search in a directory can also return "." and "..".
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="FindFirstFile", CharSet=CharSet.Auto)]
    public static extern int FindFirstFile (string lpFileName, WIN32_FIND_DATA lpFindFileData);

    [DllImport("KERNEL32", EntryPoint="FindNextChangeNotification", CharSet=CharSet.Auto)]
    public static extern bool FindNextChangeNotification ([In]int hChangeHandle);

    [DllImport("KERNEL32", EntryPoint="FindNextFile", CharSet=CharSet.Auto)]
    public static extern bool FindNextFile (int hFindFile, WIN32_FIND_DATA lpFindFileData);

    /// <summary>
    /// Returns 0 when the resource is missing. The found handle then goes through LoadResource,
    /// LockResource and SizeofResource to reach the bytes.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="FindResourceEx", CharSet=CharSet.Auto)]
    public static extern int FindResourceEx (int hModule, string lpType, string lpName, short wLanguage);

    /// <summary>
    /// The argument order is name then type, the reverse of FindResourceEx.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="FindResource", CharSet=CharSet.Auto)]
    public static extern int FindResource (int hModule, string lpName, string lpType);

    [DllImport("KERNEL32", EntryPoint="FlushConsoleInputBuffer", CharSet=CharSet.Auto)]
    public static extern bool FlushConsoleInputBuffer ([In]int hConsoleInput);

    [DllImport("KERNEL32", EntryPoint="FlushFileBuffers", CharSet=CharSet.Auto)]
    public static extern bool FlushFileBuffers ([In]int hFile);

    /// <summary>
    /// Needed after writing code into a process's memory and before running it, so the processor
    /// does not run stale instructions.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="FlushInstructionCache", CharSet=CharSet.Auto)]
    public static extern bool FlushInstructionCache ([In]int hProcess, [In]int lpBaseAddress, [In]int dwSize);

    /// <summary>
    /// A byte count of 0 flushes from lpBaseAddress to the end of the mapped view.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="FlushViewOfFile", CharSet=CharSet.Auto)]
    public static extern bool FlushViewOfFile ([In]int lpBaseAddress, [In]int dwNumberOfBytesToFlush);

    /// <summary>
    /// A cchDest of 0 writes nothing and returns the size needed.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="FoldString", CharSet=CharSet.Auto)]
    public static extern int FoldString (int dwMapFlags, string lpSrcStr, int cchSrc, StringBuilder lpDestStr, int cchDest);

    [DllImport("KERNEL32", EntryPoint="FreeConsole", CharSet=CharSet.Auto)]
    public static extern bool FreeConsole ();

    /// <summary>
    /// Takes the block address that GetEnvironmentStrings returned.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="FreeEnvironmentStrings", CharSet=CharSet.Auto)]
    public static extern bool FreeEnvironmentStrings (int anonymous0);

    /// <summary>
    /// Lowers the module's reference count and unloads the module when the count reaches 0, after
    /// which every address GetProcAddress gave for it is invalid.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="FreeLibrary", CharSet=CharSet.Auto)]
    public static extern bool FreeLibrary ([In, Out]int hLibModule);

    /// <summary>
    /// For a thread that runs code inside the DLL being unloaded: the unload and the thread exit
    /// happen in one call, so no code returns into unloaded memory. The call does not return.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="FreeLibraryAndExitThread", CharSet=CharSet.Auto)]
    public static extern void FreeLibraryAndExitThread (int hLibModule, int dwExitCode);

    [DllImport("KERNEL32", EntryPoint="FreeResource", CharSet=CharSet.Auto)]
    public static extern bool FreeResource ([In]int hResData);

    /// <summary>
    /// dwCtrlEvent 0 sends Ctrl+C and 1 sends Ctrl+Break. Process group 0 targets every process
    /// that shares the calling console.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="GenerateConsoleCtrlEvent", CharSet=CharSet.Auto)]
    public static extern bool GenerateConsoleCtrlEvent ([In]int dwCtrlEvent, [In]int dwProcessGroupId);

    /// <summary>
    /// Returns the ANSI code page that the narrow-string variants of these functions use for
    /// conversion.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="GetACP", CharSet=CharSet.Auto)]
    public static extern int GetACP ();

    /// <summary>
    /// Returns the number of characters copied, or 0 on failure; the StringBuilder's capacity must
    /// be at least nSize.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="GetAtomName", CharSet=CharSet.Auto)]
    public static extern int GetAtomName (short nAtom, StringBuilder lpBuffer, int nSize);

    /// <summary>
    /// lpBinaryType[0] receives the executable kind; the call returns false for files that are not
    /// executable.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="GetBinaryType", CharSet=CharSet.Auto)]
    public static extern bool GetBinaryType (string lpApplicationName, int[] lpBinaryType);

    [DllImport("KERNEL32", EntryPoint="GetCPInfo", CharSet=CharSet.Auto)]
    public static extern bool GetCPInfo ([In]int CodePage, [Out]CPINFO lpCPInfo);

    [DllImport("KERNEL32", EntryPoint="GetCommMask", CharSet=CharSet.Auto)]
    public static extern bool GetCommMask ([In]int hFile, [Out]int[] lpEvtMask);

    [DllImport("KERNEL32", EntryPoint="GetCommModemStatus", CharSet=CharSet.Auto)]
    public static extern bool GetCommModemStatus ([In]int hFile, [Out]int[] lpModemStat);

    /// <summary>
    /// Fills the DCB from the port; the usual sequence is GetCommState, change the fields, then
    /// SetCommState.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="GetCommState", CharSet=CharSet.Auto)]
    public static extern bool GetCommState ([In]int hFile, [Out]DCB lpDCB);

    [DllImport("KERNEL32", EntryPoint="GetCommTimeouts", CharSet=CharSet.Auto)]
    public static extern bool GetCommTimeouts ([In]int hFile, [Out]COMMTIMEOUTS lpCommTimeouts);

    /// <summary>
    /// Returns the address of the command-line string as an int. The system owns that memory, so it
    /// is read and never freed.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="GetCommandLine", CharSet=CharSet.Auto)]
    public static extern int GetCommandLine ();

    /// <summary>
    /// Returns the low 32 bits of the compressed size and writes the high 32 bits into
    /// lpFileSizeHigh[0]. Because a low part of -1 can be a real value, failure is told apart
    /// through GetLastError.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="GetCompressedFileSize", CharSet=CharSet.Auto)]
    public static extern int GetCompressedFileSize (string lpFileName, int[] lpFileSizeHigh);

    /// <summary>
    /// nSize[0] must hold the buffer capacity on the way in, and holds the number of characters
    /// copied, without the terminator, on the way out. When the buffer is too small, the call
    /// returns false and nSize[0] holds the size needed.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="GetComputerName", CharSet=CharSet.Auto)]
    public static extern bool GetComputerName (StringBuilder lpBuffer, int[] nSize);

    [DllImport("KERNEL32", EntryPoint="GetConsoleCP", CharSet=CharSet.Auto)]
    public static extern int GetConsoleCP ();

    [DllImport("KERNEL32", EntryPoint="GetConsoleCursorInfo", CharSet=CharSet.Auto)]
    public static extern bool GetConsoleCursorInfo ([In]int hConsoleOutput, [Out]CONSOLE_CURSOR_INFO lpConsoleCursorInfo);

    [DllImport("KERNEL32", EntryPoint="GetConsoleMode", CharSet=CharSet.Auto)]
    public static extern bool GetConsoleMode ([In]int hConsoleHandle, [Out]int[] lpMode);

    [DllImport("KERNEL32", EntryPoint="GetConsoleOutputCP", CharSet=CharSet.Auto)]
    public static extern int GetConsoleOutputCP ();

    /// <summary>
    /// Supplies the buffer size and cursor position that the packed-coordinate fill and write calls
    /// below work from.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="GetConsoleScreenBufferInfo", CharSet=CharSet.Auto)]
    public static extern bool GetConsoleScreenBufferInfo ([In]int hConsoleOutput, [Out]CONSOLE_SCREEN_BUFFER_INFO lpConsoleScreenBufferInfo);

    [DllImport("KERNEL32", EntryPoint="GetConsoleTitle", CharSet=CharSet.Auto)]
    public static extern int GetConsoleTitle (StringBuilder lpConsoleTitle, int nSize);

    /// <summary>
    /// lpValue must be a plain number string: digits, an optional leading minus and at most one
    /// '.'. A cchCurrency of 0 returns the size needed.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="GetCurrencyFormat", CharSet=CharSet.Auto)]
    public static extern int GetCurrencyFormat (int Locale, int dwFlags, string lpValue, CURRENCYFMT lpFormat, StringBuilder lpCurrencyStr, int cchCurrency);

    /// <summary>
    /// The length comes before the buffer here, the reverse of GetSystemDirectory. On success it
    /// returns the characters written, without the terminator; when the buffer is too small, it
    /// returns the size needed, with the terminator. For "C:\Work", a 260-character buffer gives 7
    /// and a 5-character buffer gives 8.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="GetCurrentDirectory", CharSet=CharSet.Auto)]
    public static extern int GetCurrentDirectory (int nBufferLength, StringBuilder lpBuffer);

    /// <summary>
    /// Returns the pseudo-handle -1, which means the current process only inside this process and
    /// needs no CloseHandle; DuplicateHandle turns it into a real handle.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="GetCurrentProcess", CharSet=CharSet.Auto)]
    public static extern int GetCurrentProcess ();

    [DllImport("KERNEL32", EntryPoint="GetCurrentProcessId", CharSet=CharSet.Auto)]
    public static extern int GetCurrentProcessId ();

    /// <summary>
    /// Returns the pseudo-handle -2 for the calling thread, with the same rules as
    /// GetCurrentProcess.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="GetCurrentThread", CharSet=CharSet.Auto)]
    public static extern int GetCurrentThread ();

    [DllImport("KERNEL32", EntryPoint="GetCurrentThreadId", CharSet=CharSet.Auto)]
    public static extern int GetCurrentThreadId ();

    /// <summary>
    /// The SYSTEMTIME supplies the date, and a picture string such as "yyyy-MM-dd" in lpFormat
    /// overrides the locale's own format. A cchDate of 0 returns the size needed.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="GetDateFormat", CharSet=CharSet.Auto)]
    public static extern int GetDateFormat (int Locale, int dwFlags, SYSTEMTIME lpDate, string lpFormat, StringBuilder lpDateStr, int cchDate);

    /// <summary>
    /// Each array's element 0 receives a 64-bit byte count. The first one respects per-user disk
    /// quotas, so it can be lower than the third.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="GetDiskFreeSpaceEx", CharSet=CharSet.Auto)]
    public static extern bool GetDiskFreeSpaceEx (string lpDirectoryName, long[] lpFreeBytesAvailableToCaller, long[] lpTotalNumberOfBytes, long[] lpTotalNumberOfFreeBytes);

    /// <summary>
    /// Free bytes = sectors per cluster * bytes per sector * free clusters; 8 * 512 * 1,000,000 =
    /// 4,096,000,000 overflows an int, so the product must be computed in long.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="GetDiskFreeSpace", CharSet=CharSet.Auto)]
    public static extern bool GetDiskFreeSpace (string lpRootPathName, int[] lpSectorsPerCluster, int[] lpBytesPerSector, int[] lpNumberOfFreeClusters, int[] lpTotalNumberOfClusters);

    /// <summary>
    /// Expects a root with a trailing backslash, such as "C:\". It returns 2 for removable, 3 for
    /// fixed, 4 for remote and 5 for CD-ROM drives, and 1 when the root is invalid.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="GetDriveType", CharSet=CharSet.Auto)]
    public static extern int GetDriveType (string lpRootPathName);

    /// <summary>
    /// Returns the address of a block of NAME=value strings, each null-terminated, with one more
    /// null at the end. The block must go back through FreeEnvironmentStrings.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="GetEnvironmentStrings", CharSet=CharSet.Auto)]
    public static extern int GetEnvironmentStrings ();

    /// <summary>
    /// Returns the length without the terminator on success, the size needed including the
    /// terminator when the buffer is too small, and 0 when the variable does not exist.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="GetEnvironmentVariable", CharSet=CharSet.Auto)]
    public static extern int GetEnvironmentVariable (string lpName, StringBuilder lpBuffer, int nSize);

    /// <summary>
    /// While the process runs, lpExitCode[0] is 259. A process that exits with code 259 is
    /// therefore indistinguishable here from a running one; waiting on the handle avoids that
    /// ambiguity.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="GetExitCodeProcess", CharSet=CharSet.Auto)]
    public static extern bool GetExitCodeProcess ([In]int hProcess, [Out]int[] lpExitCode);

    [DllImport("KERNEL32", EntryPoint="GetExitCodeThread", CharSet=CharSet.Auto)]
    public static extern bool GetExitCodeThread ([In]int hThread, [Out]int[] lpExitCode);

    [DllImport("KERNEL32", EntryPoint="GetFileAttributesEx", CharSet=CharSet.Auto)]
    public static extern bool GetFileAttributesEx (string lpFileName, int fInfoLevelId, Object lpFileInformation);

    /// <summary>
    /// Returns -1 on failure; otherwise the bits are tested one by one, for example 0x10 for a
    /// directory.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="GetFileAttributes", CharSet=CharSet.Auto)]
    public static extern int GetFileAttributes (string lpFileName);

    /// <summary>
    /// The volume serial number together with the file index identifies a file, which shows whether
    /// two paths or handles lead to the same file.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="GetFileInformationByHandle", CharSet=CharSet.Auto)]
    public static extern bool GetFileInformationByHandle ([In]int hFile, [Out]BY_HANDLE_FILE_INFORMATION lpFileInformation);

    /// <summary>
    /// The low 32 bits are returned and the high 32 bits go to lpFileSizeHigh[0]. For 6 GiB, the
    /// high part is 1 and the low part is 0x80000000, which reads as negative, so combine them as
    /// ((long)high &lt;&lt; 32) | (uint)low.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="GetFileSize", CharSet=CharSet.Auto)]
    public static extern int GetFileSize ([In]int hFile, [Out]int[] lpFileSizeHigh);

    [DllImport("KERNEL32", EntryPoint="GetFileTime", CharSet=CharSet.Auto)]
    public static extern bool GetFileTime ([In]int hFile, [Out]FILETIME lpCreationTime, [Out]FILETIME lpLastAccessTime, [Out]FILETIME lpLastWriteTime);

    /// <summary>
    /// Returns 1 for a disk file, 2 for a character device such as a console, 3 for a pipe and 0
    /// when the type is unknown or the call failed.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="GetFileType", CharSet=CharSet.Auto)]
    public static extern int GetFileType ([In]int hFile);

    /// <summary>
    /// Builds the absolute path by text alone, without checking that the file exists; the
    /// return-value rules match GetCurrentDirectory. Passing 0 for lpFilePart asks for no file-part
    /// pointer.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="GetFullPathName", CharSet=CharSet.Auto)]
    public static extern int GetFullPathName (string lpFileName, int nBufferLength, StringBuilder lpBuffer, int lpFilePart);

    [DllImport("KERNEL32", EntryPoint="GetHandleInformation", CharSet=CharSet.Auto)]
    public static extern bool GetHandleInformation ([In]int hObject, [Out]int[] lpdwFlags);

    /// <summary>
    /// Returns the COORD packed into an int, or 0 on failure: columns = value &amp; 0xFFFF and rows
    /// = value &gt;&gt; 16, so 0x003C00F0 means 240 columns and 60 rows.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="GetLargestConsoleWindowSize", CharSet=CharSet.Auto)]
    private static extern int GetLargestConsoleWindowSize_I ([In]int hConsoleOutput);

    /// <summary>
    /// Returns the calling thread's last-error code. Any later API call may overwrite it, so read
    /// it right after the call that failed.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="GetLastError", CharSet=CharSet.Auto)]
    public static extern int GetLastError ();

    [DllImport("KERNEL32", EntryPoint="GetLocalTime", CharSet=CharSet.Auto)]
    public static extern void GetLocalTime ([Out]SYSTEMTIME lpSystemTime);

    /// <summary>
    /// A cchData of 0 returns the size needed, including the terminator.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="GetLocaleInfo", CharSet=CharSet.Auto)]
    public static extern int GetLocaleInfo (int Locale, int LCType, StringBuilder lpLCData, int cchData);

    /// <summary>
    /// Fills the buffer with root strings such as "C:\", each null-terminated, plus a final null.
    /// It returns the length without that final null, or the size needed when the buffer is too
    /// small.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="GetLogicalDriveStrings", CharSet=CharSet.Auto)]
    public static extern int GetLogicalDriveStrings (int nBufferLength, Object lpBuffer);

    /// <summary>
    /// Returns a bit mask in which bit 0 is A:, bit 1 is B: and so on, so 12 (bits 2 and 3) means
    /// C: and D: exist.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="GetLogicalDrives", CharSet=CharSet.Auto)]
    public static extern int GetLogicalDrives ();

    [DllImport("KERNEL32", EntryPoint="GetMailslotInfo", CharSet=CharSet.Auto)]
    public static extern bool GetMailslotInfo ([In]int hMailslot, [In]int[] lpMaxMessageSize, [In]int[] lpNextSize, [In]int[] lpMessageCount, [In]int[] lpReadTimeout);

    /// <summary>
    /// An hModule of 0 names the executable itself. A return value equal to nSize means the path
    /// was truncated.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="GetModuleFileName", CharSet=CharSet.Auto)]
    public static extern int GetModuleFileName (int hModule, StringBuilder lpFilename, int nSize);

    /// <summary>
    /// A null name returns the executable's module. The module's reference count is not raised, so
    /// this handle must not go to FreeLibrary.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="GetModuleHandle", CharSet=CharSet.Auto)]
    public static extern int GetModuleHandle (string lpModuleName);

    [DllImport("KERNEL32", EntryPoint="GetNamedPipeHandleState", CharSet=CharSet.Auto)]
    public static extern bool GetNamedPipeHandleState (int hNamedPipe, int[] lpState, int[] lpCurInstances, int[] lpMaxCollectionCount, int[] lpCollectDataTimeout, StringBuilder lpUserName, int nMaxUserNameSize);

    [DllImport("KERNEL32", EntryPoint="GetNamedPipeInfo", CharSet=CharSet.Auto)]
    public static extern bool GetNamedPipeInfo ([In]int hNamedPipe, [In]int[] lpFlags, [Out]int[] lpOutBufferSize, [Out]int[] lpInBufferSize, [Out]int[] lpMaxInstances);

    [DllImport("KERNEL32", EntryPoint="GetNumberFormat", CharSet=CharSet.Auto)]
    public static extern int GetNumberFormat (int Locale, int dwFlags, string lpValue, NUMBERFMT lpFormat, StringBuilder lpNumberStr, int cchNumber);

    [DllImport("KERNEL32", EntryPoint="GetNumberOfConsoleInputEvents", CharSet=CharSet.Auto)]
    public static extern bool GetNumberOfConsoleInputEvents ([In]int hConsoleInput, [Out]int[] lpNumberOfEvents);

    [DllImport("KERNEL32", EntryPoint="GetNumberOfConsoleMouseButtons", CharSet=CharSet.Auto)]
    public static extern bool GetNumberOfConsoleMouseButtons ([Out]int[] lpNumberOfMouseButtons);

    [DllImport("KERNEL32", EntryPoint="GetOEMCP", CharSet=CharSet.Auto)]
    public static extern int GetOEMCP ();

    /// <summary>
    /// With bWait true, the call blocks until the operation ends; with false, an unfinished
    /// operation yields false with an "incomplete" status. lpNumberOfBytesTransferred[0] receives
    /// the byte count.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="GetOverlappedResult", CharSet=CharSet.Auto)]
    public static extern bool GetOverlappedResult ([In]int hFile, [In]OVERLAPPED lpOverlapped, [Out]int[] lpNumberOfBytesTransferred, [In]bool bWait);

    [DllImport("KERNEL32", EntryPoint="GetPriorityClass", CharSet=CharSet.Auto)]
    public static extern int GetPriorityClass ([In]int hProcess);

    /// <summary>
    /// Returns nDefault when the section or key is missing; a stored value of "42" returns 42.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="GetPrivateProfileInt", CharSet=CharSet.Auto)]
    public static extern int GetPrivateProfileInt (string lpAppName, string lpKeyName, int nDefault, string lpFileName);

    /// <summary>
    /// Writes the section names as null-separated strings ending in a double null; when the buffer
    /// is too small, the result is truncated and the return value is nSize - 2.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="GetPrivateProfileSectionNames", CharSet=CharSet.Auto)]
    public static extern int GetPrivateProfileSectionNames (Object lpszReturnBuffer, int nSize, string lpFileName);

    [DllImport("KERNEL32", EntryPoint="GetPrivateProfileSection", CharSet=CharSet.Auto)]
    public static extern int GetPrivateProfileSection (string lpAppName, Object lpReturnedString, int nSize, string lpFileName);

    /// <summary>
    /// Returns the characters copied without the terminator, or nSize - 1 when the value was
    /// truncated. A file name without a path is looked up in the Windows directory.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="GetPrivateProfileString", CharSet=CharSet.Auto)]
    public static extern int GetPrivateProfileString (string lpAppName, string lpKeyName, string lpDefault, StringBuilder lpReturnedString, int nSize, string lpFileName);

    [DllImport("KERNEL32", EntryPoint="GetPrivateProfileStruct", CharSet=CharSet.Auto)]
    public static extern bool GetPrivateProfileStruct (string lpszSection, string lpszKey, Object lpStruct, int uSizeStruct, string szFile);

    /// <summary>
    /// Fixed to Ansi because the native function takes only narrow export names and has no wide
    /// variant. It returns 0 when the export is missing, and the address stays valid only while the
    /// module stays loaded.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="GetProcAddress", CharSet=CharSet.Ansi)]
    public static extern int GetProcAddress ([In]int hModule, [In]string lpProcName);

    /// <summary>
    /// Bit n stands for processor n, so a mask of 5 means processors 0 and 2.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="GetProcessAffinityMask", CharSet=CharSet.Auto)]
    public static extern bool GetProcessAffinityMask ([In]int hProcess, [Out]int[] lpProcessAffinityMask, [Out]int[] lpSystemAffinityMask);

    /// <summary>
    /// The process heap belongs to the process and must not go to HeapDestroy.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="GetProcessHeap", CharSet=CharSet.Auto)]
    public static extern int GetProcessHeap ();

    /// <summary>
    /// Returns the total number of heaps; when that exceeds NumberOfHeaps, the array was too small
    /// and only part of it was filled.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="GetProcessHeaps", CharSet=CharSet.Auto)]
    public static extern int GetProcessHeaps ([In]int NumberOfHeaps, [Out]int[] ProcessHeaps);

    [DllImport("KERNEL32", EntryPoint="GetProcessPriorityBoost", CharSet=CharSet.Auto)]
    public static extern bool GetProcessPriorityBoost ([In]int hProcess, [Out]bool[] pDisablePriorityBoost);

    [DllImport("KERNEL32", EntryPoint="GetProcessShutdownParameters", CharSet=CharSet.Auto)]
    public static extern bool GetProcessShutdownParameters ([Out]int[] lpdwLevel, [Out]int[] lpdwFlags);

    /// <summary>
    /// Kernel and user times are durations in 100-nanosecond units, not points in time, so
    /// 25,000,000 stands for 2.5 seconds.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="GetProcessTimes", CharSet=CharSet.Auto)]
    public static extern bool GetProcessTimes ([In]int hProcess, [Out]FILETIME lpCreationTime, [Out]FILETIME lpExitTime, [Out]FILETIME lpKernelTime, [Out]FILETIME lpUserTime);

    [DllImport("KERNEL32", EntryPoint="GetProcessVersion", CharSet=CharSet.Auto)]
    public static extern int GetProcessVersion ([In]int ProcessId);

    [DllImport("KERNEL32", EntryPoint="GetProcessWorkingSetSize", CharSet=CharSet.Auto)]
    public static extern bool GetProcessWorkingSetSize ([In]int hProcess, [Out]int[] lpMinimumWorkingSetSize, [Out]int[] lpMaximumWorkingSetSize);

    [DllImport("KERNEL32", EntryPoint="GetProfileInt", CharSet=CharSet.Auto)]
    public static extern int GetProfileInt (string lpAppName, string lpKeyName, int nDefault);

    [DllImport("KERNEL32", EntryPoint="GetProfileSection", CharSet=CharSet.Auto)]
    public static extern int GetProfileSection (string lpAppName, Object lpReturnedString, int nSize);

    [DllImport("KERNEL32", EntryPoint="GetProfileString", CharSet=CharSet.Auto)]
    public static extern int GetProfileString (string lpAppName, string lpKeyName, string lpDefault, StringBuilder lpReturnedString, int nSize);

    /// <summary>
    /// Blocks for up to dwMilliseconds until a completion packet arrives, then writes the byte
    /// count and completion key into element 0 of their arrays. A false return can mean either a
    /// timeout or a failed I/O, so callers check GetLastError.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="GetQueuedCompletionStatus", CharSet=CharSet.Auto)]
    public static extern bool GetQueuedCompletionStatus ([In]int CompletionPort, [Out]int[] lpNumberOfBytesTransferred, [Out]int[] lpCompletionKey, [Out]OVERLAPPED lpOverlapped, [In]int dwMilliseconds);

    /// <summary>
    /// Returns the 8.3 form of an existing path; the size rules match GetCurrentDirectory.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="GetShortPathName", CharSet=CharSet.Auto)]
    public static extern int GetShortPathName (string lpszLongPath, StringBuilder lpszShortPath, int cchBuffer);

    /// <summary>
    /// Private, so callable only from inside Kernel32; it fills the startup information this
    /// process was created with.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="GetStartupInfo", CharSet=CharSet.Auto)]
    private static extern void GetStartupInfo_I (STARTUPINFO_I lpStartupInfo);

    /// <summary>
    /// nStdHandle -10 selects input, -11 output and -12 error. The result can be 0 when the process
    /// has no such handle, and these handles are not closed by the caller.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="GetStdHandle", CharSet=CharSet.Auto)]
    public static extern int GetStdHandle ([In]int nStdHandle);

    /// <summary>
    /// lpCharType must hold one short per character examined.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="GetStringTypeEx", CharSet=CharSet.Auto)]
    public static extern bool GetStringTypeEx (int Locale, int dwInfoType, string lpSrcStr, int cchSrc, short[] lpCharType);

    [DllImport("KERNEL32", EntryPoint="GetStringType", CharSet=CharSet.Auto)]
    public static extern bool GetStringType (int dwInfoType, string lpSrcStr, int cchSrc, short[] lpCharType);

    [DllImport("KERNEL32", EntryPoint="GetSystemDefaultLCID", CharSet=CharSet.Auto)]
    public static extern int GetSystemDefaultLCID ();

    /// <summary>
    /// A LANGID keeps the primary language in its low 10 bits and the sublanguage in the high 6
    /// bits: 0x0409 &amp; 0x3FF = 9 and 0x0409 &gt;&gt; 10 = 1.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="GetSystemDefaultLangID", CharSet=CharSet.Auto)]
    public static extern short GetSystemDefaultLangID ();

    [DllImport("KERNEL32", EntryPoint="GetSystemDirectory", CharSet=CharSet.Auto)]
    public static extern int GetSystemDirectory (StringBuilder lpBuffer, int uSize);

    [DllImport("KERNEL32", EntryPoint="GetSystemInfo", CharSet=CharSet.Auto)]
    public static extern void GetSystemInfo ([Out]SYSTEM_INFO lpSystemInfo);

    [DllImport("KERNEL32", EntryPoint="GetSystemPowerStatus", CharSet=CharSet.Auto)]
    public static extern bool GetSystemPowerStatus (SYSTEM_POWER_STATUS lpSystemPowerStatus);

    [DllImport("KERNEL32", EntryPoint="GetSystemTime", CharSet=CharSet.Auto)]
    public static extern void GetSystemTime ([Out]SYSTEMTIME lpSystemTime);

    [DllImport("KERNEL32", EntryPoint="GetSystemTimeAdjustment", CharSet=CharSet.Auto)]
    public static extern bool GetSystemTimeAdjustment ([Out]int[] lpTimeAdjustment, [Out]int[] lpTimeIncrement, [Out]bool[] lpTimeAdjustmentDisabled);

    [DllImport("KERNEL32", EntryPoint="GetSystemTimeAsFileTime", CharSet=CharSet.Auto)]
    public static extern void GetSystemTimeAsFileTime ([Out]FILETIME lpSystemTimeAsFileTime);

    [DllImport("KERNEL32", EntryPoint="GetTapeParameters", CharSet=CharSet.Auto)]
    public static extern int GetTapeParameters ([In]int hDevice, [In]int dwOperation, [Out]int[] lpdwSize, [Out]Object lpTapeInformation);

    [DllImport("KERNEL32", EntryPoint="GetTapePosition", CharSet=CharSet.Auto)]
    public static extern int GetTapePosition ([In]int hDevice, [In]int dwPositionType, [Out]int[] lpdwPartition, [Out]int[] lpdwOffsetLow, [Out]int[] lpdwOffsetHigh);

    [DllImport("KERNEL32", EntryPoint="GetTapeStatus", CharSet=CharSet.Auto)]
    public static extern int GetTapeStatus ([In]int hDevice);

    /// <summary>
    /// With uUnique 0, the call creates an empty file under a unique name, which the caller deletes
    /// later. A nonzero uUnique only builds the name, without creating or checking the file. The
    /// buffer should hold at least 260 characters.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="GetTempFileName", CharSet=CharSet.Auto)]
    public static extern int GetTempFileName (string lpPathName, string lpPrefixString, int uUnique, StringBuilder lpTempFileName);

    /// <summary>
    /// The returned path ends with a backslash, so a file name can be appended directly.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="GetTempPath", CharSet=CharSet.Auto)]
    public static extern int GetTempPath (int nBufferLength, StringBuilder lpBuffer);

    [DllImport("KERNEL32", EntryPoint="GetThreadLocale", CharSet=CharSet.Auto)]
    public static extern int GetThreadLocale ();

    [DllImport("KERNEL32", EntryPoint="GetThreadPriority", CharSet=CharSet.Auto)]
    public static extern int GetThreadPriority ([In]int hThread);

    [DllImport("KERNEL32", EntryPoint="GetThreadPriorityBoost", CharSet=CharSet.Auto)]
    public static extern bool GetThreadPriorityBoost ([In]int hThread, [Out]bool[] pDisablePriorityBoost);

    [DllImport("KERNEL32", EntryPoint="GetThreadTimes", CharSet=CharSet.Auto)]
    public static extern bool GetThreadTimes ([In]int hThread, [Out]FILETIME lpCreationTime, [Out]FILETIME lpExitTime, [Out]FILETIME lpKernelTime, [Out]FILETIME lpUserTime);

    /// <summary>
    /// Counts milliseconds since system start and wraps after about 49.7 days; as an int it goes
    /// negative after about 24.8 days. Unchecked subtraction still gives the right elapsed time
    /// across the wrap: from 2,147,483,000, a tick 1,296 ms later reads -2,147,483,000, and the
    /// difference is 1,296.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="GetTickCount", CharSet=CharSet.Auto)]
    public static extern int GetTickCount ();

    [DllImport("KERNEL32", EntryPoint="GetTimeFormat", CharSet=CharSet.Auto)]
    public static extern int GetTimeFormat (int Locale, int dwFlags, SYSTEMTIME lpTime, string lpFormat, StringBuilder lpTimeStr, int cchTime);

    /// <summary>
    /// Returns 1 when standard time is in effect, 2 for daylight time, 0 when the zone has no
    /// daylight rules, and -1 on failure.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="GetTimeZoneInformation", CharSet=CharSet.Auto)]
    public static extern int GetTimeZoneInformation ([Out]TIME_ZONE_INFORMATION lpTimeZoneInformation);

    [DllImport("KERNEL32", EntryPoint="GetUserDefaultLCID", CharSet=CharSet.Auto)]
    public static extern int GetUserDefaultLCID ();

    [DllImport("KERNEL32", EntryPoint="GetUserDefaultLangID", CharSet=CharSet.Auto)]
    public static extern short GetUserDefaultLangID ();

    [DllImport("KERNEL32", EntryPoint="GetVersion", CharSet=CharSet.Auto)]
    public static extern int GetVersion ();

    /// <summary>
    /// The structure's size field must be set before the call, or the call fails.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="GetVersionEx", CharSet=CharSet.Auto)]
    public static extern bool GetVersionEx (OSVERSIONINFO lpVersionInformation);

    /// <summary>
    /// lpVolumeSerialNumber[0] receives the serial number, and each StringBuilder's capacity must
    /// match the size passed after it.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="GetVolumeInformation", CharSet=CharSet.Auto)]
    public static extern bool GetVolumeInformation (string lpRootPathName, StringBuilder lpVolumeNameBuffer, int nVolumeNameSize, int[] lpVolumeSerialNumber, int[] lpMaximumComponentLength, int[] lpFileSystemFlags, StringBuilder lpFileSystemNameBuffer, int nFileSystemNameSize);

    [DllImport("KERNEL32", EntryPoint="GetWindowsDirectory", CharSet=CharSet.Auto)]
    public static extern int GetWindowsDirectory (StringBuilder lpBuffer, int uSize);

    /// <summary>
    /// The global atom table is shared by all processes and is not cleaned up when this process
    /// exits, so each add needs a matching GlobalDeleteAtom.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="GlobalAddAtom", CharSet=CharSet.Auto)]
    public static extern short GlobalAddAtom (string lpString);

    /// <summary>
    /// uFlags 0 allocates fixed memory and returns its address directly; flag 2 returns a movable
    /// handle that must be locked with GlobalLock before use; flag 0x40 zero-fills the block. Free
    /// the block with GlobalFree, which returns 0 on success and the handle on failure.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="GlobalAlloc", CharSet=CharSet.Auto)]
    public static extern int GlobalAlloc ([In]int uFlags, [In]int dwBytes);

    [DllImport("KERNEL32", EntryPoint="GlobalCompact", CharSet=CharSet.Auto)]
    public static extern int GlobalCompact ([In]int dwMinFree);

    [DllImport("KERNEL32", EntryPoint="GlobalDeleteAtom", CharSet=CharSet.Auto)]
    public static extern short GlobalDeleteAtom ([In]short nAtom);

    [DllImport("KERNEL32", EntryPoint="GlobalFindAtom", CharSet=CharSet.Auto)]
    public static extern short GlobalFindAtom (string lpString);

    [DllImport("KERNEL32", EntryPoint="GlobalFix", CharSet=CharSet.Auto)]
    public static extern void GlobalFix ([In]int hMem);

    [DllImport("KERNEL32", EntryPoint="GlobalFlags", CharSet=CharSet.Auto)]
    public static extern int GlobalFlags ([In]int hMem);

    [DllImport("KERNEL32", EntryPoint="GlobalFree", CharSet=CharSet.Auto)]
    public static extern int GlobalFree ([In]int hMem);

    [DllImport("KERNEL32", EntryPoint="GlobalGetAtomName", CharSet=CharSet.Auto)]
    public static extern int GlobalGetAtomName (short nAtom, StringBuilder lpBuffer, int nSize);

    [DllImport("KERNEL32", EntryPoint="GlobalHandle", CharSet=CharSet.Auto)]
    public static extern int GlobalHandle ([In]int pMem);

    /// <summary>
    /// Raises the lock count of a movable block and returns its current address, which stays valid
    /// only while the block is locked. Each lock needs a GlobalUnlock before GlobalFree.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="GlobalLock", CharSet=CharSet.Auto)]
    public static extern int GlobalLock ([In]int hMem);

    /// <summary>
    /// The structure's length field must be set before the call.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="GlobalMemoryStatus", CharSet=CharSet.Auto)]
    public static extern void GlobalMemoryStatus ([In, Out]MEMORYSTATUS lpBuffer);

    /// <summary>
    /// When the call fails, the original block is unchanged and still belongs to the caller.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="GlobalReAlloc", CharSet=CharSet.Auto)]
    public static extern int GlobalReAlloc ([In]int hMem, [In]int dwBytes, [In]int uFlags);

    [DllImport("KERNEL32", EntryPoint="GlobalSize", CharSet=CharSet.Auto)]
    public static extern int GlobalSize ([In]int hMem);

    [DllImport("KERNEL32", EntryPoint="GlobalUnWire", CharSet=CharSet.Auto)]
    public static extern bool GlobalUnWire ([In]int hMem);

    [DllImport("KERNEL32", EntryPoint="GlobalUnfix", CharSet=CharSet.Auto)]
    public static extern void GlobalUnfix ([In]int hMem);

    [DllImport("KERNEL32", EntryPoint="GlobalUnlock", CharSet=CharSet.Auto)]
    public static extern bool GlobalUnlock ([In]int hMem);

    [DllImport("KERNEL32", EntryPoint="GlobalWire", CharSet=CharSet.Auto)]
    public static extern int GlobalWire ([In]int hMem);

    /// <summary>
    /// hHeap comes from GetProcessHeap or HeapCreate. Flag 8 zero-fills the block. The call returns
    /// 0 on failure unless flag 4 asks for exceptions instead.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="HeapAlloc", CharSet=CharSet.Auto)]
    public static extern int HeapAlloc ([In]int hHeap, [In]int dwFlags, [In]int dwBytes);

    [DllImport("KERNEL32", EntryPoint="HeapCompact", CharSet=CharSet.Auto)]
    public static extern int HeapCompact ([In]int hHeap, [In]int dwFlags);

    /// <summary>
    /// A dwMaximumSize of 0 lets the heap grow. HeapDestroy frees all of its blocks at once, so
    /// single HeapFree calls are optional before destroying it.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="HeapCreate", CharSet=CharSet.Auto)]
    public static extern int HeapCreate ([In]int flOptions, [In]int dwInitialSize, [In]int dwMaximumSize);

    [DllImport("KERNEL32", EntryPoint="HeapDestroy", CharSet=CharSet.Auto)]
    public static extern bool HeapDestroy ([In, Out]int hHeap);

    /// <summary>
    /// lpMem must have come from the same hHeap.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="HeapFree", CharSet=CharSet.Auto)]
    public static extern bool HeapFree ([In]int hHeap, [In]int dwFlags, [In]int lpMem);

    /// <summary>
    /// Blocks other threads from the heap until HeapUnlock, and is used to make a walk over the
    /// heap consistent; each lock needs one unlock.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="HeapLock", CharSet=CharSet.Auto)]
    public static extern bool HeapLock ([In]int hHeap);

    [DllImport("KERNEL32", EntryPoint="HeapReAlloc", CharSet=CharSet.Auto)]
    public static extern int HeapReAlloc ([In]int hHeap, [In]int dwFlags, [In]int lpMem, [In]int dwBytes);

    /// <summary>
    /// Returns -1 on failure.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="HeapSize", CharSet=CharSet.Auto)]
    public static extern int HeapSize ([In]int hHeap, [In]int dwFlags, [In]int lpMem);

    [DllImport("KERNEL32", EntryPoint="HeapUnlock", CharSet=CharSet.Auto)]
    public static extern bool HeapUnlock ([In]int hHeap);

    [DllImport("KERNEL32", EntryPoint="HeapValidate", CharSet=CharSet.Auto)]
    public static extern bool HeapValidate ([In]int hHeap, [In]int dwFlags, [In]int lpMem);

    /// <summary>
    /// Sets the hash size of the process-local atom table; it has an effect only before the first
    /// atom call.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="InitAtomTable", CharSet=CharSet.Auto)]
    public static extern bool InitAtomTable ([In]int nSize);

    /// <summary>
    /// These pointer checks report only the state at the moment of the call; another thread can
    /// change the memory right afterwards.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="IsBadCodePtr", CharSet=CharSet.Auto)]
    public static extern bool IsBadCodePtr ([In]int lpfn);

    [DllImport("KERNEL32", EntryPoint="IsBadHugeReadPtr", CharSet=CharSet.Auto)]
    public static extern bool IsBadHugeReadPtr ([In]int lp, [In]int ucb);

    [DllImport("KERNEL32", EntryPoint="IsBadHugeWritePtr", CharSet=CharSet.Auto)]
    public static extern bool IsBadHugeWritePtr ([In]int lp, [In]int ucb);

    [DllImport("KERNEL32", EntryPoint="IsBadReadPtr", CharSet=CharSet.Auto)]
    public static extern bool IsBadReadPtr ([In]int lp, [In]int ucb);

    [DllImport("KERNEL32", EntryPoint="IsBadStringPtr", CharSet=CharSet.Auto)]
    public static extern bool IsBadStringPtr (int lpsz, int ucchMax);

    [DllImport("KERNEL32", EntryPoint="IsBadWritePtr", CharSet=CharSet.Auto)]
    public static extern bool IsBadWritePtr ([In]int lp, [In]int ucb);

    /// <summary>
    /// Bytes from 0x80 upward are negative as sbyte, so byte 0x81 is passed as (sbyte)0x81 = -127.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="IsDBCSLeadByte", CharSet=CharSet.Auto)]
    public static extern bool IsDBCSLeadByte ([In]sbyte TestChar);

    [DllImport("KERNEL32", EntryPoint="IsDBCSLeadByteEx", CharSet=CharSet.Auto)]
    public static extern bool IsDBCSLeadByteEx ([In]int CodePage, [In]sbyte TestChar);

    [DllImport("KERNEL32", EntryPoint="IsProcessorFeaturePresent", CharSet=CharSet.Auto)]
    public static extern bool IsProcessorFeaturePresent ([In]int ProcessorFeature);

    [DllImport("KERNEL32", EntryPoint="IsValidCodePage", CharSet=CharSet.Auto)]
    public static extern bool IsValidCodePage ([In]int CodePage);

    [DllImport("KERNEL32", EntryPoint="IsValidLocale", CharSet=CharSet.Auto)]
    public static extern bool IsValidLocale ([In]int Locale, [In]int dwFlags);

    /// <summary>
    /// A cchDest of 0 writes nothing and returns the size needed; dwMapFlags chooses mappings such
    /// as lowercase or uppercase.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="LCMapString", CharSet=CharSet.Auto)]
    public static extern int LCMapString (int Locale, int dwMapFlags, string lpSrcStr, int cchSrc, StringBuilder lpDestStr, int cchDest);

    /// <summary>
    /// hFile is reserved and must be 0. dwFlags 2 maps the file as data for resource access only,
    /// so no code in it can run through GetProcAddress.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="LoadLibraryEx", CharSet=CharSet.Auto)]
    public static extern int LoadLibraryEx (string lpLibFileName, int hFile, int dwFlags);

    /// <summary>
    /// Raises the module's reference count, so each successful call needs one FreeLibrary; the call
    /// returns 0 on failure.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="LoadLibrary", CharSet=CharSet.Auto)]
    public static extern int LoadLibrary (string lpLibFileName);

    /// <summary>
    /// hResInfo must come from FindResource or FindResourceEx on the same hModule; LockResource
    /// then turns the result into an address.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="LoadResource", CharSet=CharSet.Auto)]
    public static extern int LoadResource ([In]int hModule, [In]int hResInfo);

    /// <summary>
    /// The flags follow GlobalAlloc: 0 fixed, 2 movable, 0x40 zero-filled. LocalFree returns 0 on
    /// success.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="LocalAlloc", CharSet=CharSet.Auto)]
    public static extern int LocalAlloc ([In]int uFlags, [In]int uBytes);

    [DllImport("KERNEL32", EntryPoint="LocalCompact", CharSet=CharSet.Auto)]
    public static extern int LocalCompact ([In]int uMinFree);

    [DllImport("KERNEL32", EntryPoint="LocalFileTimeToFileTime", CharSet=CharSet.Auto)]
    public static extern bool LocalFileTimeToFileTime ([In]FILETIME lpLocalFileTime, [Out]FILETIME lpFileTime);

    [DllImport("KERNEL32", EntryPoint="LocalFlags", CharSet=CharSet.Auto)]
    public static extern int LocalFlags ([In]int hMem);

    [DllImport("KERNEL32", EntryPoint="LocalFree", CharSet=CharSet.Auto)]
    public static extern int LocalFree ([In]int hMem);

    [DllImport("KERNEL32", EntryPoint="LocalHandle", CharSet=CharSet.Auto)]
    public static extern int LocalHandle ([In]int pMem);

    [DllImport("KERNEL32", EntryPoint="LocalLock", CharSet=CharSet.Auto)]
    public static extern int LocalLock ([In]int hMem);

    [DllImport("KERNEL32", EntryPoint="LocalReAlloc", CharSet=CharSet.Auto)]
    public static extern int LocalReAlloc ([In]int hMem, [In]int uBytes, [In]int uFlags);

    [DllImport("KERNEL32", EntryPoint="LocalShrink", CharSet=CharSet.Auto)]
    public static extern int LocalShrink ([In]int hMem, [In]int cbNewSize);

    [DllImport("KERNEL32", EntryPoint="LocalSize", CharSet=CharSet.Auto)]
    public static extern int LocalSize ([In]int hMem);

    [DllImport("KERNEL32", EntryPoint="LocalUnlock", CharSet=CharSet.Auto)]
    public static extern bool LocalUnlock ([In]int hMem);

    /// <summary>
    /// Offset and length are each split into low and high ints. Locking 100 bytes at 4 GiB means
    /// offset high 1, low 0 and length high 0, low 100. UnlockFile must name exactly the same
    /// range, and the range may extend past the end of the file.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="LockFile", CharSet=CharSet.Auto)]
    public static extern bool LockFile ([In]int hFile, [In]int dwFileOffsetLow, [In]int dwFileOffsetHigh, [In]int nNumberOfBytesToLockLow, [In]int nNumberOfBytesToLockHigh);

    /// <summary>
    /// Flag 2 requests an exclusive lock, and without it the lock is shared; flag 1 fails at once
    /// instead of waiting.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="LockFileEx", CharSet=CharSet.Auto)]
    public static extern bool LockFileEx ([In]int hFile, [In]int dwFlags, [In]int dwReserved, [In]int nNumberOfBytesToLockLow, [In]int nNumberOfBytesToLockHigh, [In]OVERLAPPED lpOverlapped);

    /// <summary>
    /// Returns the resource data's address, read-only, valid while the module stays loaded.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="LockResource", CharSet=CharSet.Auto)]
    public static extern int LockResource ([In]int hResData);

    /// <summary>
    /// The file offset must be a multiple of the allocation granularity reported by GetSystemInfo.
    /// With a granularity of 65,536, reading byte 70,000 means mapping from 65,536 and indexing
    /// 4,464. A byte count of 0 maps to the end of the mapping. The call returns 0 on failure, and
    /// the address goes to UnmapViewOfFile.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="MapViewOfFile", CharSet=CharSet.Auto)]
    public static extern int MapViewOfFile ([In]int hFileMappingObject, [In]int dwDesiredAccess, [In]int dwFileOffsetHigh, [In]int dwFileOffsetLow, [In]int dwNumberOfBytesToMap);

    [DllImport("KERNEL32", EntryPoint="MapViewOfFileEx", CharSet=CharSet.Auto)]
    public static extern int MapViewOfFileEx ([In]int hFileMappingObject, [In]int dwDesiredAccess, [In]int dwFileOffsetHigh, [In]int dwFileOffsetLow, [In]int dwNumberOfBytesToMap, [In]int lpBaseAddress);

    /// <summary>
    /// Flag 1 replaces an existing target, flag 2 allows a copy and delete across volumes, and flag
    /// 4 delays the move until the next restart.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="MoveFileEx", CharSet=CharSet.Auto)]
    public static extern bool MoveFileEx (string lpExistingFileName, string lpNewFileName, int dwFlags);

    /// <summary>
    /// Fails when lpNewFileName already exists.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="MoveFile", CharSet=CharSet.Auto)]
    public static extern bool MoveFile (string lpExistingFileName, string lpNewFileName);

    /// <summary>
    /// Computes nNumber * nNumerator / nDenominator with a 64-bit intermediate and rounds the
    /// result. MulDiv(100000, 300000, 1000) gives 30,000,000 although the product, 30,000,000,000,
    /// does not fit in an int. MulDiv(7, 1, 2) gives 4. Overflow or a zero denominator returns -1.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="MulDiv", CharSet=CharSet.Auto)]
    public static extern int MulDiv ([In]int nNumber, [In]int nNumerator, [In]int nDenominator);

    [DllImport("KERNEL32", EntryPoint="OpenEvent", CharSet=CharSet.Auto)]
    public static extern int OpenEvent (int dwDesiredAccess, bool bInheritHandle, string lpName);

    /// <summary>
    /// Fixed to Ansi because this function has no wide variant. Paths are limited to 128 characters
    /// by the OFSTRUCT buffer, and the call returns -1 on failure.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="OpenFile", CharSet=CharSet.Ansi)]
    public static extern int OpenFile ([In]string lpFileName, [Out]OFSTRUCT lpReOpenBuff, [In]int uStyle);

    [DllImport("KERNEL32", EntryPoint="OpenFileMapping", CharSet=CharSet.Auto)]
    public static extern int OpenFileMapping (int dwDesiredAccess, bool bInheritHandle, string lpName);

    [DllImport("KERNEL32", EntryPoint="OpenMutex", CharSet=CharSet.Auto)]
    public static extern int OpenMutex (int dwDesiredAccess, bool bInheritHandle, string lpName);

    /// <summary>
    /// Returns 0 on failure; otherwise a handle with the requested access rights, which must go to
    /// CloseHandle.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="OpenProcess", CharSet=CharSet.Auto)]
    public static extern int OpenProcess ([In]int dwDesiredAccess, [In]bool bInheritHandle, int dwProcessId);

    [DllImport("KERNEL32", EntryPoint="OpenSemaphore", CharSet=CharSet.Auto)]
    public static extern int OpenSemaphore (int dwDesiredAccess, bool bInheritHandle, string lpName);

    [DllImport("KERNEL32", EntryPoint="OpenWaitableTimer", CharSet=CharSet.Auto)]
    public static extern int OpenWaitableTimer (int dwDesiredAccess, bool bInheritHandle, string lpTimerName);

    [DllImport("KERNEL32", EntryPoint="OutputDebugString", CharSet=CharSet.Auto)]
    public static extern void OutputDebugString (string lpOutputString);

    /// <summary>
    /// Reads from the pipe without removing the data. lpTotalBytesAvail[0] lets a reader check for
    /// waiting data before it calls ReadFile, which would block.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="PeekNamedPipe", CharSet=CharSet.Auto)]
    public static extern bool PeekNamedPipe ([In]int hNamedPipe, [Out]Object lpBuffer, [In]int nBufferSize, [Out]int[] lpBytesRead, [Out]int[] lpTotalBytesAvail, [Out]int[] lpBytesLeftThisMessage);

    /// <summary>
    /// Queues a self-made packet that GetQueuedCompletionStatus hands back with these exact values;
    /// a chosen key can, for example, tell worker threads to stop.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="PostQueuedCompletionStatus", CharSet=CharSet.Auto)]
    public static extern bool PostQueuedCompletionStatus ([In]int CompletionPort, [In]int dwNumberOfBytesTransferred, [In]int dwCompletionKey, [In]OVERLAPPED lpOverlapped);

    [DllImport("KERNEL32", EntryPoint="PrepareTape", CharSet=CharSet.Auto)]
    public static extern int PrepareTape ([In]int hDevice, [In]int dwOperation, [In]bool bImmediate);

    /// <summary>
    /// Releases only the threads waiting at that moment; a thread that starts waiting a moment
    /// later misses the pulse.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="PulseEvent", CharSet=CharSet.Auto)]
    public static extern bool PulseEvent ([In]int hEvent);

    [DllImport("KERNEL32", EntryPoint="PurgeComm", CharSet=CharSet.Auto)]
    public static extern bool PurgeComm ([In]int hFile, [In]int dwFlags);

    /// <summary>
    /// A null lpDeviceName lists every device name as null-separated strings ending in a double
    /// null.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="QueryDosDevice", CharSet=CharSet.Auto)]
    public static extern int QueryDosDevice (string lpDeviceName, Object lpTargetPath, int ucchMax);

    /// <summary>
    /// Elapsed seconds = (second count - first count) / frequency; with a frequency of 10,000,000,
    /// a difference of 2,500,000 is 0.25 s.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="QueryPerformanceCounter", CharSet=CharSet.Auto)]
    public static extern bool QueryPerformanceCounter ([Out]long[] lpPerformanceCount);

    [DllImport("KERNEL32", EntryPoint="QueryPerformanceFrequency", CharSet=CharSet.Auto)]
    public static extern bool QueryPerformanceFrequency ([Out]long[] lpPerformanceFreq);

    /// <summary>
    /// The routine runs only when the target thread enters an alertable wait, such as SleepEx or
    /// WaitForSingleObjectEx with bAlertable true. The call returns 0 on failure.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="QueueUserAPC", CharSet=CharSet.Auto)]
    public static extern int QueueUserAPC ([In]PAPCFUNC pfnAPC, [In]int hThread, [In]int dwData);

    /// <summary>
    /// lpAttribute must hold at least nLength elements, and dwReadCoord uses the same packed X and
    /// Y layout as the fill calls.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="ReadConsoleOutputAttribute", CharSet=CharSet.Auto)]
    private static extern bool ReadConsoleOutputAttribute_I ([In]int hConsoleOutput, [Out]short[] lpAttribute, [In]int nLength, [In]int dwReadCoord, [Out]int[] lpNumberOfAttrsRead);

    /// <summary>
    /// The StringBuilder's capacity must be at least nLength.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="ReadConsoleOutputCharacter", CharSet=CharSet.Auto)]
    private static extern bool ReadConsoleOutputCharacter_I ([In]int hConsoleOutput, [Out]StringBuilder lpCharacter, [In]int nLength, [In]int dwReadCoord, [Out]int[] lpNumberOfCharsRead);

    /// <summary>
    /// lpReserved must be 0. Counts are in characters, not bytes.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="ReadConsole", CharSet=CharSet.Auto)]
    public static extern bool ReadConsole (int hConsoleInput, Object lpBuffer, int nNumberOfCharsToRead, int[] lpNumberOfCharsRead, int lpReserved);

    /// <summary>
    /// Fixed to Unicode because only the wide function exists. The buffer receives a chain of
    /// records, each holding the offset of the next record, an action, a name length in bytes and a
    /// name without a terminator. A true return with lpBytesReturned[0] equal to 0 means the buffer
    /// overflowed and changes were lost, so the directory should be rescanned. The directory handle
    /// needs backup semantics (flag 0x02000000) and list-directory access.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="ReadDirectoryChangesW", CharSet=CharSet.Unicode)]
    public static extern bool ReadDirectoryChangesW ([In]int hDirectory, [In, Out]Object lpBuffer, [In]int nBufferLength, [In]bool bWatchSubtree, [In]int dwNotifyFilter, [Out]int[] lpBytesReturned, [In]OVERLAPPED lpOverlapped, [In]LPOVERLAPPED_COMPLETION_ROUTINE lpCompletionRoutine);

    /// <summary>
    /// In synchronous use, true with lpNumberOfBytesRead[0] equal to 0 means end of file. On a
    /// handle opened for overlapped I/O, false with a pending status means the result arrives later
    /// through GetOverlappedResult.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="ReadFile", CharSet=CharSet.Auto)]
    public static extern bool ReadFile ([In]int hFile, [Out]Object lpBuffer, [In]int nNumberOfBytesToRead, [Out]int[] lpNumberOfBytesRead, [In]OVERLAPPED lpOverlapped);

    /// <summary>
    /// The handle must be opened for overlapped I/O. The completion routine runs as an APC only
    /// once the thread enters an alertable wait, so the routine object and the OVERLAPPED must stay
    /// alive until then.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="ReadFileEx", CharSet=CharSet.Auto)]
    public static extern bool ReadFileEx ([In]int hFile, [Out]Object lpBuffer, [In]int nNumberOfBytesToRead, [In]OVERLAPPED lpOverlapped, [In]LPOVERLAPPED_COMPLETION_ROUTINE lpCompletionRoutine);

    /// <summary>
    /// hProcess needs read access. The call copies nSize bytes from an address in the other process
    /// and fails if only part of the range can be read.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="ReadProcessMemory", CharSet=CharSet.Auto)]
    public static extern bool ReadProcessMemory ([In]int hProcess, [In]int lpBaseAddress, [Out]Object lpBuffer, [In]int nSize, [Out]int[] lpNumberOfBytesRead);

    /// <summary>
    /// Only the owning thread can release the mutex, and ownership is recursive: each wait that
    /// acquired it needs its own release.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="ReleaseMutex", CharSet=CharSet.Auto)]
    public static extern bool ReleaseMutex ([In]int hMutex);

    /// <summary>
    /// Fails and leaves the count unchanged when the release would exceed the maximum;
    /// lpPreviousCount[0] receives the count before the release.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="ReleaseSemaphore", CharSet=CharSet.Auto)]
    public static extern bool ReleaseSemaphore ([In]int hSemaphore, [In]int lReleaseCount, [Out]int[] lpPreviousCount);

    [DllImport("KERNEL32", EntryPoint="RemoveDirectory", CharSet=CharSet.Auto)]
    public static extern bool RemoveDirectory (string lpPathName);

    [DllImport("KERNEL32", EntryPoint="ResetEvent", CharSet=CharSet.Auto)]
    public static extern bool ResetEvent ([In]int hEvent);

    /// <summary>
    /// Returns the previous suspend count, or -1 on failure. A thread suspended twice has a count
    /// of 2: the first ResumeThread returns 2 and the thread runs only after the second one.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="ResumeThread", CharSet=CharSet.Auto)]
    public static extern int ResumeThread ([In]int hThread);

    /// <summary>
    /// A null lpPath uses the system search order. lpExtension is appended only when the file name
    /// has no extension.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="SearchPath", CharSet=CharSet.Auto)]
    public static extern int SearchPath (string lpPath, string lpFileName, string lpExtension, int nBufferLength, StringBuilder lpBuffer, int lpFilePart);

    [DllImport("KERNEL32", EntryPoint="SetCommBreak", CharSet=CharSet.Auto)]
    public static extern bool SetCommBreak ([In]int hFile);

    [DllImport("KERNEL32", EntryPoint="SetCommMask", CharSet=CharSet.Auto)]
    public static extern bool SetCommMask ([In]int hFile, [In]int dwEvtMask);

    [DllImport("KERNEL32", EntryPoint="SetCommState", CharSet=CharSet.Auto)]
    public static extern bool SetCommState ([In]int hFile, [In]DCB lpDCB);

    /// <summary>
    /// A ReadIntervalTimeout of -1 with both other read timeouts at 0 makes reads return at once
    /// with whatever data is waiting.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="SetCommTimeouts", CharSet=CharSet.Auto)]
    public static extern bool SetCommTimeouts ([In]int hFile, [In]COMMTIMEOUTS lpCommTimeouts);

    /// <summary>
    /// The new name takes effect only after the next restart.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="SetComputerName", CharSet=CharSet.Auto)]
    public static extern bool SetComputerName (string lpComputerName);

    [DllImport("KERNEL32", EntryPoint="SetConsoleActiveScreenBuffer", CharSet=CharSet.Auto)]
    public static extern bool SetConsoleActiveScreenBuffer ([In]int hConsoleOutput);

    [DllImport("KERNEL32", EntryPoint="SetConsoleCP", CharSet=CharSet.Auto)]
    public static extern bool SetConsoleCP ([In]int wCodePageID);

    /// <summary>
    /// Native code calls the handler on a separate thread when Ctrl+C, Ctrl+Break or a close event
    /// arrives; returning true stops the handlers registered before it. The handler object must
    /// stay referenced while it is registered, and Add false removes it.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="SetConsoleCtrlHandler", CharSet=CharSet.Auto)]
    public static extern bool SetConsoleCtrlHandler ([In]PHANDLER_ROUTINE HandlerRoutine, [In]bool Add);

    [DllImport("KERNEL32", EntryPoint="SetConsoleCursorInfo", CharSet=CharSet.Auto)]
    public static extern bool SetConsoleCursorInfo ([In]int hConsoleOutput, [In]CONSOLE_CURSOR_INFO lpConsoleCursorInfo);

    /// <summary>
    /// Packs the position like the fill calls: column 0 of row 24 is 24 &lt;&lt; 16 = 1,572,864.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="SetConsoleCursorPosition", CharSet=CharSet.Auto)]
    private static extern bool SetConsoleCursorPosition_I ([In]int hConsoleOutput, [In]int dwCursorPosition);

    [DllImport("KERNEL32", EntryPoint="SetConsoleMode", CharSet=CharSet.Auto)]
    public static extern bool SetConsoleMode ([In]int hConsoleHandle, [In]int dwMode);

    [DllImport("KERNEL32", EntryPoint="SetConsoleOutputCP", CharSet=CharSet.Auto)]
    public static extern bool SetConsoleOutputCP ([In]int wCodePageID);

    /// <summary>
    /// Packs the size as columns in the low 16 bits and rows in the high 16 bits: 120 columns by
    /// 9,000 rows is (9000 &lt;&lt; 16) | 120 = 589,824,120. The size cannot be smaller than the
    /// current window.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="SetConsoleScreenBufferSize", CharSet=CharSet.Auto)]
    private static extern bool SetConsoleScreenBufferSize_I ([In]int hConsoleOutput, [In]int dwSize);

    /// <summary>
    /// Bits 0 to 3 set the foreground (1 blue, 2 green, 4 red, 8 intense) and bits 4 to 7 the
    /// background, so bright yellow on blue is 2|4|8|(1&lt;&lt;4) = 30.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="SetConsoleTextAttribute", CharSet=CharSet.Auto)]
    public static extern bool SetConsoleTextAttribute ([In]int hConsoleOutput, [In]short wAttributes);

    [DllImport("KERNEL32", EntryPoint="SetConsoleTitle", CharSet=CharSet.Auto)]
    public static extern bool SetConsoleTitle (string lpConsoleTitle);

    /// <summary>
    /// With bAbsolute true, the rectangle gives the window's new corners; with false, it gives
    /// offsets from the current corners. The window cannot grow past the screen buffer.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="SetConsoleWindowInfo", CharSet=CharSet.Auto)]
    public static extern bool SetConsoleWindowInfo ([In]int hConsoleOutput, [In]bool bAbsolute, [In]SMALL_RECT lpConsoleWindow);

    [DllImport("KERNEL32", EntryPoint="SetCurrentDirectory", CharSet=CharSet.Auto)]
    public static extern bool SetCurrentDirectory (string lpPathName);

    [DllImport("KERNEL32", EntryPoint="SetEndOfFile", CharSet=CharSet.Auto)]
    public static extern bool SetEndOfFile ([In]int hFile);

    /// <summary>
    /// A null lpValue deletes the variable. The change applies to this process and to child
    /// processes created after it.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="SetEnvironmentVariable", CharSet=CharSet.Auto)]
    public static extern bool SetEnvironmentVariable (string lpName, string lpValue);

    /// <summary>
    /// Returns the previous mode so it can be restored afterwards. Flag 1 suppresses the
    /// critical-error dialog, and 0x8000 suppresses the box shown when a file cannot be opened.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="SetErrorMode", CharSet=CharSet.Auto)]
    public static extern int SetErrorMode ([In]int uMode);

    [DllImport("KERNEL32", EntryPoint="SetEvent", CharSet=CharSet.Auto)]
    public static extern bool SetEvent ([In]int hEvent);

    [DllImport("KERNEL32", EntryPoint="SetFileApisToANSI", CharSet=CharSet.Auto)]
    public static extern void SetFileApisToANSI ();

    [DllImport("KERNEL32", EntryPoint="SetFileApisToOEM", CharSet=CharSet.Auto)]
    public static extern void SetFileApisToOEM ();

    [DllImport("KERNEL32", EntryPoint="SetFileAttributes", CharSet=CharSet.Auto)]
    public static extern bool SetFileAttributes (string lpFileName, int dwFileAttributes);

    /// <summary>
    /// Low distance in lDistanceToMove, high part in lpDistanceToMoveHigh[0]: moving to 5 GiB
    /// (0x1_4000_0000) means low 0x40000000 and high 1. dwMoveMethod 0 counts from the start, 1
    /// from the current position and 2 from the end. The low 32 bits of the new position are
    /// returned; -1 can be valid, so failure is checked with GetLastError.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="SetFilePointer", CharSet=CharSet.Auto)]
    public static extern int SetFilePointer ([In]int hFile, [In]int lDistanceToMove, [In]int[] lpDistanceToMoveHigh, [In]int dwMoveMethod);

    [DllImport("KERNEL32", EntryPoint="SetFileTime", CharSet=CharSet.Auto)]
    public static extern bool SetFileTime ([In]int hFile, [In]FILETIME lpCreationTime, [In]FILETIME lpLastAccessTime, [In]FILETIME lpLastWriteTime);

    [DllImport("KERNEL32", EntryPoint="SetHandleCount", CharSet=CharSet.Auto)]
    public static extern int SetHandleCount ([In]int uNumber);

    /// <summary>
    /// dwMask chooses which flags change: 1 is inheritance and 2 protects the handle from
    /// CloseHandle.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="SetHandleInformation", CharSet=CharSet.Auto)]
    public static extern bool SetHandleInformation ([In]int hObject, [In]int dwMask, [In]int dwFlags);

    [DllImport("KERNEL32", EntryPoint="SetLastError", CharSet=CharSet.Auto)]
    public static extern void SetLastError ([In]int dwErrCode);

    /// <summary>
    /// Takes local time, while SetSystemTime takes UTC; both need the privilege to change the
    /// system time.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="SetLocalTime", CharSet=CharSet.Auto)]
    public static extern bool SetLocalTime ([In]SYSTEMTIME lpSystemTime);

    [DllImport("KERNEL32", EntryPoint="SetLocaleInfo", CharSet=CharSet.Auto)]
    public static extern bool SetLocaleInfo (int Locale, int LCType, string lpLCData);

    [DllImport("KERNEL32", EntryPoint="SetMailslotInfo", CharSet=CharSet.Auto)]
    public static extern bool SetMailslotInfo ([In]int hMailslot, [In]int lReadTimeout);

    [DllImport("KERNEL32", EntryPoint="SetNamedPipeHandleState", CharSet=CharSet.Auto)]
    public static extern bool SetNamedPipeHandleState ([In]int hNamedPipe, [In]int[] lpMode, [In]int[] lpMaxCollectionCount, [In]int[] lpCollectDataTimeout);

    [DllImport("KERNEL32", EntryPoint="SetPriorityClass", CharSet=CharSet.Auto)]
    public static extern bool SetPriorityClass ([In]int hProcess, [In]int dwPriorityClass);

    [DllImport("KERNEL32", EntryPoint="SetProcessAffinityMask", CharSet=CharSet.Auto)]
    public static extern bool SetProcessAffinityMask ([In]int hProcess, [In]int dwProcessAffinityMask);

    [DllImport("KERNEL32", EntryPoint="SetProcessPriorityBoost", CharSet=CharSet.Auto)]
    public static extern bool SetProcessPriorityBoost ([In]int hProcess, [In]bool bDisablePriorityBoost);

    [DllImport("KERNEL32", EntryPoint="SetProcessShutdownParameters", CharSet=CharSet.Auto)]
    public static extern bool SetProcessShutdownParameters ([In]int dwLevel, [In]int dwFlags);

    /// <summary>
    /// Passing -1 for both sizes trims the working set as far as possible.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="SetProcessWorkingSetSize", CharSet=CharSet.Auto)]
    public static extern bool SetProcessWorkingSetSize ([In]int hProcess, [In]int dwMinimumWorkingSetSize, [In]int dwMaximumWorkingSetSize);

    [DllImport("KERNEL32", EntryPoint="SetStdHandle", CharSet=CharSet.Auto)]
    public static extern bool SetStdHandle ([In]int nStdHandle, [In]int hHandle);

    [DllImport("KERNEL32", EntryPoint="SetSystemPowerState", CharSet=CharSet.Auto)]
    public static extern bool SetSystemPowerState (bool fSuspend, bool fForce);

    [DllImport("KERNEL32", EntryPoint="SetSystemTime", CharSet=CharSet.Auto)]
    public static extern bool SetSystemTime ([In]SYSTEMTIME lpSystemTime);

    [DllImport("KERNEL32", EntryPoint="SetSystemTimeAdjustment", CharSet=CharSet.Auto)]
    public static extern bool SetSystemTimeAdjustment ([In]int dwTimeAdjustment, [In]bool bTimeAdjustmentDisabled);

    [DllImport("KERNEL32", EntryPoint="SetTapeParameters", CharSet=CharSet.Auto)]
    public static extern int SetTapeParameters ([In]int hDevice, [In]int dwOperation, [In]Object lpTapeInformation);

    [DllImport("KERNEL32", EntryPoint="SetTapePosition", CharSet=CharSet.Auto)]
    public static extern int SetTapePosition ([In]int hDevice, [In]int dwPositionMethod, [In]int dwPartition, [In]int dwOffsetLow, [In]int dwOffsetHigh, [In]bool bImmediate);

    /// <summary>
    /// Returns the previous mask, or 0 on failure. The new mask must be a subset of the process
    /// mask.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="SetThreadAffinityMask", CharSet=CharSet.Auto)]
    public static extern int SetThreadAffinityMask ([In]int hThread, [In]int dwThreadAffinityMask);

    [DllImport("KERNEL32", EntryPoint="SetThreadIdealProcessor", CharSet=CharSet.Auto)]
    public static extern int SetThreadIdealProcessor ([In]int hThread, [In]int dwIdealProcessor);

    [DllImport("KERNEL32", EntryPoint="SetThreadLocale", CharSet=CharSet.Auto)]
    public static extern bool SetThreadLocale ([In]int Locale);

    /// <summary>
    /// Priorities range from -2 to 2, plus 15 for time-critical and -15 for idle.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="SetThreadPriority", CharSet=CharSet.Auto)]
    public static extern bool SetThreadPriority ([In]int hThread, [In]int nPriority);

    [DllImport("KERNEL32", EntryPoint="SetThreadPriorityBoost", CharSet=CharSet.Auto)]
    public static extern bool SetThreadPriorityBoost ([In]int hThread, [In]bool bDisablePriorityBoost);

    [DllImport("KERNEL32", EntryPoint="SetTimeZoneInformation", CharSet=CharSet.Auto)]
    public static extern bool SetTimeZoneInformation ([In]TIME_ZONE_INFORMATION lpTimeZoneInformation);

    [DllImport("KERNEL32", EntryPoint="SetVolumeLabel", CharSet=CharSet.Auto)]
    public static extern bool SetVolumeLabel (string lpRootPathName, string lpVolumeName);

    /// <summary>
    /// pDueTime[0] is in 100-nanosecond units: a negative value counts from now, so -50,000,000
    /// fires after 5 s, and a positive one is an absolute UTC FILETIME. lPeriod in ms repeats the
    /// timer, and 0 fires it once. The completion routine runs as an APC only while the arming
    /// thread waits alertably, so its object must stay referenced.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="SetWaitableTimer", CharSet=CharSet.Auto)]
    public static extern bool SetWaitableTimer ([In]int hTimer, [In]long[] pDueTime, [In]int lPeriod, [In]PTIMERAPCROUTINE pfnCompletionRoutine, [In]int pArgToCompletionRoutine, [In]bool fResume);

    /// <summary>
    /// Sets the recommended input and output queue sizes; it belongs right after the port is opened
    /// and before other I/O on it.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="SetupComm", CharSet=CharSet.Auto)]
    public static extern bool SetupComm ([In]int hFile, [In]int dwInQueue, [In]int dwOutQueue);

    /// <summary>
    /// Signals one object and starts waiting on another in a single step, so no wake-up can fall
    /// between the two. The return codes match WaitForSingleObject, plus 0xC0 when an APC ended an
    /// alertable wait.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="SignalObjectAndWait", CharSet=CharSet.Auto)]
    public static extern int SignalObjectAndWait ([In]int hObjectToSignal, [In]int hObjectToWaitOn, [In]int dwMilliseconds, [In]bool bAlertable);

    /// <summary>
    /// Returns 0 on failure.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="SizeofResource", CharSet=CharSet.Auto)]
    public static extern int SizeofResource ([In]int hModule, int hResInfo);

    /// <summary>
    /// A delay of 0 gives up the rest of the time slice to another ready thread, if there is one.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="Sleep", CharSet=CharSet.Auto)]
    public static extern void Sleep ([In]int dwMilliseconds);

    /// <summary>
    /// Returns 0 when the time has run out, and 0xC0 (192) when an APC or I/O completion routine
    /// ended the sleep early.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="SleepEx", CharSet=CharSet.Auto)]
    public static extern int SleepEx ([In]int dwMilliseconds, [In]bool bAlertable);

    /// <summary>
    /// Returns the previous suspend count, or -1 on failure; each suspension needs its own
    /// ResumeThread.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="SuspendThread", CharSet=CharSet.Auto)]
    public static extern int SuspendThread ([In]int hThread);

    [DllImport("KERNEL32", EntryPoint="SwitchToFiber", CharSet=CharSet.Auto)]
    public static extern void SwitchToFiber ([In]int lpFiber);

    /// <summary>
    /// Returns false when no other thread was ready to run.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="SwitchToThread", CharSet=CharSet.Auto)]
    public static extern bool SwitchToThread ();

    /// <summary>
    /// The fields are checked for range, and the call fails on invalid values; wDayOfWeek is
    /// ignored.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="SystemTimeToFileTime", CharSet=CharSet.Auto)]
    public static extern bool SystemTimeToFileTime ([In]SYSTEMTIME lpSystemTime, [Out]FILETIME lpFileTime);

    /// <summary>
    /// Converts with the rules of the given time zone rather than the current zone.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="SystemTimeToTzSpecificLocalTime", CharSet=CharSet.Auto)]
    public static extern bool SystemTimeToTzSpecificLocalTime ([In]TIME_ZONE_INFORMATION lpTimeZoneInformation, [In]SYSTEMTIME lpUniversalTime, [Out]SYSTEMTIME lpLocalTime);

    /// <summary>
    /// Ends the process at once; DLLs get no detach notification. hProcess needs the terminate
    /// access right.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="TerminateProcess", CharSet=CharSet.Auto)]
    public static extern bool TerminateProcess ([In]int hProcess, [In]int uExitCode);

    [DllImport("KERNEL32", EntryPoint="TerminateThread", CharSet=CharSet.Auto)]
    public static extern bool TerminateThread ([In, Out]int hThread, [In]int dwExitCode);

    /// <summary>
    /// Returns a slot index, or -1 when no slots are left, and the index must be released with
    /// TlsFree. TlsGetValue returns 0 both for a stored 0 and on failure, so GetLastError tells the
    /// two apart.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="TlsAlloc", CharSet=CharSet.Auto)]
    public static extern int TlsAlloc ();

    [DllImport("KERNEL32", EntryPoint="TlsFree", CharSet=CharSet.Auto)]
    public static extern bool TlsFree ([In]int dwTlsIndex);

    [DllImport("KERNEL32", EntryPoint="TlsGetValue", CharSet=CharSet.Auto)]
    public static extern int TlsGetValue ([In]int dwTlsIndex);

    [DllImport("KERNEL32", EntryPoint="TlsSetValue", CharSet=CharSet.Auto)]
    public static extern bool TlsSetValue (int dwTlsIndex, int lpTlsValue);

    /// <summary>
    /// The pipe must be in message read mode. The call writes one message and reads one reply
    /// within a single call.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="TransactNamedPipe", CharSet=CharSet.Auto)]
    public static extern bool TransactNamedPipe ([In]int hNamedPipe, [In]Object lpInBuffer, [In]int nInBufferSize, [Out]Object lpOutBuffer, [In]int nOutBufferSize, [Out]int[] lpBytesRead, [In]OVERLAPPED lpOverlapped);

    /// <summary>
    /// Fixed to Ansi so that cChar is sent as one byte; the byte goes ahead of any output already
    /// waiting in the queue.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="TransmitCommChar", CharSet=CharSet.Ansi)]
    public static extern bool TransmitCommChar ([In]int hFile, [In]char cChar);

    /// <summary>
    /// The region must match an earlier LockFile call exactly, offset and length alike.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="UnlockFile", CharSet=CharSet.Auto)]
    public static extern bool UnlockFile ([In]int hFile, [In]int dwFileOffsetLow, [In]int dwFileOffsetHigh, [In]int nNumberOfBytesToUnlockLow, [In]int nNumberOfBytesToUnlockHigh);

    [DllImport("KERNEL32", EntryPoint="UnlockFileEx", CharSet=CharSet.Auto)]
    public static extern bool UnlockFileEx ([In]int hFile, [In]int dwReserved, [In]int nNumberOfBytesToUnlockLow, [In]int nNumberOfBytesToUnlockHigh, [In]OVERLAPPED lpOverlapped);

    /// <summary>
    /// lpBaseAddress must be the exact address that MapViewOfFile returned.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="UnmapViewOfFile", CharSet=CharSet.Auto)]
    public static extern bool UnmapViewOfFile ([In]int lpBaseAddress);

    /// <summary>
    /// lpData is the address of cbData bytes, and wLanguage is a LANGID. Passing 0 for both lpData
    /// and cbData deletes the resource instead.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="UpdateResource", CharSet=CharSet.Auto)]
    public static extern bool UpdateResource (int hUpdate, string lpType, string lpName, short wLanguage, int lpData, int cbData);

    [DllImport("KERNEL32", EntryPoint="VerLanguageName", CharSet=CharSet.Auto)]
    public static extern int VerLanguageName (int wLang, StringBuilder szLang, int nSize);

    /// <summary>
    /// flAllocationType 0x1000 commits, 0x2000 reserves, and 0x3000 does both. Sizes round up to
    /// whole pages, and new committed pages read as zero. The call returns 0 on failure.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="VirtualAlloc", CharSet=CharSet.Auto)]
    public static extern int VirtualAlloc ([In]int lpAddress, [In]int dwSize, [In]int flAllocationType, [In]int flProtect);

    [DllImport("KERNEL32", EntryPoint="VirtualAllocEx", CharSet=CharSet.Auto)]
    public static extern int VirtualAllocEx ([In]int hProcess, [In]int lpAddress, [In]int dwSize, [In]int flAllocationType, [In]int flProtect);

    /// <summary>
    /// With 0x8000 (release), dwSize must be 0 and lpAddress the base that VirtualAlloc returned;
    /// 0x4000 decommits pages but keeps the reservation.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="VirtualFree", CharSet=CharSet.Auto)]
    public static extern bool VirtualFree ([In]int lpAddress, [In]int dwSize, [In]int dwFreeType);

    [DllImport("KERNEL32", EntryPoint="VirtualFreeEx", CharSet=CharSet.Auto)]
    public static extern bool VirtualFreeEx ([In]int hProcess, [In]int lpAddress, [In]int dwSize, [In]int dwFreeType);

    [DllImport("KERNEL32", EntryPoint="VirtualLock", CharSet=CharSet.Auto)]
    public static extern bool VirtualLock ([In]int lpAddress, [In]int dwSize);

    /// <summary>
    /// lpflOldProtect[0] receives the earlier protection, which is later passed back to restore it.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="VirtualProtect", CharSet=CharSet.Auto)]
    public static extern bool VirtualProtect ([In]int lpAddress, [In]int dwSize, [In]int flNewProtect, [Out]int[] lpflOldProtect);

    [DllImport("KERNEL32", EntryPoint="VirtualProtectEx", CharSet=CharSet.Auto)]
    public static extern bool VirtualProtectEx ([In]int hProcess, [In]int lpAddress, [In]int dwSize, [In, Out]int flNewProtect, int[] lpflOldProtect);

    /// <summary>
    /// Returns the number of bytes written to lpBuffer, or 0 past the user address range. The next
    /// region starts at its base address plus its region size.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="VirtualQuery", CharSet=CharSet.Auto)]
    public static extern int VirtualQuery ([In]int lpAddress, [Out]MEMORY_BASIC_INFORMATION lpBuffer, [In]int dwLength);

    [DllImport("KERNEL32", EntryPoint="VirtualQueryEx", CharSet=CharSet.Auto)]
    public static extern int VirtualQueryEx ([In]int hProcess, [In]int lpAddress, [Out]MEMORY_BASIC_INFORMATION lpBuffer, [In]int dwLength);

    [DllImport("KERNEL32", EntryPoint="VirtualUnlock", CharSet=CharSet.Auto)]
    public static extern bool VirtualUnlock ([In]int lpAddress, [In]int dwSize);

    /// <summary>
    /// Reports only events enabled through SetCommMask, and lpEvtMask[0] receives the events that
    /// occurred.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="WaitCommEvent", CharSet=CharSet.Auto)]
    public static extern bool WaitCommEvent ([In]int hFile, [Out]int[] lpEvtMask, [In]OVERLAPPED lpOverlapped);

    /// <summary>
    /// nCount may not exceed 64 or the array length. With bWaitAll false, the result is 0 plus the
    /// index of the signaled handle, so 1 means lpHandles[1]. With bWaitAll true, 0 means all
    /// handles are signaled. 0x80 plus an index reports an abandoned mutex.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="WaitForMultipleObjects", CharSet=CharSet.Auto)]
    public static extern int WaitForMultipleObjects ([In]int nCount, [In]int[] lpHandles, [In]bool bWaitAll, [In]int dwMilliseconds);

    [DllImport("KERNEL32", EntryPoint="WaitForMultipleObjectsEx", CharSet=CharSet.Auto)]
    public static extern int WaitForMultipleObjectsEx ([In]int nCount, [In]int[] lpHandles, [In]bool bWaitAll, [In]int dwMilliseconds, [In]bool bAlertable);

    /// <summary>
    /// dwMilliseconds -1 waits forever. The result is 0 when the object is signaled, 0x102 on
    /// timeout, 0x80 for an abandoned mutex and -1 on failure.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="WaitForSingleObject", CharSet=CharSet.Auto)]
    public static extern int WaitForSingleObject ([In]int hHandle, [In]int dwMilliseconds);

    /// <summary>
    /// With bAlertable true, a queued APC or completion routine ends the wait early with 0xC0.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="WaitForSingleObjectEx", CharSet=CharSet.Auto)]
    public static extern int WaitForSingleObjectEx ([In]int hHandle, [In]int dwMilliseconds, [In]bool bAlertable);

    /// <summary>
    /// Only waits until an instance is free; the client must still open the pipe with CreateFile,
    /// and another client may take the instance first.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="WaitNamedPipe", CharSet=CharSet.Auto)]
    public static extern bool WaitNamedPipe (string lpNamedPipeName, int nTimeOut);

    /// <summary>
    /// Fixed to Ansi because the function has no wide variant. A result above 31 means success.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="WinExec", CharSet=CharSet.Ansi)]
    public static extern int WinExec ([In]string lpCmdLine, [In]int uCmdShow);

    /// <summary>
    /// lpAttribute must hold at least nLength elements, and the start cell uses the packed X and Y
    /// layout.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="WriteConsoleOutputAttribute", CharSet=CharSet.Auto)]
    private static extern bool WriteConsoleOutputAttribute_I ([In]int hConsoleOutput, [In]short[] lpAttribute, [In]int nLength, [In]int dwWriteCoord, [Out]int[] lpNumberOfAttrsWritten);

    /// <summary>
    /// Writes characters from the packed start cell without moving the cursor or changing the
    /// existing attributes.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="WriteConsoleOutputCharacter", CharSet=CharSet.Auto)]
    private static extern bool WriteConsoleOutputCharacter_I ([In]int hConsoleOutput, [In]string lpCharacter, [In]int nLength, [In]int dwWriteCoord, [Out]int[] lpNumberOfCharsWritten);

    /// <summary>
    /// The count is in characters. The call needs a real console handle and fails when output is
    /// redirected to a file, where WriteFile is used instead.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="WriteConsole", CharSet=CharSet.Auto)]
    public static extern bool WriteConsole (int hConsoleOutput, char[] lpBuffer, int nNumberOfCharsToWrite, int[] lpNumberOfCharsWritten, int lpReserved);

    /// <summary>
    /// lpNumberOfBytesWritten[0] should be compared with the requested count; overlapped handles
    /// follow the same pending rules as ReadFile.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="WriteFile", CharSet=CharSet.Auto)]
    public static extern bool WriteFile ([In]int hFile, [In]Object lpBuffer, [In]int nNumberOfBytesToWrite, [Out]int[] lpNumberOfBytesWritten, [In]OVERLAPPED lpOverlapped);

    /// <summary>
    /// Same rules as ReadFileEx: overlapped handle, alertable wait for the routine, and the routine
    /// and OVERLAPPED kept alive until it runs.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="WriteFileEx", CharSet=CharSet.Auto)]
    public static extern bool WriteFileEx ([In]int hFile, [In]Object lpBuffer, [In]int nNumberOfBytesToWrite, [In]OVERLAPPED lpOverlapped, [In]LPOVERLAPPED_COMPLETION_ROUTINE lpCompletionRoutine);

    [DllImport("KERNEL32", EntryPoint="WritePrivateProfileSection", CharSet=CharSet.Auto)]
    public static extern bool WritePrivateProfileSection (string lpAppName, string lpString, string lpFileName);

    /// <summary>
    /// A null lpKeyName deletes the whole section and a null lpString deletes the key. A missing
    /// file is created.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="WritePrivateProfileString", CharSet=CharSet.Auto)]
    public static extern bool WritePrivateProfileString (string lpAppName, string lpKeyName, string lpString, string lpFileName);

    /// <summary>
    /// Stores the bytes as hexadecimal with a checksum. GetPrivateProfileStruct must read them back
    /// with the same size, and a different size makes the read fail.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="WritePrivateProfileStruct", CharSet=CharSet.Auto)]
    public static extern bool WritePrivateProfileStruct (string lpszSection, string lpszKey, Object lpStruct, int uSizeStruct, string szFile);

    /// <summary>
    /// The target pages must be writable, so VirtualProtectEx may be needed first.
    /// lpNumberOfBytesWritten[0] receives the number of bytes copied.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="WriteProcessMemory", CharSet=CharSet.Auto)]
    public static extern bool WriteProcessMemory ([In]int hProcess, [In]int lpBaseAddress, [In]Object lpBuffer, [In]int nSize, [Out]int[] lpNumberOfBytesWritten);

    [DllImport("KERNEL32", EntryPoint="WriteProfileSection", CharSet=CharSet.Auto)]
    public static extern bool WriteProfileSection (string lpAppName, string lpString);

    /// <summary>
    /// Writes to the system-wide win.ini profile rather than a private file.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="WriteProfileString", CharSet=CharSet.Auto)]
    public static extern bool WriteProfileString (string lpAppName, string lpKeyName, string lpString);

    [DllImport("KERNEL32", EntryPoint="WriteTapemark", CharSet=CharSet.Auto)]
    public static extern int WriteTapemark ([In]int hDevice, [In]int dwTapemarkType, [In]int dwTapemarkCount, [In]bool bImmediate);

    /// <summary>
    /// Returns the number of bytes read, or -1 on error.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="_hread", CharSet=CharSet.Auto)]
    public static extern int _hread ([In]int hFile, [Out]Object lpBuffer, [In]int lBytes);

    [DllImport("KERNEL32", EntryPoint="_hwrite", CharSet=CharSet.Ansi)]
    public static extern int _hwrite ([In]int hFile, [In]Object lpBuffer, [In]int lBytes);

    /// <summary>
    /// Closes a file handle from _lopen, _lcreat or OpenFile.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="_lclose", CharSet=CharSet.Auto)]
    public static extern int _lclose ([In, Out]int hFile);

    /// <summary>
    /// Creates the file or truncates an existing one; an iAttribute of 0 makes a normal file.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="_lcreat", CharSet=CharSet.Ansi)]
    public static extern int _lcreat ([In]string lpPathName, [In]int iAttribute);

    /// <summary>
    /// iOrigin 0 counts from the start, 1 from the current position and 2 from the end. It returns
    /// the new 32-bit offset, or -1 on error.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="_llseek", CharSet=CharSet.Auto)]
    public static extern int _llseek ([In]int hFile, [In]int lOffset, [In]int iOrigin);

    /// <summary>
    /// Fixed to Ansi. iReadWrite 0 opens for reading, 1 for writing and 2 for both; the result is
    /// -1 on failure.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="_lopen", CharSet=CharSet.Ansi)]
    public static extern int _lopen ([In]string lpPathName, [In]int iReadWrite);

    /// <summary>
    /// This overload passes the buffer as a raw address, so that memory must be unmanaged or
    /// pinned; the Object overload below binds the same native function.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="_lread", CharSet=CharSet.Auto)]
    public static extern int _lread ([In]int hFile, [Out]int lpBuffer, [In]int uBytes);

    [DllImport("KERNEL32", EntryPoint="_lread", CharSet=CharSet.Auto)]
    public static extern int _lread (int hFile, Object lpBuffer, int uBytes);

    /// <summary>
    /// Like the _lread pair, this overload takes a raw address and the next one takes an Object.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="_lwrite", CharSet=CharSet.Auto)]
    public static extern int _lwrite ([In]int hFile, [In]int lpBuffer, [In]int uBytes);

    [DllImport("KERNEL32", EntryPoint="_lwrite", CharSet=CharSet.Auto)]
    public static extern int _lwrite (int hFile, Object lpBuffer, int uBytes);

    /// <summary>
    /// Appends lpString2 in place without any bounds check, so the StringBuilder's capacity must
    /// hold both strings plus the terminator.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="lstrcat", CharSet=CharSet.Auto)]
    public static extern int lstrcat (StringBuilder lpString1, string lpString2);

    /// <summary>
    /// Compares with locale-aware word sorting and returns a negative, zero or positive value;
    /// lstrcmpi does the same without regard to case.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="lstrcmp", CharSet=CharSet.Auto)]
    public static extern int lstrcmp (string lpString1, string lpString2);

    [DllImport("KERNEL32", EntryPoint="lstrcmpi", CharSet=CharSet.Auto)]
    public static extern int lstrcmpi (string lpString1, string lpString2);

    [DllImport("KERNEL32", EntryPoint="lstrcpy", CharSet=CharSet.Auto)]
    public static extern int lstrcpy (StringBuilder lpString1, string lpString2);

    /// <summary>
    /// iMaxLength counts the terminator, so a value of 5 copies at most 4 characters: "abcdefg"
    /// becomes "abcd".
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="lstrcpyn", CharSet=CharSet.Auto)]
    public static extern int lstrcpyn (StringBuilder lpString1, string lpString2, int iMaxLength);

    /// <summary>
    /// Returns the length in characters without the terminator.
    /// </summary>
    [DllImport("KERNEL32", EntryPoint="lstrlen", CharSet=CharSet.Auto)]
    public static extern int lstrlen (string lpString);
  }
}
