/*
 * Starts the program by running the main dialog until it closes.
 */
using System;
using System.Windows.Forms;

namespace ThumbnailExporterX
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.Run(new MainDialog());
		}
	}
}
