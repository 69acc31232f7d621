namespace OpenOfficeInterfaces
{
  /// <summary>
  /// What the Open Office server offers its clients over its IPC channel.
  /// </summary>
  public interface IOpenOffice
  {
    /// <summary>
    /// Gets the office automation service manager.
    /// </summary>
    /// <returns>An object.</returns>
    object GetServiceManagerInstance();

    /// <summary>
    /// Closes the server application.
    /// </summary>
    void Close();
  }
}
