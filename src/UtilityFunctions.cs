using System;
using System.Net;
using System.Runtime.InteropServices;

namespace QuaroTro
{
    /// <summary>
    /// Helpers shared by the printer classes and the forms.
    /// </summary>
    public static class UtilityFunctions
    {
        /// <summary>
        /// Copies raw bytes into a sequential, packed structure (no byte order change).
        /// </summary>
        public static T BytesToStruct<T>(byte[] bytes) where T : struct
        {
            GCHandle handle = GCHandle.Alloc(bytes, GCHandleType.Pinned);
            try
            {
                return (T)Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(T));
            }
            finally
            {
                handle.Free();
            }
        }

        /// <summary>
        /// True when the host of the product's web site answers within the given number of
        /// milliseconds.
        /// </summary>
        public static bool CheckForInternetConnection(int timeoutMs)
        {
            try
            {
                var site = new Uri(Properties.Settings1.Default.OEMWebSiteInfo);
                var request = (HttpWebRequest)WebRequest.Create(site.GetLeftPart(UriPartial.Authority));
                request.Timeout = timeoutMs;
                request.Method = "HEAD";
                using (request.GetResponse())
                {
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
