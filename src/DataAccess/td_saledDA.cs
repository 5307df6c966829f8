using System;
using System.Data;
using System.Globalization;
using pos.ClientDataAccess.DABase;
using pos.ClientDataModel;

namespace pos.ClientDataAccess
{
    /// <summary>
    /// Data access for the tickets (td_saled). State 0 sale, 1 suspended, 2 return, 3 pre-sale;
    /// a completed ticket is a sale or a return. A DateTime stands for its day.
    /// </summary>
    public class td_saledDA : DataAccessBase<td_saledData>
    {
        private const string Done = "SELECT * FROM td_saled WHERE state IN (0, 2)";
        private static readonly string Between = " AND " + Period.Between("billdate", "@p0", "@p1");
        private const string OnDay = " AND substr(billdate, 1, length(@p0)) = @p0";
        private const string Prefixed = " FROM td_saled WHERE substr(refno, 1, length(@p0)) = @p0 AND length(refno) = length(@p0) + @p1";

        public td_saledDA()
        {
        }

        public td_saledDA(bool useShared) : base(useShared)
        {
        }

        /// <summary>
        /// Whether a ticket number is the prefix followed by ilength characters.
        /// </summary>
        public bool IsHasRows(string prefix, int ilength)
        {
            return Scalar("SELECT 1" + Prefixed, prefix, ilength) != null;
        }

        /// <summary>
        /// The highest ticket number of the prefix and ilength characters after it; "" when none.
        /// </summary>
        public string GetLocalMaxRefNo(string prefix, int ilength)
        {
            return (string)Scalar("SELECT MAX(refno)" + Prefixed, prefix, ilength) ?? "";
        }

        /// <summary>
        /// The last ticket number kept in sys_parm ('maxrefno'); "0" when none.
        /// </summary>
        public string GetMaxRefNoFromParms()
        {
            return (string)Scalar("SELECT parmvalue FROM sys_parm WHERE parmid = 'maxrefno'") ?? "0";
        }

        /// <summary>
        /// The completed tickets not yet uploaded.
        /// </summary>
        public td_saledData GetUpData()
        {
            return Fill(Done + " AND flag <> 2 ORDER BY refno");
        }

        /// <summary>
        /// Marks the ticket as uploaded (flag 2).
        /// </summary>
        public bool UpdateFlag(string refno)
        {
            return Write(() => Execute("UPDATE td_saled SET flag = 2 WHERE refno = @p0", refno) > 0);
        }

        /// <summary>
        /// The store's completed tickets from day sd to day ed.
        /// </summary>
        public td_saledData GetDataRefNo(DateTime sd, DateTime ed, string storeId)
        {
            return Fill(Done + Between + " AND storeid = @p2 ORDER BY refno", Day(sd), Day(ed), storeId);
        }

        public td_saledData GetDataRefNo(DateTime sd, DateTime ed, string oprator, string storeId)
        {
            return Fill(Done + Between + " AND oprator = @p2 AND storeid = @p3 ORDER BY refno", Day(sd), Day(ed), oprator, storeId);
        }

        public td_saledData GetDataRefNo(DateTime sd, DateTime ed, string oprator, string refno, string storeId)
        {
            return Fill(Done + Between + " AND oprator = @p2 AND refno = @p3 AND storeid = @p4", Day(sd), Day(ed), oprator, refno, storeId);
        }

        /// <summary>
        /// The store's completed tickets of those days whose number contains refno.
        /// </summary>
        public td_saledData GetDataQueryRefNo(DateTime sd, DateTime ed, string refno, string storeId)
        {
            return Fill(Done + Between + " AND instr(refno, @p2) > 0 AND storeid = @p3 ORDER BY refno", Day(sd), Day(ed), refno, storeId);
        }

        public td_saledData GetTranDataByDate(DateTime sd, DateTime ed)
        {
            return Fill(Done + Between + " ORDER BY refno", Day(sd), Day(ed));
        }

        /// <summary>
        /// The latest completed ticket.
        /// </summary>
        public td_saledData GetRecBill()
        {
            return Fill(Done + " ORDER BY billdate DESC, refno DESC LIMIT 1");
        }

        /// <summary>
        /// The quantity of the day's completed tickets as text; "0" when none.
        /// </summary>
        public string SumQty(string day)
        {
            object sum = Scalar("SELECT SUM(t_qty) FROM td_saled WHERE state IN (0, 2)" + OnDay, day);
            return Convert.ToString(sum ?? 0, CultureInfo.InvariantCulture);
        }

        public td_saledData GetByState(string state)
        {
            return Fill("SELECT * FROM td_saled WHERE state = @p0 ORDER BY refno", state);
        }

        public td_saledData GetVipData(string vip)
        {
            return Fill("SELECT * FROM td_saled WHERE vipno = @p0 ORDER BY refno", vip);
        }

        /// <summary>
        /// The suspended tickets not yet taken up.
        /// </summary>
        public td_saledData GetHangUpData()
        {
            return Fill("SELECT * FROM td_saled WHERE state = 1 AND hdstate <> 1 ORDER BY refno");
        }

        public td_saledData GetHangUpData(DateTime dt)
        {
            return Fill("SELECT * FROM td_saled WHERE state = 1 AND hdstate <> 1" + OnDay + " ORDER BY refno", Day(dt));
        }

        public td_saledData GetHDAllState()
        {
            return GetByState("1");
        }

        public td_saledData GetHDAllReturned()
        {
            return GetByState("2");
        }

        /// <summary>
        /// The suspended or returned ticket of that number.
        /// </summary>
        public td_saledData GetHDALLDT(string refNo)
        {
            return Fill("SELECT * FROM td_saled WHERE state IN (1, 2) AND refno = @p0", refNo);
        }

        /// <summary>
        /// Marks a suspended or returned ticket as taken up (hdstate 1).
        /// </summary>
        public bool UpdateHdState(string refNo)
        {
            return Write(() => Execute("UPDATE td_saled SET hdstate = 1 WHERE refno = @p0", refNo) > 0);
        }

        public td_saledData GetDataByRefNo(string refno)
        {
            return Fill("SELECT * FROM td_saled WHERE refno = @p0", refno);
        }

        /// <summary>
        /// Whether the ticket of that number has that remark.
        /// </summary>
        public bool GetDataByReMark(string refno, string remark)
        {
            return Scalar("SELECT 1 FROM td_saled WHERE refno = @p0 AND remark = @p1", refno, remark) != null;
        }

        /// <summary>
        /// The day's completed tickets.
        /// </summary>
        public td_saledData GetRetialData(DateTime dt)
        {
            return Fill(Done + OnDay + " ORDER BY refno", Day(dt));
        }

        public td_saledData GetDataByTransState(int trans)
        {
            return Fill(Done + " AND transstate = @p0 ORDER BY refno", trans);
        }

        public bool UpdateTransState(int trans, string refno)
        {
            return Write(() => Execute("UPDATE td_saled SET transstate = @p0 WHERE refno = @p1", trans, refno) > 0);
        }

        /// <summary>
        /// The completed tickets not yet transferred to the mall.
        /// </summary>
        public td_saledData GetTransData()
        {
            return Fill(Done + " AND transstate = 0 ORDER BY refno");
        }

        /// <summary>
        /// The day's completed tickets not yet transferred to the mall.
        /// </summary>
        public td_saledData GetBillDataToMart(DateTime dt)
        {
            return Fill(Done + " AND transstate = 0" + OnDay + " ORDER BY refno", Day(dt));
        }

        /// <summary>
        /// The store's completed tickets of that date.
        /// </summary>
        public td_saledData GetDaySale(string date, string store)
        {
            return Fill(Done + OnDay + " AND storeid = @p1 ORDER BY refno", date, store);
        }

        /// <summary>
        /// Inserts the rows of the set's td_saled table in one transaction.
        /// </summary>
        public bool InsertData(DataSet data)
        {
            return ForEachRow(data, row => InsertRow(TableName, row, "INSERT"));
        }

        /// <summary>
        /// Writes only the quantity and amount of the row's ticket.
        /// </summary>
        public bool UpdateQtyAmountRow(DataRow row)
        {
            return Write(() => Execute("UPDATE td_saled SET t_qty = @p0, t_amount = @p1 WHERE refno = @p2",
                row["t_qty"], row["t_amount"], row["refno"]) > 0);
        }

        /// <summary>
        /// Fills the day's completed tickets into the retail export being built.
        /// </summary>
        public td_RetailData GetRetialDataBydt(DataSet ds, DateTime dt)
        {
            return Retail(ds, dt, "td_saled", "SELECT s.* FROM td_saled s");
        }

        /// <summary>
        /// Fills the lines of the day's completed tickets into the retail export being built.
        /// </summary>
        public td_RetailData GetRetialDataDtBydt(DataSet ds, DateTime dt)
        {
            return Retail(ds, dt, "td_saled_dt", "SELECT d.* FROM td_saled_dt d JOIN td_saled s ON s.refno = d.refno");
        }

        /// <summary>
        /// Fills the payments of the day's completed tickets into the retail export being built.
        /// </summary>
        public td_RetailData GetRetialDataPayWayBydt(DataSet ds, DateTime dt)
        {
            return Retail(ds, dt, "td_saled_dt1", "SELECT d.* FROM td_saled_dt1 d JOIN td_saled s ON s.refno = d.refno");
        }

        /// <summary>
        /// ds as a td_RetailData (else a new one holding ds's tables) with the rows of the query
        /// for the day's completed tickets (s) filled into its table of that name.
        /// </summary>
        private td_RetailData Retail(DataSet ds, DateTime dt, string table, string select)
        {
            td_RetailData data = ds as td_RetailData;
            if (data == null)
            {
                data = new td_RetailData();
                if (ds != null)
                    data.Merge(ds);
            }
            Fill(data.Tables[table], select + " WHERE s.state IN (0, 2) AND substr(s.billdate, 1, length(@p0)) = @p0 ORDER BY s.refno", Day(dt));
            return data;
        }

        private static string Day(DateTime dt)
        {
            return dt.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }
    }
}
