// Stand-in for Windows Media Player's COM library (WMPLib), which these machines lack. It keeps
// the player's state: play, pause and stop change it and raise PlayStateChange with the
// WMPPlayState numbers, and playing a file that doesn't exist raises MediaError. It makes no
// sound; it writes one line to standard error for each play, pause, stop and volume change.
using System;
using System.IO;

namespace WMPLib
{
	/// <summary>
	/// Only three states are declared here. The real WMPPlayState also has values such as
	/// transitioning and ready, which this stub never raises.
	/// </summary>
	public enum WMPPlayState
	{
		wmppsStopped = 1,
		wmppsPaused = 2,
		wmppsPlaying = 3
	}

	public delegate void PlayStateChangeHandler(int newState);

	public delegate void MediaErrorHandler(object pMediaObject);

	public interface IWMPPlayer4
	{
		IWMPControls controls { get; }

		IWMPSettings settings { get; }

		IWMPPlaylist currentPlaylist { get; }

		IWMPMedia currentMedia { get; }

		string URL { get; set; }
	}

	public interface IWMPControls
	{
		void play();

		void pause();

		void stop();
	}

	public interface IWMPSettings
	{
		int volume { get; set; }

		void setMode(string mode, bool value);
	}

	public interface IWMPPlaylist
	{
		int count { get; }

		void removeItem(IWMPMedia item);
	}

	public interface IWMPMedia
	{
	}

	public interface IWMPMedia2 : IWMPMedia
	{
		IWMPErrorItem Error { get; }
	}

	public interface IWMPErrorItem
	{
		string errorDescription { get; }
	}

	public class WindowsMediaPlayer : IWMPPlayer4, IWMPControls, IWMPSettings, IWMPPlaylist
	{
		private Media media;

		private int currentVolume;

		private bool loop;

		public event PlayStateChangeHandler PlayStateChange;

		public event MediaErrorHandler MediaError;

		public IWMPControls controls
		{
			get { return this; }
		}

		public IWMPSettings settings
		{
			get { return this; }
		}

		public IWMPPlaylist currentPlaylist
		{
			get { return this; }
		}

		public IWMPMedia currentMedia
		{
			get { return media; }
		}

		public string URL
		{
			get { return media == null ? string.Empty : media.Path; }
			// Setting URL here only records the path. The real player, with its default autoStart
			// setting, also starts playing the new URL, while in this stub nothing plays until
			// play() is called.
			set { media = new Media(value); }
		}

		public int volume
		{
			get { return currentVolume; }
			set
			{
				if (value != currentVolume)
				{
					Console.Error.WriteLine("media player stand-in: volume " + value);
				}
				currentVolume = value;
			}
		}

		public int count
		{
			get { return media == null ? 0 : 1; }
		}

		public void setMode(string mode, bool value)
		{
			if (mode == "loop")
			{
				loop = value;
			}
		}

		public void removeItem(IWMPMedia item)
		{
			if (item == media)
			{
				media = null;
			}
		}

		public void play()
		{
			if (media == null || !File.Exists(media.Path))
			{
				Media missing = media ?? new Media(string.Empty);
				missing.Description = "The media file '" + missing.Path + "' cannot be found.";
				if (MediaError != null)
				{
					MediaError(missing);
				}
				return;
			}
			ChangeState(WMPPlayState.wmppsPlaying, "play " + media.Path + (loop ? " (looping)" : string.Empty));
		}

		public void pause()
		{
			ChangeState(WMPPlayState.wmppsPaused, "pause");
		}

		public void stop()
		{
			ChangeState(WMPPlayState.wmppsStopped, "stop");
		}

		private void ChangeState(WMPPlayState state, string line)
		{
			Console.Error.WriteLine("media player stand-in: " + line);
			if (PlayStateChange != null)
			{
				PlayStateChange((int)state);
			}
		}

		private sealed class Media : IWMPMedia2, IWMPErrorItem
		{
			public string Path;

			public string Description;

			public Media(string path)
			{
				Path = path;
			}

			public IWMPErrorItem Error
			{
				get { return this; }
			}

			public string errorDescription
			{
				get { return Description; }
			}
		}
	}
}
