/*
 * Measures how fast a chosen hash algorithm processes a buffer of a given size, repeated for a
 * number of cycles. Main registers the option objects held in the instance fields, parses the
 * command line into them, and rejects csptest combined with stream mode. Execute then runs one of
 * three timing loops: block-by-block, stream, or csptest-compatible. Each loop fills the data
 * first and runs the optional step0 pass before the timer starts. It then prints the elapsed
 * seconds and a speed.
 */
using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Microsoft.Win32;
using Samples.SCall;
using CryptoPro.Sharpei.Performance.Properties;

namespace CryptoPro.Sharpei.Performance
{
    /// <summary>
    /// Тесты производительности хэширования -- основная программа
    /// </summary>
    class Hash
    {
        static void Main(string[] args) 
        {
            CommandLineOptionsParser p = new PerformanceParser();
            Hash obj = new Hash();

            // Every option must be added before Parse, because Parse only recognises registered
            // names; the help option prints its text and sets StopAction.
            p.AddStdHelp(Resources.HelpHashHeader, null, Resources.HelpOnCommandHelp);
            p.Add(obj.bufferSize_);
            p.Add(obj.cycles_);
            p.Add(obj.dataSize_);
            p.Add(obj.outputHashValue_);
            p.Add(obj.csptest_);
            p.Add(obj.alg_);
            p.Add(obj.step0_);
            p.Add(obj.fixedFill_);

            // парсинг самих аргументов
            if (!p.Parse(args))
                return;

            // все вспомогательные команды (--help, например)
            if (p.StopAction)
                return;

            // Execute checks csptest before stream, so this pair would silently drop stream mode;
            // it is rejected here instead.
            if (obj.csptest_.Value && obj.bufferSize_.IsStream)
            {
                Console.WriteLine(Resources.ErrOptionsIncompatibleValue1, obj.csptest_.Name, obj.bufferSize_.Name, BufferSizeOrStreamOption.StreamValue);
                return;
            }

            obj.Execute();
        }


        /// <summary>
        /// Option objects that Main fills through the parser; the timing methods only read their
        /// Value after Parse.
        /// </summary>
        BufferSizeOrStreamOption bufferSize_ = new BufferSizeOrStreamOption();
        CyclesOption cycles_ = new CyclesOption(200);
        DataSizeOption dataSize_ = new DataSizeOption();
        OutputHashValueOption outputHashValue_ = new OutputHashValueOption();
        CsptestCompatibleOption csptest_ = new CsptestCompatibleOption();
        HashAlgorithmNameOption alg_ = new HashAlgorithmNameOption();
        Step0Option step0_ = new Step0Option();
        FixedFill fixedFill_ = new FixedFill();

        /// <summary>
        /// Chooses the generator by the runtime type of hashalg: Gost3411CryptoServiceProvider gets
        /// one built from CspParameters with provider type 75, anything else gets the default
        /// RNGCryptoServiceProvider; either way all of data is overwritten.
        /// </summary>
        static void RandomFill(HashAlgorithm hashalg, byte[] data)
        {
            // Если алгоритм -- ГОСТ Р 34.11-94, то нужно брать данные от
            // того ДСЧ, у которого тип провайдера ГОСТ Р 34.11-94.
            if (hashalg is Gost3411CryptoServiceProvider)
            {
                CspParameters cspParams = new CspParameters(75);
                RNGCryptoServiceProvider rnd = new RNGCryptoServiceProvider(cspParams);
                rnd.GetBytes(data);
            }
            else
            {
                RNGCryptoServiceProvider rnd = new RNGCryptoServiceProvider();
                rnd.GetBytes(data);
            }
        }

        private void Normal()
        {
            // данные для случайного заполнения
            byte[] data = new byte[dataSize_.Value];
            HashAlgorithm hashalg = HashAlgorithm.Create(alg_.Value);

            if (fixedFill_.Value)
                Utils.FixedFill(data);
            else
                RandomFill(hashalg, data);

            // One 8-byte hash is run and the algorithm reset before initialTime is taken, so its
            // cost is not in the measured time.
            if (step0_.Value)
            {
                hashalg.TransformBlock(new byte[32], 0, 8, null, 0);
                hashalg.TransformFinalBlock(new byte[32], 0, 8);
                hashalg.Initialize();
            }

            byte[] outputhash = new byte[0];
            DateTime initialTime = DateTime.Now;

            // Each cycle starts from Initialize, so every cycle hashes the same data independently
            // and outputhash keeps only the last result.
            for (uint i = 0; i < cycles_.Value; i++)
            {
                hashalg.Initialize();
                int j = 0;
                // Strict < keeps the last chunk for TransformFinalBlock: with dataSize 100 and
                // buffer 32, blocks start at 0, 32 and 64, and the final call gets 4 bytes; with
                // dataSize 64 it gets a full 32.
                while ((j + bufferSize_.Value) < dataSize_.Value)
                {
                    hashalg.TransformBlock(data, j, bufferSize_.Value, null, 0);
                    j += bufferSize_.Value;
                }
                hashalg.TransformFinalBlock(data, j, dataSize_.Value - j);
                outputhash = hashalg.Hash;
            }

            DateTime finalTime = DateTime.Now;

            TimeSpan timeSpan = finalTime - initialTime;
            // Average milliseconds per cycle; dividing dataSize by it gives bytes per millisecond,
            // which equals thousands of bytes per second.
            double ms = timeSpan.TotalMilliseconds/cycles_.Value;

            if (outputHashValue_.Value)
                Utils.cwbyte("Hash", outputhash);

            Console.WriteLine(Resources.ProgramOutputSpeedKbS,
                "Hash",
                (timeSpan.TotalMilliseconds/1000.0),
                (dataSize_.Value/ms));
        }

        private void AsStream()
        {
            // данные для случайного заполнения
            byte[] data = new byte[dataSize_.Value];

            HashAlgorithm hashalg = HashAlgorithm.Create(alg_.Value);
            if (fixedFill_.Value)
                Utils.FixedFill(data);
            else
                RandomFill(hashalg, data);

            // Built once over data and reused; each cycle rewinds it instead of creating a new
            // stream.
            MemoryStream stream = new MemoryStream(data);

            if (step0_.Value)
            {
                hashalg.ComputeHash(stream);
                hashalg.Initialize();
                stream.Seek(0, SeekOrigin.Begin);
            }

            byte[] outputhash = new byte[0];
            DateTime initialTime = DateTime.Now;

            for (int i = 0; i < cycles_.Value; i++)
            {
                hashalg.Initialize();
                // ComputeHash reads the stream to its end, so without this seek every cycle after
                // the first would hash an empty remainder.
                stream.Seek(0, SeekOrigin.Begin);
                outputhash = hashalg.ComputeHash(stream);
            }

            DateTime finalTime = DateTime.Now;

            TimeSpan timeSpan = finalTime - initialTime;
            double ms = timeSpan.TotalMilliseconds/cycles_.Value;

            if (outputHashValue_.Value)
                Utils.cwbyte("Hash", outputhash);

            Console.WriteLine(Resources.ProgramOutputSpeedKbS,
                "Hash",
                (timeSpan.TotalMilliseconds/1000.0),
                (dataSize_.Value/ms));
        }

        /// <summary>
        /// Feeds every cycle into one running hash without Initialize or a final block inside the
        /// loop. The hash is only finished afterwards, and only when output is asked for.
        /// </summary>
        private void Csptest()
        {
            // данные для случайного заполнения
            byte[] data = new byte[dataSize_.Value];
            HashAlgorithm hashalg = HashAlgorithm.Create(alg_.Value);

            // Always uses the fixed fill, whatever fixedFill_ says.
            Utils.FixedFill(data);

            if (step0_.Value)
            {
                hashalg.TransformBlock(new byte[32], 0, 8, null, 0);
                hashalg.Initialize();
            }

            DateTime initialTime = DateTime.Now;

            for (int i = 0; i < cycles_.Value; i++)
            {
                int j = 0;
                while ((j + bufferSize_.Value) < dataSize_.Value)
                {
                    hashalg.TransformBlock(data, j, bufferSize_.Value, null, 0);
                    j += bufferSize_.Value;
                }
                // The remainder goes through TransformBlock, not TransformFinalBlock, so the hash
                // stays open for the next cycle.
                hashalg.TransformBlock(data, j, dataSize_.Value - j, null, 0);
            }

            DateTime finalTime = DateTime.Now;

            TimeSpan timeSpan = finalTime - initialTime;
            double ms = timeSpan.TotalMilliseconds/cycles_.Value;

            if (outputHashValue_.Value) {
                // Closes the hash with empty input; the printed value covers the data of all
                // cycles in sequence.
                hashalg.TransformFinalBlock(new byte [] {}, 0, 0);
                Utils.cwbyte("Hash", hashalg.Hash);
            }

            Console.WriteLine(Resources.ProgramOutputSpeedKbS,
                "Hash",
                (timeSpan.TotalMilliseconds/1000.0),
                (dataSize_.Value/ms));
        }

        /// <summary>
        /// Csptest takes precedence over stream mode; plain block hashing is the fallback.
        /// </summary>
        private void Execute()
        {
            if (csptest_.Value)
            {
                Csptest();
            }
            else if (bufferSize_.IsStream)
            {
                AsStream();
            }
            else 
            {
                Normal();
            }
        }

    }
}
