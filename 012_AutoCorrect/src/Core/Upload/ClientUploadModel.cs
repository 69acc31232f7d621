/*
 * Plain data holder for one uploaded correction row, with settable properties and no behaviour.
 */
using System;

namespace AutoCorrect.Core.Upload;

public class ClientUploadModel
{
    public string Guid { get; set; }
    public string CorrectWord { get; set; }
    public string IncorrectWord { get; set; }
    public int Count { get; set; }
    public string Source { get; set; }
    public DateTime LastCorrected { get; set; }
}
