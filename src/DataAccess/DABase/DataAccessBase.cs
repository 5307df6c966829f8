using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using Microsoft.Data.Sqlite;
using pos.ClientDataModel;

namespace pos.ClientDataAccess.DABase
{
    /// <summary>
    /// The work that every data-access class shares. TData is the DataSet class of the DA's table.
    /// The parameterless constructor works on the shared connection when it is open, else on a
    /// connection of its own; the one taking false always opens its own. Dispose closes only what
    /// the DA opened. SQL values are parameters @p0, @p1, … in the order given.
    /// </summary>
    public abstract class DataAccessBase<TData> : IDisposable where TData : DataSet, new()
    {
        /// <summary>
        /// The POS's own store id, the sys_parm row 'storeid', as an SQL subquery.
        /// </summary>
        protected const string OwnStore = "(SELECT parmvalue FROM sys_parm WHERE parmid = 'storeid')";

        private readonly bool ownConnection;
        private SqliteTransaction transaction;
        private string tableName;

        protected DataAccessBase() : this(true)
        {
        }

        protected DataAccessBase(bool useShared)
        {
            Connection = useShared ? OleDbHelp.SharedConnection : null;
            if (Connection == null)
            {
                Connection = OleDbHelp.Open();
                ownConnection = true;
            }
        }

        protected SqliteConnection Connection { get; private set; }

        /// <summary>
        /// The database table of this DA: the table of its DataSet class.
        /// </summary>
        protected string TableName
        {
            get { return tableName ?? (tableName = new TData().Tables[0].TableName); }
        }

        public void Dispose()
        {
            if (ownConnection)
                Connection.Dispose();
        }

        #region 公共操作
        public virtual TData GetDataAll()
        {
            return Fill("SELECT * FROM " + TableName);
        }

        public bool InsertRow(DataRow row)
        {
            return Accept(row, Write(() => InsertRow(TableName, row, "INSERT") > 0));
        }

        public bool UpdateRow(DataRow row)
        {
            return Accept(row, Write(() => UpdateRow(TableName, row) > 0));
        }

        public bool DeleteRow(DataRow row)
        {
            return Write(() => DeleteRow(TableName, row) > 0);
        }

        public bool DeleteAll()
        {
            return Write(() => Execute("DELETE FROM " + TableName) >= 0);
        }

        /// <summary>
        /// Imports the rows of the set's table, replacing those with the same key.
        /// </summary>
        public bool InsertDataByDataSet(DataSet data)
        {
            return ForEachRow(data, row => InsertRow(TableName, row, "INSERT OR REPLACE"));
        }

        /// <summary>
        /// Deletes the rows with the keys of the set's table.
        /// </summary>
        public bool DeleteDataByDataSet(DataSet data)
        {
            return ForEachRow(data, row => DeleteRow(TableName, row));
        }
        #endregion

        #region 数据库操作
        protected SqliteCommand Command(string sql, params object[] args)
        {
            SqliteCommand command = Connection.CreateCommand();
            command.CommandText = sql;
            command.Transaction = transaction;
            for (int i = 0; i < args.Length; i++)
                command.Parameters.AddWithValue("@p" + i, ToDb(args[i]));
            return command;
        }

        protected TData Fill(string sql, params object[] args)
        {
            return Fill(new TData(), sql, args);
        }

        /// <summary>
        /// Fills the query's rows into the set's first table; columns the table lacks are added.
        /// </summary>
        protected T Fill<T>(T data, string sql, params object[] args) where T : DataSet
        {
            Fill(data.Tables[0], sql, args);
            return data;
        }

        protected void Fill(DataTable table, string sql, params object[] args)
        {
            using (SqliteCommand command = Command(sql, args))
            using (SqliteDataReader reader = command.ExecuteReader())
            {
                DataColumn[] columns = new DataColumn[reader.FieldCount];
                for (int i = 0; i < columns.Length; i++)
                    columns[i] = table.Columns[reader.GetName(i)] ?? table.Columns.Add(reader.GetName(i), typeof(object));
                while (reader.Read())
                {
                    DataRow row = table.NewRow();
                    for (int i = 0; i < columns.Length; i++)
                    {
                        if (!reader.IsDBNull(i))
                            row[columns[i]] = columns[i].DataType == typeof(object) ? reader.GetValue(i)
                                : Convert.ChangeType(reader.GetValue(i), columns[i].DataType, CultureInfo.InvariantCulture);
                    }
                    table.Rows.Add(row);
                }
            }
            table.AcceptChanges();
        }

        protected int Execute(string sql, params object[] args)
        {
            using (SqliteCommand command = Command(sql, args))
                return command.ExecuteNonQuery();
        }

        /// <summary>
        /// The first value of the query's first row; null when there is no row or it is NULL.
        /// </summary>
        protected object Scalar(string sql, params object[] args)
        {
            using (SqliteCommand command = Command(sql, args))
            {
                object value = command.ExecuteScalar();
                return value is DBNull ? null : value;
            }
        }

        /// <summary>
        /// Runs a write; a database error (a key taken, a constraint) gives false.
        /// </summary>
        protected bool Write(Func<bool> work)
        {
            try
            {
                return work();
            }
            catch (SqliteException)
            {
                return false;
            }
        }

        /// <summary>
        /// Runs work in one transaction: all of it is kept, or on a database error none of it and
        /// false is returned.
        /// </summary>
        protected bool Transact(Action work)
        {
            transaction = Connection.BeginTransaction();
            try
            {
                work();
                transaction.Commit();
                return true;
            }
            catch (SqliteException)
            {
                transaction.Rollback();
                return false;
            }
            finally
            {
                transaction.Dispose();
                transaction = null;
            }
        }

        /// <summary>
        /// Runs work on each row of the set's table of this DA in one transaction; false when the
        /// set has no such table.
        /// </summary>
        protected bool ForEachRow(DataSet data, Action<DataRow> work)
        {
            DataTable table = data.Tables[TableName];
            if (table == null)
                return false;
            return Transact(() =>
            {
                foreach (DataRow row in table.Rows)
                    if (row.RowState != DataRowState.Deleted)
                        work(row);
            });
        }

        /// <summary>
        /// Inserts the row's values for the table's columns; NULLs are left to the column default.
        /// </summary>
        protected int InsertRow(string table, DataRow row, string verb)
        {
            List<string> names = new List<string>();
            List<object> values = new List<object>();
            foreach (KeyValuePair<string, Type> column in SchemaDataSet.ColumnsOf(table))
            {
                if (row.Table.Columns.Contains(column.Key) && !(row[column.Key] is DBNull))
                {
                    names.Add(column.Key);
                    values.Add(row[column.Key]);
                }
            }
            string[] marks = new string[names.Count];
            for (int i = 0; i < marks.Length; i++)
                marks[i] = "@p" + i;
            return Execute(verb + " INTO " + table + " (" + string.Join(", ", names) + ") VALUES ("
                + string.Join(", ", marks) + ")", values.ToArray());
        }

        /// <summary>
        /// Updates the row's table columns, its key among them, in the row with the key it was
        /// read or last written with.
        /// </summary>
        protected int UpdateRow(string table, DataRow row)
        {
            List<string> sets = new List<string>();
            List<object> values = new List<object>();
            foreach (KeyValuePair<string, Type> column in SchemaDataSet.ColumnsOf(table))
            {
                if (row.Table.Columns.Contains(column.Key))
                {
                    sets.Add(column.Key + " = @p" + values.Count);
                    values.Add(row[column.Key]);
                }
            }
            return Execute("UPDATE " + table + " SET " + string.Join(", ", sets) + KeyWhere(table, row, values), values.ToArray());
        }

        /// <summary>
        /// Deletes the row with the key of the given row (its original key where it has one).
        /// </summary>
        protected int DeleteRow(string table, DataRow row)
        {
            List<object> values = new List<object>();
            return Execute("DELETE FROM " + table + KeyWhere(table, row, values), values.ToArray());
        }

        /// <summary>
        /// Once a row is written, its values become those it was read with, so that the next write
        /// finds it by the key it now has in the database; a row in no table is left as it is.
        /// </summary>
        private static bool Accept(DataRow row, bool written)
        {
            if (written && row.RowState != DataRowState.Detached)
                row.AcceptChanges();
            return written;
        }

        private static string KeyWhere(string table, DataRow row, List<object> values)
        {
            DataRowVersion version = row.HasVersion(DataRowVersion.Original) ? DataRowVersion.Original : DataRowVersion.Default;
            List<string> terms = new List<string>();
            foreach (string key in SchemaDataSet.KeyOf(table))
            {
                terms.Add(key + " = @p" + values.Count);
                values.Add(row[key, version]);
            }
            return " WHERE " + string.Join(" AND ", terms);
        }

        private static object ToDb(object value)
        {
            if (value == null)
                return DBNull.Value;
            if (value is DateTime)
                return ((DateTime)value).ToString(OleDbHelp.DateFormat, CultureInfo.InvariantCulture);
            return value;
        }
        #endregion
    }
}
