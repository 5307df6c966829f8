namespace pos.ClientDataAccess
{
    /// <summary>
    /// The SQL test that a row's begindate-enddate period holds a caller's date, compared at the
    /// date's precision ("2026-12-14" holds the whole day).
    /// </summary>
    internal static class Period
    {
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
