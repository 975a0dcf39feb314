/*
 * Returns resource strings by ID through one shared instance whose ResManager must be set first,
 * giving "Unknown" when a lookup throws.
 */
using System.Text;

namespace QuaroTro
{
    public class StringHandlerST
    {
        private System.Resources.ResourceManager _resManager;
        public System.Resources.ResourceManager ResManager
        {
            set { _resManager = value; }
            get { return _resManager; }
        }

        private static readonly StringHandlerST instance = new StringHandlerST();
        public static StringHandlerST Instance
        {
            get
            {
                return instance;
            }
        }
        public string GetString(string sID)
        {
            try
            {
                // An unset ResManager throws here and yields "Unknown", while a missing key
                // returns null instead.
                return _resManager.GetString(sID);
            }
            catch
            {
                return "Unknown";
            }
        }

    }
}
