/*
 * Calls the Service's private Communicate through reflection with step 0, exactly as one timer
 * tick does. A returned step of 1 means the tick started a session by itself, and 0 means it did
 * not. Zeroing the checkDelay or pickupCheckDelay field makes that countdown expire at once.
 */
using System;
using System.Reflection;
using Xunit;

/// <summary>
/// The timer's step 0, as each tick runs it: when does a session start by itself.
/// </summary>
public class ScheduleTests
{
    CommService.Service service = new CommService.Service();

    public ScheduleTests()
    {
        StoreDatabase.Fresh();
    }

    int Tick()
    {
        // Invoke writes a by-reference argument back into the array, so step[0] carries the step
        // that Communicate leaves.
        object[] step = { 0 };
        typeof(CommService.Service).GetMethod("Communicate", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(service, step);
        return (int)step[0];
    }

    void Expire(string delay)
    {
        typeof(CommService.Service).GetField(delay, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(service, 0);
    }

    [Fact]
    public void PowerUpThenEveryFiveMinutesWhenSomethingWaits()
    {
        // For the first 300 ticks after power-up no session starts; the 301st tick starts one.
        for (int tick = 0; tick < 300; tick++)
        {
            Assert.Equal(0, Tick());
        }
        Assert.Equal(1, Tick());
        Expire("checkDelay");
        Assert.Equal(0, Tick());
        // Once the check delay expires, an outbox row that is already sent starts nothing, an
        // unsent row starts a session, and a queued command starts one even when the outbox is
        // empty.
        StoreDatabase.Run("INSERT INTO outbox (subject, sent) VALUES ('a', 1)");
        Expire("checkDelay");
        Assert.Equal(0, Tick());
        StoreDatabase.Run("INSERT INTO outbox (subject, sent) VALUES ('b', 0)");
        Expire("checkDelay");
        Assert.Equal(1, Tick());
        StoreDatabase.Run("DELETE FROM outbox; INSERT INTO commands (command, bol_no) VALUES ('P', 'B1')");
        Expire("checkDelay");
        Assert.Equal(1, Tick());
    }

    [Fact]
    public void EveryFifteenMinutesWhenAPickupIsDue()
    {
        Expire("checkDelay");
        Tick();
        string now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        StoreDatabase.Run("INSERT INTO shipment (bol_no, pick_flag, ship_date) VALUES ('B1', 0, '" + now + "')");
        Expire("pickupCheckDelay");
        // A shipment due today with pick_flag 0 starts nothing. With pick_flag 1, nothing starts
        // until the pickup delay runs out.
        Assert.Equal(0, Tick());
        StoreDatabase.Run("UPDATE shipment SET pick_flag = 1");
        for (int tick = 0; tick < 899; tick++)
        {
            Assert.Equal(0, Tick());
        }
        Expire("pickupCheckDelay");
        Assert.Equal(1, Tick());
        // The fresh schema has no pick_resp column, so it is added here; a pickup marked with
        // pick_resp no longer starts a session.
        StoreDatabase.Run("ALTER TABLE shipment ADD pick_resp BIT; UPDATE shipment SET pick_resp = 1");
        Expire("pickupCheckDelay");
        Assert.Equal(0, Tick());
    }
}
