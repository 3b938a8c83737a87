using System;
using System.Collections;
using System.IO;

namespace belsavia
{
	/// <summary>
	/// Reads and writes a settings file in the Windows profile format ([Section] lines and
	/// key=value lines), in managed code so that it also works where kernel32 is not there.
	/// </summary>
	public class IniFile
	{
		private string path;

		/// <summary>
		/// Opens the settings file at path; the file need not exist yet.
		/// </summary>
		/// <param name="path"></param>
		public IniFile(string path)
		{
			this.path = path;
		}

		/// <summary>
		/// Returns the value of key in section, or "" when the file, section or key is missing.
		/// </summary>
		/// <param name="section"></param>
		/// <param name="key"></param>
		/// <returns></returns>
		public string IniReadValue(string section, string key)
		{
			if(!File.Exists(path))
				return "";
			bool inSection = false;
			foreach(string line in File.ReadAllLines(path))
			{
				string text = line.Trim();
				int eq = text.IndexOf('=');
				if(text.StartsWith("[") && text.EndsWith("]"))
					inSection = String.Compare(text, "[" + section + "]", true) == 0;
				else if(inSection && eq > 0 && String.Compare(text.Substring(0, eq).Trim(), key, true) == 0)
					return text.Substring(eq + 1).Trim();
			}
			return "";
		}

		/// <summary>
		/// Sets key in section to value: in place when the key is there, else at the end of its
		/// section, else in a new section at the end of the file, which is made when missing.
		/// </summary>
		/// <param name="section"></param>
		/// <param name="key"></param>
		/// <param name="value"></param>
		public void IniWriteValue(string section, string key, string value)
		{
			ArrayList lines = new ArrayList();
			if(File.Exists(path))
				lines.AddRange(File.ReadAllLines(path));
			int last = -1;  // the last line of the section so far
			bool inSection = false;
			for(int i = 0; i < lines.Count; i++)
			{
				string text = lines[i].ToString().Trim();
				int eq = text.IndexOf('=');
				if(text.StartsWith("[") && text.EndsWith("]"))
					inSection = String.Compare(text, "[" + section + "]", true) == 0;
				else if(inSection && eq > 0 && String.Compare(text.Substring(0, eq).Trim(), key, true) == 0)
				{
					lines.RemoveAt(i);
					last = i - 1;
					break;
				}
				if(inSection)
					last = i;
			}
			if(last < 0)
			{
				lines.Add("[" + section + "]");
				last = lines.Count - 1;
			}
			lines.Insert(last + 1, key + "=" + value);
			File.WriteAllLines(path, (string[])lines.ToArray(typeof(string)));
		}
	}
}
