/*
 * Checks that ConversionProbe keeps entries already in the report and appends only completed
 * conversions whose last run falls within the past 365 days.
 */
using System;
using System.IO;
using System.Linq;
using Brironix.ERPAnalyser.Core;
using Brironix.ERPAnalyser.Probe;
using Brironix.ERPAnalyser.Schema;
using Brironix.ERPAnalyser.Stubs;
using Microsoft.Data.Sqlite;
using Xunit;

public class ConversionProbeTest
{
    [Fact]
    public void AppendsCompletedConversionsOfTheLast365Days()
    {
        var file = Path.GetTempFileName();
        // day is midnight 365 days ago; B at one minute after and C at one minute before bracket
        // the cutoff.
        var day = DateTime.Now.Date.AddDays(-365);
        var recent = DateTime.Now.Date.AddDays(-3).AddHours(10);
        using (var db = new SqliteConnection("Data Source=" + file))
        {
            db.Open();
            var cmd = db.CreateCommand();
            // Of the five rows, D fails on ProgStatus and E on its null LastRunOn, so A and B are
            // the only ones expected.
            cmd.CommandText = "CREATE TABLE CnvProgs (RunSequence, Program, Description, LastRunOn, ProgStatus);" +
                "INSERT INTO CnvProgs VALUES (1, 'A', 'a', @r, 'COMPLETE'), (2, 'B', 'b', @b, 'COMPLETE')," +
                "(3, 'C', 'c', @o, 'COMPLETE'), (4, 'D', 'd', @r, 'ERROR'), (5, 'E', 'e', NULL, 'COMPLETE')";
            cmd.Parameters.AddWithValue("@r", recent);
            cmd.Parameters.AddWithValue("@b", day.AddMinutes(1));
            cmd.Parameters.AddWithValue("@o", day.AddMinutes(-1));
            cmd.ExecuteNonQuery();
        }
        // ErpDatabase attaches this file as schema Ice for the probe's queries.
        Utils.Connection = new ErpDatabase(file);
        var report = new ReportAnalysis();
        var old = new Conversion { Program = "Old" };
        report.Other.ConversionsRunLast12Months.Add(old);

        new ConversionProbe().Run(report);

        var list = report.Other.ConversionsRunLast12Months;
        // The earlier entry must remain first, showing that the probe appends rather than
        // replaces.
        Assert.Same(old, list[0]);
        // Dates are compared by their default string form, so LastRun must come back as the exact
        // inserted time.
        Assert.Equal(new[] { "A|a|" + recent + "|1", "B|b|" + day.AddMinutes(1) + "|2" },
            list.Skip(1).Select(c => $"{c.Program}|{c.Description}|{c.LastRun}|{c.Sequence}"));
    }
}
