/*
 * Passes parameter-table reads and edits to a sys_parmDA that each method creates and its using
 * block disposes when the call returns. GetDataAll and GetparmIdValue use the parameterless
 * constructor, while InsertRow, UpdateRow, DeleteRow and DeleteAll pass false. No state is shared
 * between calls, and each result, including the bool flags, comes from sys_parmDA unchanged.
 */
using System.Data;

namespace pos.ClientLogic
{
    public class sys_parmBL
    {
        public sys_parmBL()
        {

        }
        #region 交易操作
        /// <summary>
        /// 返回参数表所有参数
        /// </summary>
        public pos.ClientDataModel.sys_parmData GetDataAll()
        {
            using (pos.ClientDataAccess.sys_parmDA sys_parmDA = new pos.ClientDataAccess.sys_parmDA())
            {
                return sys_parmDA.GetDataAll();
            }
        }
        /// <returns>True/False</returns>
        public bool InsertRow(DataRow row)
        {
            using (pos.ClientDataAccess.sys_parmDA sys_parmDA = new pos.ClientDataAccess.sys_parmDA(false))
            {
                return sys_parmDA.InsertRow(row);
            }
        }

        public bool UpdateRow(DataRow row)
        {
            using (pos.ClientDataAccess.sys_parmDA sys_parmDA = new pos.ClientDataAccess.sys_parmDA(false))
            {
                return sys_parmDA.UpdateRow(row);
            }
        }
        public bool DeleteRow(DataRow row)
        {
            using (pos.ClientDataAccess.sys_parmDA sys_parmDA = new pos.ClientDataAccess.sys_parmDA(false))
            {
                return sys_parmDA.DeleteRow(row);
            }
        }
        public bool DeleteAll()
        {
            // Takes no filter, so which rows are removed is decided entirely by
            // sys_parmDA.DeleteAll.
            using (pos.ClientDataAccess.sys_parmDA sys_parmDA = new pos.ClientDataAccess.sys_parmDA(false))
            {
                return sys_parmDA.DeleteAll();
            }
        }
        #endregion
        #region 其他操作
        /// <summary>
        /// 按参数id获取参数值
        /// </summary>
        public pos.ClientDataModel.sys_parmData GetparmIdValue(string pid)
        {
            // Looks up a single parameter id, yet returns the same sys_parmData type as
            // GetDataAll, so callers read both results the same way.
            using (pos.ClientDataAccess.sys_parmDA sys_parmDA = new pos.ClientDataAccess.sys_parmDA())
            {
                return sys_parmDA.GetparmIdValue(pid);
            }
        }
        #endregion
    }
}
