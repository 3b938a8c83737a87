using System;
using System.Windows.Forms;

namespace belsavia
{
	/// <summary>
	/// Handles the position reports of Media.
	/// </summary>
	public delegate void PositionEventHandler(object sender, PositionChangedEventArgs e);

	/// <summary>
	/// The position reached by the playing song.
	/// </summary>
	public class PositionChangedEventArgs : EventArgs
	{
		/// <summary>
		/// Whole seconds played.
		/// </summary>
		public int newPosition;

		public PositionChangedEventArgs(int newPosition)
		{
			this.newPosition = newPosition;
		}
	}

	/// <summary>
	/// Plays one song at a time in the Windows Media Player control, and reports the position
	/// about once a second while it plays.
	/// </summary>
	public class Media
	{
		public event PositionEventHandler PositionChanged;
		private WMPLib.WindowsMediaPlayer player = new WMPLib.WindowsMediaPlayer();
		// runs only while a song plays, on the thread of the form that made the Media
		private Timer timer = new Timer();
		private bool paused = false;

		public Media()
		{
			timer.Interval = 1000;
			timer.Tick += new EventHandler(timer_Tick);
		}

		/// <summary>
		/// Reports the position of the playing song.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void timer_Tick(object sender, EventArgs e)
		{
			if(PositionChanged != null)
				PositionChanged(this, new PositionChangedEventArgs(Position));
		}

		/// <summary>
		/// Loads the file into the player.
		/// </summary>
		/// <param name="filename"></param>
		public void Open(string filename)
		{
			player.URL = filename;
		}

		/// <summary>
		/// Unloads the file, if any.
		/// </summary>
		public void Close()
		{
			Stop();
			player.close();
		}

		/// <summary>
		/// Plays the loaded file, if it could be opened.
		/// </summary>
		public void Play()
		{
			if(player.currentMedia == null)
				return;
			player.controls.play();
			paused = false;
			timer.Start();
		}

		/// <summary>
		/// Stops playing and goes back to the start.
		/// </summary>
		public void Stop()
		{
			player.controls.stop();
			paused = false;
			timer.Stop();
		}

		/// <summary>
		/// True pauses the playing song where it is; false resumes it only when it was paused.
		/// </summary>
		public bool Pause
		{
			get
			{
				return paused;
			}
			set
			{
				if(value && timer.Enabled)
				{
					player.controls.pause();
					timer.Stop();
					paused = true;
				}
				else if(!value && paused)
				{
					player.controls.play();
					timer.Start();
					paused = false;
				}
			}
		}

		/// <summary>
		/// Whole seconds played; setting it moves there, and plays on if the song was playing.
		/// </summary>
		public int Position
		{
			get
			{
				return (int)player.controls.currentPosition;
			}
			set
			{
				player.controls.currentPosition = value;
			}
		}

		/// <summary>
		/// Whole seconds of the loaded file, or -1 when it could not be opened.
		/// </summary>
		/// <returns></returns>
		public int Duration()
		{
			if(player.currentMedia == null)
				return -1;
			return (int)player.currentMedia.duration;
		}

		/// <summary>
		/// The volume from 0 to 1000; the player takes 0 to 100.
		/// </summary>
		public int Volume
		{
			set
			{
				player.settings.volume = value / 10;
			}
		}

		/// <summary>
		/// Formats seconds as HH:MM:SS.
		/// </summary>
		/// <param name="seconds"></param>
		/// <returns></returns>
		public string SecondsToTime(int seconds)
		{
			return String.Format("{0:00}:{1:00}:{2:00}", seconds / 3600, seconds / 60 % 60, seconds % 60);
		}
	}
}
