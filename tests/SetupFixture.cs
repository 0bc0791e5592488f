using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using Xunit;

// Shared by every test class marked [Collection("setup")] (they then run one after another):
// a throwaway basedir installed by setup/install.sh, with its registry values under HKCU
// Software\Brightline\ChatDesk\ (build.sh runs the tests with HOME a temp dir, so the registry is
// throwaway too), and the stand-in server (stubs/server) started for the run if none answers.
public class SetupFixture : IDisposable
{
	public string root;
	public string basedir;
	Process server;

	public SetupFixture()
	{
		root = AppDomain.CurrentDomain.BaseDirectory;
		while (!File.Exists(Path.Combine(root, "setup/install.sh")))
			root = Path.GetDirectoryName(root.TrimEnd('/'));
		basedir = Path.Combine(Path.GetTempPath(), "chatdesk-tests-" + Guid.NewGuid().ToString("N"));
		Run("bash", "\"" + Path.Combine(root, "setup/install.sh") + "\" \"" + basedir + "\"");
	}

	// Starts stubs/server (TCP 47643, HTTP 80) unless a server already answers; it is stopped at the end.
	public void StartServer()
	{
		if (server != null || Answers())
			return;
		string exe = Path.Combine(root, "stubs/server/bin/Debug/net48/Server.exe");
		server = Process.Start(new ProcessStartInfo("bash", "-c \"exec mono '" + exe + "' > '" + basedir + "/server.log' 2>&1\"") { UseShellExecute = false });
		for (int i = 0; i < 100 && !Answers(); i++)
			Thread.Sleep(100);
		Assert.True(Answers(), "the stand-in server did not start: " + exe);
	}

	static bool Answers()
	{
		try
		{
			using (TcpClient c = new TcpClient("127.0.0.1", 80))
				return true;
		}
		catch (Exception)
		{
			return false;
		}
	}

	static void Run(string file, string args)
	{
		Process p = Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false });
		p.WaitForExit();
		if (p.ExitCode != 0)
			throw new Exception(file + " " + args + " failed with exit code " + p.ExitCode);
	}

	public void Dispose()
	{
		try
		{
			if (server != null && !server.HasExited)
				server.Kill();
			Directory.Delete(basedir, true);
		}
		catch (Exception)
		{
		}
	}
}

[CollectionDefinition("setup")]
public class SetupCollection : ICollectionFixture<SetupFixture>
{
}
