/*
 * ServiceStartTests runs its own service host to check startup logging and the stop message.
 * ServiceTests shares one host across its tests through a class fixture and talks to it as the
 * front end does.
 */
using System;
using Xunit;

public class ServiceStartTests
{
    [Fact]
    public void StartsFromItsSettingsAndLogsStop()
    {
        using (RunningService running = new RunningService())
        {
            string log = StoreDatabase.Log("CommService.log");
            Assert.Contains("Fetched settings", log);
            Assert.DoesNotContain("Unable", log);
            // After start, the settings table is expected to have a collect_version column.
            Assert.Contains("collect_version", new NorleRio.SqlConn("mainconn").FieldList("settings"));
        }
        // Leaving the using block kills the host, and the service is expected to log its stop.
        RunningService.WaitFor("CommService.log", "Service stopped");
    }
}

public class ServiceTests : IClassFixture<RunningService>
{
    RunningService running;

    public ServiceTests(RunningService running)
    {
        this.running = running;
    }

    [Fact]
    public void FrontEndReadsCountsAndStartsASession()
    {
        NorleRio.CommObject frontEnd = running.FrontEnd();
        // Each count is 1 on the fresh database. A value the front end sets does not change what
        // it reads back.
        Assert.Equal(1, frontEnd.AddressCount);
        Assert.Equal(1, frontEnd.CustomerCount);
        Assert.Equal(1, frontEnd.FileCount);
        Assert.Equal(1, frontEnd.MessageCount);
        frontEnd.AddressCount = 5;
        Assert.Equal(1, frontEnd.AddressCount);
        // The session's status file must show both the dialing and the completion lines.
        string status = running.Session();
        Assert.Contains("Dialing...", status);
        Assert.Contains("Done...", status);
    }
}
