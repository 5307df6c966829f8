/*
 * Passes user-table reads, edits and DataSet imports to a sys_userDA that each method creates and
 * its using block disposes. Lookups and the DataSet methods use the parameterless constructor,
 * while single-row edits and DeleteAll pass false. Before the data-access layer is touched, the
 * DataSet methods return false if the DataSet is null or has no table named sys_user. Nothing is
 * cached, so the calls need no set order.
 */
using System.Data;

namespace pos.ClientLogic
{
    public class sys_userBL
    {
        public sys_userBL()
        {

        }
        #region 交易操作
        public pos.ClientDataModel.sys_userData GetDataAll()
        {
            using (pos.ClientDataAccess.sys_userDA sys_userDA = new pos.ClientDataAccess.sys_userDA())
            {
                return sys_userDA.GetDataAll();
            }
        }
        public pos.ClientDataModel.sys_userData GetDataByStore(string Store)
        {
            using (pos.ClientDataAccess.sys_userDA sys_userDA = new pos.ClientDataAccess.sys_userDA())
            {
                return sys_userDA.GetDataByStore(Store);
            }
        }
        public pos.ClientDataModel.sys_userData GetDataByUserId(string userId)
        {
            using (pos.ClientDataAccess.sys_userDA sys_userDA = new pos.ClientDataAccess.sys_userDA())
            {
                return sys_userDA.GetDataByUserId(userId);
            }
        }
        /// <summary>
        /// Returns a bool rather than user data. userId, store and the integer parm reach the DA
        /// unchanged, and the DA decides what parm selects.
        /// </summary>
        public bool GetUserByUserIdAndStore(string userId, string store, int parm)
        {
            using (pos.ClientDataAccess.sys_userDA sys_userDA = new pos.ClientDataAccess.sys_userDA())
            {
                return sys_userDA.GetUserByUserIdAndStore(userId, store, parm);
            }
        }
        /// <summary>
        /// Single-row changes pass false to the constructor, unlike the lookups above. Each returns
        /// the DA's own success flag.
        /// </summary>
        public bool InsertRow(DataRow row)
        {
            using (pos.ClientDataAccess.sys_userDA sys_userDA = new pos.ClientDataAccess.sys_userDA(false))
            {
                return sys_userDA.InsertRow(row);
            }
        }
        public bool UpdateRow(DataRow row)
        {
            using (pos.ClientDataAccess.sys_userDA sys_userDA = new pos.ClientDataAccess.sys_userDA(false))
            {
                return sys_userDA.UpdateRow(row);
            }
        }
        public bool DeleteRow(DataRow row)
        {
            using (pos.ClientDataAccess.sys_userDA sys_userDA = new pos.ClientDataAccess.sys_userDA(false))
            {
                return sys_userDA.DeleteRow(row);
            }
        }
        public bool DeleteAll()
        {
            using (pos.ClientDataAccess.sys_userDA sys_userDA = new pos.ClientDataAccess.sys_userDA(false))
            {
                return sys_userDA.DeleteAll();
            }
        }
        #endregion

        #region 数据导入操作
        /// <summary>
        /// 通过dataset导入数据
        /// </summary>
        /// <returns>True/False</returns>
        public bool InsertDataByDataSet(DataSet data)
        {
            if (data == null || data.Tables["sys_user"] == null) //表可不存在
                return false;
            // Only the table's presence is checked above, so an empty sys_user table still reaches
            // InsertDataByDataSet.
            using (pos.ClientDataAccess.sys_userDA sys_userDA = new pos.ClientDataAccess.sys_userDA())
            {
                return sys_userDA.InsertDataByDataSet(data);
            }
        }
        /// <summary>
        /// 通过dataset删除数据
        /// </summary>
        /// <returns>True/False</returns>
        public bool DeleteDataByDataSet(DataSet data)
        {
            // Uses the same guard as the import, so a DataSet without sys_user also returns false
            // here before any DA is built.
            if (data == null || data.Tables["sys_user"] == null) //表可不存在
                return false;
            using (pos.ClientDataAccess.sys_userDA sys_userDA = new pos.ClientDataAccess.sys_userDA())
            {
                return sys_userDA.DeleteDataByDataSet(data);
            }
        }
        #endregion
        #region 其他操作
        /// <summary>
        /// Returns the DA's string for the user id as is; nothing at this level converts it to a
        /// bool.
        /// </summary>
        public string getIsPosChgAdj(string parmUserID)
        {
            using (pos.ClientDataAccess.sys_userDA sys_userDA = new pos.ClientDataAccess.sys_userDA())
            {
                return sys_userDA.getIsPosChgAdj(parmUserID);
            }
        }
        #endregion
    }
}
