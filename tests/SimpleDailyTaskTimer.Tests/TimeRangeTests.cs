/*
 * Compare builds two ranges from hour and minute bytes and returns HelperLayer.CheckCollapseWith's
 * verdict; the other tests call Time.Add and the TimeRange constructors directly.
 */
using System;
using Xunit;
using Check = SimpleDailyTaskTimer.HelperLayer.TimeRangesCollapseCheckResult;
using Range = SimpleDailyTaskTimer.HelperLayer.TimeRange;

namespace SimpleDailyTaskTimer.Tests
{
    /// <summary>
    /// The time arithmetic the plan rests on: how two ranges meet, adding minutes, and ranges that
    /// are refused.
    /// </summary>
    public class TimeRangeTests
    {
        private static Check Compare(byte h1, byte m1, byte h2, byte m2, byte h3, byte m3, byte h4, byte m4)
        {
            return HelperLayer.CheckCollapseWith(new Range(h1, m1, h2, m2), new Range(h3, m3, h4, m4));
        }

        [Fact]
        public void EachWayTwoRangesMeetIsTold()
        {
            Assert.Equal(Check.FirstTimeRangeIsSameWithSecondTimeRange, Compare(10, 0, 11, 0, 10, 0, 11, 0));
            // Here the first range's end, 11:30, lies inside 11:00–12:00; in the next case the
            // first range's start, 11:30, does.
            Assert.Equal(Check.EndOfFirstTimeRangeCollapsesWithSecondTimeRange, Compare(10, 0, 11, 30, 11, 0, 12, 0));
            Assert.Equal(Check.StartOfFirstTimeRangeCollapsesWithSecondTimeRange, Compare(11, 30, 12, 30, 11, 0, 12, 0));
            Assert.Equal(Check.SecondTimeRangeIsInsideFirstTimeRange, Compare(10, 0, 13, 0, 11, 0, 12, 0));
            Assert.Equal(Check.FirstTimeRangeIsInsideSecondTimeRange, Compare(11, 15, 11, 45, 11, 0, 12, 0));
            // Ranges that only touch, here at 11:00 and in the next case at 12:00, are not counted
            // as meeting.
            Assert.Equal(Check.TimeRangesDoNotCollapse, Compare(10, 0, 11, 0, 11, 0, 12, 0));
            Assert.Equal(Check.TimeRangesDoNotCollapse, Compare(12, 0, 13, 0, 11, 0, 12, 0));
        }

        [Fact]
        public void AddingMinutesCarriesIntoHoursAndStopsAtTheEndOfTheDay()
        {
            // 9:45 plus 45 minutes carries into the hour, and a fractional minute becomes seconds,
            // so 0.5 gives 30.
            Assert.Equal("10:30", new Time(9, 45).Add(45).Text);
            Assert.Equal(30, new Time(9, 0).Add(0.5m).Second);
            // Results past midnight stop at 23:59, so 23:50 plus 30 and 22:00 plus 240 both give
            // it.
            Assert.Equal("23:59", new Time(23, 50).Add(30).Text);
            Assert.Equal("23:59", new Time(22, 0).Add(240).Text);
        }

        [Fact]
        public void InvertedRangesAreLeftEmpty()
        {
            // A start after the end leaves Start and End at DateTime.MinValue for every
            // constructor, and a range whose start equals its end reports -1 minutes.
            Assert.Equal(DateTime.MinValue, new Range(11, 0, 10, 0).Start);
            Assert.Equal(-1, new Range(10, 30, 10, 30).Minutes);
            Assert.Equal(DateTime.MinValue, new Range(new Time(11, 0), new Time(10, 0)).End);
            Assert.Equal(DateTime.MinValue, new Range(DateTime.Today.AddHours(11), DateTime.Today.AddHours(10)).Start);
            Assert.Equal(60, new Range(new Time(10, 0), new Time(11, 0)).Minutes);
        }
    }
}
