using System;
using System.Linq;

namespace CALTADEX.WindowsApp.Util
{
    /// <summary>
    /// Text helpers: fractional odds and team-name matching against the live-score feed.
    /// </summary>
    public static class ToolKit
    {
        /// <summary>
        /// Decimal odds as fractional odds in lowest terms, e.g. 2.5 gives "3/2" and 1.01 gives
        /// "1/100" (exchange prices have two decimals).
        /// </summary>
        public static string Fractional(double odd)
        {
            int numerator = (int)Math.Round((odd - 1) * 100);
            if (numerator <= 0)
                return "0/1";

            int divisor = Gcd(numerator, 100);
            return (numerator / divisor) + "/" + (100 / divisor);
        }

        /// <summary>
        /// True when two team (or player) names name the same side: equal once case, accents
        /// aside, punctuation and spacing are ignored, or one holds the other. For tennis
        /// ("2") the surnames are compared.
        /// </summary>
        public static bool CompareTeams(string eventTypeId, string teamA, string teamB)
        {
            if (string.IsNullOrEmpty(teamA) || string.IsNullOrEmpty(teamB))
                return false;

            if (eventTypeId == "2")
            {
                teamA = teamA.Trim().Split(' ').Last();
                teamB = teamB.Trim().Split(' ').Last();
            }

            string a = Normalize(teamA);
            string b = Normalize(teamB);
            if (a.Length == 0 || b.Length == 0)
                return false;
            return a == b || a.Contains(b) || b.Contains(a);
        }

        private static string Normalize(string name)
        {
            string decomposed = name.ToLowerInvariant().Normalize(System.Text.NormalizationForm.FormD);
            return new string(decomposed.Where(char.IsLetterOrDigit).ToArray());
        }

        private static int Gcd(int a, int b)
        {
            return b == 0 ? a : Gcd(b, a % b);
        }
    }
}
