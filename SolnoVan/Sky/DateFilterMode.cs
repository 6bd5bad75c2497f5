namespace SolnoVan.Sky
{
    using System.Runtime.CompilerServices;

    /// <summary>
    /// The explicit values hold even though the members are declared out of numeric order.
    /// </summary>
    public enum DateFilterMode : int
    {
        All = 0,
        Custom = 3,
        CurrentDate = 1,
        CurrentMonth = 2,
        // Month and year only: shown as the current month, one of the control's four entries.
        OnlyMonthYear = CurrentMonth,
        // From and to the current date: shown as the current date entry.
        FromToCurrentDate = CurrentDate
    }
}
