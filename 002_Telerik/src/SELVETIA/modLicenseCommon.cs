/*
 * Holds license and connection-string settings in static properties and wraps Simple3Des to
 * encrypt and decrypt strings. Connection strings use cnKey unless a key is passed in, and license
 * keys use PublicLicenseKey. A value decrypts back only with the key it was encrypted under, so
 * these properties must not change between the two calls. Each method builds a new Simple3Des per
 * call and returns its result; none catches exceptions, so a failed decrypt reaches the caller.
 */
using Microsoft.VisualBasic;

using System.Runtime.CompilerServices;
using static Microsoft.VisualBasic.Conversion;
using static Microsoft.VisualBasic.FileSystem;
using static Microsoft.VisualBasic.Information;
using static Microsoft.VisualBasic.Interaction;
using static Microsoft.VisualBasic.Strings;
using static Microsoft.VisualBasic.CompilerServices.Operators;
using static Microsoft.VisualBasic.CompilerServices.Utils;
using ProjectData = Microsoft.VisualBasic.CompilerServices.ProjectData;
using SizeOf = Microsoft.VisualBasic.CompilerServices.Conversions;
using PrjData = Microsoft.VisualBasic.CompilerServices.ProjectData;

namespace SELVETIA
{
    [Microsoft.VisualBasic.CompilerServices.StandardModule]
    public sealed class modLicenseCommon
    {
        /// <summary>
        /// Assigned by the decrypt methods on each call; the encrypt methods declare a local with
        /// the same name that hides this field.
        /// </summary>
        private static Simple3Des oSimple3Des;

        private static string _cnKey;

        internal static string cnKey
        {
            get
            {
                return _cnKey;
            }

            set
            {
                _cnKey = value;
            }
        }

        private static string _cn;

        internal static string cn
        {
            get
            {
                return _cn;
            }

            set
            {
                _cn = value;
            }
        }

        private static string _PublicLicenseKey;

        internal static string PublicLicenseKey
        {
            get
            {
                return _PublicLicenseKey;
            }

            set
            {
                _PublicLicenseKey = value;
            }
        }

        private static bool _License_isTrial;

        internal static bool License_isTrial
        {
            get
            {
                return _License_isTrial;
            }

            set
            {
                _License_isTrial = value;
            }
        }

        private static string _LicensedTo;

        internal static string LicensedTo
        {
            get
            {
                return _LicensedTo;
            }

            set
            {
                _LicensedTo = value;
            }
        }

        /// <summary>
        /// Runs once before any member of the class is first used, so these values hold until code
        /// reassigns the properties; the license starts as a trial with an empty licensee.
        /// </summary>
        static modLicenseCommon()
        {
            cnKey = "YOUR_CONNECTION_STRING_KEY";
            cn = "YOUR_ENCRYPTED_CONNECTION_STRING";
            PublicLicenseKey = "YOUR_LICENSE_KEY";
            License_isTrial = true;
            LicensedTo = "";
        }

        /// <summary>
        /// Uses the caller's key rather than cnKey; the empty-string start value is always replaced
        /// by EncryptData's result.
        /// </summary>
        public static string EncryptConnectionString(string CnString, string sKey)
        {
            string EncryptConnectionStringRet = default;
            EncryptConnectionStringRet = "";
            var oSimple3Des = new Simple3Des(sKey);
            EncryptConnectionStringRet = oSimple3Des.EncryptData(CnString);
            return EncryptConnectionStringRet;
        }

        /// <summary>
        /// Reads cnKey at call time, so its output decrypts with DecryptConnectionString(string)
        /// only while cnKey stays the same.
        /// </summary>
        public static string EncryptConnectionString(string CnString)
        {
            string EncryptConnectionStringRet = default;
            EncryptConnectionStringRet = "";
            var oSimple3Des = new Simple3Des(modLicenseCommon.cnKey);
            EncryptConnectionStringRet = oSimple3Des.EncryptData(CnString);
            return EncryptConnectionStringRet;
        }

        public static string DecryptConnectionString(string CnString)
        {
            string EncryptConnectionStringRet = default;
            EncryptConnectionStringRet = "";
            // Replaces the shared oSimple3Des on each call, keyed by the current cnKey.
            oSimple3Des = new Simple3Des(modLicenseCommon.cnKey);
            EncryptConnectionStringRet = oSimple3Des.DecryptData(CnString);
            return EncryptConnectionStringRet;
        }

        /// <summary>
        /// Counterpart of the two-argument encrypt overload: pass the same sKey used there to get
        /// the original text back.
        /// </summary>
        public static string DecryptConnectionString(string CnString, string sKey)
        {
            string EncryptConnectionStringRet = default;
            EncryptConnectionStringRet = "";
            oSimple3Des = new Simple3Des(sKey);
            EncryptConnectionStringRet = oSimple3Des.DecryptData(CnString);
            return EncryptConnectionStringRet;
        }

        public static string EncryptLicenseKey(string DecryptedString)
        {
            string EncryptLicenseKeyRet = default;
            EncryptLicenseKeyRet = "";
            string MyDecryptedLicStr = DecryptedString;
            // Keyed by PublicLicenseKey, so DecryptLicenseKey reverses it only while that property
            // is unchanged.
            var oSimple3Des = new Simple3Des(PublicLicenseKey);
            EncryptLicenseKeyRet = oSimple3Des.EncryptData(MyDecryptedLicStr);
            return EncryptLicenseKeyRet;
        }

        public static string DecryptLicenseKey(string EncryptedString)
        {
            string DecryptLicenseKeyRet = default;
            DecryptLicenseKeyRet = "";
            // Like the connection-string decrypt methods, this stores its Simple3Des in the shared
            // field.
            oSimple3Des = new Simple3Des(PublicLicenseKey);
            DecryptLicenseKeyRet = oSimple3Des.DecryptData(EncryptedString);
            return DecryptLicenseKeyRet;
        }
    }
}
