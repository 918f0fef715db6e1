/*
 * Writes timestamped log lines to a text file named by the options' Config, tagging each with its
 * level. The base constructor opens the file through CheckConfig before Log is ever called.
 */
using System;
using System.IO;
using System.Text;
using System.Diagnostics;

namespace Ixnelia.Logging
{
	public class FileLoggerProvider : LoggerProviderBase 
	{
		private StreamWriter _logFile;
		
		public FileLoggerProvider (LoggerProviderOptions options) : base(options)
		{

			
		}
		
		public override void Log(string text, LogLevel level){
			
			if (level <= _level){
				
				
				StackTrace st   = new StackTrace();
				string className    = st.GetFrame(2).GetMethod().ReflectedType.Name;
				string methodName   = st.GetFrame(2).GetMethod().Name;
				
				
				string fullText = DateTime.Now.ToString("[yyyy'-'MM'-'dd HH':'mm':'ss.fffff");
				fullText +=" - " + Environment.MachineName;
				fullText +="] ";
				
				// Exception and Error share Critical's value, so they get (CC), and DetailedInfo
				// shares Debug's, so it gets (DB).
				switch (level){
					case LogLevel.Fatal:
						fullText+="(EE) ";
					break;
					case LogLevel.Critical:
						fullText+="(CC) ";
					break;
					case LogLevel.Warning:
						fullText+="(WW) ";
					break;
					case LogLevel.Debug:
						fullText+="(DB) ";
					break;
					case LogLevel.Notice:
						fullText+="(II) ";
					break;
				}
				if (_level == LogLevel.Debug)
					fullText += className +"." + methodName + "(): ";
				
				fullText+=text;
				
				
				
				_logFile.WriteLine(fullText);
				_logFile.Flush();
			}
		}
		
		protected override bool CheckConfig(object config){
			
			try{
				
				string fileName = (string)config;
				// Passing false truncates any existing file. A Config that is not a string fails
				// the cast and lands in the catch, which makes the base constructor throw.
				_logFile = new StreamWriter ( fileName, false, Encoding.ASCII );
				return true;
			} catch (Exception ex){
				_lastError = "Could not open file for Logging: " + ex.Message;
				return false;
			}
		}
	}
}
