/*
 * Declares the winmm.dll entry points behind the older Windows multimedia API: installable
 * drivers, auxiliary audio, joysticks, MCI, MIDI, mixers, RIFF file I/O through mmio, multimedia
 * timers and waveform audio. Most calls return an MMRESULT as int. A value of 0 is success, and
 * other values can be turned into text with the matching GetErrorText call or mciGetErrorString.
 * Open functions hand back their handle in element 0 of a one-element int array, and later calls
 * on that device take that int. Buffers go through a fixed order: open, prepare header, queue or
 * write, reset, unprepare, close.
 */
using System.Runtime.InteropServices;
using System.Text;

public partial class Win32Api
{       
    public partial class Winmm
    {
        /// <summary>
        /// Every declaration uses CharSet.Auto, so on Windows NT-family systems the runtime binds
        /// to the W (Unicode) export wherever one exists, and marshals string and StringBuilder
        /// arguments as UTF-16.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int CloseDriver(int hDriver, int lParam1, int lParam2);
        /// <summary>
        /// The driver procedure forwards any message it does not process to this default handler,
        /// passing its arguments through unchanged.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int DefDriverProc(int dwDriverIdentifier, int hdrvr, int uMsg, int lParam1, int lParam2);
        /// <summary>
        /// Returns the module handle of the driver behind an OpenDriver handle.
        /// GetDriverModuleHandle below takes the same handle and gives the same kind of result.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int DrvGetModuleHandle(int hDriver);
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int GetDriverModuleHandle(int hDriver);
        /// <summary>
        /// Returns a driver handle, or 0 when the driver cannot be opened. Every nonzero handle
        /// must later go to CloseDriver, and lParam2 is handed to the driver with its open message.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int OpenDriver(string szDriverName, string szSectionName, int lParam2);
        /// <summary>
        /// pszSound is read as a file name, an alias or a resource name depending on the flags in
        /// fdwSound. hmod matters only when playing from a resource.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern bool PlaySound(string pszSound, int hmod, int fdwSound);
        /// <summary>
        /// The meaning of lParam1, lParam2 and the return value depends on message and on the
        /// driver that receives it.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int SendDriverMessage(int hDriver, int message, int lParam1, int lParam2);
        /// <summary>
        /// Device IDs run from 0 to auxGetNumDevs() - 1. cbac is Marshal.SizeOf(typeof(AUXCAPS)),
        /// which is 80 bytes with the Unicode name.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int auxGetDevCaps(int uDeviceID, AUXCAPS pac, int cbac);
        /// <summary>
        /// A result of 0 means there is no auxiliary device, so no ID is valid.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int auxGetNumDevs();
        /// <summary>
        /// The packed left/right volume lands in pdwVolume[0], so pass an array of length one. It
        /// uses the same word layout as auxSetVolume.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int auxGetVolume([In] int uDeviceID, [Out] int[] pdwVolume);
        /// <summary>
        /// dw1 and dw2 are read by the driver according to uMsg.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int auxOutMessage([In] int uDeviceID, [In] int uMsg, [In] int dw1, [In] int dw2);
        /// <summary>
        /// The volume DWORD holds the left channel in the low word and the right channel in the
        /// high word, each from 0 to 0xFFFF. For example, 0x80008000 sets both channels to about
        /// half.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int auxSetVolume([In] int uDeviceID, [In] int dwVolume);
        /// <summary>
        /// uJoyID starts at 0 for the first joystick. cbjc is Marshal.SizeOf(typeof(JOYCAPS)), and
        /// the fixed name and registry strings make up most of that size.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int joyGetDevCaps(int uJoyID, JOYCAPS pjc, int cbjc);
        /// <summary>
        /// This counts the joysticks the driver can handle, not the ones plugged in. Probing each
        /// ID with joyGetPos shows which are connected.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int joyGetNumDevs();
        /// <summary>
        /// A nonzero result means the ID is out of range or nothing is connected there, and the
        /// JOYINFO fields should not be read.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int joyGetPos([In] int uJoyID, [Out] JOYINFO pji);
        /// <summary>
        /// Set dwSize to 52 and dwFlags to the parts wanted before the call. JOYINFOEX holds only
        /// ints, so the marshaller pins it instead of copying it, and those values reach the driver
        /// despite [Out].
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int joyGetPosEx([In] int uJoyID, [Out] JOYINFOEX pji);
        /// <summary>
        /// The threshold comes back in puThreshold[0]. Movement smaller than it is not reported to
        /// a window that has captured the joystick.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int joyGetThreshold([In] int uJoyID, [Out] int[] puThreshold);
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int joyReleaseCapture([In] int uJoyID);
        /// <summary>
        /// While the joystick is captured, it sends position messages to hwnd every uPeriod
        /// milliseconds, or only on change when fChanged is true. The capture lasts until
        /// joyReleaseCapture is called with the same uJoyID.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int joySetCapture([In] int hwnd, [In] int uJoyID, [In] int uPeriod, [In] bool fChanged);
        /// <summary>
        /// uThreshold uses the same axis units as the JOYINFO positions.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int joySetThreshold([In] int uJoyID, [In] int uThreshold);
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int mciGetCreatorTask([In] int mciId);
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int mciGetDeviceIDFromElementID(int dwElementID, string lpstrType);
        /// <summary>
        /// Returns the ID of a device opened under that name or alias, or 0 when no such device is
        /// open.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int mciGetDeviceID(string pszDevice);
        /// <summary>
        /// Construct pszText with at least cchText capacity, for example new StringBuilder(128)
        /// with cchText 128. The result is false when mcierr is not a known error code.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern bool mciGetErrorString(int mcierr, StringBuilder pszText, int cchText);
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int mciGetYieldProc([In] int mciId, [In] int[] pdwYieldData);
        /// <summary>
        /// CharSet.Ansi makes the runtime pass cmd as a single-byte string in the system code page.
        /// The result is false when the command fails.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Ansi)]
        public static extern bool mciExecute(string cmd);
        /// <summary>
        /// In this form dwParam2 is an address passed as is, which is 0 for commands that need no
        /// parameter block. The return value is an MCI error code that mciGetErrorString can
        /// explain.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int mciSendCommand(int mciId, int uMsg, int dwParam1, int dwParam2);
        /// <summary>
        /// These overloads differ only in how dwParam2 is marshalled. The object form passes a
        /// pointer to the boxed structure, and the sbyte[] form passes a pointer to raw bytes.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int mciSendCommand(int mciId, int uMsg, int dwParam1, [In, Out, MarshalAs(UnmanagedType.AsAny)] object dwParam2);
        /// <summary>
        /// The sbyte array is pinned for the call, so a parameter block laid out by hand in it is
        /// read and written in place.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int mciSendCommand(int mciId, int uMsg, int dwParam1, sbyte[] dwParam2);
        /// <summary>
        /// The reply is written into lpstrReturnString, up to uReturnLength characters. Pass null
        /// and 0 when no reply is wanted. hwndCallback receives the notify message when the command
        /// carries the notify flag. A status command with a 128-character builder and uReturnLength
        /// 128 returns 0 and leaves the answer text in the builder.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int mciSendString(string lpstrCommand, StringBuilder lpstrReturnString, int uReturnLength, int hwndCallback);
        /// <summary>
        /// The delegate becomes a native function pointer. Hold a reference to it until the yield
        /// procedure is replaced, or the collector can free it while MCI still calls it.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern bool mciSetYieldProc([In] int mciId, [In] YIELDPROC fpYieldProc, [In] int dwYieldData);
        /// <summary>
        /// Messages arriving at input hmi are then forwarded to output hmo, and midiDisconnect with
        /// the same pair undoes this. pReserved is passed as 0.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int midiConnect([In] int hmi, [In] int hmo, [In] int pReserved);
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int midiDisconnect([In] int hmi, [In] int hmo, [In] int pReserved);
        /// <summary>
        /// The header must first be prepared with midiInPrepareHeader. The driver fills it with
        /// system-exclusive data and sets the done flag, and the buffer belongs to the driver until
        /// then.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int midiInAddBuffer([In] int hmi, [In] MIDIHDR pmh, [In] int cbmh);
        /// <summary>
        /// This fails while input buffers are still queued. midiInReset returns them first.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int midiInClose([In, Out] int hmi);
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int midiInGetDevCaps(int uDeviceID, MIDIINCAPS pmic, int cbmic);
        /// <summary>
        /// The error text fills pszText up to cchText characters, so the builder's capacity and
        /// cchText must match.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int midiInGetErrorText(int mmrError, StringBuilder pszText, int cchText);
        /// <summary>
        /// The device ID behind hmi comes back in puDeviceID[0].
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int midiInGetID([In] int hmi,[Out] int[] puDeviceID);
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int midiInGetNumDevs();
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int midiInMessage([In] int hmi, [In] int uMsg, [In] int dw1, [In] int dw2);
        /// <summary>
        /// The new handle is valid in phmi[0] only when the result is 0. fdwOpen says whether
        /// dwCallback is a function, window, thread or event, and dwInstance is passed back to a
        /// callback function.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int midiInOpen([Out] int[] phmi, [In] int uDeviceID, [In] int dwCallback, [In] int dwInstance, [In] int fdwOpen);
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int midiInPrepareHeader([In] int hmi, [In, Out] MIDIHDR pmh, [In] int cbmh);
        /// <summary>
        /// Stops input and returns every pending buffer with the done flag set, which makes
        /// unprepare and close possible afterwards.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int midiInReset([In] int hmi);
        /// <summary>
        /// No input messages or data arrive until this call.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int midiInStart([In] int hmi);
        /// <summary>
        /// Stops input. A partly filled buffer is returned marked done, and the other buffers stay
        /// queued.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int midiInStop([In] int hmi);
        /// <summary>
        /// This fails while the driver still holds the header, so call it after the done flag is
        /// set or after midiInReset.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int midiInUnprepareHeader([In] int hmi, [In, Out] MIDIHDR pmh, [In] int cbmh);
        /// <summary>
        /// pwkya holds 128 entries, one per key number, each a bit mask of channels. uPatch selects
        /// the drum patch.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int midiOutCacheDrumPatches([In] int hmo, [In] int uPatch, [Out] short[] pwkya, [In] int fuCache);
        /// <summary>
        /// pwpa holds 128 entries, one per patch in bank uBank, each a bit mask of the channels
        /// that use it. fuCache chooses whether to cache, query or unload.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int midiOutCachePatches([In] int hmo, [In] int uBank, [Out] short[] pwpa, [In] int fuCache);
        /// <summary>
        /// This fails while long-message buffers are still queued. midiOutReset returns them first.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int midiOutClose([In, Out] int hmo);
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int midiOutGetDevCaps(int uDeviceID, MIDIOUTCAPS pmoc, int cbmoc);
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int midiOutGetErrorText(int mmrError, StringBuilder pszText, int cchText);
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int midiOutGetID([In] int hmo,[Out] int[] puDeviceID);
        /// <summary>
        /// Output device IDs run from 0 to this count minus 1.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int midiOutGetNumDevs();
        /// <summary>
        /// Writes the packed volume into pdwVolume[0], with left in the low word and right in the
        /// high word.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int midiOutGetVolume([In] int hmo, [Out] int[] pdwVolume);
        /// <summary>
        /// Sends a system-exclusive message from a header prepared by midiOutPrepareHeader. The
        /// call may return before the data is sent, and the buffer stays with the driver until it
        /// sets the done flag.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int midiOutLongMsg([In] int hmo, [In] MIDIHDR pmh, [In] int cbmh);
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int midiOutMessage([In] int hmo, [In] int uMsg, [In] int dw1, [In] int dw2);
        /// <summary>
        /// The handle is valid in phmo[0] only when the result is 0. fdwOpen decides how dwCallback
        /// and dwInstance are used, as for midiInOpen.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int midiOutOpen([Out] int[] phmo, [In] int uDeviceID, [In] int dwCallback, [In] int dwInstance, [In] int fdwOpen);
        /// <summary>
        /// Prepare must happen before midiOutLongMsg or midiStreamOut. Unprepare fails while the
        /// driver still owns the buffer.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int midiOutPrepareHeader([In] int hmo, [In, Out] MIDIHDR pmh, [In] int cbmh);
        /// <summary>
        /// Turns off all notes on all channels and returns pending long-message buffers marked
        /// done.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int midiOutReset([In] int hmo);
        /// <summary>
        /// dwVolume uses the same word layout as auxSetVolume. A device without separate channel
        /// volumes uses only the low word.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int midiOutSetVolume([In] int hmo, [In] int dwVolume);
        /// <summary>
        /// dwMsg packs the status byte in the lowest byte, followed by up to two data bytes. For
        /// example, 0x007F3C90 is note-on, channel 1, note 0x3C, velocity 0x7F.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int midiOutShortMsg([In] int hmo, [In] int dwMsg);
        /// <summary>
        /// This fails while the driver still owns the header, so wait for the done flag or call
        /// midiOutReset first.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int midiOutUnprepareHeader([In] int hmo, [In, Out] MIDIHDR pmh, [In] int cbmh);
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int midiStreamClose([In] int hms);
        /// <summary>
        /// puDeviceID is a one-element array holding the device ID, and cMidi must be 1. The stream
        /// handle arrives in phms[0]. A new stream starts paused, so nothing plays until
        /// midiStreamRestart.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int midiStreamOpen([Out] int[] phms, [In] int[] puDeviceID, [In] int cMidi, [In] int dwCallback, [In] int dwInstance, [In] int fdwOpen);
        /// <summary>
        /// The header is prepared with midiOutPrepareHeader on the stream handle, and its buffer
        /// holds packed stream events. Buffers play in the order queued and come back marked done
        /// as they finish.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int midiStreamOut([In] int hms, [In] MIDIHDR pmh, [In] int cbmh);
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int midiStreamPause([In] int hms);
        /// <summary>
        /// Set pmmt.wType to the wanted format before the call. MMTIME is blittable, so the pinned
        /// object carries that value in, and the driver may change wType to a format it supports.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int midiStreamPosition([In] int hms, [Out] MMTIME pmmt, [In] int cbmmt);
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int midiStreamProperty([In] int hms,[Out] object lppropdata, [In] int dwProperty);
        /// <summary>
        /// Resumes a paused stream. This is also the call that starts a newly opened stream.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int midiStreamRestart([In] int hms);
        /// <summary>
        /// Turns off all notes and returns every queued buffer marked done.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int midiStreamStop([In] int hms);
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int mixerClose([In, Out] int hmx);
        /// <summary>
        /// Before the call, set cbStruct, dwControlID, cChannels, cMultipleItems and cbDetails, and
        /// point paDetails to unmanaged memory large enough for the detail records. fdwDetails says
        /// whether values or item names are read.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int mixerGetControlDetails(int hmxobj, MIXERCONTROLDETAILS pmxcd, int fdwDetails);
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int mixerGetDevCaps(int uMxId, MIXERCAPS pmxcaps, int cbmxcaps);
        /// <summary>
        /// The mixer ID for a wave, MIDI or other handle comes back in puMxId[0]. fdwId tells which
        /// kind of handle hmxobj is.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int mixerGetID(int hmxobj,int[] puMxId,int fdwId);
        /// <summary>
        /// pamxctrl points to cControls records of cbmxctrl bytes each. fdwControls chooses whether
        /// dwLineID, dwControlID or the control type identifies what to fetch.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int mixerGetLineControls(int hmxobj,MIXERLINECONTROLS pmxlc,int fdwControls);
        /// <summary>
        /// Set cbStruct to Marshal.SizeOf(typeof(MIXERLINE)). fdwInfo chooses which field, such as
        /// dwDestination, dwSource or dwLineID, identifies the line to describe.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int mixerGetLineInfo(int hmxobj,MIXERLINE pmxl,int fdwInfo);
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int mixerGetNumDevs();
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int mixerMessage([In] int hmx, [In] int uMsg, [In] int dwParam1, [In] int dwParam2);
        /// <summary>
        /// The mixer handle arrives in phmx[0]. fdwOpen also tells whether uMxId is a mixer ID or
        /// another device's handle.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int mixerOpen([Out] int[] phmx, [In] int uMxId, [In] int dwCallback, [In] int dwInstance, [In] int fdwOpen);
        /// <summary>
        /// Takes the same setup as mixerGetControlDetails, with paDetails holding the new values.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int mixerSetControlDetails([In] int hmxobj, [In] MIXERCONTROLDETAILS pmxcd, [In] int fdwDetails);
        /// <summary>
        /// This is used with direct buffer access. After reading or writing through the buffer
        /// pointers from mmioGetInfo, it refills or flushes the buffer and updates the pointers in
        /// pmmioinfo.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int mmioAdvance([In] int hmmio, [In, Out] MMIOINFO pmmioinfo, [In] int fuAdvance);
        /// <summary>
        /// pmmcki must be the record filled by mmioDescend or mmioCreateChunk. When writing,
        /// ascending corrects the chunk size and pads the chunk to an even length. When reading, it
        /// seeks past the chunk's end.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int mmioAscend([In] int hmmio, [In] MMCKINFO pmmcki, [In] int fuAscend);
        /// <summary>
        /// Also flushes the I/O buffer. After this call the handle is invalid.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int mmioClose([In] int hmmio, [In] int fuClose);
        /// <summary>
        /// Set ckid, and fccType for RIFF or LIST chunks, before the call. cksize may be 0, because
        /// mmioAscend writes the real size later.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int mmioCreateChunk([In] int hmmio, [In] MMCKINFO pmmcki, [In] int fuCreate);
        /// <summary>
        /// Set ckid or fccType to the chunk sought and pass the matching flag. pmmckiParent limits
        /// the search to that chunk, and null searches from the current position. On success
        /// dwDataOffset points past the chunk header.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int mmioDescend([In] int hmmio, [In, Out] MMCKINFO pmmcki, [In] MMCKINFO pmmckiParent, [In] int fuDescend);
        /// <summary>
        /// Writes the I/O buffer to disk. It has no effect on an unbuffered file.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int mmioFlush([In] int hmmio, [In] int fuFlush);
        /// <summary>
        /// Copies the handle's MMIOINFO for direct buffer access. Changes made through it take
        /// effect only after mmioSetInfo.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int mmioGetInfo([In] int hmmio, [Out] MMIOINFO pmmioinfo, [In] int fuInfo);
        /// <summary>
        /// fccIOProc is a FOURCC from mmioStringToFOURCC. Keep a reference to the delegate for as
        /// long as it is installed, since native code calls it by address.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int mmioInstallIOProc(int fccIOProc, LPMMIOPROC pIOProc, int dwFlags);
        /// <summary>
        /// Returns an mmio handle, or 0 on failure. On failure, a passed pmmioinfo holds the error
        /// in wErrorRet. pmmioinfo may be null for plain file access.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int mmioOpen(string pszFileName, MMIOINFO pmmioinfo, int fdwOpen);
        /// <summary>
        /// Returns the number of bytes read, 0 at end of file, or -1 on error. pch must hold at
        /// least cch bytes.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int mmioRead([In] int hmmio, [Out] sbyte[] pch, [In] int cch);
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int mmioRename(string pszFileName, string pszNewFileName, MMIOINFO pmmioinfo, int fdwRename);
        /// <summary>
        /// iOrigin is 0 for the file start, 1 for the current position and 2 for the end. The
        /// result is the new offset from the start, or -1 on error.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int mmioSeek([In] int hmmio, [In] int lOffset, [In] int iOrigin);
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int mmioSendMessage([In] int hmmio, [In] int uMsg, [In] int lParam1, [In] int lParam2);
        /// <summary>
        /// This is the only entry declared Ansi. It takes no string arguments, so the charset does
        /// not change how it is called.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Ansi)]
        public static extern int mmioSetBuffer([In] int hmmio, [In] int pchBuffer, [In] int cchBuffer, [In] int fuBuffer);
        /// <summary>
        /// Ends direct buffer access begun with mmioGetInfo, writing the changed buffer pointers
        /// back to the handle.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int mmioSetInfo([In] int hmmio, [In] MMIOINFO pmmioinfo, [In] int fuInfo);
        /// <summary>
        /// Packs up to four characters into an int, with the first character in the lowest byte, so
        /// "RIFF" gives 0x46464952. uFlags can ask for the text to be upper-cased first.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int mmioStringToFOURCC(string sz, int uFlags);
        /// <summary>
        /// Returns the number of bytes written, or -1 on error.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int mmioWrite([In] int hmmio, [In] sbyte[] pch, [In] int cch);
        /// <summary>
        /// An older form of PlaySound without a module handle. pszSound is a file name or a system
        /// sound alias, as fuSound says.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern bool sndPlaySound(string pszSound, int fuSound);
        /// <summary>
        /// Each timeBeginPeriod call must be matched by a timeEndPeriod call with the same uPeriod
        /// value, or the raised system timer resolution stays in effect.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int timeBeginPeriod([In] int uPeriod);
        /// <summary>
        /// Ends a resolution request. uPeriod must equal the value given to the matching
        /// timeBeginPeriod.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int timeEndPeriod([In] int uPeriod);
        /// <summary>
        /// cbtc is 8. wPeriodMin and wPeriodMax bound the values timeBeginPeriod accepts.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int timeGetDevCaps([Out] TIMECAPS ptc, [In] int cbtc);
        /// <summary>
        /// Fills only the ms member of MMTIME, with the same count timeGetTime returns.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int timeGetSystemTime([Out] MMTIME pmmt, [In] int cbmmt);
        /// <summary>
        /// This returns milliseconds since Windows started. As a signed int it goes negative after
        /// 2^31 ms (about 24.8 days) and wraps after about 49.7 days. Compare times by subtraction,
        /// not with &lt; or &gt;.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int timeGetTime();
        /// <summary>
        /// Cancels a timer started by timeSetEvent. After it returns, the callback delegate can be
        /// released.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int timeKillEvent([In] int uTimerID);
        /// <summary>
        /// The returned timer ID is 0 on failure. A periodic event keeps firing until timeKillEvent
        /// is called, and the callback delegate must stay reachable until then.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int timeSetEvent([In] int uDelay, [In] int uResolution, [In] LPTIMECALLBACK fptc, [In] int dwUser, [In] int fuEvent);
        /// <summary>
        /// The header must be prepared first. The driver fills the buffer and sets dwBytesRecorded
        /// and the done flag, and the buffer belongs to the driver until then.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int waveInAddBuffer([In] int hwi, [In, Out] WAVEHDR pwh, [In] int cbwh);
        /// <summary>
        /// This fails while buffers are still queued. waveInReset returns them first.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int waveInClose([In, Out] int hwi);
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int waveInGetDevCaps(int uDeviceID, WAVEINCAPS pwic, int cbwic);
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int waveInGetErrorText(int mmrError, StringBuilder pszText, int cchText);
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int waveInGetID([In] int hwi, [Out] int[] puDeviceID);
        /// <summary>
        /// Input device IDs run from 0 to this count minus 1.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int waveInGetNumDevs();
        /// <summary>
        /// Set pmmt.wType to the wanted format. The driver may answer in a different one, so read
        /// wType back before using the union.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int waveInGetPosition([In] int hwi, [In, Out] MMTIME pmmt, [In] int cbmmt);
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int waveInMessage([In] int hwi, [In] int uMsg, [In] int dw1, [In] int dw2);
        /// <summary>
        /// pwfx describes the PCM format. nBlockAlign must equal nChannels * wBitsPerSample / 8, so
        /// 16-bit stereo gives 4, and nAvgBytesPerSec must equal nSamplesPerSec * nBlockAlign.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int waveInOpen([Out] int[] phwi, [In] int uDeviceID, [In] WAVEFORMATEX pwfx, [In] int dwCallback, [In] int dwInstance, [In] int fdwOpen);
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int waveInPrepareHeader([In] int hwi, [In, Out] WAVEHDR pwh, [In] int cbwh);
        /// <summary>
        /// waveInReset returns every pending buffer marked done, so it should come before
        /// unpreparing headers and closing the device.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int waveInReset([In] int hwi);
        /// <summary>
        /// Recording starts here. Buffers added before this call stay queued until then.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int waveInStart([In] int hwi);
        /// <summary>
        /// Stops recording. The current buffer is returned marked done, and the position is kept.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int waveInStop([In] int hwi);
        /// <summary>
        /// This fails while the driver still owns the header.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int waveInUnprepareHeader([In] int hwi, [In, Out] WAVEHDR pwh, int cbwh);
        /// <summary>
        /// Ends a loop set up through the header's dwLoops, so playback continues past it.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int waveOutBreakLoop([In] int hwo);
        /// <summary>
        /// This fails while headers are still queued.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int waveOutClose([In, Out] int hwo);
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int waveOutGetDevCaps(int uDeviceID, WAVEOUTCAPS pwoc, int cbwoc);
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int waveOutGetErrorText(int mmrError, StringBuilder pszText, int cchText);
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int waveOutGetID([In] int hwo, [Out] int[] puDeviceID);
        /// <summary>
        /// Output device IDs run from 0 to this count minus 1.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int waveOutGetNumDevs();
        /// <summary>
        /// Pitch and playback rate are fixed-point values, with the integer part in the high word
        /// and the fraction in the low word. For example, 0x00010000 is 1.0. Not every device
        /// supports them.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int waveOutGetPitch([In] int hwo, [Out] int[] pdwPitch);
        /// <summary>
        /// Uses the same fixed-point form as the pitch, so 0x00008000 is 0x8000 / 0x10000, which is
        /// half speed.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int waveOutGetPlaybackRate([In] int hwo, [Out] int[] pdwRate);
        /// <summary>
        /// The position comes in the format the driver settles on, which it gives back in wType.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int waveOutGetPosition([In] int hwo, [In, Out] MMTIME pmmt, [In] int cbmmt);
        /// <summary>
        /// Reads the packed volume into pdwVolume[0], with left in the low word and right in the
        /// high word.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int waveOutGetVolume([In] int hwo, [Out] int[] pdwVolume);
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int waveOutMessage([In] int hwo, [In] int uMsg, [In] int dw1, [In] int dw2);
        /// <summary>
        /// pwfx carries the wanted format. The handle is valid in phwo[0] only when the result is
        /// 0, and fdwOpen decides how dwCallback and dwInstance are used.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int waveOutOpen([Out] int[] phwo, [In] int uDeviceID, [In] WAVEFORMATEX pwfx, [In] int dwCallback, [In] int dwInstance, [In] int fdwOpen);
        /// <summary>
        /// Pauses at the current position until waveOutRestart resumes it.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int waveOutPause([In] int hwo);
        /// <summary>
        /// lpData must point to memory that stays at a fixed address until the header is
        /// unprepared, for example memory from Marshal.AllocHGlobal.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int waveOutPrepareHeader([In] int hwo, [In, Out] WAVEHDR pwh, [In] int cbwh);
        /// <summary>
        /// waveOutReset stops playback and returns all queued headers. Call it before unprepare and
        /// close, because close fails while buffers are still queued.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int waveOutReset([In] int hwo);
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int waveOutRestart([In] int hwo);
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int waveOutSetPitch([In] int hwo, [In] int dwPitch);
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int waveOutSetPlaybackRate([In] int hwo, [In] int dwRate);
        /// <summary>
        /// dwVolume uses the same packed left/right words that waveOutGetVolume reads.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int waveOutSetVolume([In] int hwo, [In] int dwVolume);
        /// <summary>
        /// This fails while the header is still queued. waveOutReset returns it first.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int waveOutUnprepareHeader([In] int hwo, [In, Out] WAVEHDR pwh, [In] int cbwh);
        /// <summary>
        /// The header must already be prepared. WAVEHDR is declared [In, Out] so the flags the
        /// driver updates are copied back.
        /// </summary>
        [DllImport("WINMM", CharSet=CharSet.Auto)]
        public static extern int waveOutWrite([In] int hwo, [In, Out] WAVEHDR pwh, [In] int cbwh);
    }
}
