/*
 * Checks the sales ticket logic against a test database. Save builds a header, two item lines and
 * a cash payment and passes them to td_saledBillBL.SaveBillData as one bill. SaveTickets then lays
 * down a fixed set of sale, return, suspended and next-day tickets. The query, report, payment and
 * export tests read that set back and check which reference numbers and totals appear. Most totals
 * follow from each ticket carrying quantity 3 and amount 250.
 */
using System;
using System.Data;
using pos.ClientDataModel;
using Xunit;

namespace pos.ClientLogic.Tests
{
    public class SalesTests : DatabaseTest
    {
        /// <summary>
        /// The day of T1, T2 and H1; T3 falls on the day after.
        /// </summary>
        private static readonly DateTime Day14 = new DateTime(2026, 12, 14);

        /// <summary>
        /// Saves a ticket of store S01 by U01 with two lines (A x1 100, B x2 150) and a cash
        /// payment of 250; state 3 saves it as a pre-sale with a pre-sale payment too.
        /// </summary>
        private static bool Save(string refno, int state, string billdate, int line2 = 2)
        {
            td_saledData main = new td_saledData();
            // As used here, state 0 is a sale, 1 suspended, 2 a return and 3 a pre-sale.
            Row(main, "refno", refno, "storeid", "S01", "billdate", DateTime.Parse(billdate), "oprator", "U01",
                "vipno", "V1", "t_qty", 3, "t_amount", 250.0, "state", state, "remark", "r");
            td_saled_dtData sku = new td_saled_dtData();
            Row(sku, "refno", refno, "lineno", 1, "sku", "A-R-M", "style", "A", "clr", "R", "size", "M", "qty", 1, "amount", 100.0);
            // Passing line2 as 1 gives both lines the same number, which is how the failure test
            // makes a row write fail.
            Row(sku, "refno", refno, "lineno", line2, "sku", "B-B-L", "style", "B", "clr", "B", "size", "L", "qty", 2, "amount", 150.0);
            td_saled_dt1Data pay = new td_saled_dt1Data();
            Row(pay, "refno", refno, "lineno", 1, "paywayid", "01", "amount", 250.0);
            // Only a pre-sale carries the extra td_saled_dt1ys payment of 50, passed as a fourth
            // argument.
            if (state != 3)
                return new td_saledBillBL().SaveBillData(main, sku, pay);
            td_saled_dt1ysData payYs = new td_saled_dt1ysData();
            Row(payYs, "refno", refno, "lineno", 1, "paywayid", "01", "amount", 50.0);
            return new td_saledBillBL().SaveBillData(main, sku, pay, payYs);
        }

        /// <summary>
        /// A sale T1 and a return T2 on the 14th, a suspended H1 on the 14th, a sale T3 on the 15th.
        /// </summary>
        private static void SaveTickets()
        {
            Assert.True(Save("T1", 0, "2026-12-14 10:00:00"));
            Assert.True(Save("T2", 2, "2026-12-14 11:00:00"));
            Assert.True(Save("H1", 1, "2026-12-14 12:00:00"));
            Assert.True(Save("T3", 0, "2026-12-15 09:00:00"));
        }

        private static string Refnos(DataSet data)
        {
            string text = "";
            foreach (DataRow row in data.Tables[0].Rows)
                text += row["refno"] + " ";
            // Trim drops the trailing space, giving "T1 T2" for two rows and "" for an empty
            // table.
            return text.Trim();
        }

        [Fact]
        public void SaveBillDataSavesAPreSaleThenTheSaleInItsPlaceAndDeleteBillRemovesIt()
        {
            Assert.True(Save("P1", 3, "2026-12-14 10:00:00"));
            // Saving P1 again as a sale replaces the pre-sale: its pre-sale payment goes, the
            // state becomes 0 and both lines remain.
            Assert.Equal(1, new td_saled_dt1ysBL().GetPayWay("P1").Tables[0].Rows.Count);
            Assert.True(Save("P1", 0, "2026-12-14 11:00:00"));
            Assert.Empty(new td_saled_dt1ysBL().GetPayWay("P1").Tables[0].Rows);
            Assert.Equal(0, new td_saledBL().GetDataByRefNo("P1").Tables[0].Rows[0]["state"]);
            Assert.Equal(2, new td_saled_dtBL().GetRetailData("P1").Tables[0].Rows.Count);
            // DeleteBillByRefNo clears the header, lines and payments. DeleteBillByRefNoYS clears
            // the pre-sale payments together with the ordinary one.
            Assert.True(new td_saledBillBL().DeleteBillByRefNo("P1"));
            Assert.Empty(new td_saledBL().GetDataAll().Tables[0].Rows);
            Assert.Empty(new td_saled_dtBL().GetDataAll().Tables[0].Rows);
            Assert.Empty(new td_saled_dt1BL().GetDataAll().Tables[0].Rows);
            Assert.True(Save("P2", 3, "2026-12-14 10:00:00"));
            Assert.True(new td_saledBillBL().DeleteBillByRefNoYS("P2"));
            Assert.Empty(new td_saled_dt1ysBL().GetDataAll().Tables[0].Rows);
            Assert.Empty(new td_saled_dt1BL().GetPayWay("P2").Tables[0].Rows);
        }

        [Fact]
        public void SaveBillDataSavesNothingWhenARowFails()
        {
            Assert.True(Save("T1", 0, "2026-12-14 10:00:00"));
            // Both failing saves use duplicate line numbers. The first must not overwrite the
            // stored T1, which keeps state 0 and its two lines; the second must leave no T2
            // header.
            Assert.False(Save("T1", 2, "2026-12-14 11:00:00", 1));
            Assert.False(Save("T2", 0, "2026-12-14 11:00:00", 1));
            Assert.Equal("T1", Refnos(new td_saledBL().GetDataAll()));
            Assert.Equal(0, new td_saledBL().GetDataByRefNo("T1").Tables[0].Rows[0]["state"]);
            Assert.Equal(2, new td_saled_dtBL().GetDataAll().Tables[0].Rows.Count);
        }

        [Fact]
        public void GetNewLocalRefNoStartsAtOneOrAfterTheKeptNumber()
        {
            // With no tickets and no kept number the count starts at 1, padded to 7 digits after
            // the prefix.
            Assert.Equal("S0000001", new td_saledBL().GetNewLocalRefNo("S", 7));
            // The kept maxrefno continues from its number, 50, whatever its own letter, so the
            // next ticket is S0000051.
            new sys_parmBL().InsertRow(Row(new sys_parmData(), "parmid", "maxrefno", "parmvalue", "X0000050"));
            Assert.Equal("S0000051", new td_saledBL().GetNewLocalRefNo("S", 7));
        }

        [Fact]
        public void GetNewLocalRefNoFollowsTheHighestTicketOfThePrefixKeepingTheWidth()
        {
            td_saledBL bl = new td_saledBL();
            foreach (string refno in new[] { "S0000041", "S00000999", "T0000077" })
                Assert.True(bl.InsertRow(Row(new td_saledData(), "refno", refno)));
            // S00000999 has 8 digits and T0000077 another prefix, so only S0000041 counts and the
            // next is 42. Carries keep the width: 99 becomes 100, and 999999 becomes 1000000 in
            // seven digits.
            Assert.Equal("S0000042", bl.GetNewLocalRefNo("S", 7));
            Assert.True(bl.InsertRow(Row(new td_saledData(), "refno", "S0000099")));
            Assert.Equal("S0000100", bl.GetNewLocalRefNo("S", 7));
            Assert.True(bl.InsertRow(Row(new td_saledData(), "refno", "S0999999")));
            Assert.Equal("S1000000", bl.GetNewLocalRefNo("S", 7));
        }

        [Fact]
        public void GetNewLocalRefNoGenCountsWithIlengthDigits()
        {
            td_saledBL bl = new td_saledBL();
            // The digit count sets the padding: 5 gives P00001, and the highest P ticket, 12345,
            // is followed by 12346.
            Assert.Equal("P00001", bl.GetNewLocalRefNoGen("P", 5));
            Assert.True(bl.InsertRow(Row(new td_saledData(), "refno", "P00001")));
            Assert.Equal("P00002", bl.GetNewLocalRefNoGen("P", 5));
            Assert.True(bl.InsertRow(Row(new td_saledData(), "refno", "P12345")));
            Assert.Equal("P12346", bl.GetNewLocalRefNoGen("P", 5));
        }

        [Fact]
        public void TicketQueriesFindTheCompletedTicketsAndTheirMarks()
        {
            SaveTickets();
            td_saledBL bl = new td_saledBL();
            // The suspended H1 and the next-day T3 are left out, leaving the sale and the return
            // of the 14th.
            Assert.Equal("T1 T2", Refnos(bl.GetDataRefNo(Day14, Day14, "U01", "S01")));
            Assert.Equal("T1 T2 T3", Refnos(bl.GetTranDataByDate(Day14, Day14.AddDays(1))));
            Assert.Equal("T2", Refnos(bl.GetDataQueryRefNo(Day14, Day14, "2", "S01")));
            Assert.Equal("T3", Refnos(bl.GetRecBill()));
            // 6 is T1's quantity 3 plus T2's 3, with H1 not counted; the day total of 500 is
            // likewise 250 from each.
            Assert.Equal("6", bl.SumQty("2026-12-14"));
            Assert.Equal("0", bl.SumQty("2026-12-16"));
            Assert.Equal(500.0, bl.GetDaySale("2026-12-14", "S01"));
            Assert.True(bl.GetDataByReMark("T1", "r"));
            Assert.False(bl.GetDataByReMark("T1", "x"));
            // After UpdateFlag on T1, GetUpData lists only T2 and T3.
            Assert.True(bl.UpdateFlag("T1"));
            Assert.Equal("T2 T3", Refnos(bl.GetUpData()));
            // Moving T2 to trans state 1 splits the tickets into T2 against T1 and T3, and leaves
            // only T1 for GetBillDataToMart on the 14th.
            Assert.True(bl.UpdateTransState(1, "T2"));
            Assert.Equal("T1", Refnos(bl.GetBillDataToMart(Day14)));
            Assert.Equal("T2", Refnos(bl.GetDataByTransState(1)));
            Assert.Equal("T1 T3", Refnos(bl.GetDataByTransState(0)));
            Assert.Equal("T1 T3", Refnos(bl.GetTransData()));
            DataRow row = bl.GetDataByRefNo("T1").Tables[0].Rows[0];
            row["t_qty"] = 9;
            row["remark"] = "changed";
            // UpdateQtyAmountRow writes the quantity but not the remark: "r" is still found, and
            // the 10 o'clock prefix of the 14th now sums to 9.
            Assert.True(bl.UpdateQtyAmountRow(row));
            Assert.True(bl.GetDataByReMark("T1", "r"));
            Assert.Equal("9", bl.SumQty("2026-12-14 10"));
        }

        [Fact]
        public void SuspendedTicketsAreListedUntilTakenUp()
        {
            SaveTickets();
            td_saledBL bl = new td_saledBL();
            // H1 is the only suspended ticket; once UpdateHdStateBL takes it up, it leaves the
            // suspended list and shows under GetHDAllStateBL.
            Assert.Equal("H1", Refnos(bl.GetHangUpData(Day14)));
            Assert.Equal("T2", Refnos(bl.GetHDAllReturnedBL()));
            Assert.Equal("H1", Refnos(bl.GetHDALLDTBL("H1")));
            Assert.Empty(bl.GetHDALLDTBL("T1").Tables[0].Rows);
            Assert.True(bl.UpdateHdStateBL("H1"));
            Assert.Empty(bl.GetHangUpData().Tables[0].Rows);
            Assert.Equal("H1", Refnos(bl.GetHDAllStateBL()));
        }

        [Fact]
        public void ReportsSumTheLinesOfCompletedTickets()
        {
            SaveTickets();
            new tc_styleBL().InsertRow(Row(new tc_styleData(), "style", "A", "stylename", "Shirt"));
            td_saled_dtBL bl = new td_saled_dtBL();
            Assert.Equal("Shirt", bl.GetRetailAddStyleNameData("T1").Tables[0].Rows[0]["stylename"]);
            DataTable sku = bl.GetSkuRecordByDate("2026-12-14", "2026-12-14").Tables[0];
            // Two skus sold on the 14th. The second, B-B-L, sold 2 on each of T1 and T2, giving 4
            // and 150 + 150 = 300.
            Assert.Equal(2, sku.Rows.Count);
            Assert.Equal(4L, sku.Rows[1]["t_qty"]);
            Assert.Equal(300.0, sku.Rows[1]["t_amount"]);
            // Over both days B-B-L sold 6, which the 0.5 factor scales to 3.0.
            DataTable fake = bl.GetFakeSkuRecordByDate("2026-12-14", "2026-12-15", 0.5).Tables[0];
            Assert.Equal(3.0, fake.Rows[1]["t_qty"]);
            Assert.Equal(3, bl.GetSalesRecordByDate("2026-12-14", "2026-12-15").Tables[0].Rows.Count);
            // 750 is the three tickets T1, T2 and T3 at 250 each; the daily report has four rows,
            // the third dated the 15th.
            Assert.Equal(750.0, bl.GetOprRecordByDate("2026-12-14", "2026-12-15").Tables[0].Rows[0]["t_amount"]);
            DataTable dc = bl.GetReportDCRetail("2026-12-14", "2026-12-15").Tables[0];
            Assert.Equal(4, dc.Rows.Count);
            Assert.Equal("2026-12-15", dc.Rows[2]["billdate"]);
            new td_saledBL().UpdateFlag("T1");
            // With T1 flagged, the unsent B-B-L quantity is 2 from T2 plus 2 from T3.
            Assert.Equal(4, bl.GetUnUpQtyToStock().Tables[0].Rows[1]["qty"]);
        }

        [Fact]
        public void PaymentTotalsAreByPaymentMethod()
        {
            SaveTickets();
            Assert.True(Save("P1", 3, "2026-12-14 10:00:00"));
            new tc_paywayBL().InsertRow(Row(new tc_paywayData(), "paywayid", "01", "payname", "Cash"));
            // Cash totals 500 from T1 and T2. H1, the next-day T3 and the pre-sale P1 fall outside
            // it, while P1's 50 shows in the pre-sale payment total.
            DataRow total = new td_saled_dt1BL().GetPayAmount("2026-12-14", "2026-12-14", "S01").Tables[0].Rows[0];
            Assert.Equal("Cash", total["payname"]);
            Assert.Equal(500.0, total["amount"]);
            Assert.Equal(50.0, new td_saled_dt1ysBL().GetPayAmount("2026-12-14", "2026-12-15", "S01").Tables[0].Rows[0]["amount"]);
            // An empty condition returns T1's one payment; an added condition narrows it, here to
            // none.
            Assert.Single(new td_saled_dt1BL().QueryHdRefNoByBL("T1", "").Tables[0].Rows);
            Assert.Empty(new td_saled_dt1BL().QueryHdRefNoByBL("T1", "paywayid = '02'").Tables[0].Rows);
        }

        [Fact]
        public void RetailExportFillsTheDaysTicketsLinesAndPayments()
        {
            SaveTickets();
            td_saledBL bl = new td_saledBL();
            // Three calls fill one td_RetailData in turn: headers, then lines (returning the same
            // object), then payments. The result is T1 and T2 with 4 lines and 2 payments, and
            // GetRetialData gives the same tickets in one call.
            td_RetailData data = bl.GetRetialDataBydt(new DataSet(), Day14);
            Assert.Same(data, bl.GetRetialDataDtBydt(data, Day14));
            bl.GetRetialDataPayWayBydt(data, Day14);
            Assert.Equal("T1 T2", Refnos(data));
            Assert.Equal(4, data.Tables["td_saled_dt"].Rows.Count);
            Assert.Equal(2, data.Tables["td_saled_dt1"].Rows.Count);
            Assert.Equal("T1 T2", Refnos(bl.GetRetialData(Day14)));
        }
    }
}
