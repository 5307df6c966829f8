/*
 * Handles discount-policy lookups and edits by forwarding each call to a new tc_posdiscountDA that
 * its using block disposes when the call returns. Most policy getters are presets: they choose a
 * fixed integer type code and pass it, together with the store and any posid, date or extra
 * string, to GetDataByType, GetDataByStoreType or GetDataByStoreTypeDate. Lookups and the DataSet
 * methods use the parameterless constructor, while single-row edits and DeleteAll pass false. No
 * state is kept, so the methods can be called in any order.
 */
using System.Data;

namespace pos.ClientLogic
{
    /// <summary>
    /// Has no fields; each method opens and closes its own data-access object, so an instance can
    /// be reused or recreated freely.
    /// </summary>
    public class tc_posdiscountBL
    {
        public tc_posdiscountBL()
        {

        }
        #region 交易操作
        public pos.ClientDataModel.tc_posdiscountData GetDataAll()
        {
            // The return expression is evaluated before the using block disposes the data-access
            // object, and the same holds for every method here.
            using (pos.ClientDataAccess.tc_posdiscountDA tc_posdiscountDA = new pos.ClientDataAccess.tc_posdiscountDA())
            {
                return tc_posdiscountDA.GetDataAll();
            }
        }
        /// <summary>
        /// Filters by store only, with no type code.
        /// </summary>
        public pos.ClientDataModel.tc_posdiscountData GetDataByStore(string store)
        {
            using (pos.ClientDataAccess.tc_posdiscountDA tc_posdiscountDA = new pos.ClientDataAccess.tc_posdiscountDA())
            {
                return tc_posdiscountDA.GetDataByStore(store);
            }
        }
        /// <summary>
        /// The raw type lookup. The presets below call this same DA method with fixed codes; for
        /// example, GetDataSinglePolicy() amounts to GetDataByType(1).
        /// </summary>
        public pos.ClientDataModel.tc_posdiscountData GetDataByType(int itype)
        {
            using (pos.ClientDataAccess.tc_posdiscountDA tc_posdiscountDA = new pos.ClientDataAccess.tc_posdiscountDA())
            {
                return tc_posdiscountDA.GetDataByType(itype);
            }
        }
        /// <summary>
        /// Same as above, but also narrowed by posid.
        /// </summary>
        public pos.ClientDataModel.tc_posdiscountData GetDataByType(int itype, string posid)
        {
            using (pos.ClientDataAccess.tc_posdiscountDA tc_posdiscountDA = new pos.ClientDataAccess.tc_posdiscountDA())
            {
                return tc_posdiscountDA.GetDataByType(itype, posid);
            }
        }
        /// <summary>
        /// The caller picks the type here, while the presets below fix it to 1, 2 or 3.
        /// </summary>
        public pos.ClientDataModel.tc_posdiscountData GetDataByStoreType(string store, int itype)
        {
            using (pos.ClientDataAccess.tc_posdiscountDA tc_posdiscountDA = new pos.ClientDataAccess.tc_posdiscountDA())
            {
                return tc_posdiscountDA.GetDataByStoreType(store, itype);
            }
        }

        /// <summary>
        /// Returns TDefPosDisSkuData, not tc_posdiscountData. This store-only form and the
        /// store-plus-flowno form below reach two different overloads of GetDataSkuPolicy.
        /// </summary>
        public pos.ClientDataModel.TDefPosDisSkuData GetDataSkuPolicy(string store)
        {
            using (pos.ClientDataAccess.tc_posdiscountDA tc_posdiscountDA = new pos.ClientDataAccess.tc_posdiscountDA())
            {
                return tc_posdiscountDA.GetDataSkuPolicy(store);
            }
        }
        public pos.ClientDataModel.TDefPosDisSkuData GetDataSkuPolicy(string store,string flowno)
        {
            using (pos.ClientDataAccess.tc_posdiscountDA tc_posdiscountDA = new pos.ClientDataAccess.tc_posdiscountDA())
            {
                return tc_posdiscountDA.GetDataSkuPolicy(store, flowno);
            }
        }
        /// <summary>
        /// 得到单品折扣策略
        /// </summary>
        public pos.ClientDataModel.tc_posdiscountData GetDataAddSinglePolicy()
        {
            // Uses type code 4 with no store filter, whereas the three-argument overload of the
            // same name uses code 9.
            using (pos.ClientDataAccess.tc_posdiscountDA tc_posdiscountDA = new pos.ClientDataAccess.tc_posdiscountDA())
            {
                return tc_posdiscountDA.GetDataByType(4);
            }
        }
        /// <summary>
        /// 得到单品折扣
        /// </summary>
        public pos.ClientDataModel.tc_posdiscountData GetDataAddSinglePolicy(string sku, string store, string date)
        {
            using (pos.ClientDataAccess.tc_posdiscountDA tc_posdiscountDA = new pos.ClientDataAccess.tc_posdiscountDA())
            {
                // The arguments are rearranged on the way down: the caller passes (sku, store,
                // date) and the DA receives (sku, store, 9, date).
                return tc_posdiscountDA.GetDataByStoreTypeDate(sku, store, 9, date);
            }        
        }

        /// <summary>
        /// Code 1 with no store filter. Every GetDataSinglePolicy overload uses code 1, so a change
        /// to that code must be made in each of them.
        /// </summary>
        public pos.ClientDataModel.tc_posdiscountData GetDataSinglePolicy()
        {
            using (pos.ClientDataAccess.tc_posdiscountDA tc_posdiscountDA = new pos.ClientDataAccess.tc_posdiscountDA())
            {
                return tc_posdiscountDA.GetDataByType(1);
            }
        }
        /// <summary>
        /// Code 2; the other GetDataMultiPolicy overloads use it too.
        /// </summary>
        public pos.ClientDataModel.tc_posdiscountData GetDataMultiPolicy()
        {
            using (pos.ClientDataAccess.tc_posdiscountDA tc_posdiscountDA = new pos.ClientDataAccess.tc_posdiscountDA())
            {
                return tc_posdiscountDA.GetDataByType(2);
            }
        }
        /// <summary>
        /// Code 3; the other GetDataTotalPolicy overloads use it too.
        /// </summary>
        public pos.ClientDataModel.tc_posdiscountData GetDataTotalPolicy()
        {
            using (pos.ClientDataAccess.tc_posdiscountDA tc_posdiscountDA = new pos.ClientDataAccess.tc_posdiscountDA())
            {
                return tc_posdiscountDA.GetDataByType(3);
            }
        }
       
        public pos.ClientDataModel.tc_posdiscountData GetDataSinglePolicy(string store, string billdate)
        {
            using (pos.ClientDataAccess.tc_posdiscountDA tc_posdiscountDA = new pos.ClientDataAccess.tc_posdiscountDA())
            {
                // billdate fills the third argument, so this reaches the three-argument DA
                // overload rather than the posid form.
                return tc_posdiscountDA.GetDataByStoreType(store, 1, billdate);
            }
        }
        public pos.ClientDataModel.tc_posdiscountData GetDataSinglePolicy(string store)
        {
            using (pos.ClientDataAccess.tc_posdiscountDA tc_posdiscountDA = new pos.ClientDataAccess.tc_posdiscountDA())
            {
                return tc_posdiscountDA.GetDataByStoreType(store, 1);
            }
        }
        public pos.ClientDataModel.tc_posdiscountData GetDataSinglePolicy(string store,string posid,string test)
        {
            using (pos.ClientDataAccess.tc_posdiscountDA tc_posdiscountDA = new pos.ClientDataAccess.tc_posdiscountDA())
            {
                // posid and test pass through unchanged as the third and fourth DA arguments.
                return tc_posdiscountDA.GetDataByStoreType(store, 1, posid,test);
            }
        }
        public pos.ClientDataModel.tc_posdiscountData GetDataMultiPolicy(string store)
        {
            using (pos.ClientDataAccess.tc_posdiscountDA tc_posdiscountDA = new pos.ClientDataAccess.tc_posdiscountDA())
            {
                return tc_posdiscountDA.GetDataByStoreType(store, 2);
            }
        }
        /// <summary>
        /// Same pattern as the single form above, with code 2.
        /// </summary>
        public pos.ClientDataModel.tc_posdiscountData GetDataMultiPolicy(string store, string posid, string test)
        {
            using (pos.ClientDataAccess.tc_posdiscountDA tc_posdiscountDA = new pos.ClientDataAccess.tc_posdiscountDA())
            {
                return tc_posdiscountDA.GetDataByStoreType(store, 2,posid, test);
            }
        }
        public pos.ClientDataModel.tc_posdiscountData GetDataTotalPolicy(string store)
        {
            using (pos.ClientDataAccess.tc_posdiscountDA tc_posdiscountDA = new pos.ClientDataAccess.tc_posdiscountDA())
            {
                return tc_posdiscountDA.GetDataByStoreType(store, 3);
            }
        }
        public pos.ClientDataModel.tc_posdiscountData GetDataTotalPolicy(string store, string posid)
        {
            using (pos.ClientDataAccess.tc_posdiscountDA tc_posdiscountDA = new pos.ClientDataAccess.tc_posdiscountDA())
            {
                // Type 3 with posid. The last DA argument is a fixed empty string.
                return tc_posdiscountDA.GetDataByStoreType(store, 3, posid,"");
            }
        }
        /// <returns>True/False</returns>
        public bool InsertRow(DataRow row)
        {
            // Row edits pass false to the constructor, unlike the lookups, and return the DA's
            // bool directly.
            using (pos.ClientDataAccess.tc_posdiscountDA tc_posdiscountDA = new pos.ClientDataAccess.tc_posdiscountDA(false))
            {
                return tc_posdiscountDA.InsertRow(row);
            }
        }
        public bool DeleteRow(DataRow row)
        {
            using (pos.ClientDataAccess.tc_posdiscountDA tc_posdiscountDA = new pos.ClientDataAccess.tc_posdiscountDA(false))
            {
                return tc_posdiscountDA.DeleteRow(row);
            }
        }
        public bool UpdateRow(DataRow row)
        {
            using (pos.ClientDataAccess.tc_posdiscountDA tc_posdiscountDA = new pos.ClientDataAccess.tc_posdiscountDA(false))
            {
                return tc_posdiscountDA.UpdateRow(row);
            }
        }
        /// <summary>
        /// Removes all policy rows in a single DA call; nothing at this level filters or confirms.
        /// </summary>
        public bool DeleteAll()
        {
            using (pos.ClientDataAccess.tc_posdiscountDA tc_posdiscountDA = new pos.ClientDataAccess.tc_posdiscountDA(false))
            {
                return tc_posdiscountDA.DeleteAll();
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
            // Rejects a null DataSet, or one without a tc_posdiscount table, before any
            // data-access object is built. An empty table still gets through.
            if (data == null || data.Tables["tc_posdiscount"] == null) //表可不存在
                return false;
            using (pos.ClientDataAccess.tc_posdiscountDA tc_posdiscountDA = new pos.ClientDataAccess.tc_posdiscountDA())
            {
                return tc_posdiscountDA.InsertDataByDataSet(data);
            }
        }
        /// <summary>
        /// 通过dataset删除数据
        /// </summary>
        /// <returns>True/False</returns>
        public bool DeleteDataByDataSet(DataSet data)
        {
            // Uses the same guard as the import, so a missing table returns false instead of
            // reaching the DA.
            if (data == null || data.Tables["tc_posdiscount"] == null) //表可不存在
                return false;
            using (pos.ClientDataAccess.tc_posdiscountDA tc_posdiscountDA = new pos.ClientDataAccess.tc_posdiscountDA())
            {
                return tc_posdiscountDA.DeleteDataByDataSet(data);
            }
        }
        #endregion
    }
}
