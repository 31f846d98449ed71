/*
 * PDF signature SubFilter values naming the encoding: X.509 RSA SHA-1, PKCS#7 SHA-1 or detached
 * PKCS#7.
 */
namespace Telerik.Windows.Documents.Fixed.Model.DigitalSignatures
{
    public static class SignatureSubFilterNames
    {
        public const string ADBE_X509_RSA_SHA1 = "adbe.x509.rsa_sha1";

        public const string ADBE_PKCS7_SHA1 = "adbe.pkcs7.sha1";

        public const string ADBE_PKCS7_DETACHED = "adbe.pkcs7.detached";
    }
}
