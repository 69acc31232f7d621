/*
 * Defines the choices for scan mode and output file format. Each member's Description attribute
 * holds a key string, not display text, which can be read through reflection.
 */
using System;
using System.ComponentModel;

namespace ScanningApplication
{
    public enum Mode
    {
        [Description( "ScanModeSingle" )]
        Single,
        [Description( "ScanModeMultiple" )]
        Multiple,
    }

    /// <summary>
    /// Profile's output controls which file format to output.
    /// </summary>
    public enum OutputType
    {
        [Description( "ScanOutputTypePDF" )]
        PDF,
        [Description( "ScanOutputTypeWordDoc" )]
        Word,
        [Description( "ScanOutputTypeEPub" )]
        ePub,
        [Description( "ScanOutputTypeWeb" )]
        Web,
    }
}
