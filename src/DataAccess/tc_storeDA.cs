using pos.ClientDataAccess.DABase;
using pos.ClientDataModel;

namespace pos.ClientDataAccess
{
    /// <summary>
    /// Data access for the stores (tc_store).
    /// </summary>
    public class tc_storeDA : DataAccessBase<tc_storeData>
    {
        public tc_storeDA()
        {
        }

        public tc_storeDA(bool useShared) : base(useShared)
        {
        }

        public tc_storeData GetDataByStoreId(string storeId)
        {
            return Fill("SELECT * FROM tc_store WHERE storeid = @p0", storeId);
        }

        /// <summary>
        /// The store's code; null for an unknown store.
        /// </summary>
        public string GetCodeByStoreId(string storeId)
        {
            return (string)Scalar("SELECT storecode FROM tc_store WHERE storeid = @p0", storeId);
        }
    }
}
