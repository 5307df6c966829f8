namespace pos.ClientDataModel
{
    /// <summary>
    /// The tc_stuff table of the local database as a DataSet.
    /// </summary>
    public class tc_stuffData : SchemaDataSet
    {
        public tc_stuffData() : base("tc_stuff")
        {
        }
    }
}
