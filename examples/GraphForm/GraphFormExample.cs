/*
 * Shows EZ-Stat's GraphForm for a traffic count: GraphFormExample <vehicles.csv> <hour|time|speed>
 * [posted limit], where each line of the CSV is "yyyy-MM-dd HH:mm,speed".
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EZStat;

/// <summary>
/// Reads the vehicles sorted by time, counts them per clock hour and per 5-wide speed range, and
/// feeds one of GraphForm's three charts and the report's summary fields before running the form.
/// The hour chart uses two 24-slot arrays indexed by hour of day, while the time and speed charts
/// share the per-hour dictionary keyed by each range's text.
/// </summary>
public static class GraphFormExample
{
    [STAThread]
    public static void Main(string[] args)
    {
        // Blank lines are skipped, but a line lacking the comma, the time format or a whole speed
        // throws, and a file with no vehicles makes Min below throw.
        var vehicles = File.ReadLines(args[0]).Where(l => l.Trim() != "").Select(l => l.Split(','))
            .Select(f => (time: DateTime.ParseExact(f[0].Trim(), "yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture), speed: int.Parse(f[1])))
            .OrderBy(v => v.time).ToList();
        bool hasLimit = args.Length > 2;
        int limit = hasLimit ? int.Parse(args[2]) : 0;

        // Speed ranges 5 wide, from the range of the lowest speed to that of the highest.
        int low = vehicles.Min(v => v.speed) / 5 * 5, high = vehicles.Max(v => v.speed) / 5 * 5 + 4;
        // With speeds from 23 to 41, low is 20 and high is 44, so (44 - 20 + 1) / 5 gives five
        // ranges: 20-24 up to 40-44.
        var ranges = Enumerable.Range(0, (high - low + 1) / 5).Select(i => new SpeedRange(low + 5 * i, low + 5 * i + 4)).ToList();
        // Each hour starts with every range at 0, as the chart places a line's points by index.
        var bySpeed = new SortedDictionary<DateTime, Dictionary<string, int>>();
        foreach (var v in vehicles)
        {
            // 14:37 becomes 14:00 of the same date, so the same hour on different days stays
            // apart.
            DateTime hour = v.time.Date.AddHours(v.time.Hour);
            if (!bySpeed.ContainsKey(hour))
                bySpeed[hour] = ranges.ToDictionary(r => r.GetRangeText(), r => 0);
            // First always finds a range here, as the ranges cover every speed from low to high.
            bySpeed[hour][ranges.First(r => r.IsSpeedInRange(v.speed)).GetRangeText()]++;
        }

        var form = new GraphForm();
        switch (args[1])
        {
            case "hour":
                var cars = new int[24];
                var speeders = new int[24];
                foreach (var v in vehicles)
                {
                    cars[v.time.Hour]++;
                    if (hasLimit && v.speed > limit)
                        speeders[v.time.Hour]++;
                }
                // Labels run from "00:00" to "23:00", one per slot of the arrays.
                var hours = Enumerable.Range(0, 24).Select(h => h.ToString("00") + ":00").ToList();
                form.GraphCountVsHour(vehicles.Min(v => v.time.Hour), vehicles.Max(v => v.time.Hour), cars, speeders, hours, hasLimit, false, true);
                break;
            case "time":
                form.GraphCountVsTime(bySpeed, ranges, true);
                break;
            default:
                form.GraphCountVsSpeed(low, high, 5, bySpeed, ranges, hasLimit, limit, true);
                break;
        }

        var speeds = vehicles.Select(v => v.speed).OrderBy(s => s).ToList();
        // Nearest rank on the sorted speeds: with 10 speeds, p = 0.5 gives Ceiling(5) - 1 = index
        // 4, the fifth lowest, and Max keeps the index at 0 when p times the count is 0.
        Func<double, int> percentile = p => speeds[Math.Max(0, (int)Math.Ceiling(p * speeds.Count) - 1)];
        form.SetDate(DateTime.Today.ToString("yyyy-MM-dd"));
        form.SetReportStartDate(vehicles.First().time.ToString("yyyy-MM-dd HH:mm"));
        form.SetReportEndDate(vehicles.Last().time.ToString("yyyy-MM-dd HH:mm"));
        form.SetTimeInterval("1 hour");
        form.SetSpeedInterval("5");
        form.SetPostedSpeedLimit(hasLimit ? limit.ToString() : "none");
        form.SetAverageSpeed(speeds.Average().ToString("0.0"));
        form.SetHighestSpeed(speeds.Last().ToString());
        form.SetPercentile50th(percentile(0.50).ToString());
        form.SetPercentile85th(percentile(0.85).ToString());
        // Without a posted limit the field is left empty.
        form.SetNumberAboveSpeedLimit(hasLimit ? speeds.Count(s => s > limit).ToString() : "");
        form.SetTotalNumberOfVehicles(speeds.Count.ToString());
        Application.Run(form);
    }
}
