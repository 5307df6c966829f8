namespace pos.ClientDataModel
{
    /// <summary>
    /// The sys_parm table of the local database as a DataSet.
    /// </summary>
    public class sys_parmData : SchemaDataSet
    {
        public sys_parmData() : base("sys_parm")
        {
        }
    }
}
