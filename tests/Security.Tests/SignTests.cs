using System;
using System.Text.RegularExpressions;
using Xunit;

namespace Security.Tests
{
    public class SignTests
    {
        const string FixedDataHash = "EC 78 12 70 4D 01 A5 9B FD AC 57 CF 49 92 1A 4C 31 F1 31 6F 45 99 57 84 B0 90 16 7B 75 38 60 79";
        const string GivenHash = "0102030405060708090A0B0C0D0E0F101112131415161718191A1B1C1D1E1F20";

        /// <summary>
        /// The bytes that Utils.cwbyte printed under the header "title. Length:n", joined by spaces.
        /// </summary>
        static string Printed(string output, string title, int length)
        {
            Match m = Regex.Match(output, "^" + title + @"\. Length:" + length + "\n((?:    .*\n)+)", RegexOptions.Multiline);
            Assert.True(m.Success, output);
            return string.Join(" ", m.Groups[1].Value.Split(new[] { ' ', '\n' }, StringSplitOptions.RemoveEmptyEntries));
        }

        static string PublicKey(string output)
        {
            return Regex.Match(output, "^Public key:(<GostKeyValue>.*)$", RegexOptions.Multiline).Groups[1].Value;
        }

        [Theory]
        [InlineData("", FixedDataHash)]
        [InlineData("-hash " + GivenHash, "01 02 03 04 05 06 07 08 09 0A 0B 0C 0D 0E 0F 10 11 12 13 14 15 16 17 18 19 1A 1B 1C 1D 1E 1F 20")]
        public void SignPrintsHashSignatureAndKey(string options, string hash)
        {
            string output = Entry.Run("Performance", ("Sign -cycles 2 -outhash -outsign -outkey " + options).Trim().Split(' '));
            Assert.Equal(hash, Printed(output, "Hash", 32));
            Printed(output, "Signature", 64);
            Assert.NotEmpty(PublicKey(output));
            Assert.Matches(@"\nCommand=Sign Time=[\d.,E-]+s\. Speed=[\d.,E+-]+op/s\.\n$", output);
        }

        [Fact]
        public void SignatureIsVerifiedAndAChangedOneRejected()
        {
            string signed = Entry.Run("Performance", "Sign", "-cycles", "1", "-outsign", "-outkey");
            string key = PublicKey(signed);
            string signature = Printed(signed, "Signature", 64);
            string changed = (signature[0] == '0' ? "1" : "0") + signature.Substring(1);

            Assert.StartsWith("Command=Verify Time=", Entry.Run("Performance", "Verify", "-cycles", "2", "-publickey", key, "-signature", signature));
            Assert.StartsWith("Command=Verify Time=", Entry.Run("Performance", "Verify", "-cycles", "2", "-step0", "-publickey", key, "-signature", signature));
            Assert.Equal("Error, signature is not valid.\n", Entry.Run("Performance", "Verify", "-cycles", "2", "-publickey", key, "-signature", changed));
            Assert.Equal("Error, signature is not valid.\n", Entry.Run("Performance", "Verify", "-cycles", "2", "-step0", "-publickey", key, "-signature", changed));
        }

        [Fact]
        public void ContainerKeepsItsKeyAcrossRuns()
        {
            string container = "test-" + Guid.NewGuid().ToString("N");
            string first = PublicKey(Entry.Run("Performance", "Sign", "-cycles", "1", "-container", container, "-outkey"));
            string signed = Entry.Run("Performance", "Sign", "-cycles", "1", "-container", container, "-outkey", "-outsign");

            Assert.Equal(first, PublicKey(signed));
            Assert.StartsWith("Command=Verify Time=", Entry.Run("Performance", "Verify", "-cycles", "1", "-container", container));
            Assert.StartsWith("Command=Verify Time=", Entry.Run("Performance", "Verify", "-cycles", "1", "-publickey", first, "-signature", Printed(signed, "Signature", 64)));
        }

        [Theory]
        [InlineData("Sign -hash 123", "Error, HEX string is odd length.\n")]
        [InlineData("Sign -hash zz", "Error, HEX string has a non-hex digit.\n")]
        [InlineData("Sign -hash 0z", "Error, HEX string has a non-hex digit.\n")]
        [InlineData("Sign -algkey NOPE", "Error, unknown algorithm name: NOPE\n")]
        [InlineData("Sign -algsign CryptoPro.Sharpei.GostSignatureDeformatter", "Error, unknown algorithm name: CryptoPro.Sharpei.GostSignatureDeformatter\n")]
        [InlineData("Verify -algverify NOPE", "Error, unknown algorithm name: NOPE\n")]
        [InlineData("Verify", "Error, one of the options -container,-publickey must be set\n")]
        [InlineData("Verify -publickey <GostKeyValue/>", "Error, one of the options -container,-signature must be set\n")]
        public void SignAndVerifyRefuseWrongOptions(string args, string message)
        {
            Assert.Equal(message, Entry.Run("Performance", args.Split(' ')));
        }
    }
}
