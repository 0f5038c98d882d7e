// Stand-in for the Windows audio device's endpoint volume (Core Audio), which these machines lack.
// It keeps one device state in memory, unmuted at full level at start, which MixerVolume shares,
// and writes each change as one line to standard error.
using System;

internal sealed class AudioEndpoint
{
	private static bool muted;

	private static float level = 1f;

	public bool GetMute()
	{
		return muted;
	}

	public void SetMute(bool mute)
	{
		muted = mute;
		Console.Error.WriteLine("audio device stand-in: muted " + mute);
	}

	public float GetMasterVolumeLevelScalar()
	{
		return level;
	}

	public void SetMasterVolumeLevelScalar(float value)
	{
		level = value;
		Console.Error.WriteLine("audio device stand-in: level " + value.ToString("0.00"));
	}
}
