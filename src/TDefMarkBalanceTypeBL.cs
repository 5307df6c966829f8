/*
 * Reads TDefMarkBalanceTypeData through a TDefMarkBalanceTypeDA opened per call. The two
 * GetDataAll overloads differ only in whether a store argument is passed on.
 */
using pos.ClientDataAccess;
using pos.ClientDataModel;

namespace pos.ClientLogic
{
    public class TDefMarkBalanceTypeBL
    {
        public TDefMarkBalanceTypeBL()
        {
        }

        public TDefMarkBalanceTypeData GetDataAll()
        {
            using (TDefMarkBalanceTypeDA da = new TDefMarkBalanceTypeDA())
            {
                return da.GetDataAll();
            }
        }

        public TDefMarkBalanceTypeData GetDataAll(string store)
        {
            using (TDefMarkBalanceTypeDA da = new TDefMarkBalanceTypeDA())
            {
                return da.GetDataAll(store);
            }
        }
    }
}
