/*
 * Hosts a hidden form that publishes OpenOfficeMain as a singleton over an IPC remoting channel,
 * then exits the process once none of a fixed set of client processes is running. The constructor
 * builds and registers the channel and service. The timer tick polls for the client processes and
 * uses the shared stopwatch to delay shutdown. Startup failure, the exit path of the tick and form
 * closing all release the channel through UnregisterChannel, which resets m_Channel to null.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Collections;
using System.Runtime.Remoting.Channels.Ipc;

namespace OpenOfficeServer
{
  /// <summary>
  /// Represents a Form class.
  /// </summary>
  public partial class Form1 : Form
  {
    /// <summary>
    /// Registered IPC channel; null once UnregisterChannel has released it, so callers check it
    /// before unregistering.
    /// </summary>
    private IChannel m_Channel;
    /// <summary>
    /// Started by the timer tick whenever no client process is found; its elapsed time decides when
    /// the server exits.
    /// </summary>
    private Stopwatch _StopWatch;

    /// <summary>
    /// Returns a form created without any parameters.
    /// </summary>
    public Form1()
    {
      try
      {
        this.InitializeComponent();

        this.Opacity = 0;
        this.Hide();

        if (m_Channel == null)
        {
          IDictionary props = new Hashtable();
          props["exclusiveAddressUse"] = false;

          BinaryServerFormatterSinkProvider binaryProvider = new BinaryServerFormatterSinkProvider();
          // Full filter level lets the binary formatter deserialize object references and other
          // types that Low rejects.
          binaryProvider.TypeFilterLevel = System.Runtime.Serialization.Formatters.TypeFilterLevel.Full;
          props["name"] = "Jalnetro Open Office IPC Channel";
          props["portName"] = "Jalnetro Open Office IPC Channel";
          // Grants the named Windows group access to the pipe behind the channel.
          props["authorizedGroup"] = "Everyone";
          // A null client sink provider keeps the default client sinks, while the server side uses
          // the binary provider configured above.
          this.m_Channel = new IpcChannel(props, (IClientChannelSinkProvider)null, (IServerChannelSinkProvider)binaryProvider);
        }

        ChannelServices.RegisterChannel(this.m_Channel, false);
        // Singleton mode routes every client call at this URI to one shared OpenOfficeMain
        // instance.
        RemotingConfiguration.RegisterWellKnownServiceType(typeof(OpenOfficeMain), "VistaOpenOffice.ipc", WellKnownObjectMode.Singleton);
        this._StopWatch = new Stopwatch();

      }
      catch (Exception ex)
      {

        // Any startup failure ends the process with exit code 0 after releasing the channel, since
        // Application.Exit alone only closes message loops.
        Trace.WriteLine("Error in method: " + ex.ToString());
        if (this.m_Channel != null)
        {
          UnregisterChannel();
        }
        Application.Exit();
        Environment.Exit(0);

      }
    }

    /// <summary>
    /// Unregister  channel.
    /// </summary>
    private void UnregisterChannel()
    {
      try
      {
        IChannel[] channels = ChannelServices.RegisteredChannels;

        // With nothing registered, the field is only cleared.
        if (channels.Length == 0)
        {
          m_Channel = null;
        }
        else
        {
          for (int i = 0; i < channels.Length; i++)
          {
            // The name match only confirms registration; the field's channel is what gets
            // unregistered.
            if (channels[i].ChannelName == "Jalnetro Open Office IPC Channel")
            {
              ChannelServices.UnregisterChannel(m_Channel);
              m_Channel = null;
              break;
            }
          }
        }

      }
      catch (Exception ex)
      {

        MessageBox.Show("Error in method: " + ex.ToString());
      }

    }

    /// <summary>
    /// Tmrs the check for RW_ tick.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The event args.</param>
    private void tmrCheckForRW_Tick(object sender, EventArgs e)
    {
      Process[] processes = Process.GetProcessesByName("ReadAndWrite");
      bool foundRW = false;

      // Names are tried in order and the search stops at the first name with matches; the
      // stopwatch starts only when all four lookups come back empty.
      if (processes.Length == 0)
      {
        processes = Process.GetProcessesByName("ReadAndWrite.vshost");
        if (processes.Length == 0)
        {
          processes = Process.GetProcessesByName("RW9");
          if (processes.Length == 0)
          {
            processes = Process.GetProcessesByName("RW9.vshost");
            if (processes.Length == 0)
            {
              this._StopWatch.Start();
            }
          }

        }

      }

      // Any process returned by the matching lookup marks a client as present.
      foreach (Process process in processes)
      {
        if (process.ProcessName == "ReadAndWrite")
        {
          foundRW = true;
        }
        else if (process.ProcessName == "ReadAndWrite.vshost")
        {
          foundRW = true;
        }
        else if (process.ProcessName == "RW9")
        {
          foundRW = true;
        }
        else if (process.ProcessName == "RW9.vshost")
        {
          foundRW = true;
        }

      }

      if (!foundRW)
      {
        this._StopWatch.Start();
        // Seconds is the seconds component of the elapsed time, so 5.3 s of elapsed time reads 5
        // and triggers the shutdown.
        if (this._StopWatch.Elapsed.Seconds >= 5)
        {
          if (this.m_Channel != null)
          {
            UnregisterChannel();
          }
          Application.Exit();
          Environment.Exit(0);


        }

      }
    }

    /// <summary>
    /// Form1_s the form closing.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The event args.</param>
    private void Form1_FormClosing(object sender, FormClosingEventArgs e)
    {

      // Releasing the channel on close frees its pipe name.
      if (this.m_Channel != null)
      {
        UnregisterChannel();
      }
    }
  }
}
