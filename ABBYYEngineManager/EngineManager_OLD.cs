using FREngine;

namespace ABBYYEngineManager
{
	/// <summary>
	/// The earlier form of the manager, kept for the parts that still use it; it hands out the same
	/// one engine as EngineManager.
	/// </summary>
	public class EngineManager_OLD
	{
		private static readonly EngineManager_OLD instance = new EngineManager_OLD();

		public static EngineManager_OLD GetInstance()
		{
			return instance;
		}

		public IEngine GetEngineReference()
		{
			return EngineManager.GetInstance().GetEngineReference();
		}

		public void KillEngine()
		{
			EngineManager.GetInstance().KillEngine();
		}
	}
}
