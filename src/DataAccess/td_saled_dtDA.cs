using pos.ClientDataAccess.DABase;
using pos.ClientDataModel;

namespace pos.ClientDataAccess
{
    /// <summary>
    /// Data access for the ticket lines (td_saled_dt) and the sales reports. The reports count the
    /// lines (d) of completed tickets (s: sales and returns); b and e are date strings, e up to
    /// and including its own precision.
    /// </summary>
    public class td_saled_dtDA : DataAccessBase<td_saled_dtData>
    {
        private const string Sold = " FROM td_saled_dt d JOIN td_saled s ON s.refno = d.refno WHERE s.state IN (0, 2)";
        private static readonly string Between = " AND " + Period.Between("s.billdate", "@p0", "@p1");
        private const string Sums = ", SUM(d.qty) AS t_qty, SUM(d.amount) AS t_amount";

        public td_saled_dtDA()
        {
        }

        public td_saled_dtDA(bool useShared) : base(useShared)
        {
        }

        /// <summary>
        /// The ticket's lines.
        /// </summary>
        public td_saled_dtData GetRetailData(string refno)
        {
            return Fill("SELECT * FROM td_saled_dt WHERE refno = @p0 ORDER BY lineno", refno);
        }

        /// <summary>
        /// The ticket's lines with the style name (stylename).
        /// </summary>
        public td_saled_dtData GetRetailAddStyleNameData(string refno)
        {
            return Fill("SELECT d.*, y.stylename FROM td_saled_dt d LEFT JOIN tc_style y ON y.style = d.style"
                + " WHERE d.refno = @p0 ORDER BY d.lineno", refno);
        }

        /// <summary>
        /// t_qty and t_amount by ticket.
        /// </summary>
        public td_saled_dtData GetSalesRecordByDate(string datebegin, string dateend)
        {
            return SumBy("d.refno", "1", Between, datebegin, dateend);
        }

        public td_saled_dtData GetStyleRecordByDate(string datebegin, string dateend)
        {
            return SumBy("d.style", "1", Between, datebegin, dateend);
        }

        public td_saled_dtData GetOprRecordByDate(string datebegin, string dateend)
        {
            return SumBy("s.oprator", "1", Between, datebegin, dateend);
        }

        public td_saled_dtData GetSkuRecordByDate(string datebegin, string dateend)
        {
            return SumBy("d.sku", "1", Between, datebegin, dateend);
        }

        /// <summary>
        /// t_qty and t_amount by sku of one operator's tickets.
        /// </summary>
        public td_saled_dtData GetSkuDataByOpr(string datebegin, string dateend, string opr)
        {
            return SumBy("d.sku", "1", Between + " AND s.oprator = @p2", datebegin, dateend, opr);
        }

        /// <summary>
        /// The sku summary with t_qty and t_amount multiplied by rate.
        /// </summary>
        public td_saled_dtData GetFakeSkuRecordByDate(string datebegin, string dateend, double rate)
        {
            return Fill("SELECT d.sku, SUM(d.qty) * @p2 AS t_qty, SUM(d.amount) * @p2 AS t_amount" + Sold + Between
                + " GROUP BY 1 ORDER BY 1", datebegin, dateend, rate);
        }

        /// <summary>
        /// By sku, the quantity (qty) sold on completed tickets not yet uploaded.
        /// </summary>
        public td_saled_dtData GetUnUpQtyToStock()
        {
            return Fill("SELECT d.sku, SUM(d.qty) AS qty" + Sold + " AND s.flag <> 2 GROUP BY 1 ORDER BY 1");
        }

        /// <summary>
        /// The DC retail report: t_qty and t_amount by store, day (billdate), style, colour and size.
        /// </summary>
        public td_saled_dtData GetReportDCRetail(string datebegin, string dateend)
        {
            return SumBy("s.storeid, substr(s.billdate, 1, 10) AS billdate, d.style, d.clr, d.size", "1, 2, 3, 4, 5",
                Between, datebegin, dateend);
        }

        /// <summary>
        /// The keys with t_qty and t_amount of the completed tickets' lines that pass the filter,
        /// grouped by the key positions.
        /// </summary>
        private td_saled_dtData SumBy(string keys, string positions, string filter, params object[] args)
        {
            return Fill("SELECT " + keys + Sums + Sold + filter + " GROUP BY " + positions + " ORDER BY " + positions, args);
        }
    }
}
