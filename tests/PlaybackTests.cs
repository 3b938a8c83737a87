/*
 * Drives frmMain through the Player helper: Add fills My Songs as file selection does, Click runs
 * a handler with no sender, and Wait pumps the message loop so the Media timer ticks while the
 * position moves with the clock. The timings assume each test song lasts three seconds and that
 * Position truncates to whole seconds, so a 1.3 s wait reads as 1.
 */
using System.Windows.Forms;
using Xunit;

namespace belsavia.Tests
{
	/// <summary>
	/// Playing songs through frmMain and its Media.
	/// </summary>
	public class PlaybackTests
	{
		[Fact]
		public void PlayingShowsTheSongAndMovesTheProgress()
		{
			using(Player p = new Player())
			{
				// Adding while nothing plays is expected to load the first song at once, so the
				// labels and duration are checked without any Play click.
				p.Add(Player.One, Player.Two);
				Assert.Equal("Now Playing: one.mp3", p.Get<StatusBarPanel>("staNowPlaying").Text);
				Assert.Equal("one.mp3", p.Get<Label>("lblNowPlayingSmall").Text);
				Assert.Equal("Duration: 00:00:03", p.Get<StatusBarPanel>("staDuration").Text);
				p.Wait(1300);
				Assert.Equal("Current Position: 00:00:01", p.Get<StatusBarPanel>("staPosition").Text);
				Assert.Equal(1, p.Get<HScrollBar>("barProgress").Value);
				Assert.Equal(1, p.Get<HScrollBar>("barProgressSmall").Value);
				// the song ends by itself and the next one plays
				p.Wait(2500);
				// The waits add up to about 1.3 + 2.5 = 3.8 s, which is past the three-second end,
				// so index 1 should be playing by now.
				Assert.Equal(1, p.Current);
				Assert.Equal("Duration: 00:00:03", p.Get<StatusBarPanel>("staDuration").Text);
				Assert.Equal("Now Playing: two.wma", p.Get<StatusBarPanel>("staNowPlaying").Text);
			}
		}

		/// <summary>
		/// Each row gives the option, the index to start from (1 is reached through btnNext) and
		/// the index expected after the song ends. Repeat replays 0, repeat-all wraps from the last
		/// song to 0, and random with two songs is expected to pick the other one.
		/// </summary>
		[Theory]
		[InlineData("chkRepeat", 0, 0)]
		[InlineData("chkRepeatAll", 1, 0)]
		[InlineData("chkRandom", 0, 1)]
		public void TheEndOfASongPlaysTheOneItsOptionsPick(string option, int from, int next)
		{
			using(Player p = new Player())
			{
				p.Add(Player.One, Player.Two);
				if(from == 1)
					p.Click("btnNext_Click");
				p.Get<CheckBox>(option).Checked = true;
				p.Finish();
				Assert.Equal(next, p.Current);
				p.Wait(1100);
				// A position of at least 1 after 1.1 s shows that the picked song is playing, not
				// merely selected.
				Assert.True(p.Media.Position >= 1);
			}
		}

		[Fact]
		public void PlaybackStopsAtTheFirstSongAfterTheLast()
		{
			using(Player p = new Player())
			{
				p.Add(Player.One, Player.Two);
				p.Click("btnNext_Click");
				p.Finish();
				Assert.Equal(0, p.Current);
				p.Wait(1200);
				// The position is still 0 after 1.2 s, so the wrapped-to first song is loaded but
				// not started.
				Assert.Equal(0, p.Media.Position);
				Assert.Equal(0, p.Current);
			}
		}

		[Fact]
		public void ABadFileIsTaggedAndSkipped()
		{
			using(Player p = new Player())
			{
				p.Add(Player.Bad, Player.One);
				// The unreadable file keeps its slot with a prefix, and play moves on to index 1.
				Assert.Equal("BAD MEDIA FORMAT ->bad.mp3", p.Songs.Items[0]);
				Assert.Equal(1, p.Current);
				Assert.Equal("one.mp3", p.Get<Label>("lblNowPlaying").Text);
			}
		}

		[Fact]
		public void PauseHoldsThePositionUntilResumedAndStopRewinds()
		{
			using(Player p = new Player())
			{
				p.Add(Player.One);
				p.Click("btnPause_Click");
				Assert.True(p.Media.Pause);
				p.Wait(1200);
				// The song was paused right after it started, so the truncated position stays 0
				// however long the wait.
				Assert.Equal(0, p.Media.Position);
				p.Click("btnPause_Click");
				p.Wait(1200);
				Assert.Equal(1, p.Media.Position);
				p.Click("btnStop_Click");
				// Media's Pause setter ignores true while its timer is off, and Stop turned it
				// off, so this press is expected to leave Pause false and the position at 0.
				p.Click("btnPause_Click");
				p.Wait(1200);
				Assert.False(p.Media.Pause);
				Assert.Equal(0, p.Media.Position);
				// play starts the current song again
				p.Click("btnPlay_Click");
				p.Wait(1200);
				Assert.Equal(1, p.Media.Position);
			}
		}

		[Fact]
		public void SkipsStopShortOfEitherEndAndTheBarsSeek()
		{
			using(Player p = new Player())
			{
				p.Add(Player.One);
				p.Click("btnSkipForward_Click");
				// From 0 in a three-second song, skip forward lands at 2, one second short of the
				// end, and skip back from 2 lands at 1.
				Assert.Equal(2, p.Media.Position);
				p.Click("btnSkipBack_Click");
				Assert.Equal(1, p.Media.Position);
				HScrollBar bar = p.Get<HScrollBar>("barProgressSmall");
				bar.Value = 2;
				// The small view's bar is passed as the sender to the full bar's scroll handler,
				// and the seek is expected to follow its value of 2.
				p.Call("barProgress_Scroll", bar, new ScrollEventArgs(ScrollEventType.ThumbPosition, 2));
				Assert.Equal(2, p.Media.Position);
			}
		}

		[Fact]
		public void NextAndPriorWrapAndPlayTakesTheSelection()
		{
			using(Player p = new Player())
			{
				p.Add(Player.One, Player.Two);
				// From index 0, Prior wraps to the last song (1), and Next from 1 wraps back to 0.
				p.Click("btnPrior_Click");
				Assert.Equal(1, p.Current);
				p.Click("btnNext_Click");
				Assert.Equal(0, p.Current);
				p.Songs.SelectedIndex = 1;
				p.Click("btnPlay_Click");
				Assert.Equal("two.wma", p.Get<Label>("lblNowPlaying").Text);
				p.Songs.SelectedIndex = 0;
				p.Click("lbSongs_DoubleClick");
				Assert.Equal("one.mp3", p.Get<Label>("lblNowPlaying").Text);
			}
		}

		[Fact]
		public void MuteRemembersTheVolumeAndMovingTheBarUnmutes()
		{
			using(Player p = new Player())
			{
				TrackBar volume = p.Get<TrackBar>("tbVol");
				CheckBox mute = p.Get<CheckBox>("chkMute");
				volume.Value = 600;
				mute.Checked = true;
				Assert.Equal(0, volume.Value);
				mute.Checked = false;
				Assert.Equal(600, volume.Value);
				mute.Checked = true;
				// Mute drops the bar to 0 and remembers 600 for unmuting, and moving the bar while
				// muted clears the mute.
				volume.Value = 300;
				Assert.False(mute.Checked);
			}
		}

		[Fact]
		public void RandomTurnsTheRepeatsOffAndTheRepeatsExcludeEachOther()
		{
			using(Player p = new Player())
			{
				CheckBox repeat = p.Get<CheckBox>("chkRepeat");
				CheckBox repeatAll = p.Get<CheckBox>("chkRepeatAll");
				repeat.Checked = true;
				// Checking repeat-all unchecks repeat, and random then unchecks and disables both
				// until it is cleared.
				repeatAll.Checked = true;
				Assert.False(repeat.Checked);
				p.Get<CheckBox>("chkRandom").Checked = true;
				Assert.False(repeatAll.Checked);
				Assert.False(repeat.Enabled || repeatAll.Enabled);
				p.Get<CheckBox>("chkRandom").Checked = false;
				Assert.True(repeat.Enabled && repeatAll.Enabled);
			}
		}

		[Fact]
		public void MediaOpensNothingFromABadFileAndFormatsHours()
		{
			Media media = new Media();
			// The bad file opens as no media, so Duration gives -1, Play returns before starting
			// the timer, and the Pause setter ignores true while that timer is off.
			media.Open(Player.Bad);
			Assert.Equal(-1, media.Duration());
			media.Play();
			media.Pause = true;
			Assert.False(media.Pause);
			// For 3725 s: 3725 / 3600 is 1 hour, 3725 / 60 % 60 is 2 minutes and 3725 % 60 is 5
			// seconds.
			Assert.Equal("01:02:05", media.SecondsToTime(3725));
		}
	}
}
