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
        /// Decimal odds as fractional odds, e.g. 2.5 gives "3/2" and 1.01 gives "1/100": the
        /// smallest denominator (up to 100) that gives the price to within 0.5%.
        /// </summary>
        public static string Fractional(double odd)
        {
            double value = odd - 1;
            if (value <= 0)
                return "0/1";

            int bestNumerator = (int)Math.Round(value * 100);
            int bestDenominator = 100;
            for (int denominator = 1; denominator <= 100; denominator++)
            {
                int numerator = (int)Math.Round(value * denominator);
                if (numerator > 0 && Math.Abs((double)numerator / denominator - value) <= value * 0.005 + 1e-9)
                {
                    bestNumerator = numerator;
                    bestDenominator = denominator;
                    break;
                }
            }

            int divisor = Gcd(bestNumerator, bestDenominator);
            return (bestNumerator / divisor) + "/" + (bestDenominator / divisor);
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
