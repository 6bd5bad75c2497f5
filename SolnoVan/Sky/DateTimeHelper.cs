/*
 * Parses and formats date and time text using a fixed table of format patterns for each DTType,
 * and builds readable spans between two moments from selected units. TryParse picks a list of
 * patterns for the requested type, parses exactly, and then rejects results outside the
 * OleDataHelper bounds. ConvertToString and ConvertToInputString format with the first and second
 * pattern of a type. DateSpan takes unit names from DateTimeUnitName, plural endings from
 * endingString, and splits a span from the largest selected unit down to the smallest.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace SolnoVan.Sky
{
    public static class DateTimeHelper
    {
        /// <summary>
        /// Maps each DTType to its patterns, in order. Index 0 is the display pattern and index 1
        /// the compact input pattern; every entry has at least two, so both indexes are always
        /// valid.
        /// </summary>
        static Dictionary<DTType, string[]> formatedString;

        /// <summary>
        /// Fills the table once before any member is used; nothing changes it afterwards.
        /// </summary>
        static DateTimeHelper()
        {
            formatedString = new Dictionary<DTType, string[]>();
            formatedString.Add(DTType.Date, new string[] { "yyyy年MM月dd日", "yyyyMMdd", "yyyy年MM月", "M月dd日" });
            formatedString.Add(DTType.ShortTime, new string[] { "H:mm", "Hmm" });
            formatedString.Add(DTType.LongTime, new string[] { "H:mm:ss", "Hmmss", "Hmm" });
            formatedString.Add(DTType.DateShortTime, new string[] { "yyyy年MM月dd日 H:mm", "yyyyMMdd Hmm", "M月dd日 H:mm" });
            formatedString.Add(DTType.DateLongTime, new string[] { "yyyy年MM月dd日 H:mm:ss", "yyyyMMdd Hmmss", "yyyyMMdd Hmm" });
        }

        public static bool TryParse(string s, DTType dateTimeType, out DateTime result)
        {
            var success = false;
            var parseFormats = new List<string>();

            // The combined types also accept shorter patterns, so that a value without seconds, or
            // without a time, still parses.
            switch (dateTimeType)
            {
                case DTType.Date:
                case DTType.ShortTime:
                    parseFormats.AddRange(formatedString[dateTimeType]);
                    break;
                case DTType.LongTime:
                    parseFormats.AddRange(formatedString[DTType.LongTime]);
                    parseFormats.AddRange(formatedString[DTType.ShortTime]);
                    break;
                // Text without the 年 character is tried against time patterns only. A time-only
                // match takes the current date as its date part, as DateTime parsing does. For
                // this type and DateLongTime, s must not be null, because Contains is called on
                // it.
                case DTType.DateShortTime:
                    if (s.Contains("年"))   //とりあえず年が入ってれば許可
                    {
                        parseFormats.AddRange(formatedString[DTType.DateShortTime]);
                        parseFormats.AddRange(formatedString[DTType.Date]);
                    }
                    else
                    {
                        parseFormats.AddRange(formatedString[DTType.ShortTime]);
                    }
                    break;
                case DTType.DateLongTime:
                    if (s.Contains("年"))   //とりあえず年が入ってれば許可
                    {
                        parseFormats.AddRange(formatedString[DTType.DateLongTime]);
                        parseFormats.AddRange(formatedString[DTType.DateShortTime]);
                        parseFormats.AddRange(formatedString[DTType.Date]);
                    }
                    else
                    {
                        parseFormats.AddRange(formatedString[DTType.LongTime]);
                        parseFormats.AddRange(formatedString[DTType.ShortTime]);
                    }
                    break;
                // Leaves the pattern list empty, so no exact pattern can match the input.
                default:
                    break;
            }

            // A null provider means the current culture is used. Whitespace inside or after the
            // text is allowed, but leading whitespace is not.
            if (DateTime.TryParseExact(s, parseFormats.ToArray(), null, DateTimeStyles.AllowInnerWhite | DateTimeStyles.AllowTrailingWhite, out result))
            {
                // A value that parses but lies outside the OleDataHelper range still returns
                // false, even though result has already been set.
                if (result >= OleDataHelper.GetMinDateTime && result <= OleDataHelper.GetMaxDateTime)
                {
                    success = true;
                }
            }
            return success;
        }

        /// <summary>
        /// Formats with the first pattern of the type, for example a date as yyyy年MM月dd日.
        /// </summary>
        public static string ConvertToString(DTType dateTimeType, DateTime dateTime)
        {
            return dateTime.ToString(formatedString[dateTimeType][0]);
        }

        /// <summary>
        /// Formats with the second, compact pattern, for example yyyyMMdd for a date or Hmm for a
        /// short time, so the output can be parsed back by TryParse.
        /// </summary>
        public static string ConvertToInputString(DTType dateTimeType, DateTime dateTime)
        {
            return dateTime.ToString(formatedString[dateTimeType][1]);
        }

        /// <summary>
        /// Returns a new dictionary holding all seven units, as DateSpan needs, so any unit it
        /// selects can be looked up.
        /// </summary>
        public static Dictionary<DateTimeUnit, string> DateTimeUnitName(string languageID)
        {
            var unitName = new Dictionary<DateTimeUnit, string>();
            // Any language other than "en" falls back to the Japanese unit names.
            switch (languageID)
            {
                case "en":
                    unitName[DateTimeUnit.Second] = "Second";
                    unitName[DateTimeUnit.Minute] = "Minute";
                    unitName[DateTimeUnit.Hour] = "Hour";
                    unitName[DateTimeUnit.Day] = "Day";
                    unitName[DateTimeUnit.Week] = "Week";
                    unitName[DateTimeUnit.Month] = "Month";
                    unitName[DateTimeUnit.Year] = "Year";
                    break;
                default:
                    unitName[DateTimeUnit.Second] = "秒";
                    unitName[DateTimeUnit.Minute] = "分";
                    unitName[DateTimeUnit.Hour] = "時";
                    unitName[DateTimeUnit.Day] = "日";
                    unitName[DateTimeUnit.Week] = "週";
                    unitName[DateTimeUnit.Month] = "カ月";
                    unitName[DateTimeUnit.Year] = "年";
                    break;
            }
            return unitName;
        }

        //語尾の処理とかする
        private static string endingString(string languageID, int num)
        {
            // For "en" with a count above one, this returns "s " to pluralise the unit and add a
            // space after it. In all other cases it returns an empty string, so a singular English
            // unit is followed directly by the next number.
            var retStr = "";

            switch (languageID)
            {
                case "en":
                    if (num > 1)
                    {
                        retStr = "s ";
                    }
                    break;
                default:
                    break;
            }

            return retStr;
        }

        //日時の差を返す（扱う単位指定可）
        public static string DateSpan(DateTime fromDT, DateTime toDT, int selectedUnits, Dictionary<DateTimeUnit, string> dateTimeUnitNames, string languageID)
        {
            var diffStringBuilder = new StringBuilder();
            var diff = TimeSpan.Zero;
            var d = 0;
            // tmpDateTime moves forward by each amount already printed, so every smaller unit
            // measures only what remains. Bits 64, 32, 16, 8, 4, 2 and 1 select year, month, week,
            // day, hour, minute and second. A unit that is not selected rolls into the next
            // selected smaller unit. If toDT is not after fromDT, nothing is appended and the
            // result is empty.
            var tmpDateTime = fromDT;

            //年
            if ((selectedUnits & 64) == 64)
            {
                diff = toDT - tmpDateTime;
                // This is an estimate from days. The check below lowers it by one when adding that
                // many calendar years would pass toDT.
                d = diff.Days / 365;
                if (toDT < tmpDateTime.AddYears(d)) { d--; } //年単位で日でもって日跨ぎは除く
                if (d > 0)
                {
                    diffStringBuilder.Append(string.Format("{0}{1}{2}", d.ToString(), dateTimeUnitNames[DateTimeUnit.Year], endingString(languageID, d)));
                    tmpDateTime = tmpDateTime.AddYears(d);
                }
            }

            //月
            if ((selectedUnits & 32) == 32)
            {
                diff = toDT - tmpDateTime;
                // Thirty-day months give only a first guess. As with years, it is lowered by one
                // when AddMonths with that count overshoots toDT.
                d = diff.Days / 30;
                if (toDT < tmpDateTime.AddMonths(d)) { d--; } //月単位で日でもって日跨ぎは除く
                if (d > 0)
                {
                    diffStringBuilder.Append(string.Format("{0}{1}{2}", d.ToString(), dateTimeUnitNames[DateTimeUnit.Month], endingString(languageID, d)));
                    tmpDateTime = tmpDateTime.AddMonths(d);
                }
            }

            //週
            if ((selectedUnits & 16) == 16)
            {
                diff = toDT - tmpDateTime;
                d = diff.Days / 7;
                if (toDT < tmpDateTime.AddDays(d * 7)) { d--; } //週単位で日でもって日跨ぎは除く
                if (d > 0)
                {
                    diffStringBuilder.Append(string.Format("{0}{1}{2}", d.ToString(), dateTimeUnitNames[DateTimeUnit.Week], endingString(languageID, d)));
                    tmpDateTime = tmpDateTime.AddDays(d * 7);
                }
            }

            //日
            if ((selectedUnits & 8) == 8)
            {
                diff = toDT - tmpDateTime;
                d = diff.Days;
                if (toDT < tmpDateTime.AddDays(d)) { d--; } //日単位で時間でもって日跨ぎは除く
                if (d > 0)
                {
                    diffStringBuilder.Append(string.Format("{0}{1}{2}", d.ToString(), dateTimeUnitNames[DateTimeUnit.Day], endingString(languageID, d)));
                    tmpDateTime = tmpDateTime.AddDays(d);
                }
            }

            //時
            if ((selectedUnits & 4) == 4)
            {
                diff = toDT - tmpDateTime;
                // Counts whole hours, including whole days, so days roll into hours when the day
                // bit is off.
                d = diff.Hours + diff.Days * 24;
                if (toDT < tmpDateTime.AddHours(d)) { d--; } //時間単位で分でもって時間跨ぎは除く
                if (d > 0)
                {
                    diffStringBuilder.Append(string.Format("{0}{1}{2}", d.ToString(), dateTimeUnitNames[DateTimeUnit.Hour], endingString(languageID, d)));
                    tmpDateTime = tmpDateTime.AddHours(d);
                }
            }

            //分
            if ((selectedUnits & 2) == 2)
            {
                diff = toDT - tmpDateTime;
                // For example, 10:00 to 12:30 with mask 6: the hour step prints 2 and moves to
                // 12:00. Here diff is then 0:30, so d is 30.
                d = diff.Minutes + (diff.Hours + diff.Days * 24) * 60;
                if (toDT < tmpDateTime.AddMinutes(d)) { d--; } //分単位で分でもって時間跨ぎは除く
                if (d > 0)
                {
                    diffStringBuilder.Append(string.Format("{0}{1}{2}", d.ToString(), dateTimeUnitNames[DateTimeUnit.Minute], endingString(languageID, d)));
                    tmpDateTime = tmpDateTime.AddMinutes(d);
                }
            }

            //秒
            if ((selectedUnits & 1) == 1)
            {
                diff = toDT - tmpDateTime;
                // The overshoot check is not needed here, because whole seconds can never exceed
                // the remaining span. Any fraction of a second is dropped.
                d = diff.Seconds + (diff.Minutes + (diff.Hours + diff.Days * 24) * 60) * 60;
                if (d > 0)
                {
                    diffStringBuilder.Append(string.Format("{0}{1}{2}", d.ToString(), dateTimeUnitNames[DateTimeUnit.Second], endingString(languageID, d)));
                    tmpDateTime = tmpDateTime.AddSeconds(d);
                }
            }

            // Parts are joined only by the endings from endingString, so Japanese output has no
            // separators, for example 2時30分.
            return diffStringBuilder.ToString();
        }
    }
}
