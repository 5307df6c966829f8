/*
 * Routes customer lookups, edits, condition checks and DataSet imports to a tc_customerDA that
 * each method builds and its using block disposes. The lookups by card number, VIP number, name,
 * id or phone, and the DataSet methods, use the parameterless constructor. Row edits,
 * CheckVipCondition, chkVipRange and DeleteAll pass false. The DataSet methods return false early
 * when the DataSet is null or lacks a tc_customer table. The class keeps no fields, so each call
 * stands alone.
 */
using System.Data;

namespace pos.ClientLogic
{
    public class tc_customerBL
    {
        public tc_customerBL()
        {

        }
        #region 交易操作
        public pos.ClientDataModel.tc_customerData GetDataAll()
        {
            using (pos.ClientDataAccess.tc_customerDA tc_customerDA = new pos.ClientDataAccess.tc_customerDA())
            {
                return tc_customerDA.GetDataAll();
            }
        }
        /// <summary>
        /// The lookups below differ only in which DA query they call; each key string is passed
        /// through without trimming or validation.
        /// </summary>
        public pos.ClientDataModel.tc_customerData GetDataByCardNo(string cardNo)
        {
            using (pos.ClientDataAccess.tc_customerDA tc_customerDA = new pos.ClientDataAccess.tc_customerDA())
            {
                return tc_customerDA.GetDataByCardNo(cardNo);
            }
        }
        public pos.ClientDataModel.tc_customerData GetDataByVipNo(string vipno)
        {
            using (pos.ClientDataAccess.tc_customerDA tc_customerDA = new pos.ClientDataAccess.tc_customerDA())
            {
                return tc_customerDA.GetDataByVipNo(vipno);
            }
        }
        public pos.ClientDataModel.tc_customerData GetDataByVipName(string vipname)
        {
            using (pos.ClientDataAccess.tc_customerDA tc_customerDA = new pos.ClientDataAccess.tc_customerDA())
            {
                return tc_customerDA.GetDataByVipName(vipname);
            }
        }
        public pos.ClientDataModel.tc_customerData GetDataByVipID(string vipid)
        {
            using (pos.ClientDataAccess.tc_customerDA tc_customerDA = new pos.ClientDataAccess.tc_customerDA())
            {
                return tc_customerDA.GetDataByVipID(vipid);
            }
        }
        /// <summary>
        /// Takes the same single string as GetDataByVipID but calls a different DA method. Choose
        /// whichever of the two queries the caller needs.
        /// </summary>
        public pos.ClientDataModel.tc_customerData GetDataByVipID1(string vipid)
        {
            using (pos.ClientDataAccess.tc_customerDA tc_customerDA = new pos.ClientDataAccess.tc_customerDA())
            {
                return tc_customerDA.GetDataByVipID1(vipid);
            }
        }
        public pos.ClientDataModel.tc_customerData GetDataByPhone(string phonenum)
        {
            using (pos.ClientDataAccess.tc_customerDA tc_customerDA = new pos.ClientDataAccess.tc_customerDA())
            {
                return tc_customerDA.GetDataByPhone(phonenum);
            }
        }
        /// <summary>
        /// Like GetDataByVipID1, this is a second phone lookup that reaches its own DA method,
        /// GetDataByPhone1.
        /// </summary>
        public pos.ClientDataModel.tc_customerData GetDataByPhone1(string phone)
        {
            using (pos.ClientDataAccess.tc_customerDA tc_customerDA = new pos.ClientDataAccess.tc_customerDA())
            {
                return tc_customerDA.GetDataByPhone1(phone);
            }
        }
        /// <returns>True/False</returns>
        public bool InsertRow(DataRow row)
        {
            using (pos.ClientDataAccess.tc_customerDA tc_customerDA = new pos.ClientDataAccess.tc_customerDA(false))
            {
                return tc_customerDA.InsertRow(row);
            }
        }
        public bool UpdateRow(DataRow row)
        {
            using (pos.ClientDataAccess.tc_customerDA tc_customerDA = new pos.ClientDataAccess.tc_customerDA(false))
            {
                return tc_customerDA.UpdateRow(row);
            }
        }
        public bool DeleteRow(DataRow row)
        {
            using (pos.ClientDataAccess.tc_customerDA tc_customerDA = new pos.ClientDataAccess.tc_customerDA(false))
            {
                return tc_customerDA.DeleteRow(row);
            }
        }
        /// <summary>
        /// cmdText goes to the DA unchanged and the DA's bool comes back. Unlike the sku version of
        /// this check, there is no empty-string guard here.
        /// </summary>
        public bool CheckVipCondition(string cmdText)
        {
            using (pos.ClientDataAccess.tc_customerDA tc_customerDA = new pos.ClientDataAccess.tc_customerDA(false))
            {
                return tc_customerDA.CheckVipCondition(cmdText);
            }
        }
        /// <summary>
        /// Forwards the card number and store id to the DA in that order (cardno, then storeid) and
        /// returns its bool.
        /// </summary>
        public bool chkVipRange(string cardno, string storeid)
        {
            using (pos.ClientDataAccess.tc_customerDA tc_customerDA = new pos.ClientDataAccess.tc_customerDA(false))
            {
                return tc_customerDA.chkVipRange(cardno, storeid);
            }
        }
        /// <summary>
        /// Clears the customer table through the DA with no filter.
        /// </summary>
        public bool DeleteAll()
        {
            using (pos.ClientDataAccess.tc_customerDA tc_customerDA = new pos.ClientDataAccess.tc_customerDA(false))
            {
                return tc_customerDA.DeleteAll();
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
            // Tests only whether the tc_customer table exists, so a present but empty table still
            // reaches the DA.
            if (data == null || data.Tables["tc_customer"] == null) //表可不存在
                return false;
            using (pos.ClientDataAccess.tc_customerDA tc_customerDA = new pos.ClientDataAccess.tc_customerDA())
            {
                return tc_customerDA.InsertDataByDataSet(data);
            }
        }
        /// <summary>
        /// 通过dataset删除数据
        /// </summary>
        /// <returns>True/False</returns>
        public bool DeleteDataByDataSet(DataSet data)
        {
            if (data == null || data.Tables["tc_customer"] == null) //表可不存在
                return false;
            // Shares the import's guard and constructor, so at this level both paths accept and
            // reject the same DataSets.
            using (pos.ClientDataAccess.tc_customerDA tc_customerDA = new pos.ClientDataAccess.tc_customerDA())
            {
                return tc_customerDA.DeleteDataByDataSet(data);
            }
        }
        #endregion
    }
}
