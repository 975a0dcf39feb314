// Stand-in for the QuaroTro PE licence and its USB dongle, which cannot be had here. It always
// refuses: no licence is found and no licence can be moved between the computer and a dongle.
namespace QuaroTro
{
    /// <summary>
    /// The PE licence check. Declared in namespace QuaroTro so that it is used in place of
    /// System.ComponentModel.LicenseManager.
    /// </summary>
    public static class LicenseManager
    {
        /// <summary>
        /// Whether a PE licence is installed for the program in this folder: never, here.
        /// </summary>
        public static bool IsLicenseFound(string applicationFolder)
        {
            return false;
        }

        /// <summary>
        /// Moves a licence from the USB dongle to this computer: fails, there is no dongle.
        /// </summary>
        public static bool Transfer_USBtoPC(string applicationFolder)
        {
            return false;
        }

        /// <summary>
        /// Moves this computer's licence to the USB dongle: fails, there is no dongle.
        /// </summary>
        public static bool Transfer_PCtoUSB(string applicationFolder)
        {
            return false;
        }
    }
}
