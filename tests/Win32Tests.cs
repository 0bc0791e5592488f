/*
 * Checks sounds, system time and logging against the setup collection's shared state: the
 * constructor points the sound log at a fresh file, and tests change static settings on constants,
 * restoring them afterwards.
 */
using System;
using System.IO;
using Microsoft.Win32;
using Xunit;

// The Windows layer through the native stand-in (stubs/win32): which sounds reach winmm's PlaySound
// (the stand-in writes each file name to $WIN32STUB_SOUNDLOG), kernel32's GetSystemTime, the log.
[Collection("setup")]
public class Win32Tests
{
	string soundlog;

	public Win32Tests(SetupFixture setup)
	{
		new constants();
		soundlog = Path.Combine(setup.basedir, "sound.log");
		Environment.SetEnvironmentVariable("WIN32STUB_SOUNDLOG", soundlog);
		// Starting without the file matters because Played treats a missing file as no sounds.
		File.Delete(soundlog);
	}

	string[] Played()
	{
		return File.Exists(soundlog) ? File.ReadAllLines(soundlog) : new string[0];
	}

	[Fact]
	public void New_visitor_sound_reaches_PlaySound_as_mute_allows()
	{
		try
		{
			constants.mute = "false";
			new sound(constants.newvisitor);
			Assert.Equal(new[] {(string)Registry.CurrentUser.OpenSubKey(constants.basekey).GetValue("newvisitor")}, Played());

			// Clearing here keeps the first call out of the next checks; muted calls write
			// nothing, so no later clearing is needed.
			File.Delete(soundlog);
			constants.mute = "true";
			new sound(constants.newvisitor);
			new sound(constants.newmessage, true);
			Assert.Empty(Played());

			constants.mute = "partial";
			new sound(constants.newvisitor);
			new sound(constants.newmessage, true);
			// Under partial only the call passing true is expected, logged as the bare constant
			// rather than the registry value.
			Assert.Equal(new[] {constants.newmessage}, Played());
		}
		finally
		{
			constants.mute = "false";
		}
	}

	[Fact]
	public void GetSystemTime_gives_today()
	{
		DateTime before = DateTime.UtcNow.Date;
		LibWrap.GetSystemTime(constants.systemtime);
		DateTime got = new DateTime(constants.systemtime.year, constants.systemtime.month, constants.systemtime.day);
		// Either date passes, so a run crossing UTC midnight between reads still succeeds.
		Assert.True(got == before || got == DateTime.UtcNow.Date, got.ToString());
	}

	[Fact]
	public void Log_lines_go_to_basedir_and_a_bad_basedir_is_not_an_error()
	{
		log.writetolog("win32 test line");
		string[] lines = File.ReadAllLines(Path.Combine(constants.basedir, "log.txt"));
		Assert.EndsWith("  win32 test line", lines[lines.Length - 1]);
		string basedir = constants.basedir;
		// With a null basedir the test passes as long as writetolog doesn't throw.
		constants.basedir = null;
		log.writetolog("nowhere");
		constants.basedir = basedir;
	}
}
