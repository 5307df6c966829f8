using pos.ClientDataAccess.DABase;
using pos.ClientDataModel;

namespace pos.ClientDataAccess
{
    /// <summary>
    /// Data access for the pre-sale discount types (TDefDisTypeYS).
    /// </summary>
    public class TDefDisTypeYSDA : DataAccessBase<TDefDisTypeYSData>
    {
        public TDefDisTypeYSDA()
        {
        }

        public TDefDisTypeYSDA(bool useShared) : base(useShared)
        {
        }
    }
}
