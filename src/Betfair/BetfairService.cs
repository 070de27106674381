using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace CALTADEX.WindowsApp.Betfair
{
    /// <summary>
    /// The exchange's rules as the program needs them: the price ladder, minimum stakes, region
    /// names and race lengths.
    /// </summary>
    public static class BetfairService
    {
        /// <summary>
        /// Every valid price from 1.01 to 1000, ascending, with the exchange's increments.
        /// </summary>
        public static readonly ArrayList BetfairOdds = CreateOdds();

        private static ArrayList CreateOdds()
        {
            // Upper bound of each band and the price step inside it.
            double[,] bands = { { 2, 0.01 }, { 3, 0.02 }, { 4, 0.05 }, { 6, 0.1 }, { 10, 0.2 }, { 20, 0.5 }, { 30, 1 }, { 50, 2 }, { 100, 5 }, { 1000, 10 } };
            ArrayList odds = new ArrayList();
            double odd = 1.01;
            for (int band = 0; band < bands.GetLength(0); band++)
            {
                while (odd <= bands[band, 0] + 1e-9)
                {
                    odds.Add(Math.Round(odd, 2));
                    odd = Math.Round(odd + bands[band, 1], 2);
                }
                odd = Math.Round(bands[band, 0] + (band + 1 < bands.GetLength(0) ? bands[band + 1, 1] : 0), 2);
            }
            return odds;
        }

        /// <summary>
        /// Index of the price on the ladder (0 for 1.01); a price off the ladder counts as the
        /// nearest one, and prices beyond the ends as the ends.
        /// </summary>
        public static int GetOddIndex(double odd)
        {
            int index = BetfairOdds.BinarySearch(Math.Round(odd, 2));
            if (index >= 0)
                return index;

            index = ~index;
            if (index == 0)
                return 0;
            if (index >= BetfairOdds.Count)
                return BetfairOdds.Count - 1;
            double lower = (double)BetfairOdds[index - 1];
            double upper = (double)BetfairOdds[index];
            return odd - lower <= upper - odd ? index - 1 : index;
        }

        /// <summary>
        /// The price moved by a number of ticks (negative moves down), held at the ladder's ends.
        /// </summary>
        public static double GetOdd(double odd, int ticks)
        {
            int index = GetOddIndex(odd) + ticks;
            index = Math.Max(0, Math.Min(BetfairOdds.Count - 1, index));
            return (double)BetfairOdds[index];
        }

        /// <summary>
        /// The ladder price nearest to a price.
        /// </summary>
        public static double GetRealOdd(double odd)
        {
            return (double)BetfairOdds[GetOddIndex(odd)];
        }

        /// <summary>
        /// The exchange's minimum stake in the account's currency.
        /// </summary>
        public static double GetMinimumStake(string currency)
        {
            switch ((currency ?? string.Empty).ToUpper())
            {
                case "USD": return 4;
                case "AUD": return 5;
                case "CAD": return 6;
                case "SGD": return 6;
                case "HKD": return 25;
                case "DKK":
                case "NOK":
                case "SEK": return 30;
                default: return 2;
            }
        }

        private static readonly Dictionary<string, string> PortugueseCountries = new Dictionary<string, string>
        {
            { "GBR", "Reino Unido" }, { "IRL", "Irlanda" }, { "ESP", "Espanha" }, { "PRT", "Portugal" },
            { "ITA", "Itália" }, { "DEU", "Alemanha" }, { "FRA", "França" }, { "NLD", "Holanda" },
            { "BRA", "Brasil" }, { "USA", "Estados Unidos" }, { "AUS", "Austrália" }, { "ARG", "Argentina" }
        };

        /// <summary>
        /// The country name of a competition region (ISO 3166 alpha-3 code), in English or
        /// Portuguese; "International" and unknown codes come back as given.
        /// </summary>
        public static string GetCountry(string region, bool portuguese)
        {
            if (string.IsNullOrEmpty(region))
                return string.Empty;

            string name;
            if (portuguese && PortugueseCountries.TryGetValue(region.ToUpper(), out name))
                return name;

            foreach (CultureInfo culture in CultureInfo.GetCultures(CultureTypes.SpecificCultures))
            {
                try
                {
                    RegionInfo info = new RegionInfo(culture.Name);
                    if (string.Equals(info.ThreeLetterISORegionName, region, StringComparison.OrdinalIgnoreCase))
                        return info.EnglishName;
                }
                catch (ArgumentException)
                {
                }
            }
            return region;
        }

        /// <summary>
        /// Expected running time in seconds of a race of the given distance ("5f", "1m2f", "2m"),
        /// at about 12.5 seconds a furlong; 0 when the text is no distance.
        /// </summary>
        public static int HasHorseRacingTime(string race)
        {
            Match match = Regex.Match(race ?? string.Empty, @"^(?:(\d+)m)?(?:(\d+)f)?$");
            if (!match.Success || race.Length == 0)
                return 0;

            int furlongs = (match.Groups[1].Success ? int.Parse(match.Groups[1].Value) * 8 : 0) + (match.Groups[2].Success ? int.Parse(match.Groups[2].Value) : 0);
            return (int)Math.Round(furlongs * 12.5);
        }
    }
}
