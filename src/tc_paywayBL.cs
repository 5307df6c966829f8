/*
 * Passes payment-method reads and edits to a tc_paywayDA that each method creates and disposes in
 * one call. GetDataAll, GetDataNoCashCard and GetDataFull differ only in which DA query they run.
 * Reads use the parameterless constructor, the four write methods pass false, and no state is kept
 * between calls.
 */
using System.Data;

namespace pos.ClientLogic
{
    public class tc_paywayBL
    {
        public tc_paywayBL()
        {

        }
        #region 
        public pos.ClientDataModel.tc_paywayData GetDataAll()
        {
            using (pos.ClientDataAccess.tc_paywayDA tc_paywayDA = new pos.ClientDataAccess.tc_paywayDA())
            {
                return tc_paywayDA.GetDataAll();
            }
        }
        /// <summary>
        /// Returns the same type as GetDataAll, so callers can bind either result the same way;
        /// which rows are left out is decided in the DA.
        /// </summary>
        public pos.ClientDataModel.tc_paywayData GetDataNoCashCard()
        {
            using (pos.ClientDataAccess.tc_paywayDA tc_paywayDA = new pos.ClientDataAccess.tc_paywayDA())
            {
                return tc_paywayDA.GetDataNoCashCard();
            }
        }
        public pos.ClientDataModel.tc_paywayData GetDataFull()
        {
            using (pos.ClientDataAccess.tc_paywayDA tc_paywayDA = new pos.ClientDataAccess.tc_paywayDA())
            {
                return tc_paywayDA.GetDataFull();
            }
        }
        /// <returns>True/False</returns>
        public bool InsertRow(DataRow row)
        {
            using (pos.ClientDataAccess.tc_paywayDA tc_paywayDA = new pos.ClientDataAccess.tc_paywayDA(false))
            {
                return tc_paywayDA.InsertRow(row);
            }
        }
        public bool UpdateRow(DataRow row)
        {
            using (pos.ClientDataAccess.tc_paywayDA tc_paywayDA = new pos.ClientDataAccess.tc_paywayDA(false))
            {
                return tc_paywayDA.UpdateRow(row);
            }
        }
        public bool DeleteRow(DataRow row)
        {
            using (pos.ClientDataAccess.tc_paywayDA tc_paywayDA = new pos.ClientDataAccess.tc_paywayDA(false))
            {
                return tc_paywayDA.DeleteRow(row);
            }
        }
        /// <summary>
        /// Clears every payment-method row through the DA with no filter.
        /// </summary>
        public bool DeleteAll()
        {
            using (pos.ClientDataAccess.tc_paywayDA tc_paywayDA = new pos.ClientDataAccess.tc_paywayDA(false))
            {
                return tc_paywayDA.DeleteAll();
            }
        }
        #endregion
    }
}
