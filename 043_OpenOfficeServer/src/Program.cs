using System;
using System.Windows.Forms;

namespace OpenOfficeServer
{
  static class Program
  {
    [STAThread]
    static void Main()
    {
      Application.Run(new Form1());
    }
  }
}
