/*
 * Serves sku and style lookups, attribute lists, SQL-driven queries, row edits and DataSet imports
 * by forwarding each call to a tc_skuDA that is created for that call and disposed by its using
 * block. Unlike the other logic classes here, the single-row edits return false for a null row,
 * and CheckSkuCondition and GetReaderTextBySQL stop early on an empty string; in both cases no
 * data-access object is built. IsStyleExist is the only method with logic of its own: it turns the
 * GetDataByStyleOne result into a bool.
 */
using System.Collections.Generic;
using pos.ClientDataAccess;
using pos.ClientDataModel;
using System.Data;
using System.Collections;

namespace pos.ClientLogic
{
    /// <summary>
    /// Has no fields. The nested regions only group methods, so any method can be called on a fresh
    /// instance.
    /// </summary>
    public class tc_skuBL
    {
        #region tc_sku

        public tc_skuBL()
        {

        }
        #region 交易操作
        public pos.ClientDataModel.tc_skuData GetDataAll()
        {
            using (tc_skuDA tc_skuDA = new tc_skuDA())
            {
                return tc_skuDA.GetDataAll();
            }
        }
        public pos.ClientDataModel.tc_skuData GetDataBySku(string sku)
        {
            using (tc_skuDA tc_skuDA = new tc_skuDA())
            {
                return tc_skuDA.GetDataBySku(sku);
            }
        }
        public pos.ClientDataModel.tc_skuData GetDataBySkuOut(string skuOut)
        {
            using (tc_skuDA tc_skuDA = new tc_skuDA())
            {
                return tc_skuDA.GetDataBySkuOut(skuOut);
            }
        }
        /// <summary>
        /// This and the YS variant below take the same sku argument but call separate DA queries.
        /// </summary>
        public pos.ClientDataModel.tc_skuData GetDataBySkuStyle(string sku)
        {
            using (tc_skuDA tc_skuDA = new tc_skuDA())
            {
                return tc_skuDA.GetDataBySkuStyle(sku);
            }
        }
        public pos.ClientDataModel.tc_skuData GetDataBySkuStyleYS(string sku)
        {
            using (tc_skuDA tc_skuDA = new tc_skuDA())
            {
                return tc_skuDA.GetDataBySkuStyleYS(sku);
            }
        }
        /// <summary>
        /// Returns the non-generic SortedList that the DA builds, not a tc_skuData.
        /// </summary>
        public SortedList GetIntercept()
        {
            using (tc_skuDA tc_skuDA = new tc_skuDA())
            {
                return tc_skuDA.GetIntercept();
            }
        }
        /// <summary>
        /// 得到款号属性信息
        /// 款号，年份，季节，类别，品牌
        /// </summary>
        public SortedList GetDefAttrib()
        {
            using (tc_skuDA tc_skuDA = new tc_skuDA())
            {
                return tc_skuDA.GetDefAttrib();
            }
        }
        /// <summary>
        /// Takes a sku and an integer intercept and returns the DA's string. The intercept is not
        /// range-checked here.
        /// </summary>
        public string ExistsSku(string sku, int intercept)
        {
            using (tc_skuDA tc_skuDA = new tc_skuDA())
            {
                return tc_skuDA.ExistsSku(sku, intercept);
            }
        }
        /// <summary>
        /// 按款号价格级别查询
        /// </summary>
        public pos.ClientDataModel.tc_skuData GetDataBySkuStoreIncPrice(string sku, string buyer)
        {
            using (tc_skuDA tc_skuDA = new tc_skuDA())
            {
                return tc_skuDA.GetDataBySkuStoreIncPrice(sku, buyer);
            }
        }
        /// <summary>
        /// 取得最小单元的款号颜色尺码的详细信息
        /// </summary>
        public tc_skuData GetSkuClrSizeAll()
        {
            using (tc_skuDA tc_skuDA = new tc_skuDA())
            {
                return tc_skuDA.GetSkuClrSizeAll();
            }
        }
        /// <summary>
        /// 通过sql提取款号
        /// </summary>
        public pos.ClientDataModel.tc_skuData GetSkuBySQL(string tmpsql)
        {
            // Passes tmpsql to the DA as given, using the parameterless constructor and no
            // empty-string guard, unlike CheckSkuCondition and GetReaderTextBySQL.
            using (pos.ClientDataAccess.tc_skuDA tc_skuDA = new pos.ClientDataAccess.tc_skuDA())
            {
                return tc_skuDA.GetSkuBySQL(tmpsql);
            }
        }
        /// <summary>
        /// 可以是一个款号的多个颜色
        /// </summary>
        /// <returns>True/False</returns>
        public bool InsertRow(DataRow row)
        {
            // A null row returns false before any data-access object is created; UpdateRow and
            // DeleteRow repeat this guard.
            if (row == null)
                return false;
            using (tc_skuDA tc_skuDA = new tc_skuDA(false))
            {
                return tc_skuDA.InsertRow(row);
            }
        }
        public bool UpdateRow(DataRow row)
        {
            if (row == null)
                return false;
            using (tc_skuDA tc_skuDA = new tc_skuDA(false))
            {
                return tc_skuDA.UpdateRow(row);
            }
        }
        public bool DeleteRow(DataRow row)
        {
            if (row == null)
                return false;
            using (tc_skuDA tc_skuDA = new tc_skuDA(false))
            {
                return tc_skuDA.DeleteRow(row);
            }
        }
        /// <summary>
        /// One CheckExist overload takes a whole DataRow and the other a sku string; neither has a
        /// null guard at this level.
        /// </summary>
        public bool CheckExist(DataRow row)
        {
            using (tc_skuDA tc_skuDA = new tc_skuDA(false))
            {
                return tc_skuDA.CheckExist(row);
            }
        }
        public bool CheckExist(string mysku)
        {
            using (tc_skuDA tc_skuDA = new tc_skuDA(false))
            {
                return tc_skuDA.CheckExist(mysku);
            }
        }
        public bool CheckSkuCondition(string cmdText)
        {

            // Only an empty string is stopped here, returning false before the DA is built; any
            // other text passes through unchanged.
            if (cmdText.Length == 0)
                return false;
            using (tc_skuDA tc_skuDA = new tc_skuDA(false))
            {
                return tc_skuDA.CheckSkuCondition(cmdText);
            }
        }
        public object GetReaderTextBySQL(string cmdtext)
        {
            // Empty text returns null rather than false, so callers must handle a null object;
            // otherwise the DA's object is returned as is.
            if (cmdtext.Length == 0)
                return null;
            using (tc_skuDA tc_skuDA = new tc_skuDA(false))
            {
                return tc_skuDA.GetReaderTextBySQL(cmdtext);
            }
        }
        public bool DeleteAll()
        {
            using (tc_skuDA tc_skuDA = new tc_skuDA(false))
            {
                return tc_skuDA.DeleteAll();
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
            // Checks only that the tc_sku table exists; row count is not inspected, so an empty
            // table still reaches the DA.
            if (data == null || data.Tables["tc_sku"] == null) //表可不存在
                return false;
            using (pos.ClientDataAccess.tc_skuDA tc_skuDA = new pos.ClientDataAccess.tc_skuDA())
            {
                return tc_skuDA.InsertDataByDataSet(data);
            }
        }
        /// <summary>
        /// 通过dataset删除数据
        /// </summary>
        /// <returns>True/False</returns>
        public bool DeleteDataByDataSet(DataSet data)
        {
            // Same null and table guard as the import path.
            if (data == null || data.Tables["tc_sku"] == null) //表可不存在
                return false;
            using (pos.ClientDataAccess.tc_skuDA tc_skuDA = new pos.ClientDataAccess.tc_skuDA())
            {
                return tc_skuDA.DeleteDataByDataSet(data);
            }
        }
        #endregion
        #endregion

        #region 特定款号,进行某项操作

        public tc_skuData GetSkuSizeByStyle(string instyle)
        {
            using (tc_skuDA tc_skuDA = new tc_skuDA())
            {
                return tc_skuDA.GetSkuSizeByStyle(instyle);
            }
        }

        public  tc_skuData GetSkuClrByStyle(string instyle)
        {
            using (tc_skuDA tc_skuDA = new tc_skuDA())
            {
                return tc_skuDA.GetSkuClrByStyle(instyle);
            }
        }

        public bool IsStyleExist(string style)
        {
            using (tc_skuDA tc_skuDA = new tc_skuDA())
            {
                // The tc_skuData result is held as a DataSet so that the tc_sku table can be read
                // by name.
                DataSet _dataSet = tc_skuDA.GetDataByStyleOne(style);
                // A null result or a missing tc_sku table counts as not existing. Otherwise at
                // least one row must be present, so zero rows also gives false.
                if (_dataSet == null || _dataSet.Tables["tc_sku"] == null)
                    return false;
                else
                    return _dataSet.Tables["tc_sku"].Rows.Count > 0;
            }
        }

        public tc_skuData GetDataByStyleOne(string style)
        {
            using (tc_skuDA tc_skuDA = new tc_skuDA())
            {
                return tc_skuDA.GetDataByStyleOne(style);
            }
        }

        /// <summary>
        /// Forwards selection unchanged; its format is whatever GetDataForStockReport in the DA
        /// expects.
        /// </summary>
        public tc_skuData GetDataForStockReport(string selection)
        {
            using (tc_skuDA tc_skuDA = new tc_skuDA())
            {
                return tc_skuDA.GetDataForStockReport(selection);
            }
        }

        public tc_skuData GetClrAll()
        {
            using (tc_skuDA tc_skuDA = new tc_skuDA())
            {
                return tc_skuDA.GetClrAll();
            }
        }
        public tc_skuData GetSizeAll()
        {
            using (tc_skuDA tc_skuDA = new tc_skuDA())
            {
                return tc_skuDA.GetSizeAll();
            }
        }

        /// <summary>
        /// Returns a plain DataSet, whereas GetDefAttrib returns a SortedList; each goes through
        /// its own DA method.
        /// </summary>
        public DataSet GetDefAttrib1()
        {
            using (tc_skuDA tc_skuDA = new tc_skuDA())
            {
                return tc_skuDA.GetDefAttrib1();
            }
        }
        #endregion
    }
}
