using pos.ClientDataAccess.DABase;
using pos.ClientDataModel;

namespace pos.ClientDataAccess
{
    /// <summary>
    /// Data access for the balance types by store (TDefMarkBalanceType).
    /// </summary>
    public class TDefMarkBalanceTypeDA : DataAccessBase<TDefMarkBalanceTypeData>
    {
        public TDefMarkBalanceTypeDA()
        {
        }

        public TDefMarkBalanceTypeDA(bool useShared) : base(useShared)
        {
        }

        /// <summary>
        /// The balance types of the store.
        /// </summary>
        public TDefMarkBalanceTypeData GetDataAll(string store)
        {
            return Fill("SELECT * FROM TDefMarkBalanceType WHERE storeid = @p0 ORDER BY balancetype", store);
        }
    }
}
