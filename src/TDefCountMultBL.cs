/*
 * Reads every row of TDefCountMultData by opening a TDefCountMultDA, returning its GetDataAll
 * result and disposing the access object once the call returns.
 */
using pos.ClientDataAccess;
using pos.ClientDataModel;

namespace pos.ClientLogic
{
    public class TDefCountMultBL
    {
        public TDefCountMultBL()
        {
        }

        #region 0114,数据逻辑类，自定义方法
        /// <summary>
        /// 获取所有的计次明细
        /// </summary>
        /// <returns></returns>
        public TDefCountMultData GetDataAll()
        {
            using (TDefCountMultDA da = new TDefCountMultDA())
            {
                return da.GetDataAll();
            }
        } 
        #endregion

    }

}
