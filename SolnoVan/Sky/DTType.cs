namespace SolnoVan.Sky
{
    using System;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// 0x01 marks the date, 0x10 short time and 0x20 long time, so DateShortTime = 0x01 | 0x10 =
    /// 0x11.
    /// </summary>
    [Flags]
    public enum DTType : byte
    {
        Date = 1,
        DateLongTime = 0x21,
        DateShortTime = 0x11,
        LongTime = 0x20,
        ShortTime = 0x10,
        // Which of day, month and year a date shows, used by UIHelper.CreateDateTimeFormat.
        Year = 0x02,
        Month = 0x04,
        MonthYear = 0x06,
        DateMonth = 0x0C,
        DateMonthYear = 0x0E
    }
}
