using pos.ClientDataAccess.DABase;
using pos.ClientDataModel;

namespace pos.ClientDataAccess
{
    /// <summary>
    /// Data access for the ticket payments (td_saled_dt1).
    /// </summary>
    public class td_saled_dt1DA : DataAccessBase<td_saled_dt1Data>
    {
        public td_saled_dt1DA()
        {
        }

        public td_saled_dt1DA(bool useShared) : base(useShared)
        {
        }

        /// <summary>
        /// The ticket's payments.
        /// </summary>
        public td_saled_dt1Data GetPayWay(string refno)
        {
            return Fill("SELECT * FROM td_saled_dt1 WHERE refno = @p0 ORDER BY lineno", refno);
        }

        /// <summary>
        /// The ticket's payments that meet the caller's SQL condition (none: all of them).
        /// </summary>
        public td_saled_dt1Data QueryHdRefNoBy(string refNo, string sql)
        {
            return Fill("SELECT * FROM td_saled_dt1 WHERE refno = @p0" + (string.IsNullOrEmpty(sql) ? "" : " AND (" + sql + ")")
                + " ORDER BY lineno", refNo);
        }

        /// <summary>
        /// By paywayid with its payname, the amount taken on the store's completed tickets from
        /// dateBegin up to and including dateEnd.
        /// </summary>
        public td_saled_dt1Data GetPayWayAmount(string dateBegin, string dateEnd, string storeid)
        {
            return Fill(PayWayAmountSql("td_saled_dt1", "0, 2"), dateBegin, dateEnd, storeid);
        }

        /// <summary>
        /// The payment totals query over a payment table, for the tickets in the given states.
        /// </summary>
        internal static string PayWayAmountSql(string table, string states)
        {
            return "SELECT p.paywayid, w.payname, SUM(p.amount) AS amount FROM " + table + " p"
                + " JOIN td_saled s ON s.refno = p.refno LEFT JOIN tc_payway w ON w.paywayid = p.paywayid"
                + " WHERE s.state IN (" + states + ") AND " + Period.Between("s.billdate", "@p0", "@p1")
                + " AND s.storeid = @p2 GROUP BY p.paywayid ORDER BY p.paywayid";
        }
    }
}
