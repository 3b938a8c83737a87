using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace belsavia.Tests
{
	/// <summary>
	/// A frmMain made as the program makes it, with its private members reached by reflection.
	/// </summary>
	public class Player : IDisposable
	{
		public static readonly string MediaDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "media");
		public static readonly string One = Path.Combine(MediaDir, "one.mp3");
		public static readonly string Two = Path.Combine(MediaDir, "two.wma");
		public static readonly string Bad = Path.Combine(MediaDir, "bad.mp3");
		public static readonly string Ini = Application.StartupPath + "\\tordevel.ini";
		public frmMain Form = new frmMain();

		public T Get<T>(string name)
		{
			return (T)typeof(frmMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
		}

		public object Call(string name, params object[] args)
		{
			foreach(MethodInfo method in typeof(frmMain).GetMethods(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance))
				if(method.Name == name && method.GetParameters().Length == args.Length)
					return method.Invoke(Form, args);
			throw new MissingMethodException(name);
		}

		/// <summary>
		/// Runs an event handler of the form as its control does.
		/// </summary>
		/// <param name="handler"></param>
		public void Click(string handler)
		{
			Call(handler, null, EventArgs.Empty);
		}

		/// <summary>
		/// Adds the files to My Songs as the file selection does, playing the first when it should.
		/// </summary>
		/// <param name="files"></param>
		public void Add(params string[] files)
		{
			Call("FillSongs", new object[] { files });
		}

		public ListBox Songs
		{
			get
			{
				return Get<ListBox>("lbSongs");
			}
		}

		public object[] Names
		{
			get
			{
				object[] names = new object[Songs.Items.Count];
				Songs.Items.CopyTo(names, 0);
				return names;
			}
		}

		public int Current
		{
			get
			{
				return Get<int>("current_song_index");
			}
		}

		public Media Media
		{
			get
			{
				return Get<Media>("media");
			}
		}

		/// <summary>
		/// Lets the form's timers and messages run for the given time.
		/// </summary>
		/// <param name="ms"></param>
		public void Wait(int ms)
		{
			DateTime end = DateTime.Now.AddMilliseconds(ms);
			while(DateTime.Now < end)
			{
				Application.DoEvents();
				Thread.Sleep(20);
			}
		}

		/// <summary>
		/// Skips to the last second of the song and lets the song end.
		/// </summary>
		public void Finish()
		{
			Click("btnSkipForward_Click");
			Wait(2200);
		}

		/// <summary>
		/// Runs action, handing each dialog that it opens to answer. Returns the message of the
		/// last one (its title when it is no message box), or null when no dialog opened.
		/// </summary>
		/// <param name="action"></param>
		/// <param name="answer"></param>
		/// <returns></returns>
		public static string Answer(Action action, Action<Form> answer)
		{
			string text = null;
			ArrayList answered = new ArrayList();
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 200;
			timer.Tick += delegate
			{
				foreach(Form dialog in Application.OpenForms)
					if(!(dialog is frmMain) && !answered.Contains(dialog))
					{
						answered.Add(dialog);
						FieldInfo message = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
						text = message == null ? dialog.Text : (string)message.GetValue(dialog);
						answer(dialog);
						return;
					}
			};
			timer.Start();
			action();
			timer.Dispose();
			return text;
		}

		/// <summary>
		/// Answers a dialog with its default button.
		/// </summary>
		/// <param name="dialog"></param>
		public static void Ok(Form dialog)
		{
			if(dialog.AcceptButton == null)
				dialog.Close();
			else
				dialog.AcceptButton.PerformClick();
		}

		public void Dispose()
		{
			Form.Dispose();
		}
	}
}
