namespace Mind_Mapping.Properties.ImageProperty
{
	using System.ComponentModel;
	using System.Reflection;
	using System.Runtime.InteropServices;

	using Mind_Mapping.Property_Interfaces;

	using Jalnetro_Technical_Services.COM_Utilities;

	/// <summary>
	/// Registers and unregisters the image property with the host.
	/// </summary>
	[RunInstaller(true)]
	public class MainClass : AssemblyRegistrationInstaller
	{
		/// <summary>
		/// Called when this assembly needs to register itself.
		/// </summary>
		/// <param name="type">The type causing the DLLs to be registered.</param>
		[ComRegisterFunction]
		public static void DllRegisterServer(System.Type type)
		{
			System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
			// Registers the facade type with the host, so the host can create the viewer, table
			// and creator.
			RegistryManager.InstallProperty(assembly, typeof(ImagePropertyFacade));
		}

		/// <summary>
		/// Called when this assembly needs to unregister itself.
		/// </summary>
		/// <param name="type">The type causing the DLLs to be unregistered.</param>
		[ComUnregisterFunction]
		public static void DllUnRegisterServer(System.Type type)
		{
			System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
			// Unregistering is done by assembly alone, with no facade type given.
			RegistryManager.UnInstallProperty(assembly);
		}
	}
}
