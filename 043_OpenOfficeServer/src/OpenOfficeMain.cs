using System;
using OpenOfficeInterfaces;
using System.Windows.Forms;


namespace OpenOfficeServer
{
  /// <summary>
  /// Represents a OpenOfficeMain class.
  /// </summary>
  public class OpenOfficeMain : MarshalByRefObject, IOpenOffice, IDisposable
  {

    /// <summary>
    /// Gets the service manager instance.
    /// </summary>
    /// <returns>An object.</returns>
    public object GetServiceManagerInstance()
    {
      // Throws when the ProgID is not registered, since throwOnError is true; each call creates a
      // new COM instance.
      return Activator.CreateInstance(Type.GetTypeFromProgID("com.sun.star.ServiceManager", true));
    }

    /// <summary>
    /// Closes the server application.
    /// </summary>
    public void Close()
    {
      // Ends the whole server process, so every client of the shared singleton loses it.
      System.Windows.Forms.Application.Exit();
      System.Environment.Exit(0);
    }

    #region IDisposable Members

    /// <summary>
    /// Finalizes an instance of the Open Office Main class.
    /// </summary>
    ~OpenOfficeMain()
    {
      this.Dispose(false);
    }

    /// <summary>
    /// Releases the open office main.
    /// </summary>
    public void Dispose()
    {
      this.Dispose(true);
      GC.SuppressFinalize(this);
    }



    /// <summary>
    /// Releases unmanaged resources and, optionally, managed resources.
    /// </summary>
    /// <param name="disposing">if set to <c>true</c> [is disposing].</param>
    protected virtual void Dispose(bool disposing)
    {
    }

    #endregion
  }
}
