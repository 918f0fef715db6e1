/*
 * Starts the application: on first run it upgrades the settings and copies FairyDb.xml from beside
 * the executable into local application data. It then applies the saved UI language, loads the
 * fairy piece list from the saved path and opens the main form in drawing mode, with an optional
 * file named on the command line.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using ScacchiPainter.Core;
using ScacchiPainter.GuiSpec;
using ScacchiPainter.Properties;

namespace ScacchiPainter
{
	static class Program
	{

		[STAThread]
		static void Main(string[] args)
		{
			// Saved before the switch below, so a relative file argument resolves against the
			// folder the user launched from, while FairyDb.xml resolves next to the executable.
			var cartellaCorrente = Environment.CurrentDirectory;
			Environment.CurrentDirectory = Application.StartupPath;

			
			// controllo se è la prima volta in cui viene eseguito
			if (Settings.Default.IsFirstExecution)
			{
				Settings.Default.Upgrade();
				Settings.Default.IsFirstExecution = false;
				SettingManager.SalvaImpostazioni();

				var localAppDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
				var sep = Path.DirectorySeparatorChar;
				var targetPath = localAppDataFolder + sep + "FairyDB.xml";
				if (!File.Exists(targetPath) && File.Exists("FairyDb.xml"))
				{
					File.Copy("FairyDb.xml", targetPath);
				}
				
				Settings.Default.PathOfFairyDB = targetPath;
				
				SettingManager.SalvaImpostazioni();
			}

			Thread.CurrentThread.CurrentUICulture = Settings.Default.Language;


			// carico elenco dei pezzi fairy da file
			FairyPieces.Instance.PathOfDb = Settings.Default.PathOfFairyDB;
			FairyPieces.Instance.LoadList();

			string filename = "";
			if (args != null && args.Length != 0 && args[0].Trim().Length > 0)
			{
				filename = Path.Combine(cartellaCorrente, args[0].Trim());
			}

			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new MainForm(filename, PainterMode.Drawing));

		}
	}
}
