using System.Collections;
using System.Configuration.Install;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Jalnetro_Technical_Services.COM_Utilities
{
	/// <summary>
	/// Base of an assembly's installer: installing or uninstalling the assembly (installutil)
	/// runs the installer class's [ComRegisterFunction] or [ComUnregisterFunction] methods, the
	/// step regasm takes, without COM.
	/// </summary>
	public class AssemblyRegistrationInstaller : Installer
	{
		public override void Install(IDictionary stateSaver)
		{
			base.Install(stateSaver);
			CallRegistrationFunctions(typeof(ComRegisterFunctionAttribute));
		}

		public override void Uninstall(IDictionary savedState)
		{
			base.Uninstall(savedState);
			CallRegistrationFunctions(typeof(ComUnregisterFunctionAttribute));
		}

		private void CallRegistrationFunctions(System.Type attributeType)
		{
			foreach (MethodInfo method in GetType().GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static))
			{
				if (method.IsDefined(attributeType, false))
				{
					method.Invoke(null, new object[] { GetType() });
				}
			}
		}
	}
}
