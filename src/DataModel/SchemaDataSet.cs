using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;

namespace pos.ClientDataModel
{
    /// <summary>
    /// A DataSet whose tables are laid out as the database tables of the same name: their columns
    /// and types come from the schema file, so a new instance holds empty tables to add rows to.
    /// TEXT columns are strings, INTEGER int, REAL double and DATETIME DateTime.
    /// </summary>
    public class SchemaDataSet : DataSet
    {
        private static Dictionary<string, TableSpec> tables;

        public SchemaDataSet(params string[] tableNames)
        {
            foreach (string name in tableNames)
            {
                DataTable table = new DataTable(name);
                foreach (KeyValuePair<string, Type> column in Spec(name).Columns)
                    table.Columns.Add(column.Key, column.Value);
                Tables.Add(table);
            }
        }

        /// <summary>
        /// The text of the schema file, which creates every table of the local database.
        /// </summary>
        public static string SchemaText
        {
            get
            {
                using (Stream stream = typeof(SchemaDataSet).Assembly.GetManifestResourceStream("pos.Schema.sql"))
                using (StreamReader reader = new StreamReader(stream))
                    return reader.ReadToEnd();
            }
        }

        /// <summary>
        /// The columns of a database table, in the schema's order.
        /// </summary>
        internal static List<KeyValuePair<string, Type>> ColumnsOf(string table)
        {
            return Spec(table).Columns;
        }

        /// <summary>
        /// The primary key columns of a database table.
        /// </summary>
        internal static List<string> KeyOf(string table)
        {
            return Spec(table).Key;
        }

        private static TableSpec Spec(string table)
        {
            if (tables == null)
                tables = Parse(SchemaText);
            return tables[table];
        }

        private static Dictionary<string, TableSpec> Parse(string schema)
        {
            Dictionary<string, TableSpec> result = new Dictionary<string, TableSpec>(StringComparer.OrdinalIgnoreCase);
            schema = Regex.Replace(schema, "--[^\n]*", "");
            foreach (Match table in Regex.Matches(schema, @"CREATE TABLE (\w+) \((.*?)\n\);", RegexOptions.Singleline))
            {
                TableSpec spec = new TableSpec();
                foreach (string item in table.Groups[2].Value.Split('\n'))
                {
                    string line = item.Trim().TrimEnd(',');
                    if (line.Length == 0)
                        continue;
                    if (line.StartsWith("PRIMARY KEY"))
                    {
                        foreach (string key in line.Substring(line.IndexOf('(')).Trim('(', ')').Split(','))
                            spec.Key.Add(key.Trim());
                        continue;
                    }
                    string[] words = line.Split(' ');
                    Type type = words[1] == "INTEGER" ? typeof(int) : words[1] == "REAL" ? typeof(double)
                        : words[1] == "DATETIME" ? typeof(DateTime) : typeof(string);
                    spec.Columns.Add(new KeyValuePair<string, Type>(words[0], type));
                    if (line.Contains("PRIMARY KEY"))
                        spec.Key.Add(words[0]);
                }
                result[table.Groups[1].Value] = spec;
            }
            return result;
        }

        private class TableSpec
        {
            public readonly List<KeyValuePair<string, Type>> Columns = new List<KeyValuePair<string, Type>>();
            public readonly List<string> Key = new List<string>();
        }
    }
}
