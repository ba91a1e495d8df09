/*
 * Serializable holder of three public string fields: mail, password and PC identifier.
 */
using System;

namespace Utility
{
    [Serializable]
    [Obsolete("Should use array of string")]
    public class SecurityID
    {
        public string UserMail;
        public string UserPass;
        public string UserPCID;
    }
}
