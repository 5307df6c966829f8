namespace pos.ClientDataModel
{
    /// <summary>
    /// The sys_user table of the local database as a DataSet.
    /// </summary>
    public class sys_userData : SchemaDataSet
    {
        public sys_userData() : base("sys_user")
        {
        }
    }
}
