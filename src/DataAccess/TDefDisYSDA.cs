/*
 * Data access for TDefDisYS: the inherited base supplies inserts, updates, deletes and connection
 * handling, and this class adds a look-up by type.
 */
using pos.ClientDataAccess.DABase;
using pos.ClientDataModel;

namespace pos.ClientDataAccess
{
    /// <summary>
    /// Data access for the pre-sale discounts (TDefDisYS).
    /// </summary>
    public class TDefDisYSDA : DataAccessBase<TDefDisYSData>
    {
        public TDefDisYSDA()
        {
        }

        public TDefDisYSDA(bool useShared) : base(useShared)
        {
        }

        public TDefDisYSData GetDataByType(string distype)
        {
            // Returns an empty set, not null, when no row has that distype.
            return Fill("SELECT * FROM TDefDisYS WHERE distype = @p0 ORDER BY flowno", distype);
        }
    }
}
