namespace pos.ClientDataModel
{
    /// <summary>
    /// The TDefPosDisSku table of the local database as a DataSet.
    /// </summary>
    public class TDefPosDisSkuData : SchemaDataSet
    {
        public TDefPosDisSkuData() : base("TDefPosDisSku")
        {
        }
    }
}
