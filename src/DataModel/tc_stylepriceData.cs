namespace pos.ClientDataModel
{
    /// <summary>
    /// The tc_styleprice table of the local database as a DataSet.
    /// </summary>
    public class tc_stylepriceData : SchemaDataSet
    {
        public tc_stylepriceData() : base("tc_styleprice")
        {
        }
    }
}
