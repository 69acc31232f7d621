namespace Mind_Mapping.Properties.HyperlinkProperty
{
	using System.ComponentModel;
	using System.Runtime.InteropServices;

	using Mind_Mapping.Property_Interfaces;

	using Jalnetro_Technical_Services.COM_Utilities;

	/// <summary>
	/// Registers and unregisters the hyperlink property with the host.
	/// </summary>
	[RunInstaller(true)]
	public class MainClass : AssemblyRegistrationInstaller
	{
		[ComRegisterFunction]
		public static void DllRegisterServer(System.Type type)
		{
			RegistryManager.InstallProperty(typeof(HyperlinkPropertyFacade).Assembly, typeof(HyperlinkPropertyFacade));
		}

		[ComUnregisterFunction]
		public static void DllUnRegisterServer(System.Type type)
		{
			RegistryManager.UnInstallProperty(typeof(HyperlinkPropertyFacade).Assembly);
		}
	}
}
