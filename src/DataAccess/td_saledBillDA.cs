using System.Data;
using pos.ClientDataAccess.DABase;
using pos.ClientDataModel;

namespace pos.ClientDataAccess
{
    /// <summary>
    /// Saves and deletes whole tickets: the ticket (td_saled), its lines (td_saled_dt), payments
    /// (td_saled_dt1) and pre-sale payments (td_saled_dt1ys), each in one transaction.
    /// </summary>
    public class td_saledBillDA : DataAccessBase<td_saledData>
    {
        public td_saledBillDA()
        {
        }

        public td_saledBillDA(bool useShared) : base(useShared)
        {
        }

        /// <summary>
        /// Saves the tickets of main with the lines of sku and the payments of pay, first removing
        /// every record those tickets had (the pre-sale's among them). False, and nothing saved,
        /// when a row cannot be written.
        /// </summary>
        public bool SaveBillData(DataSet main, DataSet sku, DataSet pay)
        {
            return SaveBillData(main, sku, pay, null);
        }

        /// <summary>
        /// The pre-sale save: as the sale, and also the pre-sale payments of payYs.
        /// </summary>
        public bool SaveBillData(DataSet main, DataSet sku, DataSet pay, DataSet payYs)
        {
            return Transact(() =>
            {
                foreach (DataRow row in Rows(main, "td_saled"))
                    Delete((string)row["refno"], "td_saled", "td_saled_dt", "td_saled_dt1", "td_saled_dt1ys");
                Insert(main, "td_saled");
                Insert(sku, "td_saled_dt");
                Insert(pay, "td_saled_dt1");
                if (payYs != null)
                    Insert(payYs, "td_saled_dt1ys");
            });
        }

        public bool DeleteBillByRefNo(string refno)
        {
            return Transact(() => Delete(refno, "td_saled", "td_saled_dt", "td_saled_dt1"));
        }

        public bool DeleteBillByRefNoYS(string refno)
        {
            return Transact(() => Delete(refno, "td_saled", "td_saled_dt", "td_saled_dt1", "td_saled_dt1ys"));
        }

        private void Delete(string refno, params string[] tables)
        {
            foreach (string table in tables)
                Execute("DELETE FROM " + table + " WHERE refno = @p0", refno);
        }

        private void Insert(DataSet data, string table)
        {
            foreach (DataRow row in Rows(data, table))
                InsertRow(table, row, "INSERT");
        }

        /// <summary>
        /// The rows, not deleted, of the set's table of that name, else of its first table.
        /// </summary>
        private static DataRow[] Rows(DataSet data, string table)
        {
            return (data.Tables[table] ?? data.Tables[0]).Select("", "", DataViewRowState.CurrentRows);
        }
    }
}
