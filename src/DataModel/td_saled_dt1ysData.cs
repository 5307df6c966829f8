namespace pos.ClientDataModel
{
    /// <summary>
    /// The td_saled_dt1ys table of the local database as a DataSet.
    /// </summary>
    public class td_saled_dt1ysData : SchemaDataSet
    {
        public td_saled_dt1ysData() : base("td_saled_dt1ys")
        {
        }
    }
}
