/*
 * Checks member lookups and discount rules against a new database: customers by card, id, phone
 * and name; whether a card is valid in a store; POS discount policies by type, day and POS;
 * member-type discount definitions; and item and ticket promotions by time and threshold. Members
 * and Policies seed the shared fixtures. Col reads the results in row order, so the assertions
 * check the order of rows as well as which rows come back.
 */
using System.Data;
using System.Linq;
using pos.ClientDataAccess;
using pos.ClientDataModel;
using Xunit;

namespace pos.ClientLogic.Tests
{
    public class MemberDiscountTests : DatabaseTest
    {
        /// <summary>
        /// Returns a column's values from the set's first table, as strings in row order. Comparing
        /// whole arrays therefore also checks the order the query returns.
        /// </summary>
        private static string[] Col(DataSet data, string column)
        {
            return data.Tables[0].Rows.Cast<DataRow>().Select(r => r[column].ToString()).ToArray();
        }

        /// <summary>
        /// C1 belongs to S01, C2 has an empty storeid and C3 has none. The vipid and phone values
        /// overlap so that exact and contains lookups give different results: 4401 is a substring
        /// of 44012, and 13800 of 138001.
        /// </summary>
        private static void Members()
        {
            tc_customerData data = new tc_customerData();
            Row(data, "cardno", "C1", "vipname", "Li Ming", "vipid", "4401", "phone", "13800", "storeid", "S01");
            Row(data, "cardno", "C2", "vipname", "Wang", "vipid", "44012", "phone", "138001", "storeid", "");
            Row(data, "cardno", "C3", "vipname", "Li Hua", "vipid", "5501", "phone", "139");
            Assert.True(new tc_customerBL().InsertDataByDataSet(data));
        }

        /// <summary>
        /// P1 is the only type 1 policy and runs 1 to 14 December. P2, P3 and P4 are type 2: P2 for
        /// POS 01 and P4 for POS 02 in December, P3 for no POS in January. P5 is type 9 for sku K1
        /// and runs 10 to 20 December.
        /// </summary>
        private static void Policies()
        {
            tc_posdiscountData data = new tc_posdiscountData();
            Row(data, "flowno", "P1", "storeid", "S01", "itype", 1, "begindate", "2026-12-01 00:00:00", "enddate", "2026-12-14 00:00:00");
            Row(data, "flowno", "P2", "storeid", "S01", "itype", 2, "posid", "01", "begindate", "2026-12-01 00:00:00", "enddate", "2026-12-31 00:00:00");
            Row(data, "flowno", "P3", "storeid", "S01", "itype", 2, "begindate", "2027-01-01 00:00:00", "enddate", "2027-01-31 00:00:00");
            Row(data, "flowno", "P4", "storeid", "S01", "itype", 2, "posid", "02", "begindate", "2026-12-01 00:00:00", "enddate", "2026-12-31 00:00:00");
            Row(data, "flowno", "P5", "storeid", "S01", "itype", 9, "sku", "K1", "begindate", "2026-12-10 00:00:00", "enddate", "2026-12-20 00:00:00");
            Assert.True(new tc_posdiscountBL().InsertDataByDataSet(data));
        }

        [Fact]
        public void MembersAreFoundByCardAndTheirTypesAndBrandDiscountsRead()
        {
            Members();
            Assert.Equal("Li Ming", new tc_customerBL().GetDataByCardNo("C1").Tables["tc_customer"].Rows[0]["vipname"]);
            Assert.True(new tc_vipBL().InsertRow(Row(new tc_vipData(), "itype", 1, "vipname", "Gold", "discount", 0.9)));
            Assert.Equal("Gold", new tc_vipBL().GetDataByType(1).Tables["tc_vip"].Rows[0]["vipname"]);
            tc_custlevelbrandBL brands = new tc_custlevelbrandBL();
            Assert.True(brands.InsertRow(Row(new tc_custlevelbrandData(), "itype", 1, "brand", "B1", "discount", 0.8)));
            Assert.True(brands.InsertRow(Row(new tc_custlevelbrandData(), "itype", 1, "brand", "B2", "discount", 0.7)));
            Assert.Equal(0.7, brands.GetDataByTypeBrand(1, "B2").Tables[0].Rows[0]["discount"]);
            Assert.Equal(2, brands.GetDataByType(1).Tables[0].Rows.Count);
        }

        [Fact]
        public void LookUpsWithoutOneMatchExactlyAndTheOthersContainTheText()
        {
            Members();
            tc_customerBL bl = new tc_customerBL();
            // The lookups without a suffix match exactly: 4401 finds only C1. The "1" variants
            // match any value containing the text: 4401 also finds C2's 44012, and 3800 finds both
            // phones. A name search for Li finds Li Ming and Li Hua.
            Assert.Equal(new[] { "C1" }, Col(bl.GetDataByVipID("4401"), "cardno"));
            Assert.Equal(new[] { "C1", "C2" }, Col(bl.GetDataByVipID1("4401"), "cardno"));
            Assert.Equal(new[] { "C1" }, Col(bl.GetDataByPhone("13800"), "cardno"));
            Assert.Equal(new[] { "C1", "C2" }, Col(bl.GetDataByPhone1("3800"), "cardno"));
            Assert.Equal(new[] { "C1", "C3" }, Col(bl.GetDataByVipName("Li"), "cardno"));
            // The condition is SQL text. The result is true only if some customer meets it: no
            // customer has vipid 55.
            Assert.True(bl.CheckVipCondition("vipid = '5501'"));
            Assert.False(bl.CheckVipCondition("vipid = '55'"));
        }

        [Fact]
        public void ACardIsInRangeForItsOwnStoreOrWhenItIsForEveryStore()
        {
            Members();
            tc_customerBL bl = new tc_customerBL();
            Assert.True(bl.chkVipRange("C1", "S01"));
            Assert.False(bl.chkVipRange("C1", "S02"));
            // A card whose storeid is empty (C2) or unset (C3) is accepted in any store. An
            // unknown card is rejected.
            Assert.True(bl.chkVipRange("C2", "S02"));
            Assert.True(bl.chkVipRange("C3", "S02"));
            Assert.False(bl.chkVipRange("C9", "S01"));
        }

        [Fact]
        public void TheStoresPoliciesOfEachTypeAreRead()
        {
            Policies();
            tc_posdiscountBL bl = new tc_posdiscountBL();
            // Single policies are type 1 and multi policies type 2, whatever their POS. P5, of
            // type 9, is in neither list.
            Assert.Equal(new[] { "P1" }, Col(bl.GetDataSinglePolicy("S01"), "flowno"));
            Assert.Equal(new[] { "P2", "P3", "P4" }, Col(bl.GetDataMultiPolicy("S01"), "flowno"));
            Assert.Empty(Col(bl.GetDataSinglePolicy("S02"), "flowno"));
        }

        [Fact]
        public void PoliciesAreTakenOnlyOnDaysTheyAreInForceAndForTheirPos()
        {
            Policies();
            tc_posdiscountBL bl = new tc_posdiscountBL();
            // P1 ends at 2026-12-14 00:00:00 yet still applies on 14 December, so the day is
            // compared by date alone.
            Assert.Equal(new[] { "P1" }, Col(bl.GetDataSinglePolicy("S01", "2026-12-14"), "flowno"));
            Assert.Empty(Col(bl.GetDataSinglePolicy("S01", "2026-12-15"), "flowno"));
            Assert.Equal(new[] { "P1" }, Col(bl.GetDataSinglePolicy("S01", "01", "2026-12-14"), "flowno"));
            Assert.Empty(Col(bl.GetDataSinglePolicy("S01", "01", "2026-12-20"), "flowno"));
            // An empty date applies no date filter, so January's P3 is returned. P3 has no posid
            // and is still taken for POS 01, while P4 of POS 02 is not. With 20 December, P3 drops
            // out.
            Assert.Equal(new[] { "P2", "P3" }, Col(bl.GetDataMultiPolicy("S01", "01", ""), "flowno"));
            Assert.Equal(new[] { "P2" }, Col(bl.GetDataMultiPolicy("S01", "01", "2026-12-20"), "flowno"));
            // P5 ends on the 20th: it is taken that day and gone on the 21st.
            Assert.Equal(new[] { "P5" }, Col(bl.GetDataAddSinglePolicy("K1", "S01", "2026-12-20"), "flowno"));
            Assert.Empty(Col(bl.GetDataAddSinglePolicy("K1", "S01", "2026-12-21"), "flowno"));
        }

        [Fact]
        public void DiscountDefinitionsAreAddedOnceForEachMemberType()
        {
            new tc_vipBL().InsertRow(Row(new tc_vipData(), "itype", 1, "vipname", "Gold", "discount", 0.9));
            TDefDiscountBL bl = new TDefDiscountBL();
            // Definitions are copied from the member types, discount included (0.9). A second call
            // adds nothing and returns false, leaving one row per type.
            Assert.True(bl.Adddiscount());
            Assert.False(bl.Adddiscount());
            Assert.Equal(0.9, bl.GetVIPDiscount("1").Tables["TDefDiscount"].Rows[0]["discount"]);
            Assert.Single(Col(bl.GetDiscount(), "itype"));
        }

        [Fact]
        public void ItemPromotionsAreReadInForceAtTheTime()
        {
            TDefPosDisSkuData data = new TDefPosDisSkuData();
            Row(data, "flowno", "P1", "storeid", "S01", "sku", "K1", "begindate", "2026-12-01 09:00:00", "enddate", "2026-12-01 18:00:00");
            Row(data, "flowno", "P1", "storeid", "S01", "sku", "K2", "begindate", "2026-12-01 09:00:00", "enddate", "2026-12-01 18:00:00");
            Row(data, "flowno", "P2", "storeid", "S01", "sku", "K1", "begindate", "2026-12-02 00:00:00", "enddate", "2026-12-31 00:00:00");
            Assert.True(new TDefPosDisSkuDA().InsertDataByDataSet(data));
            Assert.Equal(new[] { "K1", "K2" }, Col(new tc_posdiscountBL().GetDataSkuPolicy("S01", "P1"), "sku"));
            TDefPosDisSkuBL bl = new TDefPosDisSkuBL();
            // The item promotion runs 09:00 to 18:00 on 1 December. Times are compared to the
            // second: 17:59:59 is inside and 18:00:01 is outside.
            Assert.Equal(new[] { "P1" }, Col(bl.GetDataByProCondition("S01", "K1", "2026-12-01 17:59:59"), "flowno"));
            Assert.Empty(Col(bl.GetDataByProCondition("S01", "K1", "2026-12-01 18:00:01"), "flowno"));
        }

        [Fact]
        public void TicketPromotionsAreThoseInForceWhoseThresholdIsReached()
        {
            TDefTicketDisData data = new TDefTicketDisData();
            Row(data, "flowno", "T1", "storeid", "S01", "amount", 100.0, "disamount", 10.0, "begindate", "2026-12-01 00:00:00", "enddate", "2026-12-31 00:00:00");
            Row(data, "flowno", "T2", "storeid", "S01", "amount", 200.0, "disamount", 30.0, "begindate", "2026-12-01 00:00:00", "enddate", "2026-12-31 00:00:00");
            Assert.True(new TDefTicketDisDA().InsertDataByDataSet(data));
            TDefTicketDisBL bl = new TDefTicketDisBL();
            // The threshold is inclusive and the highest threshold comes first. At 250 both
            // qualify (T2 before T1), at exactly 100 only T1 does, and at 99.9 neither. A date
            // after December also gives none.
            Assert.Equal(new[] { "T2", "T1" }, Col(bl.GetDataByProCondition("S01", "2026-12-20", 250), "flowno"));
            Assert.Equal(new[] { "T1" }, Col(bl.GetDataByProCondition("S01", "2026-12-20", 100), "flowno"));
            Assert.Empty(Col(bl.GetDataByProCondition("S01", "2026-12-20", 99.9), "flowno"));
            Assert.Empty(Col(bl.GetDataByProCondition("S01", "2027-01-01", 250), "flowno"));
        }
    }
}
