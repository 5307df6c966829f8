namespace pos.ClientDataAccess
{
    /// <summary>
    /// The SQL tests on dates, each comparing at the precision of the caller's date ("2026-12-14"
    /// holds the whole day).
    /// </summary>
    internal static class Period
    {
        /// <summary>
        /// The condition that the date column is on or after the parameter from and up to and
        /// including the parameter to, at to's precision.
        /// </summary>
        internal static string Between(string column, string from, string to)
        {
            return column + " >= " + from + " AND substr(" + column + ", 1, length(" + to + ")) <= " + to;
        }

        /// <summary>
        /// The condition for the parameter named at (such as "@p2").
        /// </summary>
        internal static string InForce(string at)
        {
            return "substr(begindate, 1, length(" + at + ")) <= " + at
                + " AND substr(enddate, 1, length(" + at + ")) >= " + at;
        }
    }
}
