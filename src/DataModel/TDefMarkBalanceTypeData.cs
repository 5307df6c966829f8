namespace pos.ClientDataModel
{
    /// <summary>
    /// The TDefMarkBalanceType table of the local database as a DataSet.
    /// </summary>
    public class TDefMarkBalanceTypeData : SchemaDataSet
    {
        public TDefMarkBalanceTypeData() : base("TDefMarkBalanceType")
        {
        }
    }
}
