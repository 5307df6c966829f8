/*
 * Passes reads and edits of tc_custlevelbrand rows to a tc_custlevelbrandDA that each method
 * creates and disposes within one call. Lookups filter either by an integer type alone or by type
 * and brand, and both values reach the DA unaltered. Lookups use the parameterless constructor and
 * the four write methods pass false. No state is kept between calls.
 */
using System.Data;

namespace pos.ClientLogic
{
    public class tc_custlevelbrandBL
    {
        public tc_custlevelbrandBL()
        {

        }
        #region 交易操作
        public pos.ClientDataModel.tc_custlevelbrandData GetDataAll()
        {
            using (pos.ClientDataAccess.tc_custlevelbrandDA tc_custlevelbrandDA = new pos.ClientDataAccess.tc_custlevelbrandDA())
            {
                return tc_custlevelbrandDA.GetDataAll();
            }
        }
        /// <summary>
        /// 按类型查询
        /// </summary>
        /// <returns>返回查询结果集/null</returns>
        public pos.ClientDataModel.tc_custlevelbrandData GetDataByType(int type)
        {
            // Accepts any integer type; the DA does the filtering, so no range is enforced here.
            using (pos.ClientDataAccess.tc_custlevelbrandDA tc_custlevelbrandDA = new pos.ClientDataAccess.tc_custlevelbrandDA())
            {
                return tc_custlevelbrandDA.GetDataByType(type);
            }
        }
        /// <summary>
        /// 按款号品牌
        /// </summary>
        public pos.ClientDataModel.tc_custlevelbrandData GetDataByTypeBrand(int type, string brand)
        {
            // Narrows the type lookup by brand. A null or empty brand is not checked at this
            // level.
            using (pos.ClientDataAccess.tc_custlevelbrandDA tc_custlevelbrandDA = new pos.ClientDataAccess.tc_custlevelbrandDA())
            {
                return tc_custlevelbrandDA.GetDataByTypeBrand(type, brand);
            }
        }
        /// <returns>True/False</returns>
        public bool InsertRow(DataRow row)
        {
            using (pos.ClientDataAccess.tc_custlevelbrandDA tc_custlevelbrandDA = new pos.ClientDataAccess.tc_custlevelbrandDA(false))
            {
                return tc_custlevelbrandDA.InsertRow(row);
            }
        }
        public bool UpdateRow(DataRow row)
        {
            using (pos.ClientDataAccess.tc_custlevelbrandDA tc_custlevelbrandDA = new pos.ClientDataAccess.tc_custlevelbrandDA(false))
            {
                return tc_custlevelbrandDA.UpdateRow(row);
            }
        }
        public bool DeleteRow(DataRow row)
        {
            using (pos.ClientDataAccess.tc_custlevelbrandDA tc_custlevelbrandDA = new pos.ClientDataAccess.tc_custlevelbrandDA(false))
            {
                return tc_custlevelbrandDA.DeleteRow(row);
            }
        }
        /// <summary>
        /// Clears the table through the DA with no filter; the bool returned is the DA's result.
        /// </summary>
        public bool DeleteAll()
        {
            using (pos.ClientDataAccess.tc_custlevelbrandDA tc_custlevelbrandDA = new pos.ClientDataAccess.tc_custlevelbrandDA(false))
            {
                return tc_custlevelbrandDA.DeleteAll();
            }
        }
        #endregion
    }
}
