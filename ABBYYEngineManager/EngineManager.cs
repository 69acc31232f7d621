using System;
using System.Reflection;
using FREngine;

namespace ABBYYEngineManager
{
	/// <summary>
	/// Gets, holds and kills the one OCR engine of the process. The engine is the library named by
	/// the EnginePath setting; its GetEngineObject export hands out the engine object.
	/// </summary>
	public class EngineManager : IDisposable
	{
		private static readonly EngineManager instance = new EngineManager();
		private static readonly object engineLock = new object();
		private static IEngine engine;
		private static MethodInfo deinitializeEngine;

		public static EngineManager GetInstance()
		{
			return instance;
		}

		/// <summary>
		/// The engine, loaded on first use.
		/// </summary>
		public IEngine Engine
		{
			get { return GetEngineReference(); }
		}

		public IEngine GetEngineReference()
		{
			lock (engineLock)
			{
				if (engine == null)
				{
					engine = LoadEngine(ApplicationSettings.Instance.Scanning.EnginePath);
				}
				return engine;
			}
		}

		/// <summary>
		/// Releases the engine; the next GetEngineReference loads it again.
		/// </summary>
		public void KillEngine()
		{
			lock (engineLock)
			{
				if (engine != null)
				{
					engine = null;
					deinitializeEngine.Invoke(null, null);
				}
			}
		}

		public void Dispose()
		{
			KillEngine();
		}

		private static IEngine LoadEngine(string enginePath)
		{
			Assembly engineLibrary = Assembly.LoadFrom(enginePath);
			foreach (Type type in engineLibrary.GetExportedTypes())
			{
				MethodInfo getEngineObject = type.GetMethod("GetEngineObject", BindingFlags.Public | BindingFlags.Static);
				if (getEngineObject != null)
				{
					deinitializeEngine = type.GetMethod("DeinitializeEngine", BindingFlags.Public | BindingFlags.Static);
					// The developer serial number is not part of these files.
					object[] args = new object[] { string.Empty, null, null, null };
					uint result = (uint)getEngineObject.Invoke(null, args);
					if (result != 0)
					{
						throw new InvalidOperationException("GetEngineObject returned " + result);
					}
					return (IEngine)args[3];
				}
			}
			throw new EntryPointNotFoundException("GetEngineObject is not exported by " + enginePath);
		}
	}
}
