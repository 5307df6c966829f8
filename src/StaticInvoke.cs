/*
 * Static pass-throughs to the data-access layer's OleDbHelp.DeConStructor and
 * OleDbHelp.NewConstructor; the class itself holds no state.
 */
namespace pos.ClientLogic
{
    public class StaticInvoke
    {
        public StaticInvoke()
        {
        }
        public static void DeConStructor()
        {
            pos.ClientDataAccess.DABase.OleDbHelp.DeConStructor();
        }

        public static void NewConstructor()
        {
            pos.ClientDataAccess.DABase.OleDbHelp.NewConstructor();
        }
    }
}
