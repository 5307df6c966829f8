using pos.ClientDataAccess.DABase;
using pos.ClientDataModel;

namespace pos.ClientDataAccess
{
    /// <summary>
    /// Data access for the count-based details (TDefCountMult): the discount of the qty-th item.
    /// </summary>
    public class TDefCountMultDA : DataAccessBase<TDefCountMultData>
    {
        public TDefCountMultDA()
        {
        }

        public TDefCountMultDA(bool useShared) : base(useShared)
        {
        }
    }
}
