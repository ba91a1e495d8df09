/*
 * Builds the static table of known carriers, each tied to a country code (MCC) and a network code
 * (MNC) and tagged with a band family. The table is what GetNetworkInfo searches. CountryList sits
 * beside it as an untyped map, and the tests show it is used for pairs the table lacks, such as
 * 262/250. The order of entries matters: the tests expect a lookup by MCC alone to return the
 * first entry for that code.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO.Ports;
using System.Management;

namespace Utility
{
    public partial class NetworkInfo
    {
        /// <summary>
        /// The field is readonly, so the list object itself never changes; only its contents grow
        /// with each Add. Calling InitCarriers a second time would add every entry again.
        /// </summary>
        private static readonly List<Carrier> CarrierList = new List<Carrier>();
        /// <summary>
        /// A Hashtable compares boxed keys with Equals, so a boxed ushort 262 does not match a
        /// boxed int 262. Lookups must use the same key type as the stored keys.
        /// </summary>
        private static readonly Hashtable CountryList = new Hashtable();

        /// <summary>
        /// Appends the entries in a fixed order. The tests show that the fourth argument is what
        /// NetworkName returns and the third is what Bands returns.
        /// </summary>
        private static void InitCarriers()
        {
            // This is the first entry with MCC 250. The tests expect GetNetworkInfo(250) to return
            // this same object, so placing another 250 entry above it changes that result.
            CarrierList.Add(new Carrier(250, 1, EnumBands.GSM, "MTS", "Mobile TeleSystems", "www.mts.ru"));
            CarrierList.Add(new Carrier(250, 2, EnumBands.GSM, "MegaFon", "MegaFon", "www.megafon.ru"));
            CarrierList.Add(new Carrier(250, 20, EnumBands.GSM, "Tele2", "Tele2 Russia", "www.tele2.ru"));
            CarrierList.Add(new Carrier(250, 99, EnumBands.GSM, "Beeline", "VimpelCom", "www.beeline.ru"));
            // Entries are grouped by MCC only to make the list easy to read. The list has no sort
            // and no key, so only insertion order counts.
            CarrierList.Add(new Carrier(310, 4, EnumBands.CDMA, "Verizon", "Verizon Wireless", "www.verizonwireless.com"));
            CarrierList.Add(new Carrier(310, 16, EnumBands.CDMA, "Cricket", "Cricket Wireless", "www.cricketwireless.com"));
            CarrierList.Add(new Carrier(310, 120, EnumBands.CDMA, "Sprint", "Sprint Corporation", "www.sprint.com"));
            // One operator can appear under several MNCs. Each of those entries carries its own
            // band value, here UMTS at 150 and GSM at 170.
            CarrierList.Add(new Carrier(310, 150, EnumBands.UMTS, "AT&T", "AT&T Mobility", "www.att.com"));
            CarrierList.Add(new Carrier(310, 160, EnumBands.GSM, "T-Mobile", "T-Mobile USA", "www.t-mobile.com"));
            CarrierList.Add(new Carrier(310, 170, EnumBands.GSM, "AT&T", "AT&T Mobility", "www.att.com"));
            CarrierList.Add(new Carrier(234, 10, EnumBands.GSM, "O2", "Telefonica UK", "www.o2.co.uk"));
            CarrierList.Add(new Carrier(234, 15, EnumBands.GSM, "Vodafone", "Vodafone UK", "www.vodafone.co.uk"));
            CarrierList.Add(new Carrier(234, 20, EnumBands.UMTS, "3", "Hutchison 3G UK", "www.three.co.uk"));
            CarrierList.Add(new Carrier(234, 30, EnumBands.GSM, "T-Mobile", "EE", "www.ee.co.uk"));
            CarrierList.Add(new Carrier(234, 33, EnumBands.GSM, "Orange", "EE", "www.ee.co.uk"));
            CarrierList.Add(new Carrier(262, 1, EnumBands.GSM, "T-Mobile", "Telekom Deutschland", "www.telekom.de"));
            CarrierList.Add(new Carrier(262, 2, EnumBands.GSM, "Vodafone", "Vodafone D2", "www.vodafone.de"));
            CarrierList.Add(new Carrier(262, 3, EnumBands.GSM, "E-Plus", "E-Plus Mobilfunk", "www.eplus.de"));
            CarrierList.Add(new Carrier(262, 7, EnumBands.GSM, "O2", "Telefonica Germany", "www.o2online.de"));
            CarrierList.Add(new Carrier(208, 1, EnumBands.GSM, "Orange", "Orange", "www.orange.fr"));
            CarrierList.Add(new Carrier(208, 10, EnumBands.GSM, "SFR", "SFR", "www.sfr.fr"));
            CarrierList.Add(new Carrier(208, 15, EnumBands.UMTS, "Free", "Free Mobile", "www.free.fr"));
            CarrierList.Add(new Carrier(208, 20, EnumBands.GSM, "Bouygues", "Bouygues Telecom", "www.bouyguestelecom.fr"));
            CarrierList.Add(new Carrier(222, 1, EnumBands.GSM, "TIM", "Telecom Italia", "www.tim.it"));
            CarrierList.Add(new Carrier(222, 10, EnumBands.GSM, "Vodafone", "Vodafone Italia", "www.vodafone.it"));
            CarrierList.Add(new Carrier(222, 88, EnumBands.GSM, "Wind", "Wind Telecomunicazioni", "www.wind.it"));
            CarrierList.Add(new Carrier(222, 99, EnumBands.UMTS, "3", "H3G", "www.tre.it"));
            CarrierList.Add(new Carrier(255, 1, EnumBands.GSM, "Vodafone", "VF Ukraine", "www.vodafone.ua"));
            CarrierList.Add(new Carrier(255, 3, EnumBands.GSM, "Kyivstar", "Kyivstar", "www.kyivstar.ua"));
            CarrierList.Add(new Carrier(255, 6, EnumBands.GSM, "lifecell", "Astelit", "www.lifecell.ua"));
            // Bands are set per entry, not per country, so a CDMA network can sit among GSM
            // networks of the same MCC.
            CarrierList.Add(new Carrier(255, 23, EnumBands.CDMA, "CDMA Ukraine", "Intertelecom", "www.cdma.ua"));
            CarrierList.Add(new Carrier(302, 220, EnumBands.UMTS, "Telus", "TELUS Mobility", "www.telus.com"));
            CarrierList.Add(new Carrier(440, 10, EnumBands.UMTS, "docomo", "NTT DoCoMo", "www.nttdocomo.co.jp"));
            CarrierList.Add(new Carrier(440, 20, EnumBands.UMTS, "SoftBank", "SoftBank Mobile", "www.softbank.jp"));
            CarrierList.Add(new Carrier(450, 5, EnumBands.CDMA, "SKTelecom", "SK Telecom", "www.sktelecom.com"));
            CarrierList.Add(new Carrier(450, 8, EnumBands.UMTS, "olleh", "KT", "www.kt.com"));
            // MNC 0 is a real code here, not a missing value. Every MNC must fit the byte that
            // Program passes in, so the range is 0 to 255.
            CarrierList.Add(new Carrier(460, 0, EnumBands.GSM, "China Mobile", "China Mobile", "www.chinamobileltd.com"));
            CarrierList.Add(new Carrier(460, 1, EnumBands.GSM, "China Unicom", "China Unicom", "www.chinaunicom.com.cn"));
            CarrierList.Add(new Carrier(460, 3, EnumBands.CDMA, "China Telecom", "China Telecom", "www.chinatelecom.com.cn"));
        }
    }
}
