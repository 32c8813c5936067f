/*
 * Help option, named "help" with aliases "?" and "h", that takes no arguments and prints header,
 * the owning parser's option list and footer. Since StopAction is set, the parser returns right
 * after it and skips any later arguments.
 */
using System;

namespace Samples.SCall
{
    /// <summary>
    /// Стандартная функция вывода информации
    /// </summary>
    public class StdHelpOption : CommandLineOption
    {
        private CommandLineOptionsParser owner_;
        private string header_;
        private string footer_;

        public StdHelpOption()
        {
            Name = "help";
            Aliases = new string [] { "?", "h" };
            Descr = "help";
            StopAction = true;
            Parser = this.ShowHelp;
        }

        /// <summary>
        /// Must be set before parsing, because ShowHelp calls owner_.Help(); AddStdHelp does this.
        /// </summary>
        public CommandLineOptionsParser Owner
        {
            get { return owner_; }
            set { owner_ = value; }
        }

        public bool ShowHelp(string [] args, ref int pos)
        {
            // Header and footer are printed only when they are not null.
            if (header_ != null)
                Console.WriteLine(header_);

            owner_.Help();
            
            if (footer_ != null)
                Console.WriteLine(footer_);

            return true;
        }


        public string Header
        {
            get { return header_; }
            set { header_ = value; }
        }

        public string Footer
        {
            get { return footer_; }
            set { footer_ = value; }
        }

    }
}
