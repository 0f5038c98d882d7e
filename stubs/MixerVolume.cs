// Stand-in for the winmm mixer, which these machines lack. Every mixer line is the one device
// state that AudioEndpoint keeps.
internal static class MixerVolume
{
	public static int GetMaximumVolume()
	{
		return 65535;
	}

	public static bool GetMute(int line)
	{
		return new AudioEndpoint().GetMute();
	}

	public static void SetMute(int line, bool mute)
	{
		new AudioEndpoint().SetMute(mute);
	}

	public static int GetVolume(int line)
	{
		return (int)(new AudioEndpoint().GetMasterVolumeLevelScalar() * GetMaximumVolume());
	}

	public static void SetVolume(int line, int volume)
	{
		new AudioEndpoint().SetMasterVolumeLevelScalar((float)volume / GetMaximumVolume());
	}
}
