using pos.ClientDataAccess.DABase;
using pos.ClientDataModel;

namespace pos.ClientDataAccess
{
    /// <summary>
    /// Data access for the stock by store (TaccStock).
    /// </summary>
    public class TaccStockDA : DataAccessBase<TaccStockData>
    {
        public TaccStockDA()
        {
        }

        public TaccStockDA(bool useShared) : base(useShared)
        {
        }

        /// <summary>
        /// The stock row of the sku in the store; none when it has no stock row.
        /// </summary>
        public TaccStockData GetQty(string store, string sku)
        {
            return Fill("SELECT * FROM TaccStock WHERE storeid = @p0 AND sku = @p1", store, sku);
        }
    }
}
