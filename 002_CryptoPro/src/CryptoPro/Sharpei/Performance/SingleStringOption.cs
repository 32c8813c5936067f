/*
 * Command-line option holding one string, starting from the constructor's default and replaced by
 * the next argument.
 */
using System;
using Samples.SCall;

namespace CryptoPro.Sharpei.Performance
{
    /// <summary>
    /// Параметр со строковым значением
    /// </summary>
    public class SingleStringOption : CommandLineOption
    {
        string value_;

        public SingleStringOption(string def)
            : base()
        {
            Required = false;
            Single = true;
            ParametersQuant = 1;
            value_ = def;
            Parser = this.Parse;
        }

        public bool Parse(string[] args, ref int pos)
        {
            // Stores the argument as given without checks; pos is left for the base parser to
            // advance.
            value_ = args[pos];
            return true;
        }

        public string Value
        {
            get { return value_; }
        }
    }
}
