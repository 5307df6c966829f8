/*
 * Returns all TDefDisTypeYSData rows by forwarding to a TDefDisTypeYSDA that is disposed straight
 * after the call.
 */
using pos.ClientDataAccess;
using pos.ClientDataModel;

namespace pos.ClientLogic
{
    public class TDefDisTypeYSBL
    {
        public TDefDisTypeYSBL()
        {
        }




        public TDefDisTypeYSData GetDataAll()
        {
            using (TDefDisTypeYSDA da = new TDefDisTypeYSDA())
            {
                return da.GetDataAll();
            }
        }
    }
}
