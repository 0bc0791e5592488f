using System;

/// <summary>
/// Plays a wave file once, without waiting. constants.mute decides: "false" plays every sound,
/// "true" none, and "partial" only the important ones (a new chat message).
/// </summary>
public class sound
{
	public const int SND_ASYNC = 0x1;
	public const int SND_NODEFAULT = 0x2;
	public const int SND_FILENAME = 0x20000;

	public sound(string file) : this(file, false)
	{
	}

	public sound(string file, bool important)
	{
		try
		{
			if (constants.mute == "true" || (constants.mute == "partial" && !important))
			{
				return;
			}
			Win32Api.Winmm.PlaySound(file, 0, SND_ASYNC | SND_FILENAME | SND_NODEFAULT);
		}
		catch (Exception)
		{
		}
	}
}
