// Stand-in for the Chilkat library (see MethodStatus.cs): a PKCS#10 certificate signing request.
namespace Chilkat
{
    using System;
    using System.IO;
    using Org.BouncyCastle.Asn1;
    using Org.BouncyCastle.Asn1.Pkcs;
    using Org.BouncyCastle.Asn1.X509;
    using Org.BouncyCastle.Crypto.Operators;
    using Org.BouncyCastle.Crypto.Parameters;
    using Org.BouncyCastle.OpenSsl;
    using Org.BouncyCastle.Pkcs;

    public class Csr : MethodStatus
    {
        private readonly Asn1EncodableVector subjectFields = new Asn1EncodableVector();

        /// <summary>
        /// The hash of the request's RSA signature, such as "sha256".
        /// </summary>
        public string HashAlgorithm { get; set; }

        /// <summary>
        /// The mask generation hash of an RSASSA-PSS signature. Requests here are signed with
        /// PKCS#1 v1.5, which has no mask, so it is kept and not used.
        /// </summary>
        public string MgfHashAlg { get; set; }

        public string Country { get; set; }

        public string State { get; set; }

        public string Locality { get; set; }

        public string Company { get; set; }

        public string CompanyDivision { get; set; }

        public string CommonName { get; set; }

        public string EmailAddress { get; set; }

        /// <summary>
        /// Adds a subject field by its OID, its value encoded as the named ASN.1 string type
        /// (UTF8String, PrintableString or IA5String).
        /// </summary>
        public bool SetSubjectField(string oid, string value, string asnType)
        {
            return Run(() =>
            {
                subjectFields.Add(Field(new DerObjectIdentifier(oid), value, asnType));
                return true;
            });
        }

        /// <summary>
        /// Builds the request for the key's public half, with each subject field that was set,
        /// signed with the key using HashAlgorithm, as PEM.
        /// </summary>
        public string GenCsrPem(PrivateKey key)
        {
            return Run(() =>
            {
                Asn1EncodableVector subject = new Asn1EncodableVector();
                AddField(subject, X509Name.C, Country, "PrintableString");
                AddField(subject, X509Name.ST, State, "UTF8String");
                AddField(subject, X509Name.L, Locality, "UTF8String");
                AddField(subject, X509Name.O, Company, "UTF8String");
                AddField(subject, X509Name.OU, CompanyDivision, "UTF8String");
                AddField(subject, X509Name.CN, CommonName, "UTF8String");
                AddField(subject, PkcsObjectIdentifiers.Pkcs9AtEmailAddress, EmailAddress, "IA5String");
                subject.AddAll(subjectFields);

                RsaKeyParameters publicKey = new RsaKeyParameters(false, key.Key.Modulus, key.Key.PublicExponent);
                Pkcs10CertificationRequest request = new Pkcs10CertificationRequest(
                    new Asn1SignatureFactory(HashAlgorithm + "WITHRSA", key.Key),
                    X509Name.GetInstance(new DerSequence(subject)), publicKey, null);

                StringWriter pem = new StringWriter();
                new PemWriter(pem).WriteObject(request);
                return pem.ToString();
            });
        }

        private static void AddField(Asn1EncodableVector subject, DerObjectIdentifier oid, string value, string asnType)
        {
            if (value != null)
            {
                subject.Add(Field(oid, value, asnType));
            }
        }

        /// <summary>
        /// One relative distinguished name: a set holding the OID and its encoded value.
        /// </summary>
        private static Asn1Encodable Field(DerObjectIdentifier oid, string value, string asnType)
        {
            Asn1Encodable encoded;
            switch (asnType.ToLowerInvariant())
            {
                case "utf8string":
                    encoded = new DerUtf8String(value);
                    break;
                case "printablestring":
                    encoded = new DerPrintableString(value, true);
                    break;
                case "ia5string":
                    encoded = new DerIA5String(value, true);
                    break;
                default:
                    throw new ArgumentException("Unknown ASN.1 string type: " + asnType);
            }
            return new DerSet((Asn1Encodable)new DerSequence(oid, encoded));
        }
    }
}
