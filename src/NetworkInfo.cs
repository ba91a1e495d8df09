/*
 * Looks up carrier and country details by MCC and MNC number. A static constructor fills a carrier
 * table and a number-to-country-name table once, before any lookup. Both GetNetworkInfo overloads
 * scan the carrier table in order and return the first matching entry. When the two-number
 * overload finds no carrier, it builds a new Carrier named after the country for that MCC, or
 * after the MCC's digits if the country lookup fails. The one-number overload has no such fallback
 * and returns null instead.
 */
using System.Collections;
using System.Collections.Generic;

namespace Utility
{
    public partial class NetworkInfo
    {
        /// <summary>
        /// Every member has an explicit number, so a band stored or compared as an integer keeps
        /// its meaning even if members are reordered or new ones are inserted.
        /// </summary>
        public enum EnumBands
        {
            GSM = 0,
            CDMA = 1,
            /// <summary>
            /// The two-number GetNetworkInfo gives this value to the carriers it makes up when
            /// nothing in the carrier table matches.
            /// </summary>
            Unknown = 2,
            NONE = 3,
            iDEN = 4,
            TETRA = 5,
            MVNO = 6,
            TDMA = 7,
            GSMandCDMA = 8,
            Sattelite = 9,
            GSMR = 10,
            UMTS = 11,
            PGSM = 12
        };
        /// <summary>
        /// Plain record of one network with public, writable fields. Lookups hand out the stored
        /// object itself, not a copy, so changing a returned Carrier's fields changes what later
        /// lookups return.
        /// </summary>
        public class Carrier
        {
            public ushort MCC;
            /// <summary>
            /// Held as ushort, but the two-number GetNetworkInfo takes its MNC as a byte, so only
            /// entries with MNC 0 to 255 can be matched there.
            /// </summary>
            public ushort MNC;
            public EnumBands Bands;
            public string NetworkName;
            public string OperatorName;
            public string SiteLink;

            /// <summary>
            /// Copies each argument into the field of the same name with no checks, so null names
            /// or links pass straight through.
            /// </summary>
            public Carrier(ushort mcc, ushort mnc, EnumBands bands, string networkName, string operatorName, string siteLink)
            {
                MCC = mcc;
                MNC = mnc;
                Bands = bands;
                NetworkName = networkName;
                OperatorName = operatorName;
                SiteLink = siteLink;
            }
        }

        /// <summary>
        /// Fills CountryList with int keys and country names. Some countries appear under several
        /// keys, for example India under 404 and 405 and Japan under 440 and 441, so the table maps
        /// number to name, not name to number. The static constructor calls this after
        /// InitCarriers.
        /// </summary>
        private static void InitCountryes()
        {
            CountryList.Add(289, "Abkhazia");
            CountryList.Add(412, "Afganistan");
            CountryList.Add(276, "Albania");
            CountryList.Add(603, "Algeria");
            CountryList.Add(544, "American Samoa");
            CountryList.Add(213, "Andorra");
            CountryList.Add(631, "Angola");
            CountryList.Add(365, "Anguilla");
            CountryList.Add(344, "Antigua and Barbuda");
            CountryList.Add(722, "Argentina");
            CountryList.Add(283, "Armenia");
            CountryList.Add(363, "Aruba");
            CountryList.Add(505, "Australia");
            CountryList.Add(232, "Austria");
            CountryList.Add(400, "Azerbaijan");
            CountryList.Add(364, "Bahamas");
            CountryList.Add(426, "Bahrain");
            CountryList.Add(470, "Bangladesh");
            CountryList.Add(342, "Barbados");
            CountryList.Add(257, "Belarus");
            CountryList.Add(206, "Belgium");
            CountryList.Add(702, "Belize");
            CountryList.Add(616, "Benin");
            CountryList.Add(350, "Bermuda");
            CountryList.Add(402, "Bhutan");
            CountryList.Add(736, "Bolivia");
            CountryList.Add(218, "Bosnia and Herzegovina");
            CountryList.Add(652, "Botswana");
            CountryList.Add(724, "Brazil");
            CountryList.Add(348, "British Virgin Islands");
            CountryList.Add(528, "Brunei Darussalam");
            CountryList.Add(284, "Bulgaria");
            CountryList.Add(613, "Burkina Faso");
            CountryList.Add(642, "Burundi");
            CountryList.Add(456, "Cambodia");
            CountryList.Add(624, "Cameroon");
            CountryList.Add(302, "Canada");
            CountryList.Add(625, "Cape Verde");
            CountryList.Add(346, "Cayman Islands");
            CountryList.Add(623, "Central African Republic");
            CountryList.Add(622, "Chad");
            CountryList.Add(730, "Chile");
            CountryList.Add(460, "China");
            CountryList.Add(732, "Colombia");
            CountryList.Add(654, "Comoros and Mayotte");
            CountryList.Add(548, "Cook Islands");
            CountryList.Add(712, "Costa Rica");
            CountryList.Add(612, "C\u00f4te d'Ivoire");
            CountryList.Add(219, "Croatia");
            CountryList.Add(368, "Cuba");
            CountryList.Add(280, "Cyprus");
            CountryList.Add(230, "Czech Rep.");
            CountryList.Add(630, "Democratic Republic of the Congo");
            CountryList.Add(238, "Denmark");
            CountryList.Add(638, "Djibouti");
            CountryList.Add(366, "Dominica");
            CountryList.Add(370, "Dominican Republic");
            CountryList.Add(740, "Ecuador");
            CountryList.Add(602, "Egypt");
            CountryList.Add(706, "El Salvador");
            CountryList.Add(627, "Equatorial Guinea");
            CountryList.Add(657, "Eritrea");
            CountryList.Add(248, "Estonia");
            CountryList.Add(636, "Ethiopia");
            CountryList.Add(750, "Falkland Islands");
            CountryList.Add(288, "Faroe Islands");
            CountryList.Add(542, "Fiji");
            CountryList.Add(244, "Finland");
            CountryList.Add(208, "France");
            CountryList.Add(742, "French Guiana");
            CountryList.Add(547, "French Polynesia");
            CountryList.Add(628, "Gabon");
            CountryList.Add(607, "Gambia");
            CountryList.Add(282, "Georgia");
            CountryList.Add(262, "Germany");
            CountryList.Add(620, "Ghana");
            CountryList.Add(266, "Gibraltar");
            CountryList.Add(202, "Greece");
            CountryList.Add(290, "Greenland");
            CountryList.Add(352, "Grenada");
            CountryList.Add(535, "Guam (US)");
            CountryList.Add(704, "Guatemala");
            CountryList.Add(611, "Guinea");
            CountryList.Add(632, "Guinea-Bissau");
            CountryList.Add(738, "Guyana");
            CountryList.Add(372, "Haiti");
            CountryList.Add(708, "Honduras");
            CountryList.Add(454, "Hongkong, China");
            CountryList.Add(216, "Hungary");
            CountryList.Add(274, "Iceland");
            CountryList.Add(404, "India");
            // A second key for the same name, so a lookup with either 404 or 405 yields India.
            CountryList.Add(405, "India");
            CountryList.Add(510, "Indonesia");
            CountryList.Add(901, "International");
            CountryList.Add(432, "Iran");
            CountryList.Add(418, "Iraq");
            CountryList.Add(272, "Ireland");
            CountryList.Add(425, "Israel");
            CountryList.Add(222, "Italy");
            CountryList.Add(338, "Jamaica");
            CountryList.Add(440, "Japan");
            CountryList.Add(441, "Japan");
            CountryList.Add(416, "Jordan");
            CountryList.Add(401, "Kazakhstan");
            CountryList.Add(639, "Kenya");
            CountryList.Add(545, "Kiribati");
            CountryList.Add(467, "Korea (North)");
            CountryList.Add(450, "Korea (South)");
            CountryList.Add(419, "Kuwait");
            CountryList.Add(437, "Kyrqyzstan");
            CountryList.Add(457, "Laos");
            CountryList.Add(247, "Latvia");
            CountryList.Add(415, "Lebanon");
            CountryList.Add(651, "Lesotho");
            CountryList.Add(618, "Liberia");
            CountryList.Add(606, "Libya");
            CountryList.Add(295, "Liechtenstein");
            CountryList.Add(246, "Lithuania");
            CountryList.Add(270, "Luxembourg");
            CountryList.Add(455, "Macao China");
            CountryList.Add(294, "Macedonia");
            CountryList.Add(646, "Madagascar");
            CountryList.Add(650, "Malawi");
            CountryList.Add(502, "Malaysia");
            CountryList.Add(472, "Maldives");
            CountryList.Add(610, "Mali");
            CountryList.Add(278, "Malta");
            CountryList.Add(551, "Marshall Islands");
            CountryList.Add(340, "Martinique & Guadeloupe");
            CountryList.Add(609, "Mauritania");
            CountryList.Add(617, "Mauritius");
            CountryList.Add(334, "Mexico");
            CountryList.Add(550, "Micronesia");
            CountryList.Add(259, "Moldova");
            CountryList.Add(212, "Monaco");
            CountryList.Add(428, "Mongolia");
            CountryList.Add(297, "Montenegro");
            CountryList.Add(354, "Montserrat");
            CountryList.Add(604, "Morocco");
            CountryList.Add(643, "Mozambique");
            CountryList.Add(414, "Myanmar");
            CountryList.Add(649, "Namibia");
            CountryList.Add(536, "Nauru");
            CountryList.Add(429, "Nepal");
            CountryList.Add(204, "Netherlands");
            CountryList.Add(362, "Netherlands Antilles");
            CountryList.Add(546, "New Caledonia");
            CountryList.Add(530, "New Zealand");
            CountryList.Add(710, "Nicaraqua");
            CountryList.Add(614, "Niger");
            CountryList.Add(621, "Nigeria");
            CountryList.Add(534, "Northern Mariana Islands (US)");
            CountryList.Add(242, "Norway");
            CountryList.Add(422, "Oman");
            CountryList.Add(410, "Pakistan");
            CountryList.Add(552, "Palau");
            CountryList.Add(423, "Palestine");
            CountryList.Add(714, "Panama");
            CountryList.Add(537, "Papua New Guinea");
            CountryList.Add(744, "Paraquay");
            CountryList.Add(716, "Peru");
            CountryList.Add(515, "Philippines");
            CountryList.Add(260, "Poland");
            CountryList.Add(268, "Portugal");
            CountryList.Add(330, "Puerto Rico (US)");
            CountryList.Add(427, "Quatar");
            CountryList.Add(629, "Republic of Congo");
            CountryList.Add(647, "Reunion");
            CountryList.Add(226, "Romania");
            CountryList.Add(250, "Russian Federation");
            CountryList.Add(635, "Rwanda");
            CountryList.Add(356, "Saint Kitts and Nevis");
            CountryList.Add(358, "Saint Lucia");
            CountryList.Add(308, "Saint Pierre and Miquelon");
            CountryList.Add(360, "Saint Vincent and the Grenadines");
            CountryList.Add(549, "Samoa");
            CountryList.Add(292, "San Marino");
            CountryList.Add(626, "Sao Tome and Principe");
            CountryList.Add(420, "Saudi Arabia");
            CountryList.Add(608, "Senegal");
            CountryList.Add(220, "Serbia");
            CountryList.Add(633, "Seychelles");
            CountryList.Add(619, "Sierra Leone");
            CountryList.Add(525, "Singapore");
            CountryList.Add(231, "Slovakia");
            CountryList.Add(293, "Slovenia");
            CountryList.Add(540, "Solomon Islands");
            CountryList.Add(637, "Somalia");
            CountryList.Add(655, "South Africa");
            CountryList.Add(659, "South Sudan");
            CountryList.Add(214, "Spain");
            CountryList.Add(413, "Sri Lanka");
            CountryList.Add(634, "Sudan");
            CountryList.Add(746, "Suriname");
            CountryList.Add(653, "Swaziland");
            CountryList.Add(240, "Sweden");
            CountryList.Add(228, "Switzerland");
            CountryList.Add(417, "Syrian Arab Republic");
            CountryList.Add(466, "Taiwan");
            CountryList.Add(436, "Tajikistan");
            CountryList.Add(640, "Tanzania");
            CountryList.Add(520, "Thailand");
            CountryList.Add(514, "Timor-Leste (East Timor)");
            CountryList.Add(615, "Togo");
            CountryList.Add(539, "Tonga");
            CountryList.Add(374, "Trinidad and Tobago");
            CountryList.Add(605, "Tunisia");
            CountryList.Add(286, "Turkey");
            CountryList.Add(438, "Turkmenistan");
            CountryList.Add(376, "Turks and Caicos Islands (UK)");
            CountryList.Add(641, "Uganda");
            CountryList.Add(234, "UK");
            CountryList.Add(235, "UK");
            CountryList.Add(255, "Ukraine");
            CountryList.Add(424, "United Arab Emirates");
            CountryList.Add(430, "United Arab Emirates");
            CountryList.Add(431, "United Arab Emirates");
            // United States is spread over several keys in this table: 310 and 316 here and 311
            // below.
            CountryList.Add(310, "United States");
            CountryList.Add(316, "United States");
            CountryList.Add(-1, "Unknown destination");
            CountryList.Add(311, "Unted States");
            CountryList.Add(748, "Uruguay");
            CountryList.Add(332, "US Virgin Islands");
            CountryList.Add(434, "Uzbekistan");
            CountryList.Add(541, "Vanuatu");
            CountryList.Add(225, "Vatican City State");
            CountryList.Add(734, "Venezuela");
            CountryList.Add(452, "Vietnam");
            CountryList.Add(543, "Wallis and Futuna (France)");
            CountryList.Add(421, "Yemen");
            CountryList.Add(645, "Zambia");
            CountryList.Add(648, "Zimbabwe");
        }

        /// <summary>
        /// Runs once, before the first use of any static member of NetworkInfo, so both tables are
        /// filled before either GetNetworkInfo overload reads them.
        /// </summary>
        static NetworkInfo()
        {
            // Fills the carrier table that both overloads search.
            InitCarriers();
            InitCountryes();
        }

        /// <summary>
        /// Returns a carrier for the exact MCC and MNC pair, or a new placeholder when no pair
        /// matches; this overload never returns null. Example: if no carrier matches 262 and the
        /// given MNC, the result carries Germany as both network and operator name with band
        /// Unknown.
        /// </summary>
        public static Carrier GetNetworkInfo(ushort mcc, byte mnc)
        {
            // Linear scan in table order; the first entry with both numbers equal wins, so later
            // duplicates of a pair are never returned.
            foreach (Carrier c in CarrierList)
            {
                // The byte MNC widens to compare with the ushort field, so the pair must match
                // exactly on both numbers.
                if (c.MCC == mcc && c.MNC == mnc)
                    return c;
            }
            // Reached only when no carrier matched; the name is derived from the MCC alone.
            string country;
            try
            {
                // CountryList keys are int, so the ushort MCC is widened to int for the lookup.
                country = CountryList[(int)mcc].ToString();
            }
            catch
            {
                // Any exception from the lookup, such as from an MCC with no entry, is swallowed
                // and the decimal MCC is used instead. Example: MCC 999 has no entry above, so the
                // name becomes 999.
                country = mcc.ToString();
            }
            // Builds a new Carrier on each call and does not add it to CarrierList, so repeated
            // misses give separate objects with equal contents. The country text fills both name
            // fields.
            return new Carrier(mcc, mnc, EnumBands.Unknown, country, country, "www.carrier-info.example");
        }

        /// <summary>
        /// Matches on MCC only and returns the first carrier in table order with that number, which
        /// is just one of possibly several networks in that country.
        /// </summary>
        public static Carrier GetNetworkInfo(ushort mcc)
        {
            foreach (Carrier c in CarrierList)
            {
                // The MNC is ignored here, so which carrier comes back depends solely on the order
                // of entries in CarrierList.
                if (c.MCC == mcc)
                    return c;
            }
            // Unlike the two-number overload there is no country fallback, so callers must handle
            // null for any MCC without a carrier entry.
            return null;
        }
    }
}
