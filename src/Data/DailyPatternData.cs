/*
 * Plain data for schedules: a daily pattern's number and name, and a weekly pattern as a list of
 * daily pattern IDs that starts empty.
 */
namespace SoltaRio.Data
{
    using System.Collections.Generic;

    public class DailyPattern
    {
        public int No { get; set; }
        public string Name { get; set; }
    }

    public class WeeklyPattern
    {
        public List<int> DailyPatternIDList { get; set; }
        public WeeklyPattern()
        {
            this.DailyPatternIDList = new List<int>();

        }
    }
}
