/*
 * Keeps the recently opened files list and persists every application setting through the shared
 * Settings.Default instance. GetListOfLastOpenedFiles reads that list, and AddFileToOpenedList
 * moves a name to its front and trims the list to 100 entries. AddFileToOpenedList and Program's
 * first-run code both call SalvaImpostazioni to write the settings out.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows.Forms;
using ScacchiPainter.Properties;

namespace ScacchiPainter
{
	public static class SettingManager
	{
		/// <summary> 
		/// legge l'elenco degli ultimi file aperti dai settings
		/// </summary>
		/// <returns></returns>		
		public static List<string> GetListOfLastOpenedFiles()
		{
			// Copies the entries into a new List, so callers can add or remove items without
			// altering the stored StringCollection.
			List<string> lst = new List<string>();
			// A null stored collection yields an empty list, so callers never receive null.
			if (Settings.Default.ListOfLastOpenedFiles == null)
			{
				return lst;
			}

			foreach (string item in Settings.Default.ListOfLastOpenedFiles)
			{
				lst.Add(item);
			}

			return  lst;
		}


		/// <summary>
		/// aggiunge un elemento all' elenco dei file aperti dai settings
		/// </summary>
		/// <param name="filename"></param>
		public static void AddFileToOpenedList(string filename)
		{
			// Created on demand because the stored collection can be null, which
			// GetListOfLastOpenedFiles also allows for.
			if(Settings.Default.ListOfLastOpenedFiles == null)
				Settings.Default.ListOfLastOpenedFiles = new StringCollection();

			// Removing an existing entry first keeps each name at most once; the match is an
			// exact, case-sensitive string comparison, so the same path spelled with different
			// casing stays as a separate entry.
			if (Settings.Default.ListOfLastOpenedFiles.Contains(filename))
				Settings.Default.ListOfLastOpenedFiles.Remove(filename);
			
			// Index 0 is the most recently opened file.
			Settings.Default.ListOfLastOpenedFiles.Insert(0,filename );

			// Only one entry is dropped per call: with 100 stored names, adding a new one gives
			// 101, and RemoveAt(100) drops the oldest, leaving 100.
			if (Settings.Default.ListOfLastOpenedFiles.Count > 100)
			{
				Settings.Default.ListOfLastOpenedFiles.RemoveAt(100);
			}

			// Saved on every call, so the list persists even if nothing else saves the settings
			// later.
			SalvaImpostazioni();
		}


		
		/// <summary>
		/// comando per salvare i settings
		/// </summary>
		public static void SalvaImpostazioni()
		{
			// Each property is read and assigned back to itself, which loads its current value and
			// passes it through the settings setter before Save at the end writes them out.
			Settings.Default.BlackColor = Settings.Default.BlackColor;
			Settings.Default.Board_BorderColor = Settings.Default.Board_BorderColor;
			Settings.Default.Board_BorderStyle = Settings.Default.Board_BorderStyle;
			Settings.Default.Board_BorderWidth = Settings.Default.Board_BorderWidth;
			Settings.Default.Board_HasMargin = Settings.Default.Board_HasMargin;
			Settings.Default.Board_MarginColor = Settings.Default.Board_MarginColor;
			Settings.Default.Board_MarginWidth = Settings.Default.Board_MarginWidth;
			Settings.Default.Database_GridColumnsOrder = Settings.Default.Database_GridColumnsOrder;
			Settings.Default.IsFirstExecution = Settings.Default.IsFirstExecution;
			Settings.Default.Language = Settings.Default.Language;
			Settings.Default.LastAddress = Settings.Default.LastAddress;
			Settings.Default.LastCity = Settings.Default.LastCity;
			Settings.Default.LastName = Settings.Default.LastName;
			Settings.Default.LastPhone = Settings.Default.LastPhone;
			Settings.Default.ListOfLastOpenedFiles = Settings.Default.ListOfLastOpenedFiles;
			Settings.Default.LoadLastDataOnStart = Settings.Default.LoadLastDataOnStart;
			Settings.Default.MaxStoreLastOpenedFile = Settings.Default.MaxStoreLastOpenedFile;
			Settings.Default.MaxVisibleOpenedFiles = Settings.Default.MaxVisibleOpenedFiles;
			Settings.Default.PathOfFairyDB = Settings.Default.PathOfFairyDB;
			Settings.Default.PieceLook = Settings.Default.PieceLook;
			Settings.Default.PiecesNotation = Settings.Default.PiecesNotation;
			Settings.Default.PopeyeOptions = Settings.Default.PopeyeOptions;
			Settings.Default.PopeyePath = Settings.Default.PopeyePath;
			Settings.Default.PopeyeVerboseMode = Settings.Default.PopeyeVerboseMode;
			Settings.Default.ShortNotation = Settings.Default.ShortNotation;
			Settings.Default.SolutionFont = Settings.Default.SolutionFont;
			Settings.Default.WhiteColor = Settings.Default.WhiteColor;
			Settings.Default.PieceIconSize = Settings.Default.PieceIconSize;
			Settings.Default.SplitterStartUpDistance = Settings.Default.SplitterStartUpDistance;
			Settings.Default.WindowsStartUpSize = Settings.Default.WindowsStartUpSize;
			Settings.Default.WindowsStartUpState = Settings.Default.WindowsStartUpState;
			Settings.Default.WindowsStartUpPosition = Settings.Default.WindowsStartUpPosition;
			Settings.Default.WindowsTopLeftCorner = Settings.Default.WindowsTopLeftCorner;
			Settings.Default.CellDecoratorsBorderColor = Settings.Default.CellDecoratorsBorderColor;
			Settings.Default.CellDecoratorsBorderSize = Settings.Default.CellDecoratorsBorderSize;
			Settings.Default.CellDecoratorsFillColor = Settings.Default.CellDecoratorsFillColor;
			Settings.Default.PreSolveEditNotation = Settings.Default.PreSolveEditNotation;
			Settings.Default.SaveLastDataOnExit = Settings.Default.SaveLastDataOnExit;
			Settings.Default.ShowComposingToolbar = Settings.Default.ShowComposingToolbar;
			Settings.Default.ShowDecoratorsToobar = Settings.Default.ShowDecoratorsToobar;
			Settings.Default.ShowEngineDebugArea = Settings.Default.ShowEngineDebugArea;
			Settings.Default.ShowFairyesInfoInBoard = Settings.Default.ShowFairyesInfoInBoard;
			Settings.Default.ShowMainToolbar = Settings.Default.ShowMainToolbar;
			Settings.Default.ToolbarIconSize = Settings.Default.ToolbarIconSize;
			Settings.Default.Save();
		} 
	}
}
