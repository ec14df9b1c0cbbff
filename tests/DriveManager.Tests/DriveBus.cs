/*
 * Runs DriveStandIn.exe under mono behind a socat pseudo-terminal whose link COMn is placed in
 * Folder, and passes it the drive specs. The constructor returns only after the link appears and a
 * further pause. Dispose stops socat and removes the link.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using SolriTo;

namespace DriveManager.Tests
{
	/// <summary>
	/// The drive stand-in on a pseudo-terminal linked as COM[n] in the working folder, as stubs/run starts it.
	/// </summary>
	public class DriveBus : IDisposable
	{
		public static readonly string Folder=Path.Combine(Path.GetTempPath(),"DriveManagerTests");
		private Process Socat;
		private string Link;

		public DriveBus(int com,params string[] drives)
		{
			Directory.CreateDirectory(Folder);
			Directory.SetCurrentDirectory(Folder);
			Link=Path.Combine(Folder,"COM"+com.ToString());
			// Removes a link left from an earlier run, so the wait below cannot end early.
			File.Delete(Link);
			string standIn=Path.Combine(MainForm.SoftwareWorkDirectory,"DriveStandIn.exe");
			// Each colon in a drive spec is escaped, because socat reads a colon as an address
			// separator: "1:VTC" becomes "1\:VTC".
			ProcessStartInfo info=new ProcessStartInfo("socat","pty,raw,echo=0,link="+Link+" EXEC:\"mono "+standIn+" "+String.Join(" ",drives).Replace(":","\\:")+"\"");
			info.UseShellExecute=false;
			Socat=Process.Start(info);
			// Waits up to 100 × 50 ms = 5 s for socat to create the link, then 1.5 s more for the
			// drives to start.
			for(int i=0;i<100 && !File.Exists(Link);i++)
				Thread.Sleep(50);
			Thread.Sleep(1500);
		}

		public void Dispose()
		{
			if(!Socat.HasExited)
				Socat.Kill();
			// Waits for exit before deleting the link, so socat cannot recreate it afterwards.
			Socat.WaitForExit();
			File.Delete(Link);
		}
	}
}
