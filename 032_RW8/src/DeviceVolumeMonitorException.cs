/*
 * Exception that carries only a message, passed straight to ApplicationException.
 */
using System;

namespace RW8
{
  public class DeviceVolumeMonitorException : ApplicationException
  {
    public DeviceVolumeMonitorException(string aMessage) : 
      base (aMessage)
    {

    }
  }


}
