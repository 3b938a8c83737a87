/*
 * Round-trips settings through tordevel.ini by closing one form and making a second, which is
 * expected to read them back as it is built. IniFile's own reading and writing are checked on temp
 * files. The form tests delete the ini in finally, so no saved state reaches other tests.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace belsavia.Tests
{
	/// <summary>
	/// Settings kept in tordevel.ini between runs, and the IniFile that keeps them.
	/// </summary>
	public class SettingsTests
	{
		[Fact]
		public void ClosingSavesWhatTheNextStartLoads()
		{
			try
			{
				using(Player p = new Player())
				{
					p.Get<CheckBox>("chkRandom").Checked = true;
					p.Get<CheckBox>("chkRecurse").Checked = true;
					p.Get<CheckBox>("chkClearFirst").Checked = false;
					p.Get<CheckBox>("chkRememberSongs").Checked = true;
					p.Call("DoFore", Color.FromArgb(255, 200, 10, 20));
					p.Call("DoBack", Color.FromArgb(255, 30, 40, 50));
					p.Add(Player.One, Player.Two);
					p.Songs.SelectedIndex = 1;
					// The form is shown before it is resized and closed, so closing saves the 800
					// by 400 size.
					p.Form.Show();
					p.Form.Size = new Size(800, 400);
					p.Form.Close();
				}
				using(Player p = new Player())
				{
					Assert.True(p.Get<CheckBox>("chkRandom").Checked && p.Get<CheckBox>("chkRecurse").Checked);
					Assert.False(p.Get<CheckBox>("chkClearFirst").Checked || p.Get<CheckBox>("chkRepeat").Checked);
					// The fore colour set through DoFore comes back as the play button's back
					// colour.
					Assert.Equal(Color.FromArgb(255, 200, 10, 20).ToArgb(), p.Get<Button>("btnPlay").BackColor.ToArgb());
					Assert.Equal(Color.FromArgb(255, 30, 40, 50).ToArgb(), p.Form.BackColor.ToArgb());
					Assert.Equal(new Size(800, 400), p.Form.Size);
					Assert.Equal(new object[] { "one.mp3", "two.wma" }, p.Names);
					Assert.Equal(1, p.Songs.SelectedIndex);
					Assert.Equal(1, p.Current);
				}
			}
			finally
			{
				File.Delete(Player.Ini);
			}
		}

		[Fact]
		public void WithoutRememberMySongsNoPlaylistIsSaved()
		{
			try
			{
				using(Player p = new Player())
				{
					p.Get<CheckBox>("chkRememberSongs").Checked = false;
					p.Add(Player.One);
					p.Form.Show();
					p.Form.Close();
				}
				// An empty song0 means that no playlist key was written.
				Assert.Equal("", new IniFile(Player.Ini).IniReadValue("SongPlaylist", "song0"));
				using(Player p = new Player())
				{
					Assert.False(p.Get<CheckBox>("chkRememberSongs").Checked);
					Assert.Empty(p.Songs.Items);
				}
			}
			finally
			{
				File.Delete(Player.Ini);
			}
		}

		[Fact]
		public void MissingFileSectionOrKeyReadsEmpty()
		{
			string path = Path.GetTempFileName();
			// GetTempFileName creates the file, so deleting it sets up the missing-file case.
			File.Delete(path);
			IniFile ini = new IniFile(path);
			Assert.Equal("", ini.IniReadValue("AppSettings", "winHeight"));
			File.WriteAllText(path, "[AppSettings]\nwinHeight=245\n[SongSettings]\nsongCount=3\n");
			// A key that exists only in another section reads empty, because each header line
			// resets the in-section match.
			Assert.Equal("", ini.IniReadValue("SongPlaylist", "winHeight"));
			Assert.Equal("", ini.IniReadValue("AppSettings", "songCount"));
			// Section and key names match without regard to case.
			Assert.Equal("245", ini.IniReadValue("appsettings", "WINHEIGHT"));
			File.Delete(path);
		}

		[Fact]
		public void WritingReplacesInPlaceOrAddsKeyAndSection()
		{
			string path = Path.GetTempFileName();
			File.Delete(path);
			IniFile ini = new IniFile(path);
			// The first write creates the file, and the second adds [SongSettings] at the end.
			// winWidth goes after AppSettings' last line, ahead of [SongSettings]. Rewriting
			// winHeight removes it at index 1 and inserts the new line in the same place.
			ini.IniWriteValue("AppSettings", "winHeight", "245");
			ini.IniWriteValue("SongSettings", "songCount", "1");
			ini.IniWriteValue("AppSettings", "winWidth", "725");
			ini.IniWriteValue("AppSettings", "winHeight", "300");
			Assert.Equal(new string[] { "[AppSettings]", "winHeight=300", "winWidth=725", "[SongSettings]", "songCount=1" }, File.ReadAllLines(path));
			File.Delete(path);
		}
	}
}
