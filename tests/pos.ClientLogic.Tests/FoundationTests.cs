using System;
using System.Data;
using System.IO;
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
            StaticInvoke.NewConstructor();
            Assert.Equal(ConnectionState.Open, OleDbHelp.SharedConnection.State);
            Assert.True(new sys_parmBL().InsertRow(Row(new sys_parmData(), "parmid", "storeid", "parmvalue", "S01")));
            StaticInvoke.DeConStructor();
            Assert.Null(OleDbHelp.SharedConnection);
            Assert.Equal("S01", new sys_parmBL().GetparmIdValue("storeid").Tables["sys_parm"].Rows[0]["parmvalue"]);
        }
    }
}
