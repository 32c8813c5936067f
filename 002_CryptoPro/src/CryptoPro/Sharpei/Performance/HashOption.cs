/*
 * Defines the block-size, block-size-or-stream and hash-algorithm options for the benchmarks. Each
 * constructor sets the option's name, usage text and help. The two classes deriving from
 * CommandLineOption also assign their own Parse as the Parser delegate. That Parse reads
 * args[pos], and on bad input it prints an error and returns false.
 */
using System;
using System.Security.Cryptography;
using System.Diagnostics.CodeAnalysis;
using Samples.SCall;

namespace CryptoPro.Sharpei.Performance {
    /// <summary>
    /// Опция задает размер буфера.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1501:AvoidExcessiveInheritance")]
    public class BufferSizeOption : PositiveSingleOption {
        /// <summary>
        /// Passes 1024 to the base as the default, then formats Help after the base constructor has
        /// run, so the help shows Value as the base left it.
        /// </summary>
        public BufferSizeOption()
            : base(1024) {
            Name = "block";
            Descr = "block <size>";
            ParamName = "<size>";
            Help = String.Format(Properties.Resources.Culture, 
                Properties.Resources.BufferSizeOptionHelp, Value);
        }
    }

    /// <summary>
    /// Опция "block" задает размер блока, в котором данные загружаются в сообщение.
    /// При задании опции "stream", данные загружаются в сообщение в виде потока.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1501:AvoidExcessiveInheritance")]
    public class BufferSizeOrStreamOption : CommandLineOption {
        public const string StreamValue = "stream";

        private int value_;
        private bool isStream_;

        public const string ParamName = "<size>";
        
        /// <summary>
        /// value_ and isStream_ start at 1024 and false, so when the option is absent Value is 1024
        /// and IsStream is false.
        /// </summary>
        public BufferSizeOrStreamOption() {
            Required = false;
            Single = true;
            ParametersQuant = 1;
            Parser = Parse;
            value_ = 1024;
            isStream_ = false;
            Name = "block";
            Descr = "block <size>";
            Help = String.Format(Properties.Resources.Culture,
                Properties.Resources.BufferSizeOrStreamOptionHelp, value_, StreamValue);
        }
        /// <summary>
        /// Reads only args[pos] and leaves pos unchanged. "Stream" in any letter case sets IsStream
        /// and keeps value_ as it was. "4096" sets value_ to 4096.
        /// </summary>
        public bool Parse(string[] args, ref int pos) {
            if (args[pos].Equals(StreamValue, StringComparison.OrdinalIgnoreCase)) {
                isStream_ = true;
                return true;
            }
            // TryParse writes 0 into value_ when the text is not a number, and a parsed "-5" stays
            // in value_ as -5. After a false return, Value therefore no longer holds 1024.
            if (!Int32.TryParse(args[pos], out value_) || value_ <= 0) {
                Console.WriteLine(String.Format(Properties.Resources.Culture,
                Properties.Resources.ErrMustBePositiveOrStream, ParamName, Name, StreamValue));
                return false;
            }
            return true;
        }
        public int Value {
            get { return value_; }
        }
        public bool IsStream
        {
            get { return isStream_; }
        }
    }

    /// <summary>
    /// Опция задает имя алгоритма хэширования.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1501:AvoidExcessiveInheritance")]
    class HashAlgorithmNameOption : CommandLineOption {
        private string value_;
        public HashAlgorithmNameOption() {
            Name = "alghash";
            Descr = "alghash <name>";
            value_ = "GOST3411";
            Help = String.Format(Properties.Resources.Culture,
                Properties.Resources.HashAlgOptionHelp, value_);
            Required = false;
            Single = true;
            ParametersQuant = 1;
            Parser = Parse;
        }
        public bool Parse(string[] args, ref int pos) {
            // Only checks that the name maps to some HashAlgorithm; that instance is dropped. Just
            // the name string is stored, and callers create the algorithm again from Value.
            HashAlgorithm hash = HashAlgorithm.Create(args[pos]);
            if (hash == null) {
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

}
