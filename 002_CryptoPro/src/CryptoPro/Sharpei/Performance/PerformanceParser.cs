using Samples.SCall;
using CryptoPro.Sharpei.Performance.Properties;

namespace CryptoPro.Sharpei.Performance
{
    internal class PerformanceParser : CommandLineOptionsParser
    {
        /// <summary>
        /// Order must follow the ArgsParserMessages indices the base parser uses to pick a message.
        /// </summary>
        private static string [] pmessages = {
                Resources.ParserOptionIsUnknown,
                Resources.ParserOptionDoubleOccurance,
                Resources.ParserOptionRequiredNotFound,
                Resources.ParserOptionHashRequiredParameters,
                Resources.ParserOptionNoPrefix
        };

        /// <summary>
        /// '-' comes first, so help output and the missing-prefix hint show it.
        /// </summary>
        private static char [] pprefixes = { '-', '/' };

        public PerformanceParser()
            : base(pmessages, pprefixes)
        {
        }
    }
}
