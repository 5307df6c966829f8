using pos.ClientDataAccess.DABase;
using pos.ClientDataModel;

namespace pos.ClientDataAccess
{
    /// <summary>
    /// Data access for the pre-sale payments (td_saled_dt1ys).
    /// </summary>
    public class td_saled_dt1ysDA : DataAccessBase<td_saled_dt1ysData>
    {
        public td_saled_dt1ysDA()
        {
        }

        public td_saled_dt1ysDA(bool useShared) : base(useShared)
        {
        }

        /// <summary>
        /// The pre-sale's payments.
        /// </summary>
        public td_saled_dt1ysData GetPayWay(string refno)
        {
            return Fill("SELECT * FROM td_saled_dt1ys WHERE refno = @p0 ORDER BY lineno", refno);
        }

        /// <summary>
        /// By paywayid with its payname, the amount taken on the store's pre-sales from dateBegin
        /// up to and including dateEnd.
        /// </summary>
        public td_saled_dt1ysData GetPayWayAmount(string dateBegin, string dateEnd, string storeid)
        {
            return Fill(td_saled_dt1DA.PayWayAmountSql("td_saled_dt1ys", "3"), dateBegin, dateEnd, storeid);
        }
    }
}
