using pos.ClientDataAccess.DABase;
using pos.ClientDataModel;

namespace pos.ClientDataAccess
{
    /// <summary>
    /// Data access for the styles (tc_style). Attribute names are rows of tc_attrib.
    /// </summary>
    public class tc_styleDA : DataAccessBase<tc_styleData>
    {
        public tc_styleDA()
        {
        }

        public tc_styleDA(bool useShared) : base(useShared)
        {
        }

        /// <summary>
        /// The style of the sku.
        /// </summary>
        public tc_styleData GetDataBySku(string sku)
        {
            return Fill("SELECT s.* FROM tc_style s JOIN tc_sku k ON k.style = s.style WHERE k.sku = @p0", sku);
        }

        public tc_styleData GetDataByStyle(string style)
        {
            return Fill("SELECT * FROM tc_style WHERE style = @p0", style);
        }

        /// <summary>
        /// The styles whose style or stylename contains the text.
        /// </summary>
        public tc_styleData GetDataByVagueText(string vstyle)
        {
            return Fill("SELECT * FROM tc_style WHERE instr(style, @p0) > 0 OR instr(stylename, @p0) > 0 ORDER BY style", vstyle);
        }

        /// <summary>
        /// The name of attribute value id of attribute code; null when there is none.
        /// </summary>
        public string GetArrtibName(string ArrtibCode, string ArrtibId)
        {
            return (string)Scalar("SELECT attribname FROM tc_attrib WHERE attribcode = @p0 AND attribid = @p1", ArrtibCode, ArrtibId);
        }
    }
}
