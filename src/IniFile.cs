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
			ArrayList lines = ReadLines();
			int i = FindKey(lines, section, key);
			if(i < 0)
				return "";
			string line = lines[i].ToString();
			return line.Substring(line.IndexOf('=') + 1).Trim();
		}

		/// <summary>
		/// Sets key in section to value, adding the key and the section when they are missing.
		/// </summary>
		/// <param name="section"></param>
		/// <param name="key"></param>
		/// <param name="value"></param>
		public void IniWriteValue(string section, string key, string value)
		{
			ArrayList lines = ReadLines();
			int i = FindKey(lines, section, key);
			if(i >= 0)
				lines[i] = key + "=" + value;
			else
			{
				int start = FindSection(lines, section);
				if(start < 0)
				{
					lines.Add("[" + section + "]");
					start = lines.Count - 1;
				}
				// the key goes after the last line of its section
				int end = start + 1;
				while(end < lines.Count && !IsSection(lines[end].ToString()))
					end++;
				lines.Insert(end, key + "=" + value);
			}
			File.WriteAllLines(path, (string[])lines.ToArray(typeof(string)));
		}

		/// <summary>
		/// Reads every line of the file, or none when it does not exist.
		/// </summary>
		/// <returns></returns>
		private ArrayList ReadLines()
		{
			if(!File.Exists(path))
				return new ArrayList();
			return new ArrayList(File.ReadAllLines(path));
		}

		/// <summary>
		/// Tells whether the line is a [Section] line.
		/// </summary>
		/// <param name="line"></param>
		/// <returns></returns>
		private bool IsSection(string line)
		{
			line = line.Trim();
			return line.StartsWith("[") && line.EndsWith("]");
		}

		/// <summary>
		/// Returns the index of the section's [Section] line, or -1.
		/// </summary>
		/// <param name="lines"></param>
		/// <param name="section"></param>
		/// <returns></returns>
		private int FindSection(ArrayList lines, string section)
		{
			for(int i = 0; i < lines.Count; i++)
				if(IsSection(lines[i].ToString()) && String.Compare(lines[i].ToString().Trim(), "[" + section + "]", true) == 0)
					return i;
			return -1;
		}

		/// <summary>
		/// Returns the index of the key's line in section, or -1.
		/// </summary>
		/// <param name="lines"></param>
		/// <param name="section"></param>
		/// <param name="key"></param>
		/// <returns></returns>
		private int FindKey(ArrayList lines, string section, string key)
		{
			int start = FindSection(lines, section);
			if(start < 0)
				return -1;
			for(int i = start + 1; i < lines.Count && !IsSection(lines[i].ToString()); i++)
			{
				string line = lines[i].ToString();
				int eq = line.IndexOf('=');
				if(eq > 0 && String.Compare(line.Substring(0, eq).Trim(), key, true) == 0)
					return i;
			}
			return -1;
		}
	}
}
