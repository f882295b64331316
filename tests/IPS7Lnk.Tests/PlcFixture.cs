using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace IPS7Lnk.Tests
{
	/// <summary>
	/// Runs the PLC stand-in (stubs/plc.c, built beside the tests) on 127.0.0.1:102 with the DBs
	/// the demo reads, for all tests of the "PLC" collection.
	/// </summary>
	public sealed class PlcFixture : IDisposable
	{
		Process m_Plc;

		public PlcFixture()
		{
			Start();
		}

		public void Start()
		{
			var psi = new ProcessStartInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ips7plc"), "1 10 310");
			psi.UseShellExecute = false;
			psi.RedirectStandardOutput = true;
			m_Plc = Process.Start(psi);
			Assert.Contains("listening", m_Plc.StandardOutput.ReadLine());
		}

		public void Stop()
		{
			m_Plc.Kill();
			m_Plc.WaitForExit();
		}

		public void Dispose()
		{
			Stop();
		}
	}

	[CollectionDefinition("PLC")]
	public class PlcCollection : ICollectionFixture<PlcFixture>
	{
	}
}
