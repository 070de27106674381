/*
 * Keeps one application-wide culture in a static field, which starts as the invariant culture.
 * LoadApplicationCulture or LoadApplicationCurrency replace that field and force comma decimal and
 * dot group separators. SetThreadCulture and SetCurrentThreadCulture then copy it onto threads, so
 * a thread only sees a later load if one of them is called again.
 */
using System;
using System.Globalization;
using System.Threading;

namespace CALTADEX.WindowsApp.Util
{
    public class CultureManager
    {
        #region Initilizations

        private static CultureInfo _currentCulture = CultureInfo.InvariantCulture;

        #endregion Initilizations

        #region Properties

        public static CultureInfo CurrentCulture
        {
            get
            {
                return _currentCulture;
            }
        }

        #endregion Properties

        #region Methods

        public static void LoadApplicationCulture(String cultureName)
        {
            CultureInfo newCulture = new CultureInfo(cultureName);
            // The chained assignments put a comma in all three decimal separators, so 1234.5
            // formats as "1.234,5".
            newCulture.NumberFormat.CurrencyDecimalSeparator = newCulture.NumberFormat.NumberDecimalSeparator = newCulture.NumberFormat.PercentDecimalSeparator = ",";
            newCulture.NumberFormat.CurrencyGroupSeparator = newCulture.NumberFormat.NumberGroupSeparator = newCulture.NumberFormat.PercentGroupSeparator = ".";

            _currentCulture = newCulture;
        }

        public static void LoadApplicationCurrency(String currencyCode)
        {
            CultureInfo newCulture = CurrentCulture.Clone() as CultureInfo;
            // The number settings come from the calling thread's current culture, not from
            // _currentCulture. Cloning gives writable copies, since changing a read-only
            // NumberFormatInfo throws.
            System.Globalization.NumberFormatInfo newNumberFormat = System.Globalization.NumberFormatInfo.CurrentInfo.Clone() as System.Globalization.NumberFormatInfo;
            
            newNumberFormat.CurrencySymbol = GetCurrencySymbol(currencyCode);
            newNumberFormat.CurrencyDecimalSeparator = newNumberFormat.NumberDecimalSeparator = newNumberFormat.PercentDecimalSeparator = ",";
            newNumberFormat.CurrencyGroupSeparator = newNumberFormat.NumberGroupSeparator = newNumberFormat.PercentGroupSeparator = ".";
                
            newCulture.NumberFormat = newNumberFormat;

            _currentCulture = newCulture;
        }

        private static string GetCurrencySymbol(string currencyCode)
        {
            try
            {
                // Returns the symbol of the first region whose ISO code matches. The match is
                // case-sensitive, so "usd" finds nothing.
                foreach (CultureInfo ci in CultureInfo.GetCultures(CultureTypes.SpecificCultures))
                {
                    RegionInfo ri = new RegionInfo(ci.Name);
                    if (ri.ISOCurrencySymbol == currencyCode)
                        return ri.CurrencySymbol;
                }
                // The euro sign is the fallback when no region matches or when any step throws.
                return "€";
            }
            catch
            {
                return "€";
            }
        }

        public static void SetThreadCulture(Thread thread)
        {
            // Both the formatting culture and the UI culture get the same object, and only the
            // given thread changes.
            thread.CurrentCulture = _currentCulture;
            thread.CurrentUICulture = _currentCulture;
        }

        public static void SetCurrentThreadCulture()
        {
            SetThreadCulture(Thread.CurrentThread);
        }

        #endregion Methods
    }
}
