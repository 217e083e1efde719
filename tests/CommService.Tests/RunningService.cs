using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

/// <summary>
/// The service run as its host runs it, by mono-service in the test folder on a fresh store
/// database; the front end's calls go through its Remoting channel on port 8082.
/// </summary>
public class RunningService : IDisposable
{
    Process host;

    public RunningService()
    {
        StoreDatabase.Fresh();
        string log = Path.Combine(StoreDatabase.Folder, "log");
        if (Directory.Exists(log))
        {
            Directory.Delete(log, true);
        }
        File.Delete(Path.Combine(StoreDatabase.Folder, "service.lock"));
        ProcessStartInfo start = new ProcessStartInfo("mono-service", "--no-daemon -l:service.lock CommService.exe");
        start.WorkingDirectory = StoreDatabase.Folder;
        start.UseShellExecute = false;
        start.EnvironmentVariables["MONO_IOMAP"] = "all";
        host = Process.Start(start);
        WaitFor("CommService.log", "Made it past register...");
    }

    public static void WaitFor(string log, string text)
    {
        DateTime until = DateTime.Now.AddSeconds(30);
        while (!StoreDatabase.Log(log).Contains(text) && DateTime.Now < until)
        {
            Thread.Sleep(100);
        }
        Assert.Contains(text, StoreDatabase.Log(log));
    }

    public NorleRio.CommObject FrontEnd()
    {
        return (NorleRio.CommObject)Activator.GetObject(typeof(NorleRio.CommObject), "tcp://localhost:8082/CommService");
    }

    /// <summary>
    /// Asks for a session as the front end does and waits for its end; gives log\status.txt.
    /// </summary>
    public string Session()
    {
        NorleRio.CommObject frontEnd = FrontEnd();
        frontEnd.SendFlag = 1;
        DateTime until = DateTime.Now.AddSeconds(60);
        while (frontEnd.SendFlag != 0 && DateTime.Now < until)
        {
            Thread.Sleep(200);
        }
        Assert.Equal(0, frontEnd.SendFlag);
        return StoreDatabase.Log("status.txt");
    }

    /// <summary>
    /// Stops the service as its host does on a stop request.
    /// </summary>
    public void Dispose()
    {
        if (!host.HasExited)
        {
            Process.Start("kill", host.Id.ToString()).WaitForExit();
            host.WaitForExit(30000);
        }
    }
}
