namespace pos.ClientDataModel
{
    /// <summary>
    /// The td_saled_dt1 table of the local database as a DataSet.
    /// </summary>
    public class td_saled_dt1Data : SchemaDataSet
    {
        public td_saled_dt1Data() : base("td_saled_dt1")
        {
        }
    }
}
