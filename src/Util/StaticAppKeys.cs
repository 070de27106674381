namespace CALTADEX.WindowsApp.Util
{
    /// <summary>
    /// Application-wide switches fixed at build time.
    /// </summary>
    public static class StaticAppKeys
    {
        /// <summary>
        /// When set, errors are also reported to the vendor's web service (BaseForm.AddErrorToList).
        /// </summary>
        public static bool ReportLog = false;
    }
}
