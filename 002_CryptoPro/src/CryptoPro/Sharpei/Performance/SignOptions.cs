/*
 * Benchmarks signing and signature verification. The option classes check at parse time that each
 * named algorithm or formatter can be instantiated, and they keep only the name. Sign and Verify
 * register the options with a PerformanceParser and return on a parse failure or when StopAction
 * is set. Execute then re-creates the objects by name and gets a hash, either given in hex or
 * computed over 32 fixed-filled bytes. It binds a key and times cycles_ calls in a loop, printing
 * seconds and operations per second.
 */
using System;
using System.Security.Cryptography;
using System.Diagnostics.CodeAnalysis;
using Samples.SCall;

namespace CryptoPro.Sharpei.Performance {
    /// <summary>
    /// Опция задает формирование подписи.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1501:AvoidExcessiveInheritance")]
    class SignatureFormatterOption : CommandLineOption {
        private string value_;
        public SignatureFormatterOption() {
            Name = "algsign";
            Descr = "algsign <class>";
            value_ = "CryptoPro.Sharpei.GostSignatureFormatter";
            Help = String.Format(Properties.Resources.Culture,
                Properties.Resources.SignFormatterOptionHelp, value_);
            Required = false;
            Single = true;
            ParametersQuant = 1;
            Parser = Parse;
        }
        /// <summary>
        /// Validates by creating the named class through CryptoConfig and requiring an
        /// AsymmetricSignatureFormatter. A name that maps to any other type is rejected as well,
        /// because the as cast yields null.
        /// </summary>
        public bool Parse(string[] args, ref int pos) {
            AsymmetricSignatureFormatter formatter = CryptoConfig.CreateFromName(args[pos]) as AsymmetricSignatureFormatter;
            if (formatter == null) {
                Console.WriteLine(Properties.Resources.ErrUnknownAlgorithm, args[pos]);
                return false;
            }
            value_ = args[pos];
            return true;
        }
        public string Value {
            get { return value_; }
        }
    };

    /// <summary>
    /// Опция задает проверку подписи.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1501:AvoidExcessiveInheritance")]
    class SignatureDeformatterOption : CommandLineOption {
        private string value_;
        public SignatureDeformatterOption() {
            Name = "algverify";
            Descr = "algverify <class>";
            value_ = "CryptoPro.Sharpei.GostSignatureDeformatter";
            Help = String.Format(Properties.Resources.Culture,
                Properties.Resources.SignDeformatterOptionHelp, value_);
            Required = false;
            Single = true;
            ParametersQuant = 1;
            Parser = Parse;
        }
        /// <summary>
        /// Same check as the formatter option, except the created object must be an
        /// AsymmetricSignatureDeformatter.
        /// </summary>
        public bool Parse(string[] args, ref int pos) {
            AsymmetricSignatureDeformatter verify = CryptoConfig.CreateFromName(args[pos]) as AsymmetricSignatureDeformatter;
            if (verify == null) {
                Console.WriteLine(Properties.Resources.ErrUnknownAlgorithm, args[pos]);
                return false;
            }
            value_ = args[pos];
            return true;
        }
        public string Value {
            get { return value_; }
        }
    };

    /// <summary>
    /// Опция задает имя алгоритма подписи.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1501:AvoidExcessiveInheritance")]
    class AsymmetricAlgorithmOption : CommandLineOption {
        private string value_;
        public AsymmetricAlgorithmOption() {
            Name = "algkey";
            Descr = "algkey <name>";
            value_ = "GOST3410";
            Help = String.Format(Properties.Resources.Culture,
                Properties.Resources.AsymmetricAlgorithmOptionHelp, value_);
            Required = false;
            Single = true;
            ParametersQuant = 1;
            Parser = Parse;
        }
        public bool Parse(string[] args, ref int pos) {
            // AsymmetricAlgorithm.Create returns null for a name it cannot map, and that is the
            // only rejection; the created instance is discarded.
            AsymmetricAlgorithm alg = AsymmetricAlgorithm.Create(args[pos]);
            if (alg == null) {
                Console.WriteLine(Properties.Resources.ErrUnknownAlgorithm, args[pos]);
                return false;
            }
            value_ = args[pos];
            return true;
        }
        public string Value {
            get { return value_; }
        }
    };

    /// <summary>
    /// Имя контейнера закрытого ключа подписи.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1501:AvoidExcessiveInheritance")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Provtype")]
    class ContainerNameOption : SingleStringOption {
        /// <summary>
        /// base(null) leaves the container unset by default; Execute and Verify.Main test Found,
        /// not the value, to decide whether a container was given.
        /// </summary>
        public ContainerNameOption() : base(null) {
            Name = "container";
            Descr = "container <name>";
            Help = String.Format(Properties.Resources.Culture,
                Properties.Resources.ContainerNameOptionHelp, Value);
        }
    }

    /// <summary>
    /// Тип провайдера.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1501:AvoidExcessiveInheritance")]
    class ProviderType : PositiveSingleOption {
        /// <summary>
        /// base(75) is the default that Execute passes as the provider type to CspParameters when a
        /// container is used.
        /// </summary>
        public ProviderType() 
            : base(75) {
            Name = "provtype";
            Descr = "provtype <type>";
            ParamName = "<type>";
            Help = String.Format(Properties.Resources.Culture,
                Properties.Resources.ProviderTypeOptionHelp, Value);
        }
    }

    /// <summary>
    /// Вывод хэш-значения.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1501:AvoidExcessiveInheritance")]
    class OutputHashValueOption : SingleFlagOption {
        /// <summary>
        /// Read only after timing; when set, Execute prints the hash that was signed through
        /// Utils.cwbyte.
        /// </summary>
        public OutputHashValueOption() : base() {
            Name = "outhash";
            Descr = "outhash";
            Help = Properties.Resources.OutputHashOptionHelp;
        }
    }

    /// <summary>
    /// Вывод значения подписи.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1501:AvoidExcessiveInheritance")]
    class OutputSignatureOption : SingleFlagOption {
        public OutputSignatureOption() : base() {
            Name = "outsign";
            Descr = "outsign";
            Help = Properties.Resources.OutputSignOptionHelp;
        }
    }

    /// <summary>
    /// Вывод значения открытого ключа.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1501:AvoidExcessiveInheritance")]
    class OutputPublicKeyOption : SingleFlagOption {
        public OutputPublicKeyOption()
            : base() {
            Name = "outkey";
            Descr = "outkey";
            Help = Properties.Resources.OutputPublicKeyOptionHelp;
        }
    }

    /// <summary>
    /// Значение хэш для переподсчета.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1501:AvoidExcessiveInheritance")]
    class HashValueOption : HexDataOption {
        /// <summary>
        /// When Found, Execute uses Value directly as the hash, so nothing is hashed and hashalg_
        /// is ignored.
        /// </summary>
        public HashValueOption() : base() {
            Name = "hash";
            Descr = "hash <hex>";
            Help = Properties.Resources.HashValueOptionHelp;
        }
    }

    /// <summary>
    /// Значение открытого ключа.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1501:AvoidExcessiveInheritance")]
    class PublicKeyValueOption : SingleStringOption {
        /// <summary>
        /// Verify.Execute loads Value with FromXmlString into an algorithm created from algkey. It
        /// must therefore be key XML, such as the sign command prints with outkey.
        /// </summary>
        public PublicKeyValueOption() : base(null) {
            Name = "publickey";
            Descr = "publickey <xmlvalue>";
            Help = Properties.Resources.PublicKeyOptionHelp;
        }
    };

    /// <summary>
    /// Значение подписи для проверки.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1501:AvoidExcessiveInheritance")]
    class SignatureValueOption : HexDataOption {
        /// <summary>
        /// When Found, Verify checks this value instead of producing a signature with the container
        /// key.
        /// </summary>
        public SignatureValueOption() : base() {
            Name = "signature";
            Descr = "signature <hex>";
            Help = Properties.Resources.SignatureValueOptionHelp;
        }
    }

    [SuppressMessage("Microsoft.Maintainability", "CA1501:AvoidExcessiveInheritance")]
    class Sign
    {
        /// <summary>
        /// Each option object is registered with the parser in Main and read by Execute after
        /// parsing; cycles default to 500 here.
        /// </summary>
        private CyclesOption cycles_ = new CyclesOption(500);
        private HashAlgorithmNameOption hashalg_ = new HashAlgorithmNameOption();
        private SignatureFormatterOption signalg_ = new SignatureFormatterOption();
        private AsymmetricAlgorithmOption keyalg_ = new AsymmetricAlgorithmOption();
        private HashValueOption hashValue_ = new HashValueOption();
        private Step0Option step0_ = new Step0Option();
        private ContainerNameOption container_ = new ContainerNameOption();
        private ProviderType provtype_ = new ProviderType();
        private OutputHashValueOption outputHashValue_ = new OutputHashValueOption();
        private OutputSignatureOption outputSignValue_ = new OutputSignatureOption();
        private OutputPublicKeyOption outputPublicKey_ = new OutputPublicKeyOption();
        [SuppressMessage("Microsoft.Performance", "CA1806:DoNotIgnoreMethodResults")]
        static void Main(string[] args) {
            // All options are added before Parse. Execute runs only when Parse returns true and
            // StopAction is false.
            CommandLineOptionsParser parser = new PerformanceParser();
            Sign program = new Sign();
            parser.AddStdHelp(Properties.Resources.HelpSignHeader, null, Properties.Resources.HelpOnCommandHelp);
            parser.Add(program.cycles_);
            parser.Add(program.step0_);
            parser.Add(program.hashalg_);
            parser.Add(program.signalg_);
            parser.Add(program.keyalg_);
            parser.Add(program.hashValue_);
            parser.Add(program.container_);
            parser.Add(program.provtype_);
            parser.Add(program.outputHashValue_);
            parser.Add(program.outputSignValue_);
            parser.Add(program.outputPublicKey_);
            if (!parser.Parse(args)) {
                return;
            }
            if (parser.StopAction) {
                return;
            }
            program.Execute();
        }
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        private void Execute() {
            byte[] hash = null;
            // A given hash replaces hashing altogether. Otherwise a 32-byte buffer filled by
            // Utils.FixedFill is hashed once, outside the timed loop, so only signing is measured.
            if (hashValue_.Found) {
                hash = hashValue_.Value;
            }
            else {
                HashAlgorithm algorithm = HashAlgorithm.Create(hashalg_.Value);
                byte[] data = new byte[32];
                Utils.FixedFill(data);
                hash = algorithm.ComputeHash(data);
            }
            // The formatter and key algorithm are created again by name, because the options kept
            // only the validated names.
            AsymmetricSignatureFormatter formatter = (AsymmetricSignatureFormatter)CryptoConfig.CreateFromName(signalg_.Value);
            AsymmetricAlgorithm keyalg;
            if (container_.Found) {
                // With a container, CspParameters carries the provider type, a null provider name
                // and the container name. CryptoConfig.CreateFromName passes these to the key
                // class constructor, binding the key to that container. Without a container,
                // Create builds the algorithm with no CspParameters.
                CspParameters parameters = new CspParameters(provtype_.Value, null, container_.Value);
                keyalg = (AsymmetricAlgorithm)CryptoConfig.CreateFromName(keyalg_.Value, parameters);
            }
            else {
                keyalg = AsymmetricAlgorithm.Create(keyalg_.Value);
            }
            formatter.SetKey(keyalg);
            byte[] signature = null;
            // The warm-up signature is made before start is taken, so first-call costs stay out of
            // the measured time.
            if (step0_.Value) {
                signature = formatter.CreateSignature(hash);
            }
            // DateTime.Now brackets the loop. Every iteration signs the same hash, and signature
            // keeps the last result for outsign.
            DateTime start = DateTime.Now;
            for (int i = 0; i < cycles_.Value; i++) {
                signature = formatter.CreateSignature(hash);
            }
            DateTime stop = DateTime.Now;
            TimeSpan diff = stop - start;
            // Operations per second: 500 cycles over 2000 ms give 500 / 2000 * 1000 = 250.
            double speed = cycles_.Value / diff.TotalMilliseconds * 1000;
            if (outputHashValue_.Value) {
                Utils.cwbyte("Hash", hash);
            }
            if (outputSignValue_.Value) {
                Utils.cwbyte("Signature", signature);
            }
            if (outputPublicKey_.Value) {
                // false exports only the public key parameters, as the XML that the verify
                // command's publickey option reads back.
                string keyValue = keyalg.ToXmlString(false);
                Console.WriteLine("Public key:" + keyValue);
            }
            Console.WriteLine(Properties.Resources.ProgramOutputSpeedOpS, "Sign", diff.TotalMilliseconds / 1000, speed);
        }
    }

    [SuppressMessage("Microsoft.Maintainability", "CA1501:AvoidExcessiveInheritance")]
    class Verify
    {
        /// <summary>
        /// Same layout as Sign, plus a deformatter name, a given public key and a given signature.
        /// signalg_ is used only when the signature has to be produced here.
        /// </summary>
        private CyclesOption cycles_ = new CyclesOption(500);
        private HashAlgorithmNameOption hashalg_ = new HashAlgorithmNameOption();
        private SignatureDeformatterOption verifyalg_ = new SignatureDeformatterOption();
        private SignatureFormatterOption signalg_ = new SignatureFormatterOption();
        private AsymmetricAlgorithmOption keyalg_ = new AsymmetricAlgorithmOption();
        private HashValueOption hashValue_ = new HashValueOption();
        private PublicKeyValueOption publicKeyValue_ = new PublicKeyValueOption();
        private Step0Option step0_ = new Step0Option();
        private ContainerNameOption container_ = new ContainerNameOption();
        private ProviderType provtype_ = new ProviderType();
        private SignatureValueOption signature_ = new SignatureValueOption();
        [SuppressMessage("Microsoft.Performance", "CA1806:DoNotIgnoreMethodResults")]
        static void Main(string[] args) {
            CommandLineOptionsParser parser = new PerformanceParser();
            Verify program = new Verify();
            parser.AddStdHelp(Properties.Resources.HelpSignHeader, null, Properties.Resources.HelpOnCommandHelp);
            parser.Add(program.cycles_);
            parser.Add(program.step0_);
            parser.Add(program.hashalg_);
            parser.Add(program.verifyalg_);
            parser.Add(program.signalg_);
            parser.Add(program.keyalg_);
            parser.Add(program.hashValue_);
            parser.Add(program.container_);
            parser.Add(program.provtype_);
            parser.Add(program.publicKeyValue_);
            parser.Add(program.signature_);
            if (!parser.Parse(args)) {
                return;
            }
            if (parser.StopAction) {
                return;
            }
            // Without a container, the public key must come from publickey. The next check
            // likewise demands signature, because producing one needs the container key. With a
            // container, both may be omitted.
            if (!program.container_.Found && !program.publicKeyValue_.Found) {
                Console.WriteLine(Properties.Resources.ErrOptionsOnOfMustBeSet,
                    parser.MasterPrefix + program.container_.Name + "," + parser.MasterPrefix + program.publicKeyValue_.Name);
                return;
            }
            if (!program.container_.Found && !program.signature_.Found) {
                Console.WriteLine(Properties.Resources.ErrOptionsOnOfMustBeSet,
                    parser.MasterPrefix + program.container_.Name + "," + parser.MasterPrefix + program.signature_.Name);
                return;
            }
            program.Execute();
        }
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        private void Execute() {
            byte[] hash = null;
            // The hash is obtained exactly as in Sign.Execute, so both commands process the same
            // 32-byte fixed data when no hash is given.
            if (hashValue_.Found) {
                hash = hashValue_.Value;
            }
            else {
                HashAlgorithm algorithm = HashAlgorithm.Create(hashalg_.Value);
                byte[] data = new byte[32];
                Utils.FixedFill(data);
                hash = algorithm.ComputeHash(data);
            }
            AsymmetricSignatureDeformatter deformatter = (AsymmetricSignatureDeformatter)CryptoConfig.CreateFromName(verifyalg_.Value);
            AsymmetricAlgorithm verifyalg;
            // A given public key takes precedence even when a container is also named. Otherwise
            // Main has guaranteed that container_ is Found, and the container key verifies.
            if (publicKeyValue_.Found) {
                verifyalg = AsymmetricAlgorithm.Create(keyalg_.Value);
                verifyalg.FromXmlString(publicKeyValue_.Value);
            }
            else {
                CspParameters parameters = new CspParameters(provtype_.Value, null, container_.Value);
                verifyalg = (AsymmetricAlgorithm)CryptoConfig.CreateFromName(keyalg_.Value, parameters);
            }
            deformatter.SetKey(verifyalg);
            byte[] signature = null;
            // The else branch means no signature was given, which Main allows only together with a
            // container, so container_.Value is set there. The signature is made once, before
            // timing.
            if (signature_.Found) {
                signature = signature_.Value;
            }
            else {
                AsymmetricSignatureFormatter formatter = (AsymmetricSignatureFormatter)CryptoConfig.CreateFromName(signalg_.Value);
                CspParameters parameters = new CspParameters(provtype_.Value, null, container_.Value);
                AsymmetricAlgorithm keyalg = (AsymmetricAlgorithm)CryptoConfig.CreateFromName(keyalg_.Value, parameters);
                formatter.SetKey(keyalg);
                signature = formatter.CreateSignature(hash);
            }
            bool verified = false;
            // A failed warm-up check prints the error and returns before start is taken, so
            // nothing is timed for a bad signature.
            if (step0_.Value) {
                verified = deformatter.VerifySignature(hash, signature);
                if (!verified) {
                    Console.WriteLine(Properties.Resources.ErrSignatureIsNotValid);
                    return;
                }
            }
            DateTime start = DateTime.Now;
            // Each cycle re-verifies the same hash and signature; the first false result aborts
            // the run without printing a speed.
            for (int i = 0; i < cycles_.Value; i++) {
                verified = deformatter.VerifySignature(hash, signature);
                if (!verified) {
                    Console.WriteLine(Properties.Resources.ErrSignatureIsNotValid);
                    return;
                }
            }
            DateTime stop = DateTime.Now;
            TimeSpan diff = stop - start;
            // Same formula as Sign: cycles over milliseconds times 1000, so 500 cycles in 1000 ms
            // give 500 op/s.
            double speed = cycles_.Value / diff.TotalMilliseconds * 1000;
            Console.WriteLine(Properties.Resources.ProgramOutputSpeedOpS, "Verify", diff.TotalMilliseconds / 1000, speed);
        }
    }
}
