/*
 * Builds the same timestamped, caller-tagged line as the console provider for the level set in the
 * options, and accepts any config.
 */
using System;
using System.Diagnostics;

namespace Ixnelia.Logging
{
	public class DebugLoggerProvider : LoggerProviderBase
	{

		public DebugLoggerProvider (LoggerProviderOptions options) : base(options)
		{
		}


		public override void Log(string text, LogLevel level){
			
			
			StackTrace st   = new StackTrace();
			// When reached through Logger.Log, frame 0 is this method and frame 1 is Logger.Log,
			// so frame 2 is the code that called Logger.
			string className    = st.GetFrame(2).GetMethod().ReflectedType.Name;
			string methodName   = st.GetFrame(2).GetMethod().Name;

			string fullText = DateTime.Now.ToString("[yyyy'-'MM'-'dd HH':'mm':'ss.fffff");
			fullText +=" - " + Environment.MachineName;
			fullText +="] ";


			if (_level == LogLevel.Debug)
				fullText += className +"." + methodName + "(): ";
			
			fullText+=text;
			
			if (level <= _level){
			}
		}
		
		/* We actually dont need a config */
		protected override bool CheckConfig(object config){
			return true;
		}
	}
}
