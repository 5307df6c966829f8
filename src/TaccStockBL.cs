/*
 * Looks up stock for one store and sku by opening a TaccStockDA, passing both keys to it and
 * disposing it once the result returns.
 */
using pos.ClientDataAccess;
using pos.ClientDataModel;

namespace pos.ClientLogic
{
    public class TaccStockBL
    {
        public TaccStockBL()
        {
        }
        #region 交易操作
        public TaccStockData GetQty(string store, string sku)
        {
            using (TaccStockDA taccStockDA = new TaccStockDA())
            {
                return taccStockDA.GetQty(store, sku);
            }
        }
        #endregion
    }
}
