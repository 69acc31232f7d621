using System;
using System.Collections;
using System.Diagnostics;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Serialization.Formatters;

namespace Mind_Mapping.Property_Interfaces
{
	/// <summary>
	/// The IPC channels between the process that serves the controller and the processes of its
	/// windows. Each window's process also serves its own channel, for the controller's events.
	/// </summary>
	public class RemotingRegistrar
	{
		public const string PortName = "Mind_Mapping.Property_Controller";
		public const string ObjectUri = "PropertyController.rem";
		private static RemotingHandle m_serverHandle;

		public class RemotingHandle
		{
			internal IChannel m_channel;
		}

		public static RemotingHandle RegisterInternalClientForRemoting()
		{
			return RegisterChannel(PortName + "." + Process.GetCurrentProcess().Id);
		}

		/// <summary>
		/// Serves the controller, under ObjectUri, on the channel that the windows connect to; the
		/// channel is opened once a process.
		/// </summary>
		public static void RegisterServerForRemoting(MarshalByRefObject propertyController)
		{
			if (m_serverHandle == null)
			{
				m_serverHandle = RegisterChannel(PortName);
			}
			RemotingServices.Marshal(propertyController, ObjectUri);
		}

		public static void UnregisterRemotingHandle(RemotingHandle remotingHandle)
		{
			ChannelServices.UnregisterChannel(remotingHandle.m_channel);
		}

		public static IPropertyController GetPropertyController()
		{
			return (IPropertyController)Activator.GetObject(typeof(IPropertyController), "ipc://" + PortName + "/" + ObjectUri);
		}

		/// <summary>
		/// The icons are installed beside the program.
		/// </summary>
		public static string GetIconPath()
		{
			return AppDomain.CurrentDomain.BaseDirectory;
		}

		private static RemotingHandle RegisterChannel(string portName)
		{
			Hashtable properties = new Hashtable();
			properties["name"] = portName;
			properties["portName"] = portName;
			// Notes, folders and the event wrappers' references cross the channel.
			BinaryServerFormatterSinkProvider serverProvider = new BinaryServerFormatterSinkProvider();
			serverProvider.TypeFilterLevel = TypeFilterLevel.Full;
			RemotingHandle remotingHandle = new RemotingHandle();
			remotingHandle.m_channel = new IpcChannel(properties, new BinaryClientFormatterSinkProvider(), serverProvider);
			ChannelServices.RegisterChannel(remotingHandle.m_channel, false);
			return remotingHandle;
		}
	}
}
