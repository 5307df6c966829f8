/*
 * Passes store-table lookups, edits, a code lookup and DataSet imports to a tc_storeDA that each
 * method creates and its using block disposes. Lookups, GetCodeByStoreId and the DataSet methods
 * use the parameterless constructor, while InsertRow, UpdateRow, DeleteRow and DeleteAll pass
 * false. The DataSet methods return false at once for a null DataSet or one lacking a tc_store
 * table. No fields are kept, so each call is independent.
 */
using System.Data;

namespace pos.ClientLogic
{
    /// <summary>
    /// 默认仓库表
    /// </summary>
    public class tc_storeBL
    {
        public tc_storeBL()
        {

        }
        #region 交易操作
        /// <summary>
        /// 得到所有默认仓库信息
        /// </summary>
        public pos.ClientDataModel.tc_storeData GetDataAll()
        {
            using (pos.ClientDataAccess.tc_storeDA tc_storeDA = new pos.ClientDataAccess.tc_storeDA())
            {
                return tc_storeDA.GetDataAll();
            }
        }
        /// <summary>
        /// 按店号查询
        /// </summary>
        public pos.ClientDataModel.tc_storeData GetDataByStoreId(string storeId)
        {
            // Forwards storeId unchanged; the DA decides what an unknown id returns.
            using (pos.ClientDataAccess.tc_storeDA tc_storeDA = new pos.ClientDataAccess.tc_storeDA())
            {
                return tc_storeDA.GetDataByStoreId(storeId);
            }
        }
        /// <summary>
        /// 增加一条记录
        /// </summary>
        /// <returns>True/False</returns>
        public bool InsertRow(DataRow row)
        {
            using (pos.ClientDataAccess.tc_storeDA tc_storeDA = new pos.ClientDataAccess.tc_storeDA(false))
            {
                return tc_storeDA.InsertRow(row);
            }
        }
        /// <summary>
        /// 修改一条记录
        /// </summary>
        public bool UpdateRow(DataRow row)
        {
            using (pos.ClientDataAccess.tc_storeDA tc_storeDA = new pos.ClientDataAccess.tc_storeDA(false))
            {
                return tc_storeDA.UpdateRow(row);
            }
        }
        /// <summary>
        /// 删除一条记录
        /// </summary>
        public bool DeleteRow(DataRow row)
        {
            using (pos.ClientDataAccess.tc_storeDA tc_storeDA = new pos.ClientDataAccess.tc_storeDA(false))
            {
                return tc_storeDA.DeleteRow(row);
            }
        }
        /// <summary>
        /// Clears every store row through the DA with no filter or guard at this level.
        /// </summary>
        public bool DeleteAll()
        {
            using (pos.ClientDataAccess.tc_storeDA tc_storeDA = new pos.ClientDataAccess.tc_storeDA(false))
            {
                return tc_storeDA.DeleteAll();
            }
        }
        #endregion
        #region 其他操作
        public string GetCodeByStoreId(string storeId)
        {
            using (pos.ClientDataAccess.tc_storeDA tc_storeDA = new pos.ClientDataAccess.tc_storeDA())
            {
                // Returns a string from the DA rather than a data object; storeId is not checked
                // for null or empty first.
                return tc_storeDA.GetCodeByStoreId(storeId);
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
            // Tests only that the table is present, so an empty tc_store table still reaches
            // InsertDataByDataSet.
            if (data == null || data.Tables["tc_store"] == null) //表可不存在
                return false;
            using (pos.ClientDataAccess.tc_storeDA tc_storeDA = new pos.ClientDataAccess.tc_storeDA())
            {
                return tc_storeDA.InsertDataByDataSet(data);
            }
        }
        /// <summary>
        /// 通过dataset删除数据
        /// </summary>
        /// <returns>True/False</returns>
        public bool DeleteDataByDataSet(DataSet data)
        {
            // Shares the import's guard and constructor, so both paths accept the same DataSets at
            // this level.
            if (data == null || data.Tables["tc_store"] == null) //表可不存在
                return false;
            using (pos.ClientDataAccess.tc_storeDA tc_storeDA = new pos.ClientDataAccess.tc_storeDA())
            {
                return tc_storeDA.DeleteDataByDataSet(data);
            }
        }
        #endregion
    }
}
