/*
 * Checks that Common's date parsers read day.month.year text, with or without a time, and reject
 * text that is not a valid date.
 */
using System;
using AdminTools;
using Xunit;

namespace AdminTools.Tests
{
    public class CommonTests
    {
        [Fact]
        public void DateTimeParseReadsDeviceTextAndRejectsOtherText()
        {
            Assert.Equal(new DateTime(2024, 3, 5, 14, 30, 0), Common.DateTimeParse("05.03.2024 14:30:00"));
            Assert.True(Common.DateTimeTryParse("05.03.2024", out DateTime day));
            Assert.Equal(new DateTime(2024, 3, 5), day);

            // The throwing parser raises FormatException on day 32 and month 13, while the Try
            // form just returns false.
            Assert.Throws<FormatException>(() => Common.DateTimeParse("32.13.2024"));
            Assert.False(Common.DateTimeTryParse("abc", out _));
        }
    }
}
