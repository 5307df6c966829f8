namespace pos.ClientDataModel
{
    /// <summary>
    /// The td_saled_dt table of the local database as a DataSet.
    /// </summary>
    public class td_saled_dtData : SchemaDataSet
    {
        public td_saled_dtData() : base("td_saled_dt")
        {
        }
    }
}
