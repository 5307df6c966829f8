using pos.ClientDataAccess.DABase;
using pos.ClientDataModel;

namespace pos.ClientDataAccess
{
    /// <summary>
    /// Data access for the local stock kept for synchronisation (tp_stock).
    /// </summary>
    public class tp_stockDA : DataAccessBase<tp_stockData>
    {
        public tp_stockDA()
        {
        }

        public tp_stockDA(bool useShared) : base(useShared)
        {
        }
    }
}
