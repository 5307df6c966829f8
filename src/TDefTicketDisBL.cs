/*
 * Forwards store, datetime string and amount to TDefTicketDisDA.GetTicketDis, disposing the access
 * object when the call returns.
 */
using pos.ClientDataAccess;
using pos.ClientDataModel;

namespace pos.ClientLogic
{
    public class TDefTicketDisBL
    {
        public TDefTicketDisBL()
        {
        }

        /// <summary>
        /// 取得满减促销定义
        /// </summary>
        public TDefTicketDisData GetDataByProCondition(string store, string datetime, double amount)
        {
            using (TDefTicketDisDA da = new TDefTicketDisDA())
            {
                return da.GetTicketDis(store, datetime, amount);
            }
        }
    }
}
