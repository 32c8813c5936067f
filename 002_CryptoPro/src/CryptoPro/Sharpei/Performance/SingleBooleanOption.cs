using System;
using Samples.SCall;
using CryptoPro.Sharpei.Performance.Properties;

namespace CryptoPro.Sharpei.Performance
{
    /// <summary>
    /// Параметр, не имеющий аргументов, но указывающий, что нечто истинно, когда он задан и ложно, когда не задан
    /// </summary>
    public class SingleFlagOption : CommandLineOption
    {
        bool value_;

        /// <summary>
        /// Takes no arguments. Presence alone makes Value true.
        /// </summary>
        public SingleFlagOption()
            : base()
        {
            Required = false;
            Single = true;
            ParametersQuant = 0;
            value_ = false;
            Parser = this.Parse;
        }

        public bool Parse(string[] args, ref int pos)
        {
            // args and pos are ignored because ParametersQuant is 0.
            value_ = true;
            return true;
        }

        public bool Value
        {
            get { return value_; }
        }
    }

    /// <summary>
    /// Параметр для совместимости с командой csptest.exe /hash
    /// </summary>
    class CsptestCompatibleOption : SingleFlagOption
    {
        public CsptestCompatibleOption()
        {
            // This Name is the dictionary key, so it is typed as -csptest or /csptest.
            Name = "csptest";
            Descr = "csptest";
            Help = Resources.CsptestHashOptionHelp;
        }
    }
}
