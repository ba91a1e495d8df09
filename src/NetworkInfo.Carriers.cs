using System.Collections;
using System.Collections.Generic;
using System.IO.Ports;
using System.Management;

namespace Utility
{
    public partial class NetworkInfo
    {
        /// <summary>
        /// Readonly fixes the reference only; list contents can still change.
        /// </summary>
        private static readonly List<Carrier> List = new List<Carrier>();
        /// <summary>
        /// Non-generic Hashtable, so lookups return object and need casting.
        /// </summary>
        private static readonly Hashtable CountryList = new Hashtable();

        private static void InitCarriers()
        {
            List.Add(new Carrier(250, 1, EnumBands.GSM, "MTS", "Mobile TeleSystems", "www.mts.ru"));
            List.Add(new Carrier(250, 2, EnumBands.GSM, "MegaFon", "MegaFon", "www.megafon.ru"));
            List.Add(new Carrier(250, 20, EnumBands.GSM, "Tele2", "Tele2 Russia", "www.tele2.ru"));
            List.Add(new Carrier(250, 99, EnumBands.GSM, "Beeline", "VimpelCom", "www.beeline.ru"));
            List.Add(new Carrier(310, 4, EnumBands.CDMA, "Verizon", "Verizon Wireless", "www.verizonwireless.com"));
            List.Add(new Carrier(310, 16, EnumBands.CDMA, "Cricket", "Cricket Wireless", "www.cricketwireless.com"));
            List.Add(new Carrier(310, 120, EnumBands.CDMA, "Sprint", "Sprint Corporation", "www.sprint.com"));
            List.Add(new Carrier(310, 150, EnumBands.UMTS, "AT&T", "AT&T Mobility", "www.att.com"));
            List.Add(new Carrier(310, 160, EnumBands.GSM, "T-Mobile", "T-Mobile USA", "www.t-mobile.com"));
            List.Add(new Carrier(310, 170, EnumBands.GSM, "AT&T", "AT&T Mobility", "www.att.com"));
            List.Add(new Carrier(234, 10, EnumBands.GSM, "O2", "Telefonica UK", "www.o2.co.uk"));
            List.Add(new Carrier(234, 15, EnumBands.GSM, "Vodafone", "Vodafone UK", "www.vodafone.co.uk"));
            List.Add(new Carrier(234, 20, EnumBands.UMTS, "3", "Hutchison 3G UK", "www.three.co.uk"));
            List.Add(new Carrier(234, 30, EnumBands.GSM, "T-Mobile", "EE", "www.ee.co.uk"));
            List.Add(new Carrier(234, 33, EnumBands.GSM, "Orange", "EE", "www.ee.co.uk"));
            List.Add(new Carrier(262, 1, EnumBands.GSM, "T-Mobile", "Telekom Deutschland", "www.telekom.de"));
            List.Add(new Carrier(262, 2, EnumBands.GSM, "Vodafone", "Vodafone D2", "www.vodafone.de"));
            List.Add(new Carrier(262, 3, EnumBands.GSM, "E-Plus", "E-Plus Mobilfunk", "www.eplus.de"));
            List.Add(new Carrier(262, 7, EnumBands.GSM, "O2", "Telefonica Germany", "www.o2online.de"));
            List.Add(new Carrier(208, 1, EnumBands.GSM, "Orange", "Orange", "www.orange.fr"));
            List.Add(new Carrier(208, 10, EnumBands.GSM, "SFR", "SFR", "www.sfr.fr"));
            List.Add(new Carrier(208, 15, EnumBands.UMTS, "Free", "Free Mobile", "www.free.fr"));
            List.Add(new Carrier(208, 20, EnumBands.GSM, "Bouygues", "Bouygues Telecom", "www.bouyguestelecom.fr"));
            List.Add(new Carrier(222, 1, EnumBands.GSM, "TIM", "Telecom Italia", "www.tim.it"));
            List.Add(new Carrier(222, 10, EnumBands.GSM, "Vodafone", "Vodafone Italia", "www.vodafone.it"));
            List.Add(new Carrier(222, 88, EnumBands.GSM, "Wind", "Wind Telecomunicazioni", "www.wind.it"));
            List.Add(new Carrier(222, 99, EnumBands.UMTS, "3", "H3G", "www.tre.it"));
            List.Add(new Carrier(255, 1, EnumBands.GSM, "Vodafone", "VF Ukraine", "www.vodafone.ua"));
            List.Add(new Carrier(255, 3, EnumBands.GSM, "Kyivstar", "Kyivstar", "www.kyivstar.ua"));
            List.Add(new Carrier(255, 6, EnumBands.GSM, "lifecell", "Astelit", "www.lifecell.ua"));
            List.Add(new Carrier(255, 23, EnumBands.CDMA, "CDMA Ukraine", "Intertelecom", "www.cdma.ua"));
            List.Add(new Carrier(302, 220, EnumBands.UMTS, "Telus", "TELUS Mobility", "www.telus.com"));
            List.Add(new Carrier(440, 10, EnumBands.UMTS, "docomo", "NTT DoCoMo", "www.nttdocomo.co.jp"));
            List.Add(new Carrier(440, 20, EnumBands.UMTS, "SoftBank", "SoftBank Mobile", "www.softbank.jp"));
            List.Add(new Carrier(450, 5, EnumBands.CDMA, "SKTelecom", "SK Telecom", "www.sktelecom.com"));
            List.Add(new Carrier(450, 8, EnumBands.UMTS, "olleh", "KT", "www.kt.com"));
            List.Add(new Carrier(460, 0, EnumBands.GSM, "China Mobile", "China Mobile", "www.chinamobileltd.com"));
            List.Add(new Carrier(460, 1, EnumBands.GSM, "China Unicom", "China Unicom", "www.chinaunicom.com.cn"));
            List.Add(new Carrier(460, 3, EnumBands.CDMA, "China Telecom", "China Telecom", "www.chinatelecom.com.cn"));
        }
    }
}
