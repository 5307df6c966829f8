/*
 * Reads tc_custlevelbrand rows for one member type, either every brand ordered by brand or a
 * single brand. Writes come from the inherited base.
 */
using pos.ClientDataAccess.DABase;
using pos.ClientDataModel;

namespace pos.ClientDataAccess
{
    /// <summary>
    /// Data access for the member type discounts by brand (tc_custlevelbrand).
    /// </summary>
    public class tc_custlevelbrandDA : DataAccessBase<tc_custlevelbrandData>
    {
        public tc_custlevelbrandDA()
        {
        }

        /// <summary>
        /// With false, this opens a connection of its own, which Dispose closes.
        /// </summary>
        public tc_custlevelbrandDA(bool useShared) : base(useShared)
        {
        }

        public tc_custlevelbrandData GetDataByType(int itype)
        {
            return Fill("SELECT * FROM tc_custlevelbrand WHERE itype = @p0 ORDER BY brand", itype);
        }

        public tc_custlevelbrandData GetDataByTypeBrand(int itype, string brand)
        {
            // Both filters must match. No match gives an empty set, so callers check the row
            // count.
            return Fill("SELECT * FROM tc_custlevelbrand WHERE itype = @p0 AND brand = @p1", itype, brand);
        }
    }
}
