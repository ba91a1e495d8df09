/*
 * Keeps the account's mail, password and access level in static fields and stores them twice: in
 * an encrypted file beside the executable through Criptor, and in the registry through RegInfo.
 * LoadInfo prefers the file and falls back to the registry when the file is absent, unreadable or
 * not this type. Changing AccessLevel saves at once, so both stores get whatever mail and password
 * are current then.
 */
using System;
using System.IO;

namespace Utility
{
    [Serializable]
    public class AccountLocalInfo
    {
        public static string UserMail = string.Empty;
        public static string UserPass = string.Empty;

        private static string _accessLevel = "Demo";
        /// <summary>
        /// A null stored level reads back as "Demo". Setting the same value returns early, so
        /// nothing is saved.
        /// </summary>
        public static string AccessLevel { get { return _accessLevel??"Demo"; } set { 
            if (_accessLevel == value) return;
            _accessLevel = value;
            SaveInfo(); } }

        /// <summary>
        /// Instance fields exist only as the snapshot Criptor serializes; the live values are the
        /// statics.
        /// </summary>
        private readonly string _sMail = string.Empty;
        private readonly string _sPass = string.Empty;
        private readonly string _sAccessLevel = string.Empty;

        public AccountLocalInfo(string mail, string pass, string access)
        {
            _sMail = mail;
            _sPass = pass;
            _sAccessLevel = access;
        }

        public static bool LoadInfo()
        {
            if (!File.Exists(AppDomain.CurrentDomain.BaseDirectory + "\\usr.cfg")) return RegInfo.LoadAccountInfo();
            AccountLocalInfo obj = null;
            try
            {
                obj = Criptor.Decrypt(AppDomain.CurrentDomain.BaseDirectory + "\\usr.cfg", Criptor.StaticKey) as AccountLocalInfo;
            }
            catch (Exception)
            {
            }
            if (obj != null)
            {
                UserMail = obj._sMail;
                UserPass = obj._sPass;
                // Set through the property, so a level that differs from the current one runs
                // SaveInfo and rewrites both stores.
                AccessLevel = obj._sAccessLevel;
                return true;
            }
            return RegInfo.LoadAccountInfo();
        }

        public static void SaveInfo()
        {
            RegInfo.SaveAccountInfo(UserMail, UserPass, AccessLevel);
            var info = new AccountLocalInfo(UserMail, UserPass, AccessLevel);
            Criptor.Encrypt(info, AppDomain.CurrentDomain.BaseDirectory + "\\usr.cfg", Criptor.StaticKey);
        }
    }
}
