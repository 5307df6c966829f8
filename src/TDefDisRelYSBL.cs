/*
 * Forwards reads to TDefDisRelYSDA, opening a new instance per call and disposing it afterwards.
 */
using pos.ClientDataAccess;
using pos.ClientDataModel;

namespace pos.ClientLogic
{
    public class TDefDisRelYSBL
    {
        public TDefDisRelYSBL()
        {
        }


        public TDefDisRelYSData GetDataAll()
        {
            using (TDefDisRelYSDA da = new TDefDisRelYSDA())
            {
                return da.GetDataAll();
            }
        }

        /// <summary>
        /// Despite sharing the name GetDataAll, this overload calls GetDataByDisType with the given
        /// id.
        /// </summary>
        public TDefDisRelYSData GetDataAll(string disTypeId)
        {
            using (TDefDisRelYSDA da = new TDefDisRelYSDA())
            {
                return da.GetDataByDisType(disTypeId);
            }
        }
    }
}
