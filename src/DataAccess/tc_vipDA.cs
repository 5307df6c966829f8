/*
 * Reads member types from tc_vip, using the Fill helper of DataAccessBase.
 */
using pos.ClientDataAccess.DABase;
using pos.ClientDataModel;

namespace pos.ClientDataAccess
{
    /// <summary>
    /// Data access for the member types (tc_vip).
    /// </summary>
    public class tc_vipDA : DataAccessBase<tc_vipData>
    {
        public tc_vipDA()
        {
        }

        public tc_vipDA(bool useShared) : base(useShared)
        {
        }

        public tc_vipData GetDataByType(int type)
        {
            // The int binds to @p0; an unknown type gives a set with no rows.
            return Fill("SELECT * FROM tc_vip WHERE itype = @p0", type);
        }
    }
}
