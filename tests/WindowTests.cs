/*
 * Checks the window's look and layout through its handlers and controls. Dialog text is read with
 * Player.Answer, and keys are pressed by calling the form's KeyDown handler with Alt added.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace belsavia.Tests
{
	/// <summary>
	/// The window itself: its look, its views and its messages.
	/// </summary>
	public class WindowTests
	{
		[Fact]
		public void TheWindowOpensWithItsIconAndTitle()
		{
			using(Player p = new Player())
			{
				p.Form.Show();
				Assert.Equal(new Size(16, 16), p.Form.Icon.Size);
				Assert.Equal("Chalk Creek Media Player", p.Form.Text);
			}
		}

		[Fact]
		public void RandomColoursRepaintTheButtonsAndTheBack()
		{
			using(Player p = new Player())
			{
				Color fore = p.Get<Panel>("pnlProgress").BackColor, back = p.Form.BackColor;
				// The random-colours menu item picks a new fore colour, shared by the progress
				// panel and the small play button, and a new back colour, shared by the form and
				// the list.
				p.Get<MenuItem>("menuItem3").PerformClick();
				Assert.NotEqual(fore, p.Get<Panel>("pnlProgress").BackColor);
				Assert.Equal(p.Get<Panel>("pnlProgress").BackColor, p.Get<Button>("btnPlaySmall").BackColor);
				Assert.NotEqual(back, p.Form.BackColor);
				Assert.Equal(p.Form.BackColor, p.Songs.BackColor);
			}
		}

		[Fact]
		public void TheSmallViewPlaysAndGoesBackToFullSize()
		{
			using(Player p = new Player())
			{
				p.Add(Player.One, Player.Two);
				p.Form.Show();
				Size full = p.Form.Size;
				p.Get<Button>("btnSmallView").PerformClick();
				Assert.True(p.Get<Panel>("pnlSmall").Visible);
				// The small view shrinks the window to under 100 pixels high, and Upsize is
				// expected to restore the exact earlier size.
				Assert.True(p.Form.Height < 100);
				p.Get<Button>("btnNextSmall").PerformClick();
				Assert.Equal("two.wma", p.Get<Label>("lblNowPlayingSmall").Text);
				p.Get<Button>("btnUpsize").PerformClick();
				Assert.False(p.Get<Panel>("pnlSmall").Visible);
				Assert.Equal(full, p.Form.Size);
			}
		}

		[Fact]
		public void OpeningAPanelGrowsTheWindowAndClosingAllShrinksIt()
		{
			using(Player p = new Player())
			{
				// label1 toggles the volume panel between 96 and 20 pixels. While any of the three
				// panels is open, the window stays at least 240 high. Here label6 and label4 open
				// two more, label1 closes volume while those stay open, then both close, which
				// returns the height to 164.
				p.Click("label1_Click");
				Assert.Equal(96, p.Get<Panel>("pnlVolume").Height);
				Assert.True(p.Form.Height >= 240);
				p.Click("label6_Click");
				p.Click("label4_Click");
				p.Click("label1_Click");
				Assert.Equal(20, p.Get<Panel>("pnlVolume").Height);
				Assert.True(p.Form.Height >= 240);
				p.Click("label6_Click");
				p.Click("label4_Click");
				Assert.Equal(164, p.Form.Height);
			}
		}

		[Fact]
		public void AboutShowsItsMessage()
		{
			using(Player p = new Player())
				Assert.StartsWith("Thank you for using the Chalk Creek Software Media player.", Player.Answer(() => p.Click("btnHelp_Click"), Player.Ok));
		}

		[Fact]
		public void TheGreetingNeedsItsKeysInOrder()
		{
			using(Player p = new Player())
			{
				Keys[] wrong = { Keys.J, Keys.A, Keys.X, Keys.N, Keys.E }, right = { Keys.J, Keys.A, Keys.N, Keys.E };
				// The X breaks the sequence, so no dialog opens and Answer returns null. The
				// unbroken sequence opens the greeting.
				Assert.Null(Player.Answer(() => Press(p, wrong), Player.Ok));
				Assert.Equal("Jane Doe -- my angel :)", Player.Answer(() => Press(p, right), Player.Ok));
			}
		}

		/// <summary>
		/// Presses each key with Alt held.
		/// </summary>
		/// <param name="p"></param>
		/// <param name="keys"></param>
		private static void Press(Player p, Keys[] keys)
		{
			foreach(Keys key in keys)
				p.Call("frmMain_KeyDown", p.Form, new KeyEventArgs(key | Keys.Alt));
		}
	}
}
