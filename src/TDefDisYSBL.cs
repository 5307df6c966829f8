/*
 * Forwards reads to TDefDisYSDA, either every row or rows for one type. Each call opens its own
 * access object and disposes it on return, so no state is kept.
 */
using pos.ClientDataAccess;
using pos.ClientDataModel;

namespace pos.ClientLogic
{
    public class TDefDisYSBL
    {
        public TDefDisYSBL()
        {
        }

        public TDefDisYSData GetDataAll()
        {
            using (TDefDisYSDA da = new TDefDisYSDA())
            {
                return da.GetDataAll();
            }
        }

        public TDefDisYSData GetDataByType(string distype)
        {
            using (TDefDisYSDA da = new TDefDisYSDA())
            {
                return da.GetDataByType(distype);
            }
        }
    }
}
