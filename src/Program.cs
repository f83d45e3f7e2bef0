using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace SharpSwordPC
{
	/// <summary>
	/// The program's start: loads the preferences and the verses, and runs the main window.
	/// </summary>
	public class Program
	{
		/// <summary>
		/// Every preference key kept in the preferences file, each under its name with the first
		/// letter raised (backColor in /Settings/BackColor). booksArray comes before
		/// bookCrossRef, whose stems are kept in the same order.
		/// </summary>
		private static String[] keys = { "biblePath", "booksArray", "bookCrossRef", "periodNames", "periodSpans", "periods",
			"useColors", "includeVerseNumber", "indentSingle", "indentMultiple", "qwerty", "firstWord", "periodDefault", "ignorePeriod",
			"indentSizeVerse", "indentSizeNoVerse", "fontSize", "keysX", "keysY", "textX", "textY", "textH",
			"backColor", "foreColor", "buttonColor", "buttonText", "facingColor" };
		private static String[] boolKeys = { "useColors", "includeVerseNumber", "indentSingle", "indentMultiple", "qwerty", "firstWord", "periodDefault", "ignorePeriod" };
		private static String[] intArrayKeys = { "periodSpans", "periods" };
		private static String[] stringArrayKeys = { "booksArray", "periodNames" };

		/// <summary>
		/// The verses file beside the exe.
		/// </summary>
		public static String versesPath;

		[STAThread]
		static void Main()
		{
			if (!LoadConfig())
				return;
			Application.Run(new MainWin(LoadVerses()));
		}

		//*********************************************************************************
		/// <summary>
		/// Fills Settings.config from the preferences file beside the exe, which is made from the
		/// shipped defaults when it is missing. A file that lacks a section goes to
		/// ReplaceConfigWin; false means the program ends.
		/// </summary>
		public static bool LoadConfig()
		{
			ConfigWriter cw = new ConfigWriter("SharpSwordConfig.xml");
			Settings.config = new Hashtable();
			Settings.config["configFilePath"] = cw.Filepath;
			while (true)
			{
				if (!File.Exists(cw.Filepath))
					File.Copy(cw.Path + "SharpSwordDefaults.xml", cw.Filepath);
				if (ReadConfig(cw))
					return true;

				ReplaceConfigWin win = new ReplaceConfigWin();
				win.ShowDialog();
				win.Dispose();
				// Cancel sets exit; closing the window replaces nothing either.
				if (Settings.config["exit"] != null || !win.replaced)
					return false;
			}
		}

		//*********************************************************************************
		private static bool ReadConfig(ConfigWriter cw)
		{
			foreach (String key in keys)
			{
				String value = null;
				if (!cw.Read("/Settings/" + Section(key), ref value))
					return false;

				if (key.Equals("biblePath"))
					Settings.config[key] = Path.IsPathRooted(value) ? value : cw.Path + value;
				else if (key.Equals("bookCrossRef"))
				{
					Hashtable crossRef = new Hashtable();
					String[] books = Settings.GetStringArray("booksArray");
					String[] stems = value.Split(',');
					for (int i = 0; i < books.Length; i++)
						crossRef[books[i]] = stems[i];
					Settings.config[key] = crossRef;
				}
				else if (Array.IndexOf(stringArrayKeys, key) >= 0)
					Settings.config[key] = value.Split(',');
				else if (Array.IndexOf(intArrayKeys, key) >= 0)
					Settings.config[key] = Array.ConvertAll(value.Split(','), new Converter<String, int>(Convert.ToInt32));
				else if (Array.IndexOf(boolKeys, key) >= 0)
					Settings.config[key] = Convert.ToBoolean(value);
				else
					Settings.config[key] = Convert.ToInt32(value);
			}
			return true;
		}

		//*********************************************************************************
		/// <summary>
		/// Writes every preference key from Settings.config to the preferences file.
		/// </summary>
		public static void SaveConfig()
		{
			ConfigWriter cw = new ConfigWriter();
			cw.UseFilePath(Settings.GetString("configFilePath"));
			foreach (String key in keys)
			{
				String value;
				if (key.Equals("bookCrossRef"))
				{
					ArrayList stems = new ArrayList();
					foreach (String book in Settings.GetStringArray("booksArray"))
						stems.Add(Settings.GetHashtable(key)[book]);
					value = Utils.Array2String(stems, false, ",");
				}
				else if (Settings.config[key] is Array)
					value = Utils.Array2String(new ArrayList(Settings.GetArray(key)), false, ",");
				else
					value = Settings.config[key].ToString();
				cw.Write("/Settings/" + Section(key), value);
			}
		}

		//*********************************************************************************
		private static String Section(String key)
		{
			return Char.ToUpper(key[0]) + key.Substring(1);
		}

		//*********************************************************************************
		/// <summary>
		/// Loads the verses file beside the exe, made on the first run with one default category
		/// and no verses.
		/// </summary>
		public static XmlDocument LoadVerses()
		{
			versesPath = new ConfigWriter("SharpSwordVerses.xml").Filepath;
			XmlDocument doc = new XmlDocument();
			if (File.Exists(versesPath))
				doc.Load(versesPath);
			else
			{
				doc.LoadXml("<Verses><Categories><Category name=\"General\" default=\"True\" future=\"False\" /></Categories></Verses>");
				doc.Save(versesPath);
			}
			return doc;
		}
	}
}
