using pos.ClientDataAccess.DABase;
using pos.ClientDataModel;

namespace pos.ClientDataAccess
{
    /// <summary>
    /// Data access for the item promotions (TDefPosDisSku): the per-sku rows of a policy.
    /// </summary>
    public class TDefPosDisSkuDA : DataAccessBase<TDefPosDisSkuData>
    {
        public TDefPosDisSkuDA()
        {
        }

        public TDefPosDisSkuDA(bool useShared) : base(useShared)
        {
        }

        /// <summary>
        /// The promotions of that store and sku in force at datetime.
        /// </summary>
        public TDefPosDisSkuData GetDataByProCondition(string store, string sku, string datetime)
        {
            return Fill("SELECT * FROM TDefPosDisSku WHERE storeid = @p0 AND sku = @p1 AND " + Period.InForce("@p2")
                + " ORDER BY flowno", store, sku, datetime);
        }
    }
}
