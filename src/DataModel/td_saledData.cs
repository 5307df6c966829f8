namespace pos.ClientDataModel
{
    /// <summary>
    /// The td_saled table of the local database as a DataSet.
    /// </summary>
    public class td_saledData : SchemaDataSet
    {
        public td_saledData() : base("td_saled")
        {
        }
    }
}
