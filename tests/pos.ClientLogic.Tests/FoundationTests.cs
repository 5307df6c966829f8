/*
 * Checks the basic stores of the local database against a new database file for each test: the
 * shared connection's lifecycle, the parameter table's writes, user login rights, the guards on
 * set imports, store and staff lookups, and the payment method lists. Each test builds rows with
 * Row, saves them through a business class, then reads them back through that class's queries.
 */
using System.Data;
using pos.ClientDataAccess.DABase;
using pos.ClientDataModel;
using Xunit;

namespace pos.ClientLogic.Tests
{
    public class FoundationTests : DatabaseTest
    {
        [Fact]
        public void NewConstructorOpensTheSharedConnectionAndDeConStructorClosesIt()
        {
            // NewConstructor is expected to leave OleDbHelp.SharedConnection open. After
            // DeConStructor the connection is null, yet the parameter written through it can still
            // be read by a new sys_parmBL.
            StaticInvoke.NewConstructor();
            Assert.Equal(ConnectionState.Open, OleDbHelp.SharedConnection.State);
            Assert.True(new sys_parmBL().InsertRow(Row(new sys_parmData(), "parmid", "storeid", "parmvalue", "S01")));
            StaticInvoke.DeConStructor();
            Assert.Null(OleDbHelp.SharedConnection);
            Assert.Equal("S01", new sys_parmBL().GetparmIdValue("storeid").Tables["sys_parm"].Rows[0]["parmvalue"]);
        }

        [Fact]
        public void ParametersAreWrittenUpdatedAndDeleted()
        {
            sys_parmBL bl = new sys_parmBL();
            DataRow row = Row(new sys_parmData(), "parmid", "maxrefno", "parmvalue", "S0000001");
            Assert.True(bl.InsertRow(row));
            // A second insert of the same row is expected to return false rather than add a second
            // maxrefno parameter.
            Assert.False(bl.InsertRow(row));
            row["parmvalue"] = "S0000009";
            Assert.True(bl.UpdateRow(row));
            Assert.Equal("S0000009", bl.GetDataAll().Tables["sys_parm"].Rows[0]["parmvalue"]);
            Assert.True(bl.DeleteRow(row));
            Assert.Equal(0, bl.GetparmIdValue("maxrefno").Tables["sys_parm"].Rows.Count);
        }

        [Fact]
        public void LoginNeedsTheStoreAndEnoughRight()
        {
            sys_userData users = new sys_userData();
            Row(users, "userid", "U1", "username", "Ann", "storeid", "S01", "userlevel", 2, "isposchgadj", "1");
            sys_userBL bl = new sys_userBL();
            Assert.True(bl.InsertDataByDataSet(users));
            // The user has userlevel 2. A required right of 2 passes and 3 fails, so the login
            // needs userlevel at least equal to the right. In store S02 the login fails even with
            // right 1.
            Assert.True(bl.GetUserByUserIdAndStore("U1", "S01", 2));
            Assert.False(bl.GetUserByUserIdAndStore("U1", "S01", 3));
            Assert.False(bl.GetUserByUserIdAndStore("U1", "S02", 1));
            Assert.Equal("1", bl.getIsPosChgAdj("U1"));
            // An unknown user gives null, not an empty string.
            Assert.Null(bl.getIsPosChgAdj("U9"));
            Assert.Single(bl.GetDataByStore("S01").Tables["sys_user"].Rows);
            Assert.True(bl.DeleteDataByDataSet(users));
            Assert.Equal(0, bl.GetDataByUserId("U1").Tables["sys_user"].Rows.Count);
        }

        [Fact]
        public void ImportsGiveFalseForANullSetOrOneWithoutItsTable()
        {
            Assert.False(new sys_userBL().InsertDataByDataSet(null));
            // A tc_stuffData set has no tc_store table, so the store import has nothing to take
            // and returns false.
            Assert.False(new tc_storeBL().InsertDataByDataSet(new tc_stuffData()));
            Assert.False(new tc_stuffBL().DeleteDataByDataSet(new DataSet()));
        }

        [Fact]
        public void StoresAreImportedAndLookedUp()
        {
            tc_storeData stores = new tc_storeData();
            Row(stores, "storeid", "S01", "storecode", "C01", "storename", "Main");
            tc_storeBL bl = new tc_storeBL();
            Assert.True(bl.InsertDataByDataSet(stores));
            Assert.Equal("C01", bl.GetCodeByStoreId("S01"));
            Assert.Null(bl.GetCodeByStoreId("S02"));
            Assert.Equal("Main", bl.GetDataByStoreId("S01").Tables["tc_store"].Rows[0]["storename"]);
            // The row comes back from the database, so UpdateRow is expected to find it by its old
            // storeid. Renaming S01 to S02 keeps code C01 under the new id, and the same row can
            // be renamed again to S05.
            DataRow row = bl.GetDataByStoreId("S01").Tables["tc_store"].Rows[0];
            row["storeid"] = "S02";
            Assert.True(bl.UpdateRow(row));
            Assert.Equal("C01", bl.GetCodeByStoreId("S02"));
            row["storeid"] = "S05";
            Assert.True(bl.UpdateRow(row));
            DataRow added = Row(new tc_storeData(), "storeid", "S03", "storecode", "C03");
            Assert.True(bl.InsertRow(added));
            // A row that was only inserted can also be renamed. After S03 becomes S04, C03 is
            // found under S04 and nothing remains under S03.
            added["storeid"] = "S04";
            Assert.True(bl.UpdateRow(added));
            Assert.Equal("C03", bl.GetCodeByStoreId("S04"));
            Assert.Null(bl.GetCodeByStoreId("S03"));
        }

        [Fact]
        public void StaffOfTheOwnStoreAndTheirNames()
        {
            // The storeid parameter names the own store, so GetStuffByStore returns E01 and E02
            // but not E03 of S02.
            new sys_parmBL().InsertRow(Row(new sys_parmData(), "parmid", "storeid", "parmvalue", "S01"));
            tc_stuffData staff = new tc_stuffData();
            Row(staff, "stuffid", "E01", "stuffname", "Bo", "storeid", "S01");
            Row(staff, "stuffid", "E02", "stuffname", "Cy", "storeid", "S01");
            Row(staff, "stuffid", "E03", "stuffname", "Di", "storeid", "S02");
            tc_stuffBL bl = new tc_stuffBL();
            Assert.True(bl.InsertDataByDataSet(staff));
            Assert.Equal(2, bl.GetStuffByStore().Tables["tc_stuff"].Rows.Count);
            // E02 is the highest staff id of S01.
            Assert.Equal("E02", bl.GetLastId("S01"));
            Assert.Equal("Di", bl.GetStuffInfo("E03"));
            // E03 exists, but it belongs to S02, so looking it up within S01 gives null.
            Assert.Null(bl.GetStuffInfo("E03", "S01"));
            Assert.Null(bl.GetSleasName("E03"));
            Assert.Equal("Bo", bl.GetSleasName("E01"));
            // A blank id gives null instead of a set.
            Assert.Null(bl.GetDataById("  "));
            Assert.Single(bl.GetDataById("E01").Tables["tc_stuff"].Rows);
        }

        [Fact]
        public void PaymentMethodsLeaveOutTheCashCardAndUnusedOnes()
        {
            // Cash is a plain method, Card has iscashcard 1 and Old has state 0. GetDataAll leaves
            // out Old (2 rows). GetDataNoCashCard also drops Card (1 row). GetDataFull keeps all
            // 3.
            tc_paywayBL bl = new tc_paywayBL();
            bl.InsertRow(Row(new tc_paywayData(), "paywayid", "01", "payname", "Cash"));
            bl.InsertRow(Row(new tc_paywayData(), "paywayid", "02", "payname", "Card", "iscashcard", 1));
            bl.InsertRow(Row(new tc_paywayData(), "paywayid", "03", "payname", "Old", "state", 0));
            Assert.Equal(2, bl.GetDataAll().Tables["tc_payway"].Rows.Count);
            Assert.Single(bl.GetDataNoCashCard().Tables["tc_payway"].Rows);
            Assert.Equal(3, bl.GetDataFull().Tables["tc_payway"].Rows.Count);
        }
    }
}
