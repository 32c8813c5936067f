/*
 * Command-line option holding one positive integer, starting from the constructor's default and
 * replaced by the parsed argument.
 */
using System;
using Samples.SCall;
using CryptoPro.Sharpei.Performance.Properties;

namespace CryptoPro.Sharpei.Performance
{
    /// <summary>
    /// Параметр, имеющий положительное целочисленное значение
    /// </summary>
    public class PositiveSingleOption : CommandLineOption
    {
        int value_;
        private string paramName;

        public PositiveSingleOption(int def)
            :base()
        {
            Required = false;
            Single = true;
            ParametersQuant = 1;
            Parser = this.Parse;
            value_ = def;
        }

        public bool Parse(string [] args, ref int pos)
        {
            // TryParse writes value_ even on failure or a non-positive number, but returning false
            // makes the whole command line fail. The message includes ParamName, which is null
            // unless set, and the option Name.
            if (!int.TryParse(args[pos], out value_) || value_ <= 0)
            {
                Console.WriteLine(
                    String.Format(Resources.Culture, Resources.ErrMustBePositive,
                    paramName, this.Name));
                return false;
            }
            return true;
        }

        public int Value
        {
            get { return value_; }
        }

        public string ParamName
        {
            get { return paramName; }
            set { paramName = value; }
        }
    }
}
