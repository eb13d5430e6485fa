/*
 * Starts the launcher by running the GTASACN_Main window's message loop.
 */
using System;
using System.Windows.Forms;

namespace GALVATRO
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.Run(new GTASACN_Main());
		}
	}
}
