using System;
using System.Windows.Forms;

namespace SolriTo
{
	/// <summary>
	/// Start of LORBEVEL DriveManager.
	/// </summary>
	public class Program
	{
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.Run(new MainForm());
		}
	}
}
