/*
 * Wraps tp_stockDA for the stock table. Each method opens its own access object in a using block
 * and returns its result. Reads use the parameterless constructor, while the row insert, update
 * and delete methods and DeleteAll pass false.
 */
using pos.ClientDataAccess;
using pos.ClientDataModel;

namespace pos.ClientLogic
{
   public class tp_stockBL
    {
        public tp_stockBL()
        { }
        /// <summary>
        /// GetDataAll
        /// </summary>
        public tp_stockData GetDataAll()
        {
            using (tp_stockDA da = new tp_stockDA())
            {
                return da.GetDataAll();
            }
        }


        /// <summary>
        /// The row is handed to the access layer as given, and its bool result is returned
        /// unchanged.
        /// </summary>
        public bool InsertRow(System.Data.DataRow row)
        {
            using (tp_stockDA da = new tp_stockDA(false))
            {
                return da.InsertRow(row);
            }
        }
        public bool UpdateRow(System.Data.DataRow row)
        {
            using (tp_stockDA da = new tp_stockDA(false))
            {
                return da.UpdateRow(row);
            }
        }

        public bool DeleteRow(System.Data.DataRow row)
        {
            using (tp_stockDA da = new tp_stockDA(false))
            {
                return da.DeleteRow(row);
            }
        }

        public bool DeleteAll()
        {
            using (tp_stockDA da = new tp_stockDA(false))
            {
                return da.DeleteAll();
            }
        }

    }
}
