using System;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Xunit;

namespace Security.Tests
{
    public class GenCertTests
    {
        static X509Certificate2[] Store(StoreName name)
        {
            X509Store store = new X509Store(name, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
            X509Certificate2[] certificates = store.Certificates.Cast<X509Certificate2>().ToArray();
            store.Close();
            return certificates;
        }

        [Fact]
        public void WithoutArgumentsPrintsUsage()
        {
            Assert.Equal("GenCertDomainXPCS.exe <COMPUTERNAME\\CANAME>\n", Entry.Run("GenCertDomainXPCS"));
        }

        [Fact]
        public void EnrolsClientCertificateFromTheCA()
        {
            string caName = "TestCA-" + Guid.NewGuid().ToString("N");
            string output = Entry.Run("GenCertDomainXPCS", Environment.MachineName + "\\" + caName);

            Assert.Equal("Сертификат центра успешно установлен.\nСертификат клиента успешно установлен.\n", output);
            X509Certificate2 ca = Store(StoreName.Root).Single(c => c.Subject == "CN=" + caName);
            X509Certificate2 client = Store(StoreName.My).Single(c => c.Issuer == ca.Subject);
            X509EnhancedKeyUsageExtension usage = client.Extensions.OfType<X509EnhancedKeyUsageExtension>().Single();
            Assert.Equal("1.3.6.1.5.5.7.3.2", usage.EnhancedKeyUsages.Cast<Oid>().Single().Value);
            Org.BouncyCastle.X509.X509Certificate issued = new Org.BouncyCastle.X509.X509Certificate(client.RawData);
            Assert.Equal("CN=TestUserName,O=ExampleOrg,C=RU", issued.SubjectDN.ToString());
            // Signed by the CA's key.
            issued.Verify(new Org.BouncyCastle.X509.X509Certificate(ca.RawData).GetPublicKey());
        }

        [Fact]
        public void RequestThatTheCADoesNotIssueIsRefused()
        {
            Type program = Assembly.Load("GenCertDomainXPCS").GetType("Samples.GenCert.DomainXP");
            byte[] request = Convert.FromBase64String(new XENROLLLib.CEnrollClass { ProviderType = 75 }.createPKCS10("CN=Refused", "1.3.6.1.5.5.7.3.2"));
            request[request.Length - 1] ^= 1;

            TargetInvocationException e = Assert.Throws<TargetInvocationException>(() =>
                program.GetMethod("SubmitRequest", BindingFlags.NonPublic | BindingFlags.Static)
                    .Invoke(null, new object[] { Environment.MachineName + "\\TestCA", Convert.ToBase64String(request) }));
            Assert.IsType<CryptographicException>(e.InnerException);
            Assert.Equal("Сертификат не получен.", e.InnerException.Message);
        }
    }
}
