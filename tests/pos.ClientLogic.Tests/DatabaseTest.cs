using System;
using System.Data;
using System.IO;
using pos.ClientDataAccess.DABase;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace pos.ClientLogic.Tests
{
    /// <summary>
    /// Points the database setting at a new file in a temporary folder for each test.
    /// </summary>
    public abstract class DatabaseTest : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "pos-test-" + Guid.NewGuid().ToString("N"));

        protected DatabaseTest()
        {
            Directory.CreateDirectory(folder);
            OleDbHelp.ConnectionString = "Data Source=" + Path.Combine(folder, "pos.db") + ";Pooling=False";
        }

        public void Dispose()
        {
            OleDbHelp.DeConStructor();
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// A new row of the set's first table with the given column values (name, value, …).
        /// </summary>
        protected static DataRow Row(DataSet data, params object[] values)
        {
            DataTable table = data.Tables[0];
            DataRow row = table.NewRow();
            for (int i = 0; i < values.Length; i += 2)
                row[(string)values[i]] = values[i + 1];
            table.Rows.Add(row);
            return row;
        }
    }
}
