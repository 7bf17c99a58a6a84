using System.Globalization;
using System.Threading;

namespace SoltaRio.Util
{
    /// <summary>
    /// Gets and sets the UI language of the program
    /// </summary>
    public static class ClsCultureUtil
    {
        #region メソッド
        /// <summary>
        /// Gets the UI culture.
        /// </summary>
        /// <returns>UI culture</returns>
        public static CultureInfo GetUICulture()
        {
            return Thread.CurrentThread.CurrentUICulture;
        }

        /// <summary>
        /// Sets the UI culture used for the screens and messages. The formatting culture
        /// (CurrentCulture) is left as it is; callers pass GetUICulture() where they need it.
        /// </summary>
        /// <param name="culture">UI culture</param>
        public static void SetUICulture(CultureInfo culture)
        {
            Thread.CurrentThread.CurrentUICulture = culture;
            // Fixing the resource culture keeps messages built on worker threads in this language.
            Resource.Application.Culture = culture;
        }
        #endregion
    }
}
