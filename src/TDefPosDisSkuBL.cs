/*
 * Fetches TDefPosDisSkuData for a store, SKU and datetime string by forwarding all three to a
 * per-call TDefPosDisSkuDA.
 */
using pos.ClientDataAccess;
using pos.ClientDataModel;

namespace pos.ClientLogic
{
    public class TDefPosDisSkuBL
    {
        public TDefPosDisSkuBL()
        {
        }

        /// <summary>
        /// 取得商品促销信息
        /// </summary>
        public TDefPosDisSkuData GetDataByProCondition(string store, string sku, string datetime)
        {
            using (TDefPosDisSkuDA da = new TDefPosDisSkuDA())
            {
                return da.GetDataByProCondition(store, sku, datetime);
            }
        }
    }
}
