using System;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Lifetime;

namespace Mind_Mapping.Property_Interfaces
{
	/// <summary>
	/// Keeps the remote controller's lease renewed while the window that holds it is open. A
	/// controller that lives for ever has no lease, and then there is nothing to do.
	/// </summary>
	public class PropertySponsor : MarshalByRefObject, ISponsor, IDisposable
	{
		private ILease m_lease;

		public PropertySponsor(IPropertyController propertyController)
		{
			MarshalByRefObject remoteObject = propertyController as MarshalByRefObject;
			if (remoteObject != null)
			{
				m_lease = RemotingServices.GetLifetimeService(remoteObject) as ILease;
				if (m_lease != null)
				{
					m_lease.Register(this);
				}
			}
		}

		public TimeSpan Renewal(ILease lease)
		{
			return lease.InitialLeaseTime;
		}

		public void Dispose()
		{
			if (m_lease != null)
			{
				m_lease.Unregister(this);
				m_lease = null;
			}
		}

		public override object InitializeLifetimeService()
		{
			return null;
		}
	}
}
