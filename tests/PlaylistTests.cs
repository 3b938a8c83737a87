/*
 * Fills My Songs through the form's folder, file and saved-playlist paths, then checks the list
 * order, the current index and which song loads. Dialogs are answered by Player.Answer, whose
 * timer fires while the handler runs. The saved-playlist cases write tordevel.ini beside the
 * program before the form is made, and delete it in finally so later tests start with no saved
 * settings.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace belsavia.Tests
{
	/// <summary>
	/// Filling and editing My Songs.
	/// </summary>
	public class PlaylistTests
	{
		/// <summary>
		/// Makes an empty folder under the temp folder.
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		private static string Folder(string name)
		{
			// Any folder left over from an earlier run is deleted, so each folder starts empty.
			string path = Path.Combine(Path.GetTempPath(), "belsavia-" + name);
			if(Directory.Exists(path))
				Directory.Delete(path, true);
			Directory.CreateDirectory(path);
			return path;
		}

		/// <summary>
		/// Chooses path in the folder dialog and adds it through "add music by directory".
		/// </summary>
		/// <param name="p"></param>
		/// <param name="path"></param>
		/// <returns>the message shown, if any</returns>
		private static string AddFolder(Player p, string path)
		{
			p.Get<FolderBrowserDialog>("dlgSelectDirectory").SelectedPath = path;
			string message = Player.Answer(() => p.Click("btnSelect_Click"), Player.Ok);
			// Answer returns the text of the last dialog. When that text is the folder dialog's
			// own title, no message box followed, so null is returned.
			return message == "Browse For Folder" ? null : message;
		}

		[Fact]
		public void ADirectoryAddsItsMp3sElseItsWmas()
		{
			string both = Folder("both"), wmas = Folder("wmas"), empty = Folder("empty");
			File.Copy(Player.One, Path.Combine(both, "one.mp3"));
			File.Copy(Player.Two, Path.Combine(both, "two.wma"));
			File.Copy(Player.Two, Path.Combine(wmas, "two.wma"));
			using(Player p = new Player())
			{
				// A folder that holds both kinds adds only its mp3s. chkClearFirst starts checked,
				// so each add replaces the list.
				AddFolder(p, both);
				Assert.Equal(new object[] { "one.mp3" }, p.Names);
				Assert.Equal("one.mp3", p.Get<Label>("lblNowPlaying").Text);
				AddFolder(p, wmas);
				Assert.Equal(new object[] { "two.wma" }, p.Names);
				// With clear-first unchecked, adds append to the list, and adding the same folder
				// again adds its wma a second time.
				p.Get<CheckBox>("chkClearFirst").Checked = false;
				AddFolder(p, both);
				Assert.Equal(new object[] { "two.wma", "one.mp3" }, p.Names);
				AddFolder(p, wmas);
				Assert.Equal(new object[] { "two.wma", "one.mp3", "two.wma" }, p.Names);
				p.Get<CheckBox>("chkClearFirst").Checked = true;
				// The empty folder brings up the message, and because clear-first is checked the
				// list is still emptied.
				Assert.Equal("No mp3s or wmas in that directory.", AddFolder(p, empty));
				Assert.Empty(p.Songs.Items);
				// the emptied list has no current song, so the next songs added play
				p.Get<CheckBox>("chkClearFirst").Checked = false;
				AddFolder(p, both);
				Assert.Equal("one.mp3", p.Get<Label>("lblNowPlaying").Text);
			}
		}

		[Fact]
		public void ARecursiveDirectoryAddsAllSubfoldersAndLoadsTheFirstSong()
		{
			string top = Folder("tree");
			Directory.CreateDirectory(Path.Combine(top, "a", "b"));
			File.Copy(Player.One, Path.Combine(top, "one.mp3"));
			File.Copy(Player.Two, Path.Combine(top, "a", "b", "two.wma"));
			using(Player p = new Player())
			{
				p.Get<CheckBox>("chkRecurse").Checked = true;
				AddFolder(p, top);
				// With recursion on, the top folder's song comes before the one two levels down.
				Assert.Equal(new object[] { "one.mp3", "two.wma" }, p.Names);
				Assert.Equal(0, p.Current);
				Assert.Equal("one.mp3", p.Get<Label>("lblNowPlaying").Text);
				p.Wait(1200);
				// The position is still 0 after 1.2 s, so the first song is loaded and named but
				// not started.
				Assert.Equal(0, p.Media.Position);
			}
		}

		[Fact]
		public void IndividualFilesAreAddedAndTheFirstPlays()
		{
			using(Player p = new Player())
			{
				// else Mono's dialog opens at the folder it last used, or the Desktop, and stops to say when that is gone
				p.Get<OpenFileDialog>("dlgSelectMultiple").InitialDirectory = Player.MediaDir;
				// The dialog's editable combo box is its file-name field. Two quoted paths typed
				// there select both files before the accept button is clicked.
				Player.Answer(() => p.Click("btnSelectIndividual_Click"), dialog =>
				{
					foreach(Control control in dialog.Controls)
						if(control is ComboBox && ((ComboBox)control).DropDownStyle == ComboBoxStyle.DropDown)
							control.Text = "\"" + Player.One + "\" \"" + Player.Two + "\"";
					Player.Ok(dialog);
				});
				Assert.Equal(new object[] { "one.mp3", "two.wma" }, p.Names);
				Assert.Equal("one.mp3", p.Get<Label>("lblNowPlaying").Text);
			}
		}

		[Fact]
		public void SongsMoveUpAndDownWrappingAndThePlayingSongIsFollowed()
		{
			using(Player p = new Player())
			{
				p.Add(Player.One, Player.Two, Player.Bad);
				p.Songs.SelectedIndex = 0;
				// The list starts as [one, two, bad] with index 0 current. Moving the first song
				// up swaps it with the last, giving [bad, two, one], and the current index follows
				// it to 2.
				p.Click("btnUp_Click");
				Assert.Equal(new object[] { "bad.mp3", "two.wma", "one.mp3" }, p.Names);
				Assert.Equal(2, p.Current);
				// The Down key moves the playing song from the end back to index 0, and btnDown
				// then moves it to 1, with the current index following each time.
				p.Call("lbSongs_KeyUp", null, new KeyEventArgs(Keys.Down));
				Assert.Equal("one.mp3", p.Songs.Items[0]);
				Assert.Equal(0, p.Current);
				p.Click("btnDown_Click");
				Assert.Equal(1, p.Current);
				p.Click("btnClear_Click");
				Assert.Empty(p.Songs.Items);
				Assert.Equal(-1, p.Current);
			}
		}

		[Fact]
		public void RemovingASongKeepsTheIndexOnThePlayingSong()
		{
			using(Player p = new Player())
			{
				p.Add(Player.One, Player.Two, Player.One);
				p.Songs.SelectedIndex = 1;
				p.Click("btnPlay_Click");
				p.Songs.SelectedIndex = 0;
				// two.wma at index 1 is playing, so removing index 0 before it must shift the
				// current index down to 0.
				p.Click("btndel_Click");
				Assert.Equal("two.wma", p.Songs.Items[p.Current]);
				// removing the playing song plays the next one
				p.Songs.SelectedIndex = p.Current;
				p.Call("lbSongs_KeyUp", null, new KeyEventArgs(Keys.Delete));
				Assert.Equal(new object[] { "one.mp3" }, p.Names);
				Assert.Equal(0, p.Current);
				Assert.Equal("one.mp3", p.Get<Label>("lblNowPlaying").Text);
			}
		}

		[Fact]
		public void PlayWithNoCurrentSongDoesNothing()
		{
			try
			{
				// The saved playlist holds one song, but its saved index of -1 leaves no current
				// song for Play to start.
				File.WriteAllText(Player.Ini, "[AppSettings]\nrememberSongs=Y\n[SongSettings]\nsongIndex=-1\nsongCount=1\n[SongPlaylist]\nsong0=" + Player.One + "\n");
				using(Player p = new Player())
				{
					p.Click("btnPlay_Click");
					Assert.Equal(-1, p.Current);
					Assert.Equal("-- Idle --", p.Get<Label>("lblNowPlaying").Text);
				}
			}
			finally
			{
				File.Delete(Player.Ini);
			}
		}

		[Fact]
		public void ASavedIndexFollowsItsSongAmongTheFilesStillThere()
		{
			try
			{
				// song1 names a file that is gone, so only song0 loads and the saved index 1
				// matches no song. Current is therefore -1, and Next moves it to 0.
				File.WriteAllText(Player.Ini, "[AppSettings]\nrememberSongs=Y\n[SongSettings]\nsongIndex=1\nsongCount=2\n[SongPlaylist]\nsong0=" + Player.One + "\nsong1=" + Player.One + ".gone\n");
				using(Player p = new Player())
				{
					Assert.Equal(-1, p.Current);
					p.Click("btnNext_Click");
					Assert.Equal(0, p.Current);
				}
				// a song gone from before the saved one moves it up
				File.WriteAllText(Player.Ini, "[AppSettings]\nrememberSongs=Y\n[SongSettings]\nsongIndex=1\nsongCount=3\n[SongPlaylist]\nsong0=" + Player.One + ".gone\nsong1=" + Player.Two + "\nsong2=" + Player.One + "\n");
				// With song0 gone, the saved index 1 (two.wma) becomes 0 among the two files still
				// there.
				using(Player p = new Player())
				{
					Assert.Equal(0, p.Current);
					Assert.Equal("two.wma", p.Songs.SelectedItem);
				}
			}
			finally
			{
				File.Delete(Player.Ini);
			}
		}

		[Fact]
		public void BadSongsAreTriedOnceAPassAndOnlyGoodOnesPlay()
		{
			using(Player p = new Player())
			{
				p.Add(Player.Bad);
				Assert.Equal(new object[] { "BAD MEDIA FORMAT ->bad.mp3" }, p.Names);
				// Clear-first is still on, so this add gives [one, bad]. With repeat-all, each end
				// of one tries bad, skips it and wraps to 0, and the prefix is never added a
				// second time.
				p.Add(Player.One, Player.Bad);
				p.Get<CheckBox>("chkRepeatAll").Checked = true;
				for(int pass = 0; pass < 2; pass++)
				{
					p.Finish();
					Assert.Equal(0, p.Current);
					Assert.Equal("BAD MEDIA FORMAT ->bad.mp3", p.Songs.Items[1]);
				}
			}
		}
	}
}
