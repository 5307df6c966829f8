namespace pos.ClientDataModel
{
    /// <summary>
    /// The TDefDisTypeYS table of the local database as a DataSet.
    /// </summary>
    public class TDefDisTypeYSData : SchemaDataSet
    {
        public TDefDisTypeYSData() : base("TDefDisTypeYS")
        {
        }
    }
}
