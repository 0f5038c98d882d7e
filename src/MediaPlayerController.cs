/*
 * Sounds the alarm when an alarm changes state. It plays a media file through Windows Media
 * Player, or opens an external program, depending on the alarm's action type. The field alarm
 * holds the one alarm being sounded. Play switches it, and Stop clears it. A half-second fade
 * timer raises the player volume from 1 up to the maximum over MinutesToFadeIn. Every error goes
 * through RaiseError. RaiseError also sets failed, which turns the ticks into system beeps while
 * the alarm is still ringing. The player's state is not queried; it is cached from its
 * PlayStateChange events.
 */
using System;
using System.Diagnostics;
using System.Media;
using System.Runtime.CompilerServices;
using System.Timers;
using CitrusAlarmClock.Properties;
using WMPLib;

internal sealed partial class MediaPlayerController
{
	/// <summary>
	/// Invalid covers every Media Player state other than the three named ones, and also the case
	/// where no player exists.
	/// </summary>
	private enum PlayerState
	{
		Stopped,
		Paused,
		Playing,
		Invalid
	}

	public delegate void ErrorRaisedHandler(object sender, PlayerErrorEventArgs e);

	private WindowsMediaPlayer mediaPlayer;

	private Alarm alarm;

	/// <summary>
	/// The Elapsed event is raised on a thread-pool thread, apart from the UI thread that calls
	/// Play, Stop and Pause.
	/// </summary>
	private System.Timers.Timer fadeTimer;

	private TimeSpan fadeElapsed;

	private bool failed;

	/// <summary>
	/// The volume the fade has reached, on the player's 0–100 scale. It starts at 1, and Pause sets
	/// it to 0.
	/// </summary>
	private int volume;

	/// <summary>
	/// The time of the last play-state event. invalidState and MediaTimeout are measured from this
	/// time.
	/// </summary>
	private DateTime lastVerified;

	private PlayerState lastPlayState;

	private bool invalidState;

	/// <summary>
	/// Only one launched process is kept. Each StartAlarmAction replaces this reference.
	/// </summary>
	private Process proc;

	private Alarm.StateChangedHandler stateChangedHandler;

	private ErrorRaisedHandler Error;

	public MediaPlayerController()
	{
		alarm = null;
		invalidState = false;
		stateChangedHandler = HandleAlarm;
		fadeTimer = new System.Timers.Timer();
		fadeTimer.Interval = 500.0;
		fadeTimer.Enabled = false;
		fadeTimer.Elapsed += Timer_Tick;
		volume = 1;
		fadeElapsed = default(TimeSpan);
		failed = false;
	}

	/// <summary>
	/// Synchronized locks the instance, so listeners can be added and removed from any thread
	/// without losing updates.
	/// </summary>
	[MethodImpl(MethodImplOptions.Synchronized)]
	public void AddErrorListener(ErrorRaisedHandler value)
	{
		Error += value;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void RemoveErrorListener(ErrorRaisedHandler value)
	{
		Error -= value;
	}

	public void Attach(Alarm alarm)
	{
		alarm.AddStateChangedHandler(stateChangedHandler);
	}

	public void Detach(Alarm alarm)
	{
		alarm.RemoveStateChangedHandler(stateChangedHandler);
	}

	/// <summary>
	/// Maps the alarm's state to an action. A Stopped alarm is ringing and starts sound or the
	/// program. Deferral pauses internal sound or closes the program. Inactive stops either one.
	/// Exceptions go to the error listeners rather than to the caller.
	/// </summary>
	public void HandleAlarm(Alarm sender, EventArgs e)
	{
		try
		{
			switch (sender.GetState())
			{
			case AlarmState.Inactive:
				if (sender.GetActionType() == AlarmActionType.Internal)
				{
					Stop(sender);
				}
				else
				{
					StopAlarmAction(sender);
				}
				break;
			case AlarmState.Deferral:
				if (sender.GetActionType() == AlarmActionType.Internal)
				{
					Pause(sender);
				}
				else
				{
					StopAlarmAction(sender);
				}
				break;
			case AlarmState.Stopped:
				if (sender.GetActionType() == AlarmActionType.Internal)
				{
					Play(sender);
				}
				else
				{
					StartAlarmAction(sender);
				}
				break;
			}
		}
		catch (Exception ex)
		{
			RaiseError(ex.Message);
		}
	}

	private bool IsPaused()
	{
		try
		{
			return GetPlayState() == PlayerState.Paused;
		}
		catch (Exception ex)
		{
			RaiseError(ex.Message);
			return false;
		}
	}

	private void Play(Alarm sender)
	{
		if (sender == null)
		{
			return;
		}
		// A player is created only when none exists. A null path is thrown and caught here, so a
		// file that cannot be opened only raises an error. failed is then set, and the ticks beep
		// instead of fading.
		if (mediaPlayer == null)
		{
			try
			{
				string path = sender.GetCommand().Path();
				if (path == null)
				{
					throw new InvalidOperationException(Strings.NoMediaFile());
				}
				volume = 1;
				InitializePlayer(volume, path);
			}
			catch
			{
				RaiseError(Strings.MediaNotOpened());
			}
		}
		CheckVolume();
		// The current alarm resumes playback. Any other alarm first stops the current one, then
		// becomes current with failed and the fade reset, and the recursive call takes this
		// branch. It creates the player again if Stop released it.
		if (alarm == sender)
		{
			try
			{
				if (GetPlayState() == PlayerState.Playing)
				{
					throw new InvalidOperationException("Tried to play alarm media, when it is already playing.");
				}
				// If no player could be created, this throws. The error is caught and reported
				// like any other.
				mediaPlayer.controls.play();
			}
			catch (Exception ex)
			{
				RaiseError(ex.Message);
			}
		}
		else
		{
			Stop(alarm);
			alarm = sender;
			failed = false;
			fadeElapsed = default(TimeSpan);
			Play(alarm);
		}
		fadeTimer.Enabled = true;
	}

	private void Stop(Alarm sender)
	{
		// Only the alarm being sounded can stop the player; calls for any other alarm are ignored.
		if (sender == alarm)
		{
			fadeTimer.Enabled = false;
			try
			{
				// alarm is cleared before the player is stopped, so a tick running on the timer
				// thread finds null and returns.
				alarm = null;
				if (mediaPlayer != null)
				{
					Stop();
				}
			}
			catch (Exception ex)
			{
				RaiseError(ex.Message);
				failed = false;
			}
		}
	}

	private void Pause(Alarm sender)
	{
		if (sender != alarm || mediaPlayer == null)
		{
			return;
		}
		// Pause acts as a toggle. Playing media is muted and paused, and the fade restarts from
		// zero, so on resume it fades in again from volume 1. Paused media is played again. Any
		// other state only stops the fade timer.
		PlayerState playState = GetPlayState();
		if (playState == PlayerState.Playing)
		{
			fadeTimer.Enabled = false;
			fadeElapsed = new TimeSpan(0L);
			mediaPlayer.settings.volume = 0;
			volume = 0;
			mediaPlayer.controls.pause();
			failed = false;
		}
		else if (playState == PlayerState.Paused)
		{
			fadeTimer.Enabled = true;
			CheckVolume();
			mediaPlayer.controls.play();
		}
		else
		{
			fadeTimer.Enabled = false;
		}
	}

	/// <summary>
	/// Besides notifying listeners, this sets failed, which switches the tick from fading the volume
	/// to beeping while the alarm rings.
	/// </summary>
	private void RaiseError(string message)
	{
		if (Error != null)
		{
			PlayerErrorEventArgs e = new PlayerErrorEventArgs(message);
			Error(this, e);
		}
		failed = true;
	}

	private void Timer_Tick(object sender, EventArgs e)
	{
		// A copy, since Stop on the UI thread may clear alarm while this tick runs.
		Alarm alarm = this.alarm;
		if (alarm == null)
		{
			return;
		}
		// The timer is switched off while the tick runs and switched on at the end, so ticks do
		// not overlap when one runs long.
		fadeTimer.Enabled = false;
		// The fade target is never below 20. For example, a MaximumVolume setting of 10 fades to
		// 20.
		int maxVolume = Math.Max(20, Settings.Default.MaximumVolume);
		if (failed)
		{
			if (alarm.GetState() == AlarmState.Stopped)
			{
				SystemSounds.Exclamation.Play();
			}
		}
		else
		{
			// If the player has stayed in an unrecognised state for longer than MediaTimeout
			// seconds, the media is treated as failed, and later ticks beep.
			if (invalidState && DateTime.Now.Subtract(lastVerified).TotalSeconds > Settings.Default.MediaTimeout)
			{
				RaiseError(Strings.MediaTimedOut());
			}
			try
			{
				if (volume < maxVolume)
				{
					// Each tick adds the 500 ms interval. For example, with MinutesToFadeIn 2 and
					// a maximum of 100, after 60 s progress is 0.5 and the volume is (int)(0.5 ×
					// 99 + 1) = 50; at 2 minutes it reaches 100 and stays. A MinutesToFadeIn of 0
					// jumps straight to the maximum before any division.
					fadeElapsed = fadeElapsed.Add(new TimeSpan(0, 0, 0, 0, (int)fadeTimer.Interval));
					if (volume >= maxVolume || fadeElapsed.TotalMinutes >= (double)Settings.Default.MinutesToFadeIn)
					{
						volume = maxVolume;
					}
					else
					{
						double progress = fadeElapsed.TotalMinutes / (double)Settings.Default.MinutesToFadeIn;
						int newVolume = (int)(progress * (maxVolume - 1) + 1.0);
						if (newVolume >= maxVolume)
						{
							newVolume = maxVolume;
						}
						volume = newVolume;
					}
					// The volume is written only when it differs from the player's current value.
					if (mediaPlayer != null && mediaPlayer.settings.volume != volume)
					{
						mediaPlayer.settings.volume = volume;
					}
				}
			}
			catch
			{
			}
		}
		fadeTimer.Enabled = true;
	}

	private void InitializePlayer(int volume, string path)
	{
		mediaPlayer = new WindowsMediaPlayer();
		mediaPlayer.PlayStateChange += MediaPlayer_PlayStateChange;
		mediaPlayer.MediaError += MediaPlayer_MediaError;
		mediaPlayer.settings.volume = volume;
		// Loop mode repeats the media until it is stopped or paused.
		mediaPlayer.settings.setMode("loop", true);
		mediaPlayer.URL = path;
	}

	/// <summary>
	/// The reference is dropped, so the next Play builds a new player for the file of whichever
	/// alarm is current.
	/// </summary>
	private void Stop()
	{
		mediaPlayer.controls.stop();
		mediaPlayer = null;
	}

	/// <summary>
	/// Any state other than stopped, paused or playing counts as Invalid and sets invalidState.
	/// lastVerified records when the state was last seen.
	/// </summary>
	private void MediaPlayer_PlayStateChange(int newState)
	{
		switch ((WMPPlayState)newState)
		{
		case WMPPlayState.wmppsStopped:
			lastPlayState = PlayerState.Stopped;
			break;
		case WMPPlayState.wmppsPaused:
			lastPlayState = PlayerState.Paused;
			break;
		case WMPPlayState.wmppsPlaying:
			lastPlayState = PlayerState.Playing;
			break;
		default:
			lastPlayState = PlayerState.Invalid;
			break;
		}
		invalidState = lastPlayState == PlayerState.Invalid;
		lastVerified = DateTime.Now;
	}

	private void MediaPlayer_MediaError(object pMediaObject)
	{
		IWMPMedia2 media = pMediaObject as IWMPMedia2;
		IWMPErrorItem error = media.Error;
		// When the playlist holds more than one item, the failing one is removed and playback goes
		// on with the rest. Only a failure of the last item is reported.
		if (mediaPlayer.currentPlaylist.count > 1)
		{
			mediaPlayer.currentPlaylist.removeItem(mediaPlayer.currentMedia);
			mediaPlayer.controls.play();
		}
		else
		{
			RaiseError(error.errorDescription);
		}
	}

	/// <summary>
	/// This returns the cached state from the last event. With no player it returns Invalid.
	/// </summary>
	private PlayerState GetPlayState()
	{
		if (mediaPlayer != null)
		{
			return lastPlayState;
		}
		return PlayerState.Invalid;
	}

	/// <summary>
	/// Runs only when EnsureVolume is set. It unmutes the default endpoint and raises its master
	/// level to at least MinimumSystemVolume percent; for example, a setting of 50 gives a scalar
	/// of 0.5. If the endpoint calls throw, the same is done for the two mixer lines given by
	/// number. There the floor is scaled to the mixer maximum: with a maximum of 1000 and a setting
	/// of 50 it is 500. Failures there are ignored.
	/// </summary>
	private void CheckVolume()
	{
		if (!Settings.Default.EnsureVolume)
		{
			return;
		}
		try
		{
			AudioEndpoint audioEndpoint = new AudioEndpoint();
			if (audioEndpoint.GetMute())
			{
				audioEndpoint.SetMute(mute: false);
			}
			if (audioEndpoint.GetMasterVolumeLevelScalar() < Settings.Default.MinimumSystemVolume / 100f)
			{
				audioEndpoint.SetMasterVolumeLevelScalar(Settings.Default.MinimumSystemVolume / 100f);
			}
		}
		catch (Exception)
		{
			try
			{
				if (MixerVolume.GetMute(4))
				{
					MixerVolume.SetMute(4, mute: false);
				}
				if (MixerVolume.GetVolume(4) < Settings.Default.MinimumSystemVolume / 100.0 * MixerVolume.GetMaximumVolume())
				{
					MixerVolume.SetVolume(4, (int)(Settings.Default.MinimumSystemVolume / 100.0 * MixerVolume.GetMaximumVolume()));
				}
				if (MixerVolume.GetMute(4104))
				{
					MixerVolume.SetMute(4104, mute: false);
				}
				if (MixerVolume.GetVolume(4104) < Settings.Default.MinimumSystemVolume / 100.0 * MixerVolume.GetMaximumVolume())
				{
					MixerVolume.SetVolume(4104, (int)(Settings.Default.MinimumSystemVolume / 100.0 * MixerVolume.GetMaximumVolume()));
				}
			}
			catch (Exception)
			{
			}
		}
	}

	private void StartAlarmAction(Alarm alarm)
	{
		try
		{
			proc = new Process();
			// The alarm's path is opened through the shell's open verb, so it can be a document as
			// well as a program.
			proc.StartInfo.FileName = alarm.GetCommand().Path();
			proc.StartInfo.Verb = "open";
			proc.Start();
		}
		catch (Exception ex)
		{
			// If the launch fails, the error is reported. The alarm is switched to internal sound
			// and played, so its later state changes stop or pause the player instead.
			RaiseError(ex.Message);
			alarm.SetActionType(AlarmActionType.Internal);
			Play(alarm);
		}
	}

	private void StopAlarmAction(Alarm alarm)
	{
		// Errors while closing the launched program are ignored.
		try
		{
			if (proc != null)
			{
				// CloseMainWindow only asks the window to close, and throws once the program has
				// exited. Close and Dispose release the process handle whether or not it exits.
				if (!proc.HasExited)
				{
					proc.CloseMainWindow();
				}
				proc.Close();
				proc.Dispose();
				proc = null;
			}
		}
		catch (Exception)
		{
		}
	}
}
