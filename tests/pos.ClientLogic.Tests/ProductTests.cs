/*
 * Checks the product lookups of the client logic layer against a test database. Each test seeds a
 * style, its sku, the POS's own store id and that store's buyer through AddShirt, and adds rows
 * that no BL writes through raw SQL. It then reads them back through the sku, style, price and
 * stock BLs. Most results are taken from the first row of the first table, so those assertions
 * need the query to find a row.
 */
using System;
using System.Collections;
using System.Data;
using Microsoft.Data.Sqlite;
using pos.ClientDataAccess.DABase;
using pos.ClientDataModel;
using Xunit;

namespace pos.ClientLogic.Tests
{
    public class ProductTests : DatabaseTest
    {
        /// <summary>
        /// Style ST1 "Shirt" (brand B1, list price 100) with sku ST1-R-M (bar code 690001), and
        /// the POS's own store S01 selling at buyer B.
        /// </summary>
        private static void AddShirt()
        {
            // The sku row points at style ST1 through its style column, which is how
            // GetDataBySkuStyle and GetDataBySku reach the name "Shirt".
            new tc_styleBL().InsertRow(Row(new tc_styleData(), "style", "ST1", "stylename", "Shirt", "brand", "B1", "price", 100.0));
            new tc_skuBL().InsertRow(Row(new tc_skuData(), "sku", "ST1-R-M", "skuout", "690001", "style", "ST1", "clr", "R", "size", "M"));
            // The storeid parameter marks S01 as the POS's own store, so GetDataForStockReport
            // gives S01's 3 rather than S02's 9.
            new sys_parmBL().InsertRow(Row(new sys_parmData(), "parmid", "storeid", "parmvalue", "S01"));
            new tc_storeBL().InsertRow(Row(new tc_storeData(), "storeid", "S01", "buyerid", "B"));
        }

        /// <summary>
        /// Runs SQL for rows that no BL writes (attribute names, stock).
        /// </summary>
        private static void Sql(string sql)
        {
            using (SqliteConnection connection = OleDbHelp.Open())
            using (SqliteCommand command = connection.CreateCommand())
            {
                command.CommandText = sql;
                command.ExecuteNonQuery();
            }
        }

        private static object First(DataSet data, string column)
        {
            // Throws when the query returns no row, so a lookup that finds nothing fails here
            // rather than at the assertion.
            return data.Tables[0].Rows[0][column];
        }

        [Fact]
        public void ProductsAreFoundByBarCodeWithTheirStyleAndAttributeNames()
        {
            AddShirt();
            // The tc_attrib values are positional: attribute kind, code and display name, read
            // back below as "Medium" for size M and "Acme" for brand B1.
            Sql("INSERT INTO tc_attrib VALUES ('size', 'M', 'Medium'), ('brand', 'B1', 'Acme')");
            tc_skuBL bl = new tc_skuBL();
            Assert.Equal("ST1-R-M", First(bl.GetDataBySkuOut("690001"), "sku"));
            Assert.Equal("Shirt", First(bl.GetDataBySkuStyle("ST1-R-M"), "stylename"));
            Assert.Equal("Medium", First(bl.GetSkuSizeByStyle("ST1"), "sizename"));
            // GetDefAttrib groups names by kind; the "brand" entry is a SortedList from code B1 to
            // "Acme".
            Assert.Equal("Acme", ((SortedList)bl.GetDefAttrib()["brand"])["B1"]);
        }

        [Fact]
        public void StylesAreFoundBySkuAndByPartOfTheirName()
        {
            AddShirt();
            Sql("INSERT INTO tc_attrib VALUES ('brand', 'B1', 'Acme')");
            tc_styleBL bl = new tc_styleBL();
            Assert.Equal("Shirt", First(bl.GetDataBySku("ST1-R-M"), "stylename"));
            // "hir" sits inside "Shirt", so the vague search matches within the name, not only at
            // its start.
            Assert.Equal("ST1", First(bl.GetDataByVagueText("hir"), "style"));
            Assert.Equal("Acme", bl.GetArrtibName("brand", "B1"));
        }

        [Fact]
        public void PricesAreFoundForTheStoresBuyer()
        {
            AddShirt();
            tc_stylepriceData prices = new tc_stylepriceData();
            Row(prices, "buyerid", "B", "sku", "ST1-R-M", "style", "ST1", "price", 80.0);
            tc_stylepriceBL bl = new tc_stylepriceBL();
            Assert.True(bl.InsertDataByDataSet(prices));
            // Passing store S01 rather than buyer B still finds the price of 80, because
            // AddShirt's store row carries buyer B.
            Assert.Equal(80.0, First(bl.GetDataBySkuFromBuyerId("ST1-R-M", "S01"), "price"));
            Assert.Equal(80.0, Convert.ToDouble(First(new tc_skuBL().GetDataBySkuStoreIncPrice("ST1-R-M", "B"), "price")));
        }

        [Fact]
        public void StockIsReadByStoreAndSkuAndReportedForTheOwnStore()
        {
            AddShirt();
            Sql("INSERT INTO TaccStock VALUES ('S01', 'ST1-R-M', 3), ('S02', 'ST1-R-M', 9)");
            Assert.Equal(9, First(new TaccStockBL().GetQty("S02", "ST1-R-M"), "qty"));
            Assert.Equal(3, Convert.ToInt32(First(new tc_skuBL().GetDataForStockReport("ST1"), "qty")));
            Assert.True(new tp_stockBL().InsertRow(Row(new tp_stockData(), "storeid", "S01", "sku", "ST1-R-M", "qty", 3)));
            Assert.Equal(3, First(new tp_stockBL().GetDataAll(), "qty"));
        }

        [Fact]
        public void RowWritesOfANullRowGiveFalse()
        {
            tc_skuBL bl = new tc_skuBL();
            Assert.False(bl.InsertRow(null));
            Assert.False(bl.UpdateRow(null));
            Assert.False(bl.DeleteRow(null));
        }

        [Fact]
        public void AnEmptyConditionGivesFalseOrNullAndAnotherIsRun()
        {
            AddShirt();
            tc_skuBL bl = new tc_skuBL();
            // Empty input gives false or null rather than an error; a WHERE fragment and a full
            // SELECT are run as written, and the single sku's bar code comes back as text.
            Assert.False(bl.CheckSkuCondition(""));
            Assert.Null(bl.GetReaderTextBySQL(""));
            Assert.True(bl.CheckSkuCondition("style = 'ST1'"));
            Assert.Equal("690001", bl.GetReaderTextBySQL("SELECT skuout FROM tc_sku"));
        }

        [Fact]
        public void IsStyleExistIsTrueOnlyForAStyleWithSkus()
        {
            AddShirt();
            Assert.False(new tc_skuBL().IsStyleExist("ST2"));
            Assert.True(new tc_skuBL().IsStyleExist("ST1"));
        }

        [Fact]
        public void AScannedCodeIsCutByItsRuleBeforeTheSkuIsLookedUp()
        {
            AddShirt();
            new sys_parmBL().InsertRow(Row(new sys_parmData(), "parmid", "intercept1", "parmvalue", "7"));
            tc_skuBL bl = new tc_skuBL();
            Assert.Equal(7, bl.GetIntercept()[1]);
            // Rule 1 keeps the first 7 characters, so "ST1-R-M-0042" becomes "ST1-R-M" and is
            // found. Rule 2 has no parameter and gives "". The bar code 690001 still resolves to
            // its sku under rule 1.
            Assert.Equal("ST1-R-M", bl.ExistsSku("ST1-R-M-0042", 1));
            Assert.Equal("", bl.ExistsSku("ST1-R-M-0042", 2));
            Assert.Equal("ST1-R-M", bl.ExistsSku("690001", 1));
        }
    }
}
