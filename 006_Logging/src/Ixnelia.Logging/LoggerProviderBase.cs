/*
 * Stores the name and threshold level from the options, then calls the subclass's CheckConfig and
 * throws FormatException with _lastError when it fails.
 */
using System;

namespace Ixnelia.Logging
{
	public abstract class LoggerProviderBase
	{
		
		protected LogLevel _level;
		protected string _lastError;
		private bool _isValid;
		private string _name;
		public abstract void Log(string text, LogLevel level);
		protected abstract bool CheckConfig(object config);

		public string LastError{
			get {return _lastError;}
		}
		public bool IsValid{
			get {return _isValid;}
		}
		public string Name {
			get {return _name;}
		}
		 
		public LoggerProviderBase(LoggerProviderOptions options){

			
			// These are assigned before CheckConfig runs, so a subclass check can already read
			// them.
			_level = options.Level;
			_name = options.Name;
			_isValid = CheckConfig(options.Config);
			
			if (!_isValid)
				throw new FormatException(_lastError);
		}
	}
}
