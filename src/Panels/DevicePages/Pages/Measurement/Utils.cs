/*
 * Formats and shifts date-times for a measurement page's charts. GetPlotName returns a fixed title
 * for two data types and otherwise builds a range title from the model's From and To, each
 * formatted by GetNiceDateTimeString at the model's period. FixDateTime truncates a time, or the
 * current UTC time if none is given, to the start of its period. CreateChangeDateTimeMethod
 * returns a function that steps a time by a fixed number of periods.
 */
using Avalonia.Controls;
using Oblatia.AdminTools.DataModel;
using System;
using System.Collections.Generic;

namespace AdminTools.Panels.DevicePages.Pages.Measurement
{
    public static class Utils
    {
        /// <summary>
        /// Any period other than Day, Month or Year, such as Hour_1, gets the full time and date.
        /// The current culture decides the month names that "MMM" produces.
        /// </summary>
        public static string GetNiceDateTimeString(DateTimePeriodKind period, DateTimeOffset dateTime) =>
            period switch
            {
                DateTimePeriodKind.Day => dateTime.ToString("dd.MM.yyyy"),
                DateTimePeriodKind.Month => dateTime.ToString("MMM yyyy"),
                DateTimePeriodKind.Year => dateTime.ToString("yyyy"),
                _ => dateTime.ToString("HH:mm:ss dd.MM.yyyy"),
            };

        public static string GetPlotName(string caption, MeasPageData model)
        {
            var dataType = model.DataType;

            // A null From or To becomes the default DateTimeOffset through GetValueOrDefault, so
            // no exception is thrown.
            return dataType switch
            {
                "DT_CURRENT" => Language.Resources.ChartTitle_Current,
                "DT_PARAMETERS" => Language.Resources.ChartTitle_VectorDiagram,
                _ => string.Format(Language.Resources.ChartTitle_RangeData, caption, GetNiceDateTimeString(model.TimePeriodKind, model.From.GetValueOrDefault()), GetNiceDateTimeString(model.TimePeriodKind, model.To.GetValueOrDefault())),
            };
        }

        public static DateTime FixDateTime(DateTime? dt, DateTimePeriodKind periodKind)
        {
            dt ??= DateTime.UtcNow;

            // For example, 14:37:52 on 5 March becomes 14:00:00 with Hour_1 and 1 March 00:00 with
            // Month. Second and Millisecond return the input unchanged, keeping its kind.
            dt = periodKind switch
            {
                DateTimePeriodKind.Second => dt,
                DateTimePeriodKind.Millisecond => dt,
                DateTimePeriodKind.Second_1 => new DateTime(dt.Value.Year, dt.Value.Month, dt.Value.Day, dt.Value.Hour, dt.Value.Minute, dt.Value.Second, DateTimeKind.Unspecified),
                DateTimePeriodKind.Minute_10 => new DateTime(dt.Value.Year, dt.Value.Month, dt.Value.Day, dt.Value.Hour, dt.Value.Minute, 0, DateTimeKind.Unspecified),
                DateTimePeriodKind.Hour_1 => new DateTime(dt.Value.Year, dt.Value.Month, dt.Value.Day, dt.Value.Hour, 0, 0, DateTimeKind.Unspecified),
                DateTimePeriodKind.Day => new DateTime(dt.Value.Year, dt.Value.Month, dt.Value.Day, 0, 0, 0, DateTimeKind.Unspecified),
                DateTimePeriodKind.Week => throw new NotSupportedException(),
                DateTimePeriodKind.Month => new DateTime(dt.Value.Year, dt.Value.Month, 1, 0, 0, 0, DateTimeKind.Unspecified),
                DateTimePeriodKind.Year => new DateTime(dt.Value.Year, 1, 1, 0, 0, 0, DateTimeKind.Unspecified),
                DateTimePeriodKind.Year_10 => throw new NotSupportedException(),
                _ => throw new NotSupportedException(),
            };

            return dt.Value;
        }

        /// <summary>
        /// The returned function captures value. Day and Month drop the time of day first, so 5
        /// March 14:00 plus one Month gives 5 April 00:00.
        /// </summary>
        public static Func<DateTime, DateTimePeriodKind, DateTime> CreateChangeDateTimeMethod(int value)
        {
            return (DateTime dt, DateTimePeriodKind periodKind) =>
            {
                DateTime res = periodKind switch
                {
                    DateTimePeriodKind.Second_1 => dt.AddSeconds(value),
                    DateTimePeriodKind.Minute_10 => dt.AddMinutes(value * 10),
                    DateTimePeriodKind.Hour_1 => dt.AddHours(value),
                    DateTimePeriodKind.Day => dt.Date.AddDays(value),
                    DateTimePeriodKind.Week => throw new NotSupportedException(),
                    DateTimePeriodKind.Month => dt.Date.AddMonths(value),
                    DateTimePeriodKind.Year => dt.AddYears(value),
                    DateTimePeriodKind.Year_10 => dt.AddYears(value * 10),
                    _ => throw new NotSupportedException(),
                };

                // SpecifyKind only relabels the kind and does not convert the time.
                return DateTime.SpecifyKind(res, DateTimeKind.Unspecified);
            };
        }
    }
}
