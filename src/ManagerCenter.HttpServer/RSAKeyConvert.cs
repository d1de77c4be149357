/*
 * Converts RSA keys between the Base64 DER encodings used on the Java side and the .NET forms. On
 * the Java side, public keys are X.509 SubjectPublicKeyInfo and private keys are PKCS#8
 * PrivateKeyInfo. On the .NET side, keys are either the RSAKeyValue XML string read by
 * RSA.FromXmlString or an RSAParameters structure. BouncyCastle does the ASN.1 parsing and
 * encoding, and each number moves across as unsigned big-endian bytes in Base64.
 */
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Asn1.Pkcs;
using System;
using System.Xml;
using Org.BouncyCastle.Math;

namespace ManagerCenter.HttpServer
{
    public class RSAKeyConvert
    {
        /// <summary>
        /// Convert Java publicKey to .Net publicKey
        /// </summary>
        /// <param name="publicKey">java publicKey, Base64 encoded</param>
        /// <returns>.Net publicKey</returns>
        public static string PublicKeyJava2DotNet(String publicKey)
        {
            // The cast throws InvalidCastException when the encoded key is not RSA.
            RsaKeyParameters publicKeyParam = (RsaKeyParameters)PublicKeyFactory.CreateKey(Convert.FromBase64String(publicKey));
            // ToByteArrayUnsigned drops the sign byte BigInteger would otherwise add, so a
            // 2048-bit modulus is 256 bytes. An exponent of 65537 becomes bytes 01 00 01, which is
            // AQAB in Base64.
            return string.Format("<RSAKeyValue><Modulus>{0}</Modulus><Exponent>{1}</Exponent></RSAKeyValue>",
                        Convert.ToBase64String(publicKeyParam.Modulus.ToByteArrayUnsigned()),
                        Convert.ToBase64String(publicKeyParam.Exponent.ToByteArrayUnsigned()));
        }

        /// <summary>
        /// Convert Java privateKey to .Net privateKey 
        /// </summary>
        /// <param name="privateKey">java privateKey, Base64 encoded</param>
        /// <returns>.Net privateKey</returns>
        public static string PrivateKeyJava2DotNet(String privateKey)
        {
            // This needs the CRT form with P, Q and the CRT values. In BouncyCastle, Exponent here
            // is the private exponent and PublicExponent is the public one, which is why Exponent
            // fills D and PublicExponent fills Exponent.
            RsaPrivateCrtKeyParameters privateKeyParam = (RsaPrivateCrtKeyParameters)PrivateKeyFactory.CreateKey(Convert.FromBase64String(privateKey));
            return string.Format("<RSAKeyValue><Modulus>{0}</Modulus><Exponent>{1}</Exponent><P>{2}</P><Q>{3}</Q><DP>{4}</DP><DQ>{5}</DQ><InverseQ>{6}</InverseQ><D>{7}</D></RSAKeyValue>",
                         Convert.ToBase64String(privateKeyParam.Modulus.ToByteArrayUnsigned()),
                         Convert.ToBase64String(privateKeyParam.PublicExponent.ToByteArrayUnsigned()),
                         Convert.ToBase64String(privateKeyParam.P.ToByteArrayUnsigned()),
                         Convert.ToBase64String(privateKeyParam.Q.ToByteArrayUnsigned()),
                         Convert.ToBase64String(privateKeyParam.DP.ToByteArrayUnsigned()),
                         Convert.ToBase64String(privateKeyParam.DQ.ToByteArrayUnsigned()),
                         Convert.ToBase64String(privateKeyParam.QInv.ToByteArrayUnsigned()),
                         Convert.ToBase64String(privateKeyParam.Exponent.ToByteArrayUnsigned()));
        }


        public static RSAParameters PublicKeyJava2DotNetParameters(String publicKey)
        {
            RsaKeyParameters publicKeyParam = (RsaKeyParameters)PublicKeyFactory.CreateKey(Convert.FromBase64String(publicKey));
            // Only Modulus and Exponent are set, so the result imports as a public-only key.
            return new RSAParameters()
            {
                Modulus = publicKeyParam.Modulus.ToByteArrayUnsigned(),
                Exponent = publicKeyParam.Exponent.ToByteArrayUnsigned(),
            };
        }
        public static RSAParameters PrivateKeyJava2DotNetParameters(String privateKey)
        {
            RsaPrivateCrtKeyParameters privateKeyParam = (RsaPrivateCrtKeyParameters)PrivateKeyFactory.CreateKey(Convert.FromBase64String(privateKey));
            // Uses the same field mapping as PrivateKeyJava2DotNet: Exponent comes from
            // PublicExponent, and D comes from the private Exponent.
            return new RSAParameters()
            {
                Modulus = privateKeyParam.Modulus.ToByteArrayUnsigned(),
                Exponent = privateKeyParam.PublicExponent.ToByteArrayUnsigned(),
                P = privateKeyParam.P.ToByteArrayUnsigned(),
                Q = privateKeyParam.Q.ToByteArrayUnsigned(),
                DP = privateKeyParam.DP.ToByteArrayUnsigned(),
                DQ = privateKeyParam.DQ.ToByteArrayUnsigned(),
                InverseQ = privateKeyParam.QInv.ToByteArrayUnsigned(),
                D = privateKeyParam.Exponent.ToByteArrayUnsigned()
            };

        }

        /// <summary>
        /// Convert .Net publicKey to Java publicKey 
        /// </summary>
        /// <param name="publicKey">.Net publicKey</param>
        /// <returns>java publicKey, Base64 encoded</returns>
        public static string PublicKeyDotNet2Java(string publicKey)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(publicKey);
            XmlElement rsaKeyValue = doc.DocumentElement;
            // The first element with each tag is used; a missing tag gives a null node and then a
            // NullReferenceException. Sign 1 reads the bytes as a positive big-endian number, even
            // when the top bit is set.
            BigInteger m = new BigInteger(1, Convert.FromBase64String(rsaKeyValue.GetElementsByTagName("Modulus")[0].InnerText));
            BigInteger e = new BigInteger(1, Convert.FromBase64String(rsaKeyValue.GetElementsByTagName("Exponent")[0].InnerText));

            // false marks the parameters as a public key.
            RsaKeyParameters pub = new RsaKeyParameters(false, m, e);
            SubjectPublicKeyInfo publicKeyInfo = SubjectPublicKeyInfoFactory.CreateSubjectPublicKeyInfo(pub);
            // The SubjectPublicKeyInfo wrapping adds the RSA algorithm identifier that Java's
            // X.509 key encoding expects.
            byte[] serializedPublicBytes = publicKeyInfo.ToAsn1Object().GetDerEncoded();
            return Convert.ToBase64String(serializedPublicBytes);
        }


        /// <summary>
        /// Convert .Net privateKey to Java privateKey
        /// </summary>
        /// <param name="privateKey">.Net privateKey</param>
        /// <returns>java privateKey, Base64 encoded</returns>
        public static string PrivateKeyDotNet2Java(string privateKey)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(privateKey);
            XmlElement rsaKeyValue = doc.DocumentElement;
            BigInteger m = new BigInteger(1, Convert.FromBase64String(rsaKeyValue.GetElementsByTagName("Modulus")[0].InnerText));

            BigInteger e = new BigInteger(1, Convert.FromBase64String(rsaKeyValue.GetElementsByTagName("Exponent")[0].InnerText));
            // Unlike the public conversion, all eight XML values are required here.
            BigInteger d = new BigInteger(1, Convert.FromBase64String(rsaKeyValue.GetElementsByTagName("D")[0].InnerText));
            BigInteger p = new BigInteger(1, Convert.FromBase64String(rsaKeyValue.GetElementsByTagName("P")[0].InnerText));
            BigInteger q = new BigInteger(1, Convert.FromBase64String(rsaKeyValue.GetElementsByTagName("Q")[0].InnerText));
            BigInteger dp = new BigInteger(1, Convert.FromBase64String(rsaKeyValue.GetElementsByTagName("DP")[0].InnerText));
            BigInteger dq = new BigInteger(1, Convert.FromBase64String(rsaKeyValue.GetElementsByTagName("DQ")[0].InnerText));
            BigInteger qInv = new BigInteger(1, Convert.FromBase64String(rsaKeyValue.GetElementsByTagName("InverseQ")[0].InnerText));

            // The argument order is modulus, public exponent, private exponent, then the primes
            // and the CRT values.
            RsaPrivateCrtKeyParameters privateKeyParam = new RsaPrivateCrtKeyParameters(m, e, d, p, q, dp, dq, qInv);
            PrivateKeyInfo privateKeyInfo = PrivateKeyInfoFactory.CreatePrivateKeyInfo(privateKeyParam);
            // The result is the PKCS#8 PrivateKeyInfo encoding, which the Java side reads as a
            // private key.
            byte[] serializedPrivateBytes = privateKeyInfo.ToAsn1Object().GetEncoded();
            return Convert.ToBase64String(serializedPrivateBytes);
        }
    }
}
