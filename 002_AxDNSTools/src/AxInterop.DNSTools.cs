namespace AxDNSTools {



    /// <summary>
    ///Event interface for DgnVCmd
    ///</summary>
    public delegate void _DDgnVCmdEvents_CommandRecognizeEventHandler(object sender, _DDgnVCmdEvents_CommandRecognizeEvent e);

    /// <summary>
    ///Event interface for DgnVCmd
    ///</summary>
    public delegate void _DDgnVCmdEvents_ActionCompleteEventHandler(object sender, _DDgnVCmdEvents_ActionCompleteEvent e);

    /// <summary>
    ///Event interface for DgnVCmd
    ///</summary>
    public delegate void _DDgnVCmdEvents_CommandOtherEventHandler(object sender, _DDgnVCmdEvents_CommandOtherEvent e);
}
