/*
 * Builds a fresh SQLite database in the temp folder and fills it with one store, cashier, payment
 * method and two products. It then records one sale and reads it back. Business objects are
 * created only after the shared connection opens, so the data-access classes beneath them can
 * reuse that one connection until the end closes it. Row adds each row to its set's first table,
 * so a row's Table.DataSet can be handed to the set-wide imports.
 */
using System;
using System.Data;
using System.IO;
using pos.ClientDataAccess.DABase;
using pos.ClientDataModel;
using pos.ClientLogic;

namespace pos.Example
{
    /// <summary>
    /// Sets up a database of its own, sells two products and prints the ticket and the totals.
    /// </summary>
    public static class Program
    {
        private const string Store = "S01";

        public static void Main()
        {
            string file = Path.Combine(Path.GetTempPath(), "example.db");
            // File.Delete does not throw when the file is absent. Starting with no file means the
            // first Open finds no tables and creates the schema.
            File.Delete(file);
            // Without pooling, disposing the last connection releases the file.
            OleDbHelp.ConnectionString = "Data Source=" + file + ";Pooling=False";
            // Must come after the connection string is set, so that later data-access objects
            // share this connection.
            StaticInvoke.NewConstructor();

            // The storeid parameter row is what the OwnStore subquery of the data-access base
            // reads.
            new sys_parmBL().InsertRow(Row(new sys_parmData(), "parmid", "storeid", "parmvalue", Store));
            new tc_storeBL().InsertDataByDataSet(Row(new tc_storeData(), "storeid", Store, "storename", "Main Street", "buyerid", "B01").Table.DataSet);
            new sys_userBL().InsertDataByDataSet(Row(new sys_userData(), "userid", "U01", "username", "Ann", "storeid", Store, "userlevel", 1).Table.DataSet);
            new tc_paywayBL().InsertRow(Row(new tc_paywayData(), "paywayid", "01", "payname", "Cash"));
            object[][] products = { new object[] { "TS01-RED-M", "TS01", "RED", "M", 99.0 }, new object[] { "JN02-BLU-L", "JN02", "BLU", "L", 199.0 } };
            tc_skuData skus = new tc_skuData();
            tc_stylepriceData prices = new tc_stylepriceData();
            foreach (object[] p in products)
            {
                Row(skus, "sku", p[0], "skuout", p[0], "style", p[1], "clr", p[2], "size", p[3]);
                Row(prices, "buyerid", "B01", "sku", p[0], "style", p[1], "price", p[4]);
            }
            // Because && short-circuits, prices are imported only when the sku import returned
            // true.
            Console.WriteLine("Products imported: " + (new tc_skuBL().InsertDataByDataSet(skus) && new tc_stylepriceBL().InsertDataByDataSet(prices)));
            Console.WriteLine("Login U01 at " + Store + ": " + new sys_userBL().GetUserByUserIdAndStore("U01", Store, 1));

            string refno = new td_saledBL().GetNewLocalRefNo(Store, 7);
            DateTime now = DateTime.Now;
            td_saled_dtData lines = new td_saled_dtData();
            double total = 0;
            for (int i = 0; i < products.Length; i++)
            {
                object[] p = products[i];
                // Rows[0] throws when the price look-up returns no row, and the cast requires the
                // price column to hold a double.
                double price = (double)new tc_stylepriceBL().GetDataBySkuFromBuyerId((string)p[0], Store).Tables[0].Rows[0]["price"];
                Row(lines, "refno", refno, "lineno", i + 1, "sku", p[0], "style", p[1], "clr", p[2], "size", p[3],
                    "qty", 1, "price", price, "discount", 1.0, "amount", price, "stuffid", "U01");
                // With the two products the total comes to 99 + 199 = 298.
                total += price;
            }
            td_saledData main = new td_saledData();
            Row(main, "refno", refno, "storeid", Store, "billdate", now, "oprator", "U01", "stuffid", "U01",
                "t_qty", products.Length, "t_amount", total, "state", 0);
            td_saled_dt1Data pay = new td_saled_dt1Data();
            // One payment line covers the whole total, so paid and sold amounts agree.
            Row(pay, "refno", refno, "lineno", 1, "paywayid", "01", "amount", total);
            Console.WriteLine("Saved ticket " + refno + ": " + new td_saledBillBL().SaveBillData(main, lines, pay));

            foreach (DataRow line in new td_saled_dtBL().GetRetailData(refno).Tables[0].Rows)
                Console.WriteLine("  " + line["sku"] + "  x" + line["qty"] + "  " + ((double)line["amount"]).ToString("0.00"));
            // Only the date part, with no time, goes to the day's totals.
            string today = now.ToString("yyyy-MM-dd");
            Console.WriteLine("Day's sales: " + new td_saledBL().GetDaySale(today, Store).ToString("0.00"));
            foreach (DataRow row in new td_saled_dt1BL().GetPayAmount(today, today, Store).Tables[0].Rows)
                Console.WriteLine("Paid by " + row["payname"] + ": " + ((double)row["amount"]).ToString("0.00"));

            StaticInvoke.DeConStructor();
        }

        /// <summary>
        /// A new row of the set's first table with the given column values (name, value, …).
        /// </summary>
        private static DataRow Row(DataSet data, params object[] values)
        {
            DataRow row = data.Tables[0].NewRow();
            // Values must alternate name and value. An odd count indexes past the end, and a name
            // the table lacks throws.
            for (int i = 0; i < values.Length; i += 2)
                row[(string)values[i]] = values[i + 1];
            data.Tables[0].Rows.Add(row);
            return row;
        }
    }
}
