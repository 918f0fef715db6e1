/*
 * Defines the log levels, destination types and provider options, and a process-wide Logger that
 * holds a list of providers and fans each message out to them. AddProvider builds a provider for
 * the requested type. The Log overloads format the text and pass it with a level to each provider,
 * which applies its own threshold. One lock object guards both creating the instance and every use
 * of the list.
 */
using System;
using System.Collections.Generic;

namespace Ixnelia.Logging
{
	public enum LogLevel {
		Fatal = 1,
		Critical = 2,
		Warning = 3,
		Notice = 4,
		Debug = 5,
		// nomi usati da OpenReports: le eccezioni e gli errori pesano come Critical, i dettagli come Debug
		Exception = Critical,
		Error = Critical,
		DetailedInfo = Debug
	}
	
	public enum LogType {
		TextFile = 0,
		StdOut = 1,
		Database = 2,
		GenericStream = 3,
		DebugWindow = 4,
		Network = 5
	}
	
	public struct LoggerProviderOptions 
	{
		public string Name;
		public LogLevel Level;
		public object Config;
	}
	
	
	public sealed class Logger {
		
		
		private List<LoggerProviderBase> _providers;
		
		private Logger(){
			
			_providers = new List<LoggerProviderBase>();
		}
		
		/// <summary>
		/// The volatile field and the second null check inside the lock let only one instance be
		/// created when threads race on first access.
		/// </summary>
		private static volatile Logger _instance;
		private static object syncRoot = new Object();

		public static Logger Instance {
			get {
				if (_instance == null){
					lock(syncRoot){
						if (_instance == null)
          					_instance = new Logger();
					}
				}
				return _instance;
			}
		}
		
		
		/// <summary>
		/// A provider whose config check fails throws FormatException from its constructor, which
		/// passes out of this method and adds nothing. Types without a case only print a message.
		/// </summary>
		public void AddProvider(LogType type, LoggerProviderOptions options){
			lock (syncRoot){
				switch (type){
					case LogType.TextFile:
						_providers.Add(new FileLoggerProvider(options));
					break;
					case LogType.StdOut:
						_providers.Add(new ConsoleLoggerProvider(options));
					break;
					case LogType.DebugWindow:
						_providers.Add(new DebugLoggerProvider(options));
					break;
					default:
						Console.WriteLine("Feature not yet Implemented");
					break;
				}
			}
		}

		/// <summary>
		/// Messages logged without a level go out as Notice, so a provider whose threshold is
		/// Warning or stricter drops them.
		/// </summary>
		public void Log(string text){
			
			lock (syncRoot){
				foreach (LoggerProviderBase provider in _providers){
				
				if (provider.IsValid)
					provider.Log(text, LogLevel.Notice);
				else
					Console.WriteLine("Logging on LoggerProvider " + provider.Name + "failed: " + provider.LastError);
				}
			}
		}
		
		public void Log (string format, params object[] args){
			
			lock (syncRoot){
				foreach (LoggerProviderBase provider in _providers){
					if (provider.IsValid)
						provider.Log(String.Format(format, args), LogLevel.Notice);
					else
						Console.WriteLine("Logging on LoggerProvider " + provider.Name + "failed: " + provider.LastError);
				}
			}
		}

		public void Log (LogLevel level, string format, params object[] args){
			
			lock (syncRoot){
				foreach (LoggerProviderBase provider in _providers){
					if (provider.IsValid)
						provider.Log(String.Format(format, args), level);
					else
						Console.WriteLine("Logging on LoggerProvider " + provider.Name + "failed: " + provider.LastError);
				}
			}
		}
		
		public void Log (string text, LogLevel level){

			lock (syncRoot){
				foreach (LoggerProviderBase provider in _providers){
					if (provider.IsValid)
						provider.Log(text, level);
					else
						Console.WriteLine("Logging on LoggerProvider " + provider.Name + "failed: " + provider.LastError);
				}
			}
		}
	}
}
