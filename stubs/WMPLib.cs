// Stand-in for the Windows Media Player control (the COM type library WMPLib), which can't run
// here. It holds only the members that Media calls and plays no sound: opening a file reads its
// length with TagLibSharp, a file that TagLibSharp can't read opens as no media, and while
// playing, the position moves on with the clock and stops at the length.
using System;

namespace WMPLib
{
	/// <summary>
	/// The player: one file at a time.
	/// </summary>
	public class WindowsMediaPlayer
	{
		public IWMPControls controls = new IWMPControls();
		public IWMPSettings settings = new IWMPSettings();

		/// <summary>
		/// Loads the file, stopped at its start.
		/// </summary>
		public string URL
		{
			set
			{
				close();
				try
				{
					TagLib.File file = TagLib.File.Create(value);
					if(file.Properties != null && (file.Properties.MediaTypes & TagLib.MediaTypes.Audio) != 0)
						controls.media = new IWMPMedia(file.Properties.Duration.TotalSeconds);
					file.Dispose();
				}
				catch(Exception)
				{
				}
			}
		}

		/// <summary>
		/// The loaded file, or null when none could be opened.
		/// </summary>
		public IWMPMedia currentMedia
		{
			get
			{
				return controls.media;
			}
		}

		/// <summary>
		/// Unloads the file.
		/// </summary>
		public void close()
		{
			controls.stop();
			controls.media = null;
		}
	}

	/// <summary>
	/// A loaded file.
	/// </summary>
	public class IWMPMedia
	{
		public double duration;

		public IWMPMedia(double duration)
		{
			this.duration = duration;
		}
	}

	/// <summary>
	/// The player's volume, 0 to 100.
	/// </summary>
	public class IWMPSettings
	{
		public int volume = 100;
	}

	/// <summary>
	/// Play, pause, stop and the position of the loaded file, kept by the clock.
	/// </summary>
	public class IWMPControls
	{
		internal IWMPMedia media;
		private double position = 0;
		private DateTime started;
		private bool playing = false;

		/// <summary>
		/// Seconds played, up to the file's length.
		/// </summary>
		public double currentPosition
		{
			get
			{
				if(media == null)
					return 0;
				double now = position;
				if(playing)
					now += (DateTime.Now - started).TotalSeconds;
				return Math.Min(now, media.duration);
			}
			set
			{
				position = value;
				started = DateTime.Now;
			}
		}

		public void play()
		{
			if(media == null || playing)
				return;
			started = DateTime.Now;
			playing = true;
		}

		public void pause()
		{
			position = currentPosition;
			playing = false;
		}

		public void stop()
		{
			position = 0;
			playing = false;
		}
	}
}
