/*
 * Waits ten seconds, then deletes each command-line path in order, showing a message box and
 * stopping at the first failure.
 */
using System;
using System.IO; 
using System.Threading;

namespace DeleteLocked
{
	class FileCleaner
	{
		[STAThread]
		static void Main(string[] args)
		{
			Thread.Sleep(10000);
			foreach(string s in args)
			{
				try
				{
					System.IO.File.Delete(s);
				}
				catch(Exception e)
				{
					System.Windows.Forms.MessageBox.Show("An error has occured during file cleanup the error is as follows :" + e.ToString());
					// Any paths after the failing one are left undeleted.
					break;
				}
			}
		}
	}
}
