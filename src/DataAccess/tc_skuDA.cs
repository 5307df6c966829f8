using System.Collections;
using System.Data;
using pos.ClientDataAccess.DABase;
using pos.ClientDataModel;

namespace pos.ClientDataAccess
{
    /// <summary>
    /// Data access for the products (tc_sku). Attribute names (colour, size, year …) are rows of
    /// tc_attrib; the barcode cut rules are the sys_parm rows 'intercept&lt;N&gt;'.
    /// </summary>
    public class tc_skuDA : DataAccessBase<tc_skuData>
    {
        private const string StyleColumns = "k.*, s.stylename, s.year, s.season, s.category, s.brand, s.price";
        private static readonly string[] StyleAttribCodes = { "style", "year", "season", "category", "brand" };

        public tc_skuDA()
        {
        }

        public tc_skuDA(bool useShared) : base(useShared)
        {
        }

        public tc_skuData GetDataBySku(string sku)
        {
            return Fill("SELECT * FROM tc_sku WHERE sku = @p0", sku);
        }

        /// <summary>
        /// The product with that outside (bar) code.
        /// </summary>
        public tc_skuData GetDataBySkuOut(string skuOut)
        {
            return Fill("SELECT * FROM tc_sku WHERE skuout = @p0", skuOut);
        }

        /// <summary>
        /// The sku with its style's name, year, season, category, brand and list price.
        /// </summary>
        public tc_skuData GetDataBySkuStyle(string sku)
        {
            return Fill("SELECT " + StyleColumns + " FROM tc_sku k JOIN tc_style s ON s.style = k.style WHERE k.sku = @p0", sku);
        }

        /// <summary>
        /// As GetDataBySkuStyle for a pre-sale: the sku is found even when its style has not arrived.
        /// </summary>
        public tc_skuData GetDataBySkuStyleYS(string sku)
        {
            return Fill("SELECT " + StyleColumns + " FROM tc_sku k LEFT JOIN tc_style s ON s.style = k.style WHERE k.sku = @p0", sku);
        }

        /// <summary>
        /// The barcode cut rules: key N (int) of the sys_parm row 'intercept&lt;N&gt;', value the
        /// number of leading characters of a scanned code that make the sku (int).
        /// </summary>
        public SortedList GetIntercept()
        {
            SortedList rules = new SortedList();
            foreach (DataRow row in Fill(new sys_parmData(), "SELECT * FROM sys_parm WHERE parmid LIKE 'intercept%'").Tables[0].Rows)
                rules[int.Parse(((string)row["parmid"]).Substring("intercept".Length))] = int.Parse((string)row["parmvalue"]);
            return rules;
        }

        /// <summary>
        /// The sku that a scanned code names: the code is first cut to the length of rule
        /// intercept when that rule exists and the code is longer; then the sku whose sku or skuout
        /// equals it, "" when none.
        /// </summary>
        public string ExistsSku(string sku, int intercept)
        {
            object length = Scalar("SELECT parmvalue FROM sys_parm WHERE parmid = @p0", "intercept" + intercept);
            if (length != null && sku.Length > int.Parse((string)length))
                sku = sku.Substring(0, int.Parse((string)length));
            return (string)Scalar("SELECT sku FROM tc_sku WHERE sku = @p0 OR skuout = @p0 ORDER BY sku = @p0 DESC", sku) ?? "";
        }

        /// <summary>
        /// The style attribute names: key attribcode ('style', 'year', 'season', 'category',
        /// 'brand'), value a SortedList of attribid → attribname.
        /// </summary>
        public SortedList GetDefAttrib()
        {
            SortedList attribs = new SortedList();
            foreach (string code in StyleAttribCodes)
                attribs[code] = new SortedList();
            foreach (DataRow row in GetDefAttrib1().Tables[0].Rows)
                ((SortedList)attribs[row["attribcode"]])[row["attribid"]] = row["attribname"];
            return attribs;
        }

        /// <summary>
        /// The tc_attrib rows of the style attribute codes read by GetDefAttrib.
        /// </summary>
        public tc_attribData GetDefAttrib1()
        {
            return Fill(new tc_attribData(), "SELECT * FROM tc_attrib WHERE attribcode IN ('" + string.Join("', '", StyleAttribCodes)
                + "') ORDER BY attribcode, attribid");
        }

        /// <summary>
        /// The sku with column price: the buyer's price in tc_styleprice, else its style's list price.
        /// </summary>
        public tc_skuData GetDataBySkuStoreIncPrice(string sku, string buyer)
        {
            return Fill("SELECT k.*, COALESCE(p.price, s.price) AS price FROM tc_sku k LEFT JOIN tc_style s ON s.style = k.style"
                + " LEFT JOIN tc_styleprice p ON p.buyerid = @p1 AND p.sku = k.sku WHERE k.sku = @p0", sku, buyer);
        }

        /// <summary>
        /// Every sku with its stylename, clrname and sizename.
        /// </summary>
        public tc_skuData GetSkuClrSizeAll()
        {
            return Fill("SELECT k.*, s.stylename, c.attribname AS clrname, z.attribname AS sizename FROM tc_sku k"
                + " LEFT JOIN tc_style s ON s.style = k.style"
                + " LEFT JOIN tc_attrib c ON c.attribcode = 'clr' AND c.attribid = k.clr"
                + " LEFT JOIN tc_attrib z ON z.attribcode = 'size' AND z.attribid = k.size ORDER BY k.sku");
        }

        /// <summary>
        /// The rows of the caller's whole SELECT.
        /// </summary>
        public tc_skuData GetSkuBySQL(string tmpsql)
        {
            return Fill(tmpsql);
        }

        public bool CheckExist(DataRow row)
        {
            return CheckExist((string)row["sku"]);
        }

        public bool CheckExist(string mysku)
        {
            return Scalar("SELECT 1 FROM tc_sku WHERE sku = @p0", mysku) != null;
        }

        /// <summary>
        /// True when the caller's WHERE condition finds a product.
        /// </summary>
        public bool CheckSkuCondition(string cmdText)
        {
            return Scalar("SELECT 1 FROM tc_sku WHERE " + cmdText) != null;
        }

        /// <summary>
        /// The first value of the caller's query; null when it finds no row or NULL.
        /// </summary>
        public object GetReaderTextBySQL(string cmdtext)
        {
            return Scalar(cmdtext);
        }

        /// <summary>
        /// The distinct sizes of the style's skus, with column sizename.
        /// </summary>
        public tc_skuData GetSkuSizeByStyle(string instyle)
        {
            return AttribsOfStyle("size", instyle);
        }

        /// <summary>
        /// The distinct colours of the style's skus, with column clrname.
        /// </summary>
        public tc_skuData GetSkuClrByStyle(string instyle)
        {
            return AttribsOfStyle("clr", instyle);
        }

        /// <summary>
        /// One sku row of the style; none when the style has no sku.
        /// </summary>
        public tc_skuData GetDataByStyleOne(string style)
        {
            return Fill("SELECT * FROM tc_sku WHERE style = @p0 ORDER BY sku LIMIT 1", style);
        }

        /// <summary>
        /// The skus with column qty, their stock in the POS's own store (0 when none), narrowed to
        /// those whose sku or style starts with selection ("" for all).
        /// </summary>
        public tc_skuData GetDataForStockReport(string selection)
        {
            return Fill("SELECT k.*, COALESCE(t.qty, 0) AS qty FROM tc_sku k LEFT JOIN TaccStock t ON t.sku = k.sku AND t.storeid = "
                + OwnStore + " WHERE substr(k.sku, 1, length(@p0)) = @p0 OR substr(k.style, 1, length(@p0)) = @p0 ORDER BY k.sku",
                selection);
        }

        /// <summary>
        /// Every colour as columns clr, clrname.
        /// </summary>
        public tc_skuData GetClrAll()
        {
            return Attribs("clr");
        }

        /// <summary>
        /// Every size as columns size, sizename.
        /// </summary>
        public tc_skuData GetSizeAll()
        {
            return Attribs("size");
        }

        private tc_skuData Attribs(string code)
        {
            return Fill("SELECT attribid AS " + code + ", attribname AS " + code + "name FROM tc_attrib WHERE attribcode = @p0 ORDER BY attribid", code);
        }

        private tc_skuData AttribsOfStyle(string code, string style)
        {
            return Fill("SELECT DISTINCT k." + code + ", a.attribname AS " + code + "name FROM tc_sku k LEFT JOIN tc_attrib a"
                + " ON a.attribcode = @p0 AND a.attribid = k." + code + " WHERE k.style = @p1 ORDER BY k." + code, code, style);
        }
    }
}
