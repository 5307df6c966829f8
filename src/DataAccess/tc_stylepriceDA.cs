using System.Data;
using pos.ClientDataAccess.DABase;
using pos.ClientDataModel;

namespace pos.ClientDataAccess
{
    /// <summary>
    /// Data access for the prices by buyer (tc_styleprice). A store sells at the prices of its
    /// buyerid (tc_store.buyerid); a store may also be a buyer itself.
    /// </summary>
    public class tc_stylepriceDA : DataAccessBase<tc_stylepriceData>
    {
        private const string StoreBuyer = "(SELECT buyerid FROM tc_store WHERE storeid = @p1)";

        public tc_stylepriceDA()
        {
        }

        public tc_stylepriceDA(bool useShared) : base(useShared)
        {
        }

        /// <summary>
        /// The prices of the sku whose buyer is the store itself.
        /// </summary>
        public tc_stylepriceData GetDataBySku(string skuText, string store)
        {
            return Fill("SELECT * FROM tc_styleprice WHERE sku = @p0 AND buyerid = @p1", skuText, store);
        }

        /// <summary>
        /// The prices of the sku for the store's buyerid.
        /// </summary>
        public tc_stylepriceData GetDataBySkuFromBuyerId(string skuText, string store)
        {
            return Fill("SELECT * FROM tc_styleprice WHERE sku = @p0 AND buyerid = " + StoreBuyer, skuText, store);
        }

        /// <summary>
        /// The prices of the sku for the store itself and for the store's buyerid.
        /// </summary>
        public tc_stylepriceData GetDataBySkuAll(string skuText, string store)
        {
            return Fill("SELECT * FROM tc_styleprice WHERE sku = @p0 AND buyerid IN (@p1, " + StoreBuyer + ") ORDER BY buyerid",
                skuText, store);
        }

        public tc_stylepriceData GetDataByLocalSku(string buyerid, string sku)
        {
            return Fill("SELECT * FROM tc_styleprice WHERE buyerid = @p0 AND sku = @p1", buyerid, sku);
        }

        /// <summary>
        /// The buyer's prices of the skus of a style (serial).
        /// </summary>
        public tc_stylepriceData GetDataByLocalSerial(string buyerid, string serial)
        {
            return Fill("SELECT * FROM tc_styleprice WHERE buyerid = @p0 AND style = @p1 ORDER BY sku", buyerid, serial);
        }

        /// <summary>
        /// The style's prices for the store's buyerid.
        /// </summary>
        public tc_stylepriceData GetStorePriceByStyle(string store, string style)
        {
            return Fill("SELECT * FROM tc_styleprice WHERE style = @p0 AND buyerid = " + StoreBuyer + " ORDER BY sku", style, store);
        }

        /// <summary>
        /// Updates every row of the set's tc_styleprice table by its key, in one transaction.
        /// </summary>
        public bool UpdateDataByDataSet(DataSet data)
        {
            return ForEachRow(data, row => UpdateRow(TableName, row));
        }

        /// <summary>
        /// Deletes the rows with the keys of the set's tc_styleprice table (DeleteDataByDataSet).
        /// </summary>
        public bool DelelteDataByDataSet(DataSet data)
        {
            return DeleteDataByDataSet(data);
        }
    }
}
