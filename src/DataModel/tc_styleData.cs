namespace pos.ClientDataModel
{
    /// <summary>
    /// The tc_style table of the local database as a DataSet.
    /// </summary>
    public class tc_styleData : SchemaDataSet
    {
        public tc_styleData() : base("tc_style")
        {
        }
    }
}
