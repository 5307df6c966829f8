using pos.ClientDataAccess.DABase;
using pos.ClientDataModel;

namespace pos.ClientDataAccess
{
    /// <summary>
    /// Data access for the discount policies (tc_posdiscount). itype: 1 single, 2 multi, 3 total,
    /// 4 added single-item, 9 single-item by date. A posid filter takes the POS's own rows and the
    /// store-wide ones (posid NULL or '').
    /// </summary>
    public class tc_posdiscountDA : DataAccessBase<tc_posdiscountData>
    {
        public tc_posdiscountDA()
        {
        }

        public tc_posdiscountDA(bool useShared) : base(useShared)
        {
        }

        public tc_posdiscountData GetDataByStore(string store)
        {
            return Fill("SELECT * FROM tc_posdiscount WHERE storeid = @p0 ORDER BY flowno", store);
        }

        public tc_posdiscountData GetDataByType(int itype)
        {
            return Fill("SELECT * FROM tc_posdiscount WHERE itype = @p0 ORDER BY flowno", itype);
        }

        public tc_posdiscountData GetDataByType(int itype, string posid)
        {
            return Fill("SELECT * FROM tc_posdiscount WHERE itype = @p0 AND " + OfPos("@p1") + " ORDER BY flowno", itype, posid);
        }

        public tc_posdiscountData GetDataByStoreType(string store, int itype)
        {
            return Fill("SELECT * FROM tc_posdiscount WHERE storeid = @p0 AND itype = @p1 ORDER BY flowno", store, itype);
        }

        /// <summary>
        /// The store's policies of the type in force on billdate.
        /// </summary>
        public tc_posdiscountData GetDataByStoreType(string store, int itype, string billdate)
        {
            return Fill("SELECT * FROM tc_posdiscount WHERE storeid = @p0 AND itype = @p1 AND " + Period.InForce("@p2")
                + " ORDER BY flowno", store, itype, billdate);
        }

        /// <summary>
        /// The store's policies of the type for that POS; when test is not empty, it is a date on
        /// which they must be in force.
        /// </summary>
        public tc_posdiscountData GetDataByStoreType(string store, int itype, string posid, string test)
        {
            string sql = "SELECT * FROM tc_posdiscount WHERE storeid = @p0 AND itype = @p1 AND " + OfPos("@p2");
            if (!string.IsNullOrEmpty(test))
                sql += " AND " + Period.InForce("@p3");
            return Fill(sql + " ORDER BY flowno", store, itype, posid, test);
        }

        /// <summary>
        /// The sku's policies of the store and type in force on date.
        /// </summary>
        public tc_posdiscountData GetDataByStoreTypeDate(string sku, string store, int itype, string date)
        {
            return Fill("SELECT * FROM tc_posdiscount WHERE sku = @p0 AND storeid = @p1 AND itype = @p2 AND "
                + Period.InForce("@p3") + " ORDER BY flowno", sku, store, itype, date);
        }

        /// <summary>
        /// The per-sku policy rows (TDefPosDisSku) of the store.
        /// </summary>
        public TDefPosDisSkuData GetDataSkuPolicy(string store)
        {
            return Fill(new TDefPosDisSkuData(), "SELECT * FROM TDefPosDisSku WHERE storeid = @p0 ORDER BY flowno, sku", store);
        }

        /// <summary>
        /// The per-sku policy rows of one policy (flowno) of the store.
        /// </summary>
        public TDefPosDisSkuData GetDataSkuPolicy(string store, string flowno)
        {
            return Fill(new TDefPosDisSkuData(), "SELECT * FROM TDefPosDisSku WHERE storeid = @p0 AND flowno = @p1 ORDER BY sku",
                store, flowno);
        }

        /// <summary>
        /// The condition that a row is of the POS named by the parameter or of the whole store.
        /// </summary>
        private static string OfPos(string posid)
        {
            return "(posid = " + posid + " OR posid IS NULL OR posid = '')";
        }
    }
}
