/*
 * Checks the file logger in the persistent data folder. The folder is seeded with an old-dated log
 * and a 2 MiB log for today. The test then logs through a module that is on, one that is off and
 * one never registered, plus a warning and an error. Afterwards the old file must be gone, the big
 * file must keep its size, and every line must be in one other log file.
 */
using System;
using System.IO;
using System.Linq;
using cs;
using UnityEngine;
using Xunit;

public class LoggerTests
{
    [Fact]
    public void WritesTodaysFileHonoursModulesSkipsFullFileAndDeletesOldDays()
    {
        using (TestWorld w = new TestWorld())
        {
            string dir = Application.persistentDataPath;
            string old = Path.Combine(dir, "log_2000-01-01_01-00-00.txt");
            string full = Path.Combine(dir, "log_" + DateTime.Now.ToString("yyyy-MM-dd") + "_00-00-00.txt");
            File.WriteAllText(old, "old");
            // Today's full-size file must not be written to: its length is checked afterwards, and
            // the new lines are expected in a different file.
            File.WriteAllBytes(full, new byte[2048 * 1024]);

            Logger.RegisterModule("coreOn", true, ELogColor.Green);
            Logger.RegisterModule("coreOff", false, ELogColor.Red);
            Logger.LogEx("coreOn", "shown {0}", 1);
            Logger.LogEx("coreOff", "hidden");
            // The message for an unregistered module is dropped, but an error line naming the
            // module is written in its place.
            Logger.LogEx("coreMissing", "dropped");
            Logger.Warning("careful {0}", "x");
            Logger.Error("broken");
            Logger.Clear();

            Assert.False(File.Exists(old));
            Assert.Equal(2048 * 1024, new FileInfo(full).Length);
            // Single requires exactly one log file besides the full one, so the old file must have
            // been deleted and only one new file created.
            string log = Directory.GetFiles(dir, "log_*.txt").Single(f => f != full);
            string[] lines = File.ReadAllLines(log);
            Assert.Contains(lines, l => l.EndsWith("[normal] 【coreOn】shown 1"));
            Assert.DoesNotContain(lines, l => l.Contains("hidden") || l.Contains("dropped"));
            Assert.Contains(lines, l => l.Contains("[error] ") && l.Contains("coreMissing"));
            Assert.Contains(lines, l => l.EndsWith("[warning] careful x"));
            Assert.Contains(lines, l => l.EndsWith("[error] broken"));
        }
    }
}
