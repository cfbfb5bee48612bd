/*
 * Stores the command-line arguments in HlpMain.CmdLineArgs, then runs the message loop of
 * formMain.
 */
using System;
using System.Windows.Forms;

namespace PicView
{
	static class Program
	{
		[STAThread]
		static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			HlpMain.CmdLineArgs = args;
			Application.Run(new formMain());
		}
	}
}
