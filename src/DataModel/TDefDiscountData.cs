namespace pos.ClientDataModel
{
    /// <summary>
    /// The TDefDiscount table of the local database as a DataSet.
    /// </summary>
    public class TDefDiscountData : SchemaDataSet
    {
        public TDefDiscountData() : base("TDefDiscount")
        {
        }
    }
}
