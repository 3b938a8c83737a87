/*
 * Plays mp3 and wma files through a Media object from a single window that keeps its playlist as
 * two parallel lists: full paths in my_songs and file names in lbSongs. Buttons, keys and list
 * clicks pick an index into those lists and hand its path to startMedia, which opens, plays and
 * labels the track. Media raises position events that drive the progress bars and, at the end of a
 * track, choose the next one. Options, colors, window size and the playlist are read from an INI
 * file beside the executable at startup and written back when the form closes.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace belsavia
{
	/// <summary>
	/// Summary description for frmMain.
	/// </summary>
	public class frmMain : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Created with the form, so it already exists when the constructor sets the volume and
		/// hooks the position event.
		/// </summary>
		private Media media = new Media();
		private System.Windows.Forms.Button btnPlay;
		private System.Windows.Forms.StatusBarPanel staDuration;
		private System.Windows.Forms.StatusBarPanel staPosition;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button btnSelect;
		private System.Windows.Forms.FolderBrowserDialog dlgSelectDirectory;
		/// <summary>
		/// Kept in step with lbSongs.Items: entry i here is the full path of the file whose name is
		/// entry i in the list box, so every add, remove and swap changes both lists at the same
		/// index.
		/// </summary>
		private System.Collections.ArrayList my_songs;
		/// <summary>
		/// Index into my_songs of the current track, or -1 when there is none; clearing the
		/// playlist resets it to -1 and next/prior treat -1 as the place before the first song.
		/// </summary>
		private int current_song_index = -1;
		private System.Windows.Forms.OpenFileDialog dlgSelectMultiple;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ListBox lbSongs;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TrackBar tbVol;
		private System.Windows.Forms.StatusBarPanel staNowPlaying;
		private System.Windows.Forms.Label lblNowPlaying;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.HScrollBar barProgress;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btnStop;
		private System.Windows.Forms.Button btnSelectIndividual;
		private System.Windows.Forms.Button btnNext;
		private System.Windows.Forms.Button btnPrior;
		private System.Windows.Forms.CheckBox chkMute;
		private System.Windows.Forms.StatusBar sbStatus;
		/// <summary>
		/// Last folder chosen in the directory dialog; btnSelectIndividual_Click opens its file
		/// dialog there once it is set.
		/// </summary>
		string my_path = "";
		private System.Windows.Forms.Panel pnlSaving;
		private System.Windows.Forms.Label lblSave;
		private System.Windows.Forms.ProgressBar pbFileSave;
		private System.Windows.Forms.Button btnDown;
		private System.Windows.Forms.Button btnUp;
		private System.Windows.Forms.Button btnPause;
		/// <summary>
		/// Volume in force before muting, restored when mute is cleared.
		/// </summary>
		private int non_muted = 0;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.ColorDialog dlgColor;
		private System.Windows.Forms.Panel pnlProgress;
		private System.Windows.Forms.Button btnClear;
		private System.Windows.Forms.Label lblNowPlayingSmall;
		private System.Windows.Forms.Button btnPauseSmall;
		private System.Windows.Forms.Button btnPriorSmall;
		private System.Windows.Forms.Button btnNextSmall;
		private System.Windows.Forms.Button btnStopSmall;
		private System.Windows.Forms.Button btnPlaySmall;
		private System.Windows.Forms.Button btnUpsize;
		private System.Windows.Forms.Button btnSmallView;
		private System.Windows.Forms.HScrollBar barProgressSmall;
		private System.Windows.Forms.Panel pnlSmall;
		/// <summary>
		/// The full-view height and width saved by btnSmallView_Click and restored by
		/// btnUpsize_Click.
		/// </summary>
		private int oldheight;
		private int oldwidth;
		private System.Windows.Forms.Button btnSkipForward;
		private System.Windows.Forms.Button btnSkipBack;
		private System.Windows.Forms.CheckBox chkRepeatAll;
		private System.Windows.Forms.CheckBox chkRepeat;
		private System.Windows.Forms.CheckBox chkRecurse;
		private System.Windows.Forms.CheckBox chkRandom;
		private System.Windows.Forms.CheckBox chkRememberSongs;
		private System.Windows.Forms.CheckBox chkClearFirst;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Button btnChangeColor;
		private System.Windows.Forms.ContextMenu cmColor;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.Button btnDel;
		private System.Windows.Forms.Panel pnlOptions;
		private System.Windows.Forms.Panel pnlVolume;
		private System.Windows.Forms.Panel pnlFiles;


		/// <summary>
		/// Characters matched in order by frmMain_KeyDown; angel_index counts how many have been
		/// matched so far.
		/// </summary>
		string my_angel = "JANE";
		int angel_index = 0;
		Random random = new Random();
		public frmMain()
		{
			// Visual styles are turned on before any control is created by InitializeComponent.
			Application.EnableVisualStyles();
			Application.DoEvents();
			InitializeComponent();
			my_songs = new ArrayList();
			my_path = "";
			current_song_index = -1;
			// The handler is attached before anything can play, so the very first track already
			// updates the bars.
			media.PositionChanged += new PositionEventHandler(Position_Tick);
			// Setting the value fires tbVol_ValueChanged, which pushes 1000 to media.Volume; the
			// INI settings loaded next do not change the volume.
			tbVol.Value = 1000;
			// Settings are loaded only after InitializeComponent, since loadSettings writes to the
			// check boxes, colors and playlist controls.
			if (System.IO.File.Exists(Application.StartupPath + "\\tordevel.ini"))
				loadSettings();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only a managed dispose releases the designer's component container.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmMain));
			this.btnPlay = new System.Windows.Forms.Button();
			this.sbStatus = new System.Windows.Forms.StatusBar();
			this.staNowPlaying = new System.Windows.Forms.StatusBarPanel();
			this.staDuration = new System.Windows.Forms.StatusBarPanel();
			this.staPosition = new System.Windows.Forms.StatusBarPanel();
			this.btnStop = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.btnSelect = new System.Windows.Forms.Button();
			this.dlgSelectDirectory = new System.Windows.Forms.FolderBrowserDialog();
			this.btnSelectIndividual = new System.Windows.Forms.Button();
			this.dlgSelectMultiple = new System.Windows.Forms.OpenFileDialog();
			this.label4 = new System.Windows.Forms.Label();
			this.lbSongs = new System.Windows.Forms.ListBox();
			this.label5 = new System.Windows.Forms.Label();
			this.tbVol = new System.Windows.Forms.TrackBar();
			this.pnlProgress = new System.Windows.Forms.Panel();
			this.lblNowPlaying = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.barProgress = new System.Windows.Forms.HScrollBar();
			this.label1 = new System.Windows.Forms.Label();
			this.btnNext = new System.Windows.Forms.Button();
			this.btnPrior = new System.Windows.Forms.Button();
			this.chkMute = new System.Windows.Forms.CheckBox();
			this.pnlSaving = new System.Windows.Forms.Panel();
			this.pbFileSave = new System.Windows.Forms.ProgressBar();
			this.lblSave = new System.Windows.Forms.Label();
			this.btnDown = new System.Windows.Forms.Button();
			this.btnUp = new System.Windows.Forms.Button();
			this.btnPause = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			this.dlgColor = new System.Windows.Forms.ColorDialog();
			this.btnClear = new System.Windows.Forms.Button();
			this.btnChangeColor = new System.Windows.Forms.Button();
			this.cmColor = new System.Windows.Forms.ContextMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.pnlSmall = new System.Windows.Forms.Panel();
			this.btnUpsize = new System.Windows.Forms.Button();
			this.btnPauseSmall = new System.Windows.Forms.Button();
			this.btnPriorSmall = new System.Windows.Forms.Button();
			this.btnNextSmall = new System.Windows.Forms.Button();
			this.btnStopSmall = new System.Windows.Forms.Button();
			this.btnPlaySmall = new System.Windows.Forms.Button();
			this.lblNowPlayingSmall = new System.Windows.Forms.Label();
			this.barProgressSmall = new System.Windows.Forms.HScrollBar();
			this.btnSmallView = new System.Windows.Forms.Button();
			this.btnSkipForward = new System.Windows.Forms.Button();
			this.btnSkipBack = new System.Windows.Forms.Button();
			this.pnlOptions = new System.Windows.Forms.Panel();
			this.label6 = new System.Windows.Forms.Label();
			this.chkRepeatAll = new System.Windows.Forms.CheckBox();
			this.chkRepeat = new System.Windows.Forms.CheckBox();
			this.chkRandom = new System.Windows.Forms.CheckBox();
			this.chkRememberSongs = new System.Windows.Forms.CheckBox();
			this.chkRecurse = new System.Windows.Forms.CheckBox();
			this.chkClearFirst = new System.Windows.Forms.CheckBox();
			this.pnlVolume = new System.Windows.Forms.Panel();
			this.pnlFiles = new System.Windows.Forms.Panel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.btnDel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.staNowPlaying)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.staDuration)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.staPosition)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbVol)).BeginInit();
			this.pnlProgress.SuspendLayout();
			this.pnlSaving.SuspendLayout();
			this.pnlSmall.SuspendLayout();
			this.pnlOptions.SuspendLayout();
			this.pnlVolume.SuspendLayout();
			this.pnlFiles.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnPlay
			// 
			this.btnPlay.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(60)), ((System.Byte)(146)), ((System.Byte)(174)));
			this.btnPlay.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnPlay.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnPlay.Location = new System.Drawing.Point(72, 61);
			this.btnPlay.Name = "btnPlay";
			this.btnPlay.Size = new System.Drawing.Size(48, 16);
			this.btnPlay.TabIndex = 1;
			this.btnPlay.Text = "play";
			this.btnPlay.Click += new System.EventHandler(this.btnPlay_Click);
			// 
			// sbStatus
			// 
			this.sbStatus.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.sbStatus.Location = new System.Drawing.Point(0, 106);
			this.sbStatus.Name = "sbStatus";
			this.sbStatus.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
																						this.staNowPlaying,
																						this.staDuration,
																						this.staPosition});
			this.sbStatus.ShowPanels = true;
			this.sbStatus.Size = new System.Drawing.Size(740, 22);
			this.sbStatus.TabIndex = 4;
			// 
			// staNowPlaying
			// 
			this.staNowPlaying.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			this.staNowPlaying.Text = "Now Playing:";
			this.staNowPlaying.Width = 424;
			// 
			// staDuration
			// 
			this.staDuration.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.staDuration.Text = "Duration: 00:00:00";
			this.staDuration.Width = 125;
			// 
			// staPosition
			// 
			this.staPosition.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.staPosition.Text = "Current Position: 00:00:00";
			this.staPosition.Width = 175;
			// 
			// btnStop
			// 
			this.btnStop.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(60)), ((System.Byte)(146)), ((System.Byte)(174)));
			this.btnStop.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnStop.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnStop.Location = new System.Drawing.Point(176, 61);
			this.btnStop.Name = "btnStop";
			this.btnStop.Size = new System.Drawing.Size(48, 16);
			this.btnStop.TabIndex = 3;
			this.btnStop.Text = "stop";
			this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label3.Location = new System.Drawing.Point(12, 7);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(171, 14);
			this.label3.TabIndex = 9;
			this.label3.Text = "Freeware Media Player Version 1.07";
			// 
			// btnSelect
			// 
			this.btnSelect.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(60)), ((System.Byte)(146)), ((System.Byte)(174)));
			this.btnSelect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnSelect.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnSelect.Location = new System.Drawing.Point(8, 20);
			this.btnSelect.Name = "btnSelect";
			this.btnSelect.Size = new System.Drawing.Size(156, 16);
			this.btnSelect.TabIndex = 6;
			this.btnSelect.Text = "add music by directory";
			this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
			// 
			// dlgSelectDirectory
			// 
			this.dlgSelectDirectory.Description = "Select Your Music Directory";
			this.dlgSelectDirectory.SelectedPath = "C:\\mp3\\";
			// 
			// btnSelectIndividual
			// 
			this.btnSelectIndividual.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(60)), ((System.Byte)(146)), ((System.Byte)(174)));
			this.btnSelectIndividual.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnSelectIndividual.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnSelectIndividual.Location = new System.Drawing.Point(8, 40);
			this.btnSelectIndividual.Name = "btnSelectIndividual";
			this.btnSelectIndividual.Size = new System.Drawing.Size(156, 16);
			this.btnSelectIndividual.TabIndex = 7;
			this.btnSelectIndividual.Text = "add individual music files";
			this.btnSelectIndividual.Click += new System.EventHandler(this.btnSelectIndividual_Click);
			// 
			// dlgSelectMultiple
			// 
			this.dlgSelectMultiple.Filter = "MP3 Files | *.mp3| WMA Files | *.wma";
			this.dlgSelectMultiple.Multiselect = true;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label4.Location = new System.Drawing.Point(8, 4);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(66, 14);
			this.label4.TabIndex = 16;
			this.label4.Text = "File Selection";
			this.label4.Click += new System.EventHandler(this.label4_Click);
			// 
			// lbSongs
			// 
			this.lbSongs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lbSongs.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(16)), ((System.Byte)(109)), ((System.Byte)(154)));
			this.lbSongs.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbSongs.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbSongs.ItemHeight = 11;
			this.lbSongs.Location = new System.Drawing.Point(524, 24);
			this.lbSongs.Name = "lbSongs";
			this.lbSongs.Size = new System.Drawing.Size(212, 79);
			this.lbSongs.TabIndex = 11;
			this.lbSongs.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lbSongs_KeyDown);
			this.lbSongs.DoubleClick += new System.EventHandler(this.lbSongs_DoubleClick);
			this.lbSongs.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lbSongs_KeyUp);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label5.Location = new System.Drawing.Point(528, 8);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(51, 14);
			this.label5.TabIndex = 18;
			this.label5.Text = "My Songs:";
			// 
			// tbVol
			// 
			this.tbVol.LargeChange = 200;
			this.tbVol.Location = new System.Drawing.Point(2, 10);
			this.tbVol.Maximum = 1000;
			this.tbVol.Name = "tbVol";
			this.tbVol.Orientation = System.Windows.Forms.Orientation.Vertical;
			this.tbVol.Size = new System.Drawing.Size(45, 75);
			this.tbVol.SmallChange = 100;
			this.tbVol.TabIndex = 5;
			this.tbVol.TickFrequency = 100;
			this.tbVol.TickStyle = System.Windows.Forms.TickStyle.Both;
			this.tbVol.ValueChanged += new System.EventHandler(this.tbVol_ValueChanged);
			// 
			// pnlProgress
			// 
			this.pnlProgress.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(60)), ((System.Byte)(146)), ((System.Byte)(174)));
			this.pnlProgress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlProgress.Controls.Add(this.lblNowPlaying);
			this.pnlProgress.Controls.Add(this.label2);
			this.pnlProgress.Controls.Add(this.barProgress);
			this.pnlProgress.Location = new System.Drawing.Point(4, 22);
			this.pnlProgress.Name = "pnlProgress";
			this.pnlProgress.Size = new System.Drawing.Size(508, 40);
			this.pnlProgress.TabIndex = 21;
			// 
			// lblNowPlaying
			// 
			this.lblNowPlaying.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblNowPlaying.Location = new System.Drawing.Point(11, 2);
			this.lblNowPlaying.Name = "lblNowPlaying";
			this.lblNowPlaying.Size = new System.Drawing.Size(477, 10);
			this.lblNowPlaying.TabIndex = 18;
			this.lblNowPlaying.Text = "-- Idle --";
			this.lblNowPlaying.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.Location = new System.Drawing.Point(15, 25);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(473, 12);
			this.label2.TabIndex = 17;
			this.label2.Text = "Track Progress";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// barProgress
			// 
			this.barProgress.Location = new System.Drawing.Point(7, 13);
			this.barProgress.Name = "barProgress";
			this.barProgress.Size = new System.Drawing.Size(489, 12);
			this.barProgress.TabIndex = 16;
			this.barProgress.Scroll += new System.Windows.Forms.ScrollEventHandler(this.barProgress_Scroll);
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(2, 4);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(48, 12);
			this.label1.TabIndex = 22;
			this.label1.Text = "Volume";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.label1.Click += new System.EventHandler(this.label1_Click);
			// 
			// btnNext
			// 
			this.btnNext.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(60)), ((System.Byte)(146)), ((System.Byte)(174)));
			this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnNext.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnNext.Location = new System.Drawing.Point(328, 61);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(48, 16);
			this.btnNext.TabIndex = 5;
			this.btnNext.Text = "next";
			this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
			// 
			// btnPrior
			// 
			this.btnPrior.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(60)), ((System.Byte)(146)), ((System.Byte)(174)));
			this.btnPrior.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnPrior.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnPrior.Location = new System.Drawing.Point(276, 61);
			this.btnPrior.Name = "btnPrior";
			this.btnPrior.Size = new System.Drawing.Size(48, 16);
			this.btnPrior.TabIndex = 4;
			this.btnPrior.Text = "prior";
			this.btnPrior.Click += new System.EventHandler(this.btnPrior_Click);
			// 
			// chkMute
			// 
			this.chkMute.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.chkMute.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.chkMute.Location = new System.Drawing.Point(9, 78);
			this.chkMute.Name = "chkMute";
			this.chkMute.Size = new System.Drawing.Size(44, 12);
			this.chkMute.TabIndex = 24;
			this.chkMute.Text = "Mute";
			this.chkMute.CheckedChanged += new System.EventHandler(this.chkMute_CheckedChanged);
			// 
			// pnlSaving
			// 
			this.pnlSaving.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.pnlSaving.BackColor = System.Drawing.Color.DarkSeaGreen;
			this.pnlSaving.Controls.Add(this.pbFileSave);
			this.pnlSaving.Controls.Add(this.lblSave);
			this.pnlSaving.Location = new System.Drawing.Point(12, 36);
			this.pnlSaving.Name = "pnlSaving";
			this.pnlSaving.Size = new System.Drawing.Size(706, 52);
			this.pnlSaving.TabIndex = 25;
			this.pnlSaving.Visible = false;
			// 
			// pbFileSave
			// 
			this.pbFileSave.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.pbFileSave.Location = new System.Drawing.Point(8, 36);
			this.pbFileSave.Name = "pbFileSave";
			this.pbFileSave.Size = new System.Drawing.Size(690, 12);
			this.pbFileSave.Step = 1;
			this.pbFileSave.TabIndex = 1;
			// 
			// lblSave
			// 
			this.lblSave.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lblSave.BackColor = System.Drawing.Color.Transparent;
			this.lblSave.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblSave.ForeColor = System.Drawing.Color.Yellow;
			this.lblSave.Location = new System.Drawing.Point(124, 4);
			this.lblSave.Name = "lblSave";
			this.lblSave.Size = new System.Drawing.Size(478, 32);
			this.lblSave.TabIndex = 0;
			this.lblSave.Text = "SAVING MY SONGS -- PLEASE WAIT";
			this.lblSave.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// btnDown
			// 
			this.btnDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnDown.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(60)), ((System.Byte)(146)), ((System.Byte)(174)));
			this.btnDown.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnDown.Font = new System.Drawing.Font("Wingdings 3", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(2)));
			this.btnDown.Location = new System.Drawing.Point(628, 6);
			this.btnDown.Name = "btnDown";
			this.btnDown.Size = new System.Drawing.Size(21, 18);
			this.btnDown.TabIndex = 27;
			this.btnDown.Text = "i";
			this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
			// 
			// btnUp
			// 
			this.btnUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnUp.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(60)), ((System.Byte)(146)), ((System.Byte)(174)));
			this.btnUp.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnUp.Font = new System.Drawing.Font("Wingdings 3", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(2)));
			this.btnUp.Location = new System.Drawing.Point(608, 6);
			this.btnUp.Name = "btnUp";
			this.btnUp.Size = new System.Drawing.Size(20, 18);
			this.btnUp.TabIndex = 28;
			this.btnUp.Text = "h";
			this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
			// 
			// btnPause
			// 
			this.btnPause.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(60)), ((System.Byte)(146)), ((System.Byte)(174)));
			this.btnPause.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnPause.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnPause.Location = new System.Drawing.Point(124, 61);
			this.btnPause.Name = "btnPause";
			this.btnPause.Size = new System.Drawing.Size(48, 16);
			this.btnPause.TabIndex = 2;
			this.btnPause.Text = "pause";
			this.btnPause.Click += new System.EventHandler(this.btnPause_Click);
			// 
			// btnHelp
			// 
			this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnHelp.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnHelp.Location = new System.Drawing.Point(192, 6);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(41, 16);
			this.btnHelp.TabIndex = 30;
			this.btnHelp.Text = "about";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// dlgColor
			// 
			this.dlgColor.FullOpen = true;
			// 
			// btnClear
			// 
			this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClear.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(60)), ((System.Byte)(146)), ((System.Byte)(174)));
			this.btnClear.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnClear.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnClear.ForeColor = System.Drawing.Color.Black;
			this.btnClear.Location = new System.Drawing.Point(700, 6);
			this.btnClear.Name = "btnClear";
			this.btnClear.Size = new System.Drawing.Size(36, 18);
			this.btnClear.TabIndex = 26;
			this.btnClear.Text = "clear";
			this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
			// 
			// btnChangeColor
			// 
			this.btnChangeColor.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(60)), ((System.Byte)(146)), ((System.Byte)(174)));
			this.btnChangeColor.ContextMenu = this.cmColor;
			this.btnChangeColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnChangeColor.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnChangeColor.Location = new System.Drawing.Point(8, 48);
			this.btnChangeColor.Name = "btnChangeColor";
			this.btnChangeColor.Size = new System.Drawing.Size(148, 18);
			this.btnChangeColor.TabIndex = 34;
			this.btnChangeColor.Text = "change player color";
			this.btnChangeColor.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnChangeColor_MouseUp);
			// 
			// cmColor
			// 
			this.cmColor.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					this.menuItem1,
																					this.menuItem2,
																					this.menuItem3});
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 0;
			this.menuItem1.Text = "Change Fore Color";
			this.menuItem1.Click += new System.EventHandler(this.btnPallette_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 1;
			this.menuItem2.Text = "Change Back Color";
			this.menuItem2.Click += new System.EventHandler(this.btnPaletteBack_Click);
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 2;
			this.menuItem3.Text = "Pick Random Fore/Back Color";
			this.menuItem3.Click += new System.EventHandler(this.btnRandomColor_Click);
			// 
			// pnlSmall
			// 
			this.pnlSmall.Controls.Add(this.btnUpsize);
			this.pnlSmall.Controls.Add(this.btnPauseSmall);
			this.pnlSmall.Controls.Add(this.btnPriorSmall);
			this.pnlSmall.Controls.Add(this.btnNextSmall);
			this.pnlSmall.Controls.Add(this.btnStopSmall);
			this.pnlSmall.Controls.Add(this.btnPlaySmall);
			this.pnlSmall.Controls.Add(this.lblNowPlayingSmall);
			this.pnlSmall.Controls.Add(this.barProgressSmall);
			this.pnlSmall.Location = new System.Drawing.Point(0, 0);
			this.pnlSmall.Name = "pnlSmall";
			this.pnlSmall.Size = new System.Drawing.Size(500, 36);
			this.pnlSmall.TabIndex = 35;
			this.pnlSmall.Visible = false;
			// 
			// btnUpsize
			// 
			this.btnUpsize.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(60)), ((System.Byte)(146)), ((System.Byte)(174)));
			this.btnUpsize.Font = new System.Drawing.Font("Courier New", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnUpsize.Location = new System.Drawing.Point(472, 8);
			this.btnUpsize.Name = "btnUpsize";
			this.btnUpsize.Size = new System.Drawing.Size(24, 24);
			this.btnUpsize.TabIndex = 25;
			this.btnUpsize.Text = "^";
			this.btnUpsize.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnUpsize.Click += new System.EventHandler(this.btnUpsize_Click);
			// 
			// btnPauseSmall
			// 
			this.btnPauseSmall.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(60)), ((System.Byte)(146)), ((System.Byte)(174)));
			this.btnPauseSmall.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnPauseSmall.Location = new System.Drawing.Point(36, 16);
			this.btnPauseSmall.Name = "btnPauseSmall";
			this.btnPauseSmall.Size = new System.Drawing.Size(20, 16);
			this.btnPauseSmall.TabIndex = 21;
			this.btnPauseSmall.Text = "''";
			this.btnPauseSmall.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.btnPauseSmall.Click += new System.EventHandler(this.btnPause_Click);
			// 
			// btnPriorSmall
			// 
			this.btnPriorSmall.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(60)), ((System.Byte)(146)), ((System.Byte)(174)));
			this.btnPriorSmall.Font = new System.Drawing.Font("Wingdings 3", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(2)));
			this.btnPriorSmall.Location = new System.Drawing.Point(420, 16);
			this.btnPriorSmall.Name = "btnPriorSmall";
			this.btnPriorSmall.Size = new System.Drawing.Size(24, 16);
			this.btnPriorSmall.TabIndex = 23;
			this.btnPriorSmall.Text = "v";
			this.btnPriorSmall.Click += new System.EventHandler(this.btnPrior_Click);
			// 
			// btnNextSmall
			// 
			this.btnNextSmall.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(60)), ((System.Byte)(146)), ((System.Byte)(174)));
			this.btnNextSmall.Font = new System.Drawing.Font("Wingdings 3", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(2)));
			this.btnNextSmall.Location = new System.Drawing.Point(444, 16);
			this.btnNextSmall.Name = "btnNextSmall";
			this.btnNextSmall.Size = new System.Drawing.Size(24, 16);
			this.btnNextSmall.TabIndex = 24;
			this.btnNextSmall.Text = "w";
			this.btnNextSmall.Click += new System.EventHandler(this.btnNext_Click);
			// 
			// btnStopSmall
			// 
			this.btnStopSmall.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(60)), ((System.Byte)(146)), ((System.Byte)(174)));
			this.btnStopSmall.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnStopSmall.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this.btnStopSmall.Location = new System.Drawing.Point(56, 16);
			this.btnStopSmall.Name = "btnStopSmall";
			this.btnStopSmall.Size = new System.Drawing.Size(20, 16);
			this.btnStopSmall.TabIndex = 22;
			this.btnStopSmall.Text = "X";
			this.btnStopSmall.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnStopSmall.Click += new System.EventHandler(this.btnStop_Click);
			// 
			// btnPlaySmall
			// 
			this.btnPlaySmall.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(60)), ((System.Byte)(146)), ((System.Byte)(174)));
			this.btnPlaySmall.Font = new System.Drawing.Font("Wingdings 3", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(2)));
			this.btnPlaySmall.Location = new System.Drawing.Point(16, 16);
			this.btnPlaySmall.Name = "btnPlaySmall";
			this.btnPlaySmall.Size = new System.Drawing.Size(20, 16);
			this.btnPlaySmall.TabIndex = 20;
			this.btnPlaySmall.Text = "u";
			this.btnPlaySmall.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btnPlaySmall.Click += new System.EventHandler(this.btnPlay_Click);
			// 
			// lblNowPlayingSmall
			// 
			this.lblNowPlayingSmall.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblNowPlayingSmall.Location = new System.Drawing.Point(48, 16);
			this.lblNowPlayingSmall.Name = "lblNowPlayingSmall";
			this.lblNowPlayingSmall.Size = new System.Drawing.Size(394, 10);
			this.lblNowPlayingSmall.TabIndex = 19;
			this.lblNowPlayingSmall.Text = "-- Idle --";
			this.lblNowPlayingSmall.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// barProgressSmall
			// 
			this.barProgressSmall.Location = new System.Drawing.Point(16, 2);
			this.barProgressSmall.Name = "barProgressSmall";
			this.barProgressSmall.Size = new System.Drawing.Size(453, 12);
			this.barProgressSmall.TabIndex = 17;
			this.barProgressSmall.Scroll += new System.Windows.Forms.ScrollEventHandler(this.barProgress_Scroll);
			// 
			// btnSmallView
			// 
			this.btnSmallView.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(60)), ((System.Byte)(146)), ((System.Byte)(174)));
			this.btnSmallView.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnSmallView.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnSmallView.Location = new System.Drawing.Point(336, 5);
			this.btnSmallView.Name = "btnSmallView";
			this.btnSmallView.Size = new System.Drawing.Size(176, 16);
			this.btnSmallView.TabIndex = 36;
			this.btnSmallView.Text = "switch to small player view";
			this.btnSmallView.Click += new System.EventHandler(this.btnSmallView_Click);
			// 
			// btnSkipForward
			// 
			this.btnSkipForward.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(60)), ((System.Byte)(146)), ((System.Byte)(174)));
			this.btnSkipForward.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnSkipForward.Location = new System.Drawing.Point(436, 61);
			this.btnSkipForward.Name = "btnSkipForward";
			this.btnSkipForward.Size = new System.Drawing.Size(24, 16);
			this.btnSkipForward.TabIndex = 43;
			this.btnSkipForward.Text = ">";
			this.btnSkipForward.Click += new System.EventHandler(this.btnSkipForward_Click);
			// 
			// btnSkipBack
			// 
			this.btnSkipBack.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(60)), ((System.Byte)(146)), ((System.Byte)(174)));
			this.btnSkipBack.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnSkipBack.Location = new System.Drawing.Point(412, 61);
			this.btnSkipBack.Name = "btnSkipBack";
			this.btnSkipBack.Size = new System.Drawing.Size(24, 16);
			this.btnSkipBack.TabIndex = 44;
			this.btnSkipBack.Text = "<";
			this.btnSkipBack.Click += new System.EventHandler(this.btnSkipBack_Click);
			// 
			// pnlOptions
			// 
			this.pnlOptions.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlOptions.Controls.Add(this.label6);
			this.pnlOptions.Controls.Add(this.chkRepeatAll);
			this.pnlOptions.Controls.Add(this.chkRepeat);
			this.pnlOptions.Controls.Add(this.chkRandom);
			this.pnlOptions.Controls.Add(this.chkRememberSongs);
			this.pnlOptions.Controls.Add(this.btnChangeColor);
			this.pnlOptions.Location = new System.Drawing.Point(57, 80);
			this.pnlOptions.Name = "pnlOptions";
			this.pnlOptions.Size = new System.Drawing.Size(272, 20);
			this.pnlOptions.TabIndex = 45;
			this.pnlOptions.Click += new System.EventHandler(this.label6_Click);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label6.Location = new System.Drawing.Point(88, 4);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(72, 14);
			this.label6.TabIndex = 48;
			this.label6.Text = "Player Options";
			this.label6.Click += new System.EventHandler(this.label6_Click);
			// 
			// chkRepeatAll
			// 
			this.chkRepeatAll.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.chkRepeatAll.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.chkRepeatAll.Location = new System.Drawing.Point(183, 56);
			this.chkRepeatAll.Name = "chkRepeatAll";
			this.chkRepeatAll.Size = new System.Drawing.Size(84, 12);
			this.chkRepeatAll.TabIndex = 47;
			this.chkRepeatAll.Text = "Repeat All";
			this.chkRepeatAll.CheckedChanged += new System.EventHandler(this.chkRepeatAll_CheckedChanged);
			// 
			// chkRepeat
			// 
			this.chkRepeat.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.chkRepeat.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.chkRepeat.Location = new System.Drawing.Point(183, 40);
			this.chkRepeat.Name = "chkRepeat";
			this.chkRepeat.Size = new System.Drawing.Size(84, 12);
			this.chkRepeat.TabIndex = 46;
			this.chkRepeat.Text = "Repeat Song";
			this.chkRepeat.CheckedChanged += new System.EventHandler(this.chkRepeat_CheckedChanged);
			// 
			// chkRandom
			// 
			this.chkRandom.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.chkRandom.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.chkRandom.Location = new System.Drawing.Point(183, 24);
			this.chkRandom.Name = "chkRandom";
			this.chkRandom.Size = new System.Drawing.Size(84, 12);
			this.chkRandom.TabIndex = 44;
			this.chkRandom.Text = "Random Play ?";
			this.chkRandom.CheckedChanged += new System.EventHandler(this.chkRandom_CheckedChanged);
			// 
			// chkRememberSongs
			// 
			this.chkRememberSongs.Checked = true;
			this.chkRememberSongs.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkRememberSongs.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.chkRememberSongs.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.chkRememberSongs.Location = new System.Drawing.Point(12, 24);
			this.chkRememberSongs.Name = "chkRememberSongs";
			this.chkRememberSongs.Size = new System.Drawing.Size(156, 14);
			this.chkRememberSongs.TabIndex = 43;
			this.chkRememberSongs.Text = "Remember My Songs when done";
			// 
			// chkRecurse
			// 
			this.chkRecurse.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.chkRecurse.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.chkRecurse.Location = new System.Drawing.Point(8, 76);
			this.chkRecurse.Name = "chkRecurse";
			this.chkRecurse.Size = new System.Drawing.Size(180, 14);
			this.chkRecurse.TabIndex = 45;
			this.chkRecurse.Text = "Recursive directory file selection";
			// 
			// chkClearFirst
			// 
			this.chkClearFirst.Checked = true;
			this.chkClearFirst.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkClearFirst.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.chkClearFirst.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.chkClearFirst.Location = new System.Drawing.Point(8, 60);
			this.chkClearFirst.Name = "chkClearFirst";
			this.chkClearFirst.Size = new System.Drawing.Size(172, 14);
			this.chkClearFirst.TabIndex = 42;
			this.chkClearFirst.Text = "Clear My Songs when adding music";
			// 
			// pnlVolume
			// 
			this.pnlVolume.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlVolume.Controls.Add(this.label1);
			this.pnlVolume.Controls.Add(this.chkMute);
			this.pnlVolume.Controls.Add(this.tbVol);
			this.pnlVolume.Location = new System.Drawing.Point(4, 80);
			this.pnlVolume.Name = "pnlVolume";
			this.pnlVolume.Size = new System.Drawing.Size(52, 20);
			this.pnlVolume.TabIndex = 46;
			this.pnlVolume.Click += new System.EventHandler(this.label1_Click);
			// 
			// pnlFiles
			// 
			this.pnlFiles.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlFiles.Controls.Add(this.label4);
			this.pnlFiles.Controls.Add(this.btnSelectIndividual);
			this.pnlFiles.Controls.Add(this.btnSelect);
			this.pnlFiles.Controls.Add(this.chkClearFirst);
			this.pnlFiles.Controls.Add(this.chkRecurse);
			this.pnlFiles.Location = new System.Drawing.Point(330, 80);
			this.pnlFiles.Name = "pnlFiles";
			this.pnlFiles.Size = new System.Drawing.Size(180, 20);
			this.pnlFiles.TabIndex = 47;
			this.pnlFiles.Click += new System.EventHandler(this.label4_Click);
			// 
			// panel4
			// 
			this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left)));
			this.panel4.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(60)), ((System.Byte)(146)), ((System.Byte)(174)));
			this.panel4.Location = new System.Drawing.Point(516, 0);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(3, 105);
			this.panel4.TabIndex = 48;
			// 
			// btnDel
			// 
			this.btnDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnDel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(60)), ((System.Byte)(146)), ((System.Byte)(174)));
			this.btnDel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnDel.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnDel.ForeColor = System.Drawing.Color.Black;
			this.btnDel.Location = new System.Drawing.Point(652, 6);
			this.btnDel.Name = "btnDel";
			this.btnDel.Size = new System.Drawing.Size(44, 18);
			this.btnDel.TabIndex = 49;
			this.btnDel.Text = "remove";
			this.btnDel.Click += new System.EventHandler(this.btndel_Click);
			// 
			// frmMain
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(16)), ((System.Byte)(109)), ((System.Byte)(154)));
			this.ClientSize = new System.Drawing.Size(740, 128);
			this.Controls.Add(this.btnSkipForward);
			this.Controls.Add(this.btnSkipBack);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.btnPrior);
			this.Controls.Add(this.btnStop);
			this.Controls.Add(this.btnPause);
			this.Controls.Add(this.btnPlay);
			this.Controls.Add(this.btnDel);
			this.Controls.Add(this.panel4);
			this.Controls.Add(this.pnlFiles);
			this.Controls.Add(this.pnlVolume);
			this.Controls.Add(this.pnlOptions);
			this.Controls.Add(this.btnSmallView);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.btnUp);
			this.Controls.Add(this.btnDown);
			this.Controls.Add(this.btnClear);
			this.Controls.Add(this.pnlProgress);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.lbSongs);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.sbStatus);
			this.Controls.Add(this.pnlSaving);
			this.Controls.Add(this.pnlSmall);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ForeColor = System.Drawing.Color.Black;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.Name = "frmMain";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Chalk Creek Media Player";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMain_KeyDown);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmMain_Closing);
			((System.ComponentModel.ISupportInitialize)(this.staNowPlaying)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.staDuration)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.staPosition)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbVol)).EndInit();
			this.pnlProgress.ResumeLayout(false);
			this.pnlSaving.ResumeLayout(false);
			this.pnlSmall.ResumeLayout(false);
			this.pnlOptions.ResumeLayout(false);
			this.pnlVolume.ResumeLayout(false);
			this.pnlFiles.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			// Runs the message loop on this form until it closes, which also triggers
			// frmMain_Closing and the settings save.
			Application.Run(new frmMain());
		}
	
		/// <summary>
		/// Starts playing the specified media file in the actual WMP ocx
		/// and updates all of the progress controls, and status bar.
		/// </summary>
		/// <param name="filename"></param>
		private void startMedia(string filename)
		{
			// The previous file is closed before the new one opens, so only one track is ever
			// open.
			media.Close();
			media.Open(filename);
			// The volume is applied after Open and before Play, so a new file starts at the track
			// bar's level rather than whatever the media object had.
			media.Volume = tbVol.Value;
			media.Play();
			// A negative duration is treated as a file that could not be played.
			int dur = media.Duration();
			if(dur < 0)
			{
				// The marker prefix is added at most once per entry, which is what lets the scan
				// below tell tried and untried songs apart.
				if(current_song_index >= 0 && lbSongs.Items[current_song_index].ToString().IndexOf("BAD MEDIA FORMAT ->") < 0)
					lbSongs.Items[current_song_index] = "BAD MEDIA FORMAT ->" + lbSongs.Items[current_song_index].ToString();
				// Moving on stops once every song in the list has failed this way.
				bool untried = false;
				foreach(object song in lbSongs.Items)
					untried |= song.ToString().IndexOf("BAD MEDIA FORMAT ->") < 0;
				if(untried)
					btnNext_Click(null, null);
			}
			else
			{
				// Both scroll bars share the track length as their maximum, in the same unit that
				// Position_Tick and barProgress_Scroll use for positions.
				barProgress.Maximum = dur;
				barProgressSmall.Maximum = dur;
				// SecondsToTime formats the duration for the status bar panel.
				staDuration.Text = "Duration: " + media.SecondsToTime(media.Duration());
				bool setLbl = false;
				// A valid index selects and names the playlist entry; otherwise the labels fall
				// back to the raw filename passed in.
				if(current_song_index >= 0 && lbSongs.Items.Count >= 0 && current_song_index < lbSongs.Items.Count)
				{
					lbSongs.SelectedIndex = current_song_index;
					lblNowPlaying.Text = lbSongs.Items[current_song_index].ToString();
					lblNowPlayingSmall.Text = lbSongs.Items[current_song_index].ToString();
					staNowPlaying.Text = "Now Playing: " + lblNowPlaying.Text;
					setLbl = true;
				}
				if(!setLbl)
				{
					lblNowPlaying.Text = filename;
					lblNowPlayingSmall.Text = filename;
				}
			}
		}

		/// <summary>
		/// Updates the progress on the status bar and the track progressbar.
		/// Also, if at the end of a song, will play next song in playlist.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Position_Tick(object sender, PositionChangedEventArgs e)
		{
			// Zero and negative positions are ignored entirely, leaving the bars and the status
			// text as they were.
			if(e.newPosition > 0)
			{
				barProgress.Value = e.newPosition;
				barProgressSmall.Value = e.newPosition;
			}
			else
				return;
			staPosition.Text = "Current Position: " + media.SecondsToTime(e.newPosition);
			// Reaching the duration ends the track; the choice below follows the options in order:
			// repeat song, then random, then sequential.
			if(e.newPosition >= media.Duration())
			{
				media.Stop();
				if(my_songs.Count > 0)
				{
					// With repeat song on, the index is unchanged, so startMedia below replays the
					// same file.
					if(chkRepeat.Checked)
					{
						// do nothing -- current_song_index is the same
					}
					else if(chkRandom.Checked && my_songs.Count > 1)
					{
						// do a random selection and be sure not to replay the same song index
						int old_index = current_song_index;
						// A new index is drawn until it differs from the old one; with more than
						// one song this always ends. Example: 4 songs, index 2, draws 2 then 0
						// give index 0.
						while(current_song_index == old_index)
							current_song_index = new System.Random().Next(my_songs.Count);
					}
					else  // not repeatone or random selection
					{
						// Example with 3 songs: index 2 becomes 3, which is past the end; repeat
						// all wraps it to 0 and plays, otherwise it is parked at 0 and playback
						// stops here.
						current_song_index++;
						if(current_song_index >= my_songs.Count)
							if(chkRepeatAll.Checked)
								current_song_index = 0;
							else
							{
								// Parking at 0 means a later press of play with nothing selected
								// starts from the first song.
								current_song_index = 0;
								return;
							}
					}
					// Every branch that gets here has a valid index, so the next track starts
					// straight away.
					startMedia(my_songs[current_song_index].ToString());
				}
			}
		}
		/// <summary>
		/// Allows the progressbars to navigate through the song.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void barProgress_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			// Both the full and the small progress bars use this handler, so the value is read
			// from whichever bar sent the event.
			media.Position = ((System.Windows.Forms.HScrollBar)sender).Value;
		}

		/// <summary>
		/// Stops the currently playing media.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnStop_Click(object sender, System.EventArgs e)
		{
			// Pause is cleared first so the media is not left flagged as paused after stopping.
			media.Pause = false;
			media.Stop();
		}

		/// <summary>
		/// Starts the play of the selected song, or the song at current_song_index.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnPlay_Click(object sender, System.EventArgs e)
		{
			// An empty playlist does nothing at all.
			if(lbSongs.Items.Count <= 0)return;
			// Pause is cleared before a track is started.
			if(media.Pause)media.Pause = false;
			// A selected entry wins over current_song_index; with neither, nothing plays.
			if(lbSongs.SelectedIndex >= 0)
				lbSongs_DoubleClick(null, null);
			else if(current_song_index >= 0 && current_song_index < my_songs.Count)
				startMedia(my_songs[current_song_index].ToString());
		}

		/// <summary>
		/// Creates the song list from a RECURSIVE directory select.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnSelect_Click(object sender, System.EventArgs e)
		{

			// Nothing happens unless the dialog returns OK.
			if(dlgSelectDirectory.ShowDialog().Equals(DialogResult.OK))
			{
				string dirs = dlgSelectDirectory.SelectedPath;
				my_path = dirs;
				if(my_path.Equals(""))
					return;
				// With recursion on, the whole folder tree is gathered and no song plays until the
				// finally block; without it only the chosen folder is read.
				if(chkRecurse.Checked)
				{
					// The clear option is changed below, so its value is saved here and put back
					// in the finally block.
					bool orgClear = chkClearFirst.Checked;  // save the clear option
					try
					{
						// This first call honours the clear option; play_now is false so nothing
						// starts yet.
						FillSongs(System.IO.Directory.GetFiles(dirs, "*.mp3"), false);  // SAVE THE FIRST PLAY MANEUVER UNTIL THE END
						// Clearing is switched off for every later call, so the wma files and all
						// subfolders append instead of wiping what was just added.
						chkClearFirst.Checked = false;
						FillSongs(System.IO.Directory.GetFiles(dirs, "*.wma"), false);  // SAVE THE FIRST PLAY MANEUVER UNTIL THE END


						// fill songs for multi-layer directory structure
						ArrayList directories = new ArrayList();
						
						// get the original 1st level
						string[] arrayDirs;
						// The list starts with the chosen folder's direct subfolders.
						arrayDirs = System.IO.Directory.GetDirectories(my_path);
						AddArrayToArrayList(arrayDirs, directories);

						// now recurse to all dirs
						for(int i = 0; directories.Count > 0 && i < directories.Count; i++)
						{
							// The list grows while it is walked, so each folder's subfolders are
							// appended behind it and the loop visits the whole tree breadth first
							// until no new folders appear.
							try
							{
								arrayDirs = System.IO.Directory.GetDirectories(directories[i].ToString());
							}
							catch(System.UnauthorizedAccessException)
							{
								// a folder that can't be read is left out, with its songs
								directories.RemoveAt(i--);
								// RemoveAt with i-- makes the loop look next at the folder that
								// slid into the removed slot.
								continue;
							}
							// Folders with no subfolders add nothing, which is how the walk ends.
							if(arrayDirs.Length > 0)
								AddArrayToArrayList(arrayDirs, directories);
						}
						// at this point we have all directories, create the playlist
						for(int i = 0; i < directories.Count;i++)
						{
							// Each gathered folder adds its mp3s and then its wmas, in the order
							// the folders were found.
							FillSongs(System.IO.Directory.GetFiles(directories[i].ToString(), "*.mp3"), false);  // SAVE THE FIRST PLAY MANEUVER UNTIL THE END
							FillSongs(System.IO.Directory.GetFiles(directories[i].ToString(), "*.wma"), false);  // SAVE THE FIRST PLAY MANEUVER UNTIL THE END
						}
					}
					finally  // placed in finally to make sure first record starts playing after load
					{
						// Runs even if reading a folder threw, so the clear option is always
						// restored.
						chkClearFirst.Checked = orgClear;  // reset clear option
						// The first song is loaded when the playlist was cleared or had no current
						// song, so adding to a list that was already playing leaves its current
						// song alone.
						if(my_songs.Count > 0 && (chkClearFirst.Checked || current_song_index < 0))
						{
							barProgress.Value = 0; // reset the progress bar.
							current_song_index = 0;
							// startMedia loads the file and fills the labels and duration; the
							// Stop that follows leaves it ready but silent.
							startMedia(my_songs[current_song_index].ToString());
							media.Stop();
						}
					}
				}
				else
				{
					// the folder's mp3s, or its wmas when it has none
					string[] songs = System.IO.Directory.GetFiles(my_path, "*.mp3");
					// FillSongs returns false only when play_now is true and the playlist ends up
					// empty, which triggers the message.
					if(!FillSongs(songs.Length > 0 ? songs : System.IO.Directory.GetFiles(my_path, "*.wma"), true))
						MessageBox.Show("No mp3s or wmas in that directory.");
				}
			}
		}

		/// <summary>
		/// Extracts a string array of files and stuffs them on the arraylist of directories so we can recurse them.
		/// </summary>
		/// <param name="input"></param>
		/// <param name="output"></param>
		private void AddArrayToArrayList(string[] input, System.Collections.ArrayList output)
		{
			// fill the rest of the lists
			for(int j = 0; j < input.Length; j++)
				output.Add(input[j]);
		}

		/// <summary>
		/// Fills the playlist array (my_songs) from the input string array.  Defaults to play_now = true
		/// </summary>
		/// <param name="input_songs"></param>
		/// <returns></returns>
		private bool FillSongs(string[] input_songs)
		{
			// Plays the first song after filling, as used by the individual file selection.
			return FillSongs(input_songs, true);
		}

		/// <summary>
		/// Fills the playlist array (my_songs) from the input string array.  
		/// </summary>
		/// <param name="input_songs"></param>
		/// <param name="play_now">if TRUE, begins playing after adding</param>
		/// <returns></returns>
		private bool FillSongs(string[] input_songs, bool play_now)
		{
			// Clearing happens before any file is checked, so a call whose files all turn out
			// missing still leaves an empty playlist, with no current song.
			if(chkClearFirst.Checked)
			{
				my_songs.Clear();
				lbSongs.Items.Clear();
				current_song_index = -1;
			}
			// Paths that do not exist on disk are skipped, so the result can be shorter than the
			// input.
			for(int i = 0; i < input_songs.Length; i++)
			{
				// Both parallel lists get the entry together: the full path in my_songs, only the
				// file name in the list box.
				if(System.IO.File.Exists(input_songs[i]))
				{
					my_songs.Add(input_songs[i]);
					System.IO.FileInfo fi = new System.IO.FileInfo(input_songs[i]);
					lbSongs.Items.Add(fi.Name);
				}
			}
			// Without play_now the method always returns true.
			if(play_now)
				if(my_songs.Count > 0)
				{
					// Starts from the first song only if the list was cleared or had no current
					// song; appending while a song is current keeps it. Example: 2 songs playing
					// at index 1, 3 more appended with clearing off, index stays 1.
					if(chkClearFirst.Checked || current_song_index < 0)
					{
						current_song_index = 0;
						startMedia(my_songs[current_song_index].ToString());
					}
				}
				else
					return false;
			return true;
		}

		/// <summary>
		/// This creates the song list from a file select.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnSelectIndividual_Click(object sender, System.EventArgs e)
		{
			// The file dialog opens in the last folder chosen by directory selection, if any.
			if(!my_path.Equals(""))dlgSelectMultiple.InitialDirectory = my_path;
			// FileNames holds every file picked in the multi-select dialog.
			if(dlgSelectMultiple.ShowDialog().Equals(DialogResult.OK))
				if(!FillSongs(dlgSelectMultiple.FileNames))
					MessageBox.Show("No songs selected.");
		}
		
		/// <summary>
		/// When a song in the playlist is double-clicked, begins playing that song.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lbSongs_DoubleClick(object sender, System.EventArgs e)
		{
			// Nothing happens when no entry is selected.
			if(lbSongs.SelectedIndex >= 0)
			{
				// The selected list position is used directly as the my_songs index, which relies
				// on the two lists being parallel.
				current_song_index = lbSongs.SelectedIndex;
				// Pause is cleared before the chosen song starts.
				media.Pause = false;
				startMedia(my_songs[current_song_index].ToString());
			}
		}

		/// <summary>
		/// Chooses the next song in the song array.  If you are at the end of the array,
		/// it sets it back to the first song.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnNext_Click(object sender, System.EventArgs e)
		{
			// An empty playlist does nothing.
			if(my_songs.Count > 0)
			{
				// Random needs at least two songs; with one song the sequential branch runs and
				// wraps back to the same song.
				if(chkRandom.Checked && my_songs.Count > 1)
				{
					// do a random selection and be sure not to replay the same song index
					int old_index = current_song_index;
					// Redraws until the index changes. From -1 the first draw always differs, so
					// any song can be chosen.
					while(current_song_index == old_index)
						current_song_index = new System.Random().Next(my_songs.Count);
				}
				else  // normal selection
				{
					// From -1 this gives 0, the first song. Example with 3 songs: index 2 becomes
					// 3, equal to the count, so it wraps to 0.
					current_song_index++;
					if(current_song_index == my_songs.Count)
						current_song_index = 0;
				}
				// Pause is cleared so the new track is not started in a paused state.
				media.Pause = false;
				startMedia(my_songs[current_song_index].ToString());
			}
		}

		/// <summary>
		/// Selects the prior song in the playlist array.  If at the top of the playlist, sets
		/// the index to the end of the playlist and begins playing that song.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnPrior_Click(object sender, System.EventArgs e)
		{
			// An empty playlist does nothing.
			if(my_songs.Count > 0)
			{
				// Example with 3 songs: index 0 becomes -1 and wraps to 2, the last song; index -1
				// becomes -2 and also wraps to the last.
				current_song_index--;
				if(current_song_index < 0)
					current_song_index = my_songs.Count - 1;
				// Pause is cleared before starting, as in the other navigation handlers.
				media.Pause = false;
				startMedia(my_songs[current_song_index].ToString());
			}
		}

		/// <summary>
		/// Mutes/un-mutes the volume.  This is necessary to use so-so sound cards (and their 
		/// mixers) because the max volume level is SO loud.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void chkMute_CheckedChanged(object sender, System.EventArgs e)
		{
			// Checking mute saves the level and drops the bar to 0; the resulting
			// tbVol_ValueChanged sees 0 and leaves mute on.
			if(chkMute.Checked)
			{
				// non_muted keeps the level to go back to when mute is cleared.
				non_muted = tbVol.Value;
				tbVol.Value = 0;
			}
			else
				tbVol.Value = non_muted;
		}
		
		/// <summary>
		/// Change the volume on the actual media player property
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tbVol_ValueChanged(object sender, System.EventArgs e)
		{
			// Every change of the bar, from the user or from code, goes straight to the media
			// volume.
			media.Volume = tbVol.Value;
			// Raising the bar while muted clears mute; non_muted is set first, so the unmute
			// handler writes back that same new value instead of an old one.
			if(tbVol.Value > 0 && chkMute.Checked)
			{
				non_muted = tbVol.Value;
				chkMute.Checked = false;
			}
		}

		/// <summary>
		/// Loads settings from tordevel.ini
		/// </summary>
		private void loadSettings()
		{
			// Any failure not caught by the inner blocks, such as a missing song count, skips the
			// rest of the load without a message.
			try
			{
				// Boolean options are stored as Y; any other value or a missing key leaves the box
				// unchecked.
				IniFile ini = new IniFile(Application.StartupPath + "\\tordevel.ini");
				chkClearFirst.Checked = ini.IniReadValue("AppSettings", "clearFirst").Equals("Y");
				chkRememberSongs.Checked = ini.IniReadValue("AppSettings", "rememberSongs").Equals("Y");
				chkRecurse.Checked = ini.IniReadValue("AppSettings", "recurseDirs").Equals("Y");
				chkRandom.Checked = ini.IniReadValue("AppSettings", "randomPlay").Equals("Y");
				chkRepeat.Checked = ini.IniReadValue("AppSettings", "repeatOne").Equals("Y");
				chkRepeatAll.Checked = ini.IniReadValue("AppSettings", "repeatAll").Equals("Y");
				// Color failures are caught here so a bad color entry does not stop the size and
				// playlist from loading.
				try
				{
					// Colors are stored as ARGB integers, as written by saveSettings.
					Color cLocal;
					// The stored fore color is applied through DoFore, which paints it on the
					// progress panel and buttons.
					cLocal = Color.FromArgb(int.Parse(ini.IniReadValue("AppSettings", "foreColor")));
					DoFore(cLocal);
					cLocal = Color.FromArgb(int.Parse(ini.IniReadValue("AppSettings", "backColor")));
					DoBack(cLocal);
					this.BackColor = cLocal;
					lbSongs.BackColor = cLocal;
				}
				catch
				{
				}
				// Window size failures are caught separately from the colors and the playlist.
				try
				{
					// A stored size is used only above 100 high and 200 wide; smaller values keep
					// the designer size, while missing or unparsable values fall to the catch.
					int h = int.Parse(ini.IniReadValue("AppSettings", "winHeight"));
					int w = int.Parse(ini.IniReadValue("AppSettings", "winWidth"));
					if(h > 100 && w > 200)
					{
						Height = h;
						Width = w;
					}
				}
				catch
				{
					// A size that cannot be read falls back to 245 by 725.
					Height = 245;
					Width = 725;
				}
				// The playlist is restored only when remember songs is checked in the loaded
				// settings.
				if(chkRememberSongs.Checked)
				{
					// Missing or unparsable counts throw to the outer catch, so no songs load.
					int songCount = int.Parse(ini.IniReadValue("SongSettings", "songCount"));
					int songIndex = int.Parse(ini.IniReadValue("SongSettings", "songIndex"));
					// With nothing restored, current_song_index stays -1.
					current_song_index = -1;
					if(songCount > 0)
					{
						// Entries song0 to song(songCount-1) are read in order, matching how
						// saveSettings numbers them.
						string[] readSongs = new string[songCount];
						for(int i = 0; i < songCount; i++)
							readSongs[i] = ini.IniReadValue("SongPlaylist", "song" + i);
						// play_now is false here, so nothing starts while filling; missing files
						// are dropped by FillSongs.
						FillSongs(readSongs, false);
						// The saved song is looked up among the songs that still exist, since
						// files may have gone missing since the save.
						if(songIndex >= 0 && songIndex < songCount)
							songIndex = my_songs.IndexOf(readSongs[songIndex]);
						// Example: 5 saved songs, saved index 3, but song 1 is gone; the saved
						// path is found at index 2 of my_songs, which becomes current and
						// selected.
						if(songIndex >= 0 && songIndex < my_songs.Count)
						{
							current_song_index = songIndex;
							lbSongs.SelectedIndex = songIndex;
							// The song is loaded to show its name and duration, then stopped so
							// startup is silent.
							startMedia(my_songs[songIndex].ToString());
							media.Stop();
						}
					}
				}
			}
			catch
			{
			}

		}

		/// <summary>
		/// Saves all of the options etc. before closing the application.
		/// </summary>
		private void saveSettings()
		{
			try
			{
				// The file is deleted and rebuilt, so songs from a longer earlier playlist do not
				// linger under higher numbers.
				if(System.IO.File.Exists(Application.StartupPath + "\\tordevel.ini"))
					System.IO.File.Delete(Application.StartupPath + "\\tordevel.ini");
				IniFile ini = new IniFile(Application.StartupPath + "\\tordevel.ini");
				// Options are written as Y or N, the format loadSettings compares against.
				ini.IniWriteValue("AppSettings", "clearFirst", chkClearFirst.Checked ? "Y" : "N");
				ini.IniWriteValue("AppSettings", "repeatOne", chkRepeat.Checked ? "Y" : "N");
				ini.IniWriteValue("AppSettings", "repeatAll", chkRepeatAll.Checked ? "Y" : "N");
				ini.IniWriteValue("AppSettings", "rememberSongs", chkRememberSongs.Checked ? "Y" : "N");
				ini.IniWriteValue("AppSettings", "recurseDirs", chkRecurse.Checked ? "Y" : "N");
				ini.IniWriteValue("AppSettings", "randomPlay", chkRandom.Checked ? "Y" : "N");
				// Size is saved as plain integers; loadSettings ignores sizes of 100 high or 200
				// wide and below.
				ini.IniWriteValue("AppSettings", "winHeight", Height + "");
				ini.IniWriteValue("AppSettings", "winWidth", Width + "");
				// The fore color is read back from pnlProgress because DoFore stores it as that
				// panel's back color.
				ini.IniWriteValue("AppSettings", "foreColor", pnlProgress.BackColor.ToArgb() + "");
				// The background is the form's own BackColor, which DoBack sets.
				ini.IniWriteValue("AppSettings", "backColor", BackColor.ToArgb() + "");
				if(chkRememberSongs.Checked)
				{
					// The saved index is the list selection, not current_song_index; loadSettings
					// makes whatever entry it points to current.
					ini.IniWriteValue("SongSettings", "songIndex", lbSongs.SelectedIndex.ToString());
					ini.IniWriteValue("SongSettings", "songCount", lbSongs.Items.Count.ToString());
					// The saving panel is shown on top and repainted at once, because the loop
					// below runs on the UI thread.
					pnlSaving.Visible = true;
					pnlSaving.BringToFront();
					lblSave.Refresh();
					// The progress bar maximum equals the song count, so it reaches full after one
					// step per song.
					pbFileSave.Maximum = lbSongs.Items.Count;
					pbFileSave.Value = 0;
					for(int i = 0; i < my_songs.Count; i++)
					{
						// Each full path goes under its own numbered key, song0 upward.
						ini.IniWriteValue("SongPlaylist", "song" + i, my_songs[i].ToString());
						pbFileSave.Value = pbFileSave.Value+1;
					}
				}
			}
			catch(Exception ex)
			{
				// Any failure is reported in a message box and the form still closes.
				MessageBox.Show("Settings could not be saved: " + ex.Message);
			}
		}
		
		/// <summary>
		/// Saves settings when the user exits the program
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void frmMain_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Settings are saved on every close; the close is never cancelled here.
			saveSettings();
		}
		
		/// <summary>
		/// Clears the Playlist
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnClear_Click(object sender, System.EventArgs e)
		{
			// Playback stops before the lists are emptied, and the index goes back to -1 so next
			// and prior start from the top.
			btnStop_Click(null, null);
			my_songs.Clear();
			lbSongs.Items.Clear();
			current_song_index = -1;
		}

		/// <summary>
		/// fires on any key released on the playlist...allows deleting and moving songs up and down in the list.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lbSongs_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Keys do nothing without a selection.
			if(lbSongs.SelectedIndex < 0)return;
			// Delete follows the same steps as btndel_Click.
			if(e.KeyCode.Equals(Keys.Delete))
			{
				// A single remaining song is removed by clearing the whole playlist.
				if(my_songs.Count == 0)
					return;
				else if(my_songs.Count == 1)
					btnClear_Click(null, null);
				else
				{
					// Example: 4 songs, current 3, delete 1; the song at 3 moves to 2, so the
					// index is lowered to 2.
					int del_index = lbSongs.SelectedIndex;
					// Deleting the playing song moves playback on first; after the removal,
					// current_song_index is shifted back when the song it points to moved up.
					if(del_index == current_song_index)
						btnNext_Click(null, null);
					// Both lists lose the same position, keeping them parallel.
					my_songs.RemoveAt(del_index);
					lbSongs.Items.RemoveAt(del_index);
					if(del_index < current_song_index)
						current_song_index--;
				}
			}
			else if(e.KeyCode.Equals(Keys.Up))
				btnUp_Click(null, null);
			else if(e.KeyCode.Equals(Keys.Down))
				btnDown_Click(null, null);

		}

		/// <summary>
		/// Moves song up one.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnUp_Click(object sender, System.EventArgs e)
		{
			// Nothing moves without a selection.
			if(lbSongs.Items.Count > 0 && lbSongs.SelectedIndex >= 0)
			{
				// Moving up from the top wraps: the first song is swapped with the last, not
				// rotated. Example with 3 songs: index 0 swaps with 2.
				int new_index = lbSongs.SelectedIndex - 1;
				if(new_index < 0)
					new_index = lbSongs.Items.Count-1;
				int old_index = lbSongs.SelectedIndex;
				// Swap also moves the selection to the new position, so repeated presses keep
				// moving the same song.
				Swap(old_index , new_index);
			}
		}

		/// <summary>
		/// Allows swapping of songs around.
		/// </summary>
		/// <param name="i_old"></param>
		/// <param name="i_new"></param>
		public void Swap(int i_old, int i_new)
		{
			// swap two songs in the arrays
			string temp = my_songs[i_new].ToString();
			// Both parallel lists are swapped at the same two positions.
			my_songs[i_new] = my_songs[i_old];
			my_songs[i_old] = temp;
			// The list box holds only file names, swapped separately from the full paths.
			temp = lbSongs.Items[i_new].ToString();
			lbSongs.Items[i_new] = lbSongs.Items[i_old];
			lbSongs.Items[i_old] = temp;
			// current_song_index follows the song that was playing. Example: [A,B,C] playing A at
			// 0, B moved up from 1 to 0; A goes to 1 and so does the index.
			if(current_song_index == i_new)  // same logic, just in reverse since we move up in the list
				current_song_index = i_old;
			else if(current_song_index == i_old)
				current_song_index = i_new;
			// The selection follows the moved song.
			lbSongs.SelectedIndex = i_new;  // highlight the newly moved song wherever it went.
		}

		/// <summary>
		/// Moves song down one.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnDown_Click(object sender, System.EventArgs e)
		{
			// Nothing moves without a selection.
			if(lbSongs.Items.Count > 0 && lbSongs.SelectedIndex >= 0)
			{
				// Moving down from the last entry wraps: it is swapped with the first. Example
				// with 3 songs: index 2 swaps with 0.
				int new_index = lbSongs.SelectedIndex + 1;
				if(new_index >= lbSongs.Items.Count)
					new_index = 0;
				// Swap moves the selection along with the song.
				int old_index = lbSongs.SelectedIndex;
				Swap(old_index, new_index);
			}
		}

		/// <summary>
		/// Ignores the keypress (no movement, just the key up and remove) on the up and down arrows on the listbox
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lbSongs_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Marking the arrows handled stops the list box from moving its selection on key down;
			// lbSongs_KeyUp then moves the song instead.
			if(e.KeyCode.Equals(Keys.Up))
				e.Handled = true;
			else if(e.KeyCode.Equals(Keys.Down))
				e.Handled = true;
		}

		/// <summary>
		/// When pause is clicked, it toggles the pause.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnPause_Click(object sender, System.EventArgs e)
		{
			// Each click flips the pause flag; play and the navigation handlers clear it again.
			if(media.Pause)
				media.Pause = false;
			else
				media.Pause = true;

		}

		/// <summary>
		/// Help!!!
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			// Shows a fixed about text in a message box.
			MessageBox.Show("Thank you for using the Chalk Creek Software Media player.\n\nThis product is intended for free, non-commercial use only.  Please share it with anyone you wish.  This media player will play mp3 or wma files located on your local machine or on a LAN network.  You can select files either by a directory, or by selecting individual files, through the File Selection buttons.  This player will optionally save your 'My Songs' playlist when you close the player, so that you can jump  back to your songs when restarting the player.\n\nThis player was created as a lightweight, non-intrusive alternative to 'free' commercial players that  have unreasonable system requirements and file sizes.  This software does not monitor or transmit any information whatsoever; it only plays mp3s or mwas.  We hope that you enjoy it.  \n\nIf you have any comments or suggestions, please email them to mp3_feedback@player.example.\n\nEnjoy!\n\n-The Chalk Creek Software team");
		}

		/// <summary>
		/// Acrostic
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void frmMain_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Each key pressed with Alt alone is compared by its key-code name to the next
			// expected character; any other key resets the count.
			if(e.KeyCode.ToString().Equals(my_angel.Substring(angel_index, 1)) && e.Modifiers.Equals(Keys.Alt))
			{
				angel_index++;
				// Once every character has been matched in order, a message is shown and the count
				// restarts.
				if(angel_index == my_angel.Length)
				{
					MessageBox.Show("Jane Doe -- my angel :)");
					angel_index = 0;
				}
			}
			else
				angel_index = 0;
		}

		/// <summary>
		/// Changes the foreground color of the player color selector
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnPallette_Click(object sender, System.EventArgs e)
		{
			// The dialog starts from the current fore color, which lives in pnlProgress.BackColor.
			dlgColor.Color = pnlProgress.BackColor;
			if(dlgColor.ShowDialog().Equals(DialogResult.OK))
				DoFore(dlgColor.Color);
		}

		/// <summary>
		/// Sets the foreground color
		/// </summary>
		/// <param name="c"></param>
		private void DoFore(Color c)
		{
			// The fore color is applied as the back color of the progress panel, the buttons of
			// both views and the divider panel; saveSettings reads it back from pnlProgress.
			pnlProgress.BackColor = c;

			btnStop.BackColor = c;
			btnPlay.BackColor = c;
			btnPause.BackColor = c;
			btnNext.BackColor = c;
			btnSkipBack.BackColor = c;
			btnSkipForward.BackColor = c;
			btnPrior.BackColor = c;
			btnSelect.BackColor = c;
			btnSelectIndividual.BackColor = c;
			btnChangeColor.BackColor = c;
			btnUp.BackColor = c;
			btnDown.BackColor = c;
			btnClear.BackColor = c;
			btnDel.BackColor = c;
			btnSmallView.BackColor = c;
			btnPlaySmall.BackColor = c;
			btnPauseSmall.BackColor = c;
			btnStopSmall.BackColor = c;
			btnNextSmall.BackColor = c;
			btnPriorSmall.BackColor = c;
			btnUpsize.BackColor = c;
			panel4.BackColor = c;
		}

		/// <summary>
		/// Sets the onscreen background color
		/// </summary>
		/// <param name="c"></param>
		private void DoBack(Color c)
		{
			// The background covers the form and the playlist box.
			BackColor = c;
			lbSongs.BackColor = c;
		}

		/// <summary>
		/// Opens the colorpalette to change the back color
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnPaletteBack_Click(object sender, System.EventArgs e)
		{
			// The dialog starts from the current background.
			dlgColor.Color = this.BackColor;
			if(dlgColor.ShowDialog().Equals(DialogResult.OK))
				DoBack(dlgColor.Color);
		}

		/// <summary>
		/// Randomly windows 3.1-slops the colors, but they do look very nice :)
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnRandomColor_Click(object sender, System.EventArgs e)
		{
			// Color.Black.ToArgb() is -16777216, so val is 16777216 and each draw falls in 0 to
			// 16777215.
			int val = Color.Black.ToArgb() * -1;
			Random r = new Random();
			int a = r.Next(val);
			// Negating the draw gives an opaque color for any draw above 0. Example: 1 gives -1,
			// which is 0xFFFFFFFF, white; 16777215 gives 0xFF000001.
			DoFore(Color.FromArgb(a * -1));
			int a2 = r.Next(val);
			DoBack(Color.FromArgb(a2 * -1));
		}

		/// <summary>
		/// Toggles the small view player -- buttons only, no playlist
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnSmallView_Click(object sender, System.EventArgs e)
		{
			// The full-view size is kept so btnUpsize_Click can restore it.
			oldheight = Height;
			oldwidth = Width;
			// The form shrinks to 68 by 520 and the small panel is laid over everything else.
			Height = 68;
			Width = 520;
			pnlSmall.Visible = true;
			pnlSmall.Height = 60;
			pnlSmall.Width = 520;
			pnlSmall.Top = 0;
			pnlSmall.BringToFront();
			// Copying the list box's anchor makes the small panel stretch with the form in all
			// four directions.
			pnlSmall.Anchor = lbSongs.Anchor;
		}

		/// <summary>
		/// Toggles back to full screen view
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnUpsize_Click(object sender, System.EventArgs e)
		{
			// The small panel takes btnSelect's anchor, which the designer left at the default top
			// and left, before it is hidden.
			pnlSmall.Anchor = btnSelect.Anchor;
			pnlSmall.Visible = false;
			// The size saved when switching to the small view is restored.
			Height = oldheight;
			Width = oldwidth;
		}

		/// <summary>
		/// Makes sure that random and sequential cannot be checked together
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void chkRandom_CheckedChanged(object sender, System.EventArgs e)
		{
			// Random play clears and disables both repeat options; unchecking it only enables them
			// again.
			if(chkRandom.Checked)
			{
				chkRepeat.Checked = false;
				chkRepeatAll.Checked = false;
			}
			chkRepeat.Enabled = chkRandom.Checked == false;
			chkRepeatAll.Enabled = chkRandom.Checked == false;
		}

		/// <summary>
		/// Makes sure that repeat and repeatall cannot be done at same time.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void chkRepeat_CheckedChanged(object sender, System.EventArgs e)
		{
			// Checking repeat song clears repeat all; its handler then sees repeat song checked
			// and leaves it set, so the pair settles.
			if(chkRepeatAll.Checked)
				chkRepeatAll.Checked = !chkRepeat.Checked;
		}
		
		/// <summary>
		/// Repeat ALL -- fires only if repeat is not checked.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void chkRepeatAll_CheckedChanged(object sender, System.EventArgs e)
		{
			// Checking repeat all clears repeat song, the mirror of chkRepeat_CheckedChanged.
			if(chkRepeat.Checked)
				chkRepeat.Checked = !chkRepeatAll.Checked;
		}

		/// <summary>
		/// Skips back 1 minute in progress of media
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnSkipBack_Click(object sender, System.EventArgs e)
		{
			// Steps back 60 units but never below 1. Example: position 45 gives -15, so it jumps
			// to 1; position 60 gives 0, also 1.
			if(media.Position-60 > 0)
				media.Position = media.Position - 60;
			else
				media.Position = 1;
		}

		/// <summary>
		/// Skips forward a minute in progress of the media
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnSkipForward_Click(object sender, System.EventArgs e)
		{
			// Steps forward 60 units but stops one short of the end. Example: duration 200,
			// position 170 gives 230, so it jumps to 199.
			if(media.Position+60 > media.Duration())
				media.Position = media.Duration()-1;
			else
				media.Position = media.Position + 60;
		}

		/// <summary>
		/// Deletes the selected song from the playlist.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btndel_Click(object sender, System.EventArgs e)
		{
			// Nothing is removed without a selection.
			if(lbSongs.SelectedIndex < 0)return;
			if(my_songs.Count == 0)
				return;
			else if(my_songs.Count == 1)
				btnClear_Click(null, null);
			else
			{
				// Deleting the playing song first moves playback on; afterwards the index is
				// lowered when the song it pointed to moved up.
				int del_index = lbSongs.SelectedIndex;
				if(del_index == current_song_index)
					btnNext_Click(null, null);
				// The same position leaves both lists, keeping them parallel.
				my_songs.RemoveAt(del_index);
				lbSongs.Items.RemoveAt(del_index);
				if(del_index < current_song_index)
					current_song_index--;
			}
		}

		/// <summary>
		/// Displays the context menu from the color selector
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnChangeColor_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// The menu opens at the mouse point relative to the button, on any mouse button
			// release.
			System.Drawing.Point p = new Point(e.X, e.Y);
			cmColor.Show((Button)sender, p);
		}

		/// <summary>
		/// Expands the volume panel and adjusts the main player form.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void label1_Click(object sender, System.EventArgs e)
		{
			// Each click flips the panel between 20 collapsed and 96 open, then the form height is
			// rechecked.
			pnlVolume.Height = pnlVolume.Height == 96 ? 20 : 96;
			checkPlayerHeight(pnlVolume);
		}

		/// <summary>
		/// Expands the options panel and adjusts the main player form.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void label6_Click(object sender, System.EventArgs e)
		{
			// The options panel toggles between 20 and 96 in the same way.
			pnlOptions.Height = pnlOptions.Height == 96 ? 20 : 96;
			checkPlayerHeight(pnlOptions);
		}
		/// <summary>
		/// Expands the file select panel and adjusts the main player form
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void label4_Click(object sender, System.EventArgs e)
		{
			// The file panel toggles between 20 and 96 in the same way.
			pnlFiles.Height = pnlFiles.Height == 96 ? 20 : 96;
			checkPlayerHeight(pnlFiles);
		}

		/// <summary>
		/// Checks if the panel(s) are closed and adjusts the player accordingly.
		/// </summary>
		/// <param name="pnlInput"></param>
		private void checkPlayerHeight(Panel pnlInput)
		{
			// All three panels collapsed give a 164-high form; any open panel needs at least 240,
			// and a taller form is kept.
			if(pnlVolume.Height==20 && pnlOptions.Height==20 && pnlFiles.Height==20)
				Height = 164;
			else if(Height < 240)
				Height = 240;
		}
	}
}
