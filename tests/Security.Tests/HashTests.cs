using System;
using System.Linq;
using System.Security.Cryptography;
using Xunit;

namespace Security.Tests
{
    public class HashTests
    {
        const string SpeedKbS = @"Command=Hash Time=[\d.,E-]+s\. Speed=[\d.,E+-]+kByte/s\.";

        [Fact]
        public void ProgramHelpListsTheCommands()
        {
            string output = Entry.Run("Performance");
            Assert.StartsWith("Programm for measurement performance", output);
            Assert.Contains("Performance Hash\n  Performance Sign\n  Performance Verify\n", output);
            Assert.EndsWith("Performance <Command> -help.\n", output);
        }

        [Fact]
        public void WrongCommandIsRefused()
        {
            int exitCode;
            Assert.Equal("Неправильная команда.\n", Entry.Run("Performance", out exitCode, "Nonsense"));
            Assert.Equal(1, exitCode);
        }

        [Theory]
        [InlineData("Hash", "-help", "Help of hash command.")]
        [InlineData("Hash", "-?", "Help of hash command.")]
        [InlineData("Verify", "/help", "Help of sign command.")]
        public void CommandHelpListsOptionsAndRunsNothing(string command, string help, string header)
        {
            string output = Entry.Run("Performance", command, help, "-cycles", "1");
            Assert.StartsWith(header + "\n  -help ", output);
            Assert.Contains("\n  -cycles <count>       <cycles> Number of repeated HASH calculation. Defaut is ", output);
            Assert.DoesNotContain("Command=", output);
        }

        [Theory]
        [InlineData("")]
        [InlineData("-block 5")]
        [InlineData("-block stream -step0")]
        [InlineData("-csptest -step0")]
        [InlineData("-step0")]
        [InlineData("-alghash SHA256")]
        public void HashOfFixedDataIsPrinted(string options)
        {
            string[] args = ("Hash -fixedfill -outhash -cycles 1 -data 32 " + options).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            string output = Entry.Run("Performance", args);

            byte[] data = Enumerable.Range(0, 32).Select(i => (byte)(i ^ 0xCD)).ToArray();
            string hash = options.Contains("SHA256")
                ? BitConverter.ToString(SHA256.Create().ComputeHash(data)).Replace('-', ' ') + " "
                : "EC 78 12 70 4D 01 A5 9B FD AC 57 CF 49 92 1A 4C 31 F1 31 6F 45 99 57 84 B0 90 16 7B 75 38 60 79 ";
            Assert.Matches("^Hash. Length:32\n    " + hash.Substring(0, 48) + "\n    " + hash.Substring(48) + "\n" + SpeedKbS + "\n$", output);
        }

        [Fact]
        public void HashOfRandomDataPrintsOnlyTheSpeed()
        {
            Assert.Matches("^" + SpeedKbS + "\n$", Entry.Run("Performance", "Hash", "-cycles", "2", "-data", "100"));
        }

        [Theory]
        [InlineData("-cycles 0", "Error, parameter <count> for option cycles must be positive integer.")]
        [InlineData("-cycles", "В командной строке не указаны обязательные параметры, связанные опцией cycles.")]
        [InlineData("-cycles 2 -cycles 3", "Error, option \"cycles\" specified more than one time.")]
        [InlineData("cycles 2", "Error, option \"cycles\" has no prefix, use \"-cycles\".")]
        [InlineData("-nosuch", "Error, unknown option \"nosuch\".")]
        [InlineData("-alghash NOPE", "Error, unknown algorithm name: NOPE")]
        [InlineData("-block x", "Error, parameter <size> for option block must be positive integer or \"stream\".")]
        [InlineData("-csptest -block stream", "Error, option csptest and option block with parameter \"stream\" can not be used together")]
        public void HashRefusesWrongOptions(string options, string message)
        {
            Assert.Equal(message + "\n", Entry.Run("Performance", ("Hash " + options).Split(' ')));
        }
    }
}
