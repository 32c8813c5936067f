using System;
using System.Text;
using XENROLLLib;
using CERTCLIENTLib;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;

namespace Samples.GenCert
{
    class DomainXP
    {
        const int CR_IN_BASE64 = 0x1;
        const int CR_IN_PKCS10 = 0x100;

        const int CR_OUT_BASE64 = 0x1;

        [STAThread]
        static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.WriteLine("GenCertDomainXPCS.exe <COMPUTERNAME\\CANAME>");
                return (0);
            }

            string address = args[0];
            string strDn = "CN=TestUserName,O=ExampleOrg,C=RU";

            InstallRootCert(address);
            Console.WriteLine("Сертификат центра успешно установлен.");

            string strReq = MakeRequest(strDn);
            string certString = SubmitRequest(address, strReq);
            InstallResponse(certString);
            Console.WriteLine("Сертификат клиента успешно установлен.");

            return 0;
        }

        private static string MakeRequest(string strDn)
        {
            ICEnroll4 myCEnroll = new CEnrollClass();
            myCEnroll.ProviderType = 75;
            myCEnroll.KeySpec = 1;
            return myCEnroll.createPKCS10(strDn, "1.3.6.1.5.5.7.3.2");
        }

        private static string SubmitRequest(string address, string request)
        {
            ICertRequest2 icertRequest2 = new CCertRequestClass();
            int disposition = icertRequest2.Submit(
                CR_IN_PKCS10 | CR_IN_BASE64, //_In_  LONG Flags,
                request, // _In_  const BSTR strRequest,
                "UserAgent:Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 5.1; .NET CLR 2.0.50727; InfoPath.1; .NET CLR 3.0.04506.30)\r\n", //_In_  BSTR strAttributes,
                address
            );

            if (disposition != 3)
            {
                throw new CryptographicException("Сертификат не получен.");
            }
            return icertRequest2.GetCertificate(CR_OUT_BASE64);

        }

        private static void InstallResponse(string certString)
        {
            ICEnroll4 myCEnroll = new CEnrollClass();
            myCEnroll.acceptPKCS7(certString);
        }

        private static void InstallRootCert(string address)
        {
            ICertRequest2 icertRequest2 = new CCertRequestClass();
            string cerString = icertRequest2.GetCACertificate(0, address, 0);
            // Сертификат в формате Base64
            byte[] bytes = Encoding.UTF8.GetBytes(cerString);

            X509Store s = new X509Store(StoreName.Root, StoreLocation.CurrentUser);
            s.Open(OpenFlags.ReadWrite | OpenFlags.OpenExistingOnly);
            X509Certificate2 cer = new X509Certificate2(bytes);
            s.Add(cer);

        }

    }
}
