using System;
using System.Collections.Generic;

namespace Samples.SCall
{
    /// <summary>
    /// Параметоры командной строки и вспомогательный класс для их разбора (для командной строки вида /opt1 [param1] [param2] .. /opt2 [param1] [param2] ...)
    /// </summary>
    public class CommandLineOptionsParser
    {
        /// <summary>
        /// Keyed by Name. Lookups use the default case-sensitive string comparer.
        /// </summary>
        private Dictionary<string, CommandLineOption> options_ = new Dictionary<string,CommandLineOption>();
        /// <summary>
        /// Aliases are checked only after no Name matched.
        /// </summary>
        private Dictionary<string, CommandLineOption> aliases_ = new Dictionary<string, CommandLineOption>();
        private string[] messages_;
        private char[] prefixes_;
        private bool stopAction_;

        /// <summary>
        /// Конструктор: определяет префиксы/префикс, с которых начинаются параметры командной строки
        /// </summary>
        /// <param name="messages">Сообщения ошибок (см. класс <see cref="ArgsParserMessages"/> для индексов в массиве)</param>
        /// <param name="prefixes">Префиксы параметров командной строки (чаще всего '-' или '/' в *nix и windows соответственно).</param>
        public CommandLineOptionsParser(string[] messages, char[] prefixes)
        {
            messages_ = messages;
            prefixes_ = prefixes;
            // With no prefixes, every argument is taken as an option name as it stands.
            if (prefixes_ == null)
                prefixes_ = new char[] { };
        }
        /// <summary>
        /// Добавляет параметр командной строки
        /// </summary>
        /// <param name="state">Параметр командной строки</param>
        public void Add(CommandLineOption state)
        {
            // Dictionary.Add throws on a duplicate name or alias, so each must be unique across
            // all added options.
            options_.Add(state.Name, state);
            if (state.Aliases != null)
            {
                foreach (string s in state.Aliases) 
                {
                    aliases_.Add(s, state);
                }
            }
        }
        /// <summary>
        /// Добавляет опцию "справка"
        /// </summary>
        /// <param name="header"></param>
        /// <param name="footer"></param>
        /// <param name="helpOnHelp"></param>
        public void AddStdHelp(string header, string footer, string helpOnHelp)
        {
            StdHelpOption o = new StdHelpOption();
            o.Owner = this;
            o.Header = header;
            o.Footer = footer;
            o.Help = helpOnHelp;
            this.Add(o);
        }
        /// <summary>
        /// Вывод справки по опциям командной строки
        /// </summary>
        public void Help()
        {
            // With no prefixes the help lines are indented by a space instead.
            char prefix = ' ';

            if (prefixes_.Length > 0)
                prefix = prefixes_[0];

            string [] helpLines;
            int i;

            foreach (var v in options_) {
                // Every option must have a Help with some text. helpLines[0] is read even when
                // splitting leaves nothing.
                helpLines = v.Value.Help.Split(new string [] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                // Descr is shown, not Name, so the two must agree for the help to match what the
                // user types.
                Console.WriteLine("  {0}{1,-20} {2}", prefix, v.Value.Descr, helpLines[0]);
                for (i = 1; i < helpLines.Length; i++)
                {
                    Console.WriteLine("   {0,-20} {1}", ' ', helpLines[i]);
                }
            }
        }
        /// <summary>
        /// Префикс для команд. Именно с него начинаются команды, имена которых собраны в данном объекте
        /// </summary>
        public string MasterPrefix
        {
            get
            {
                if (prefixes_ == null || prefixes_.Length == 0)
                    return "";
                return "" + prefixes_[0];
            }
        }

        /// <summary>
        /// Если один из параметров имел CommandLineOption.StopAction == true, то здесь будет true
        /// </summary>
        public bool StopAction
        {
            get { return stopAction_; }
        }

        /// <summary>
        /// Цикл по командной строке, поиск всех заданных аргументов и разбор данных после них
        /// </summary>
        /// <param name="args">Командная строка</param>
        /// <returns>false в случае ошибки разбора ком.строки; true, если все в порядке</returns>
        public virtual bool Parse(string [] args)
        {
            int pos = 0;
            CommandLineOption co;
            string s;
            
            while (pos < args.Length)
            {
                // параметры должны начинаться с префикса (-x или /x для *nix и windows соотственно)
                s = args[pos];
                bool bPrefix = false;

                foreach (char c in prefixes_)
                {
                    // Only one prefix character is stripped. For example, "--help" becomes
                    // "-help", which is unknown.
                    if (s.Length > 0 && s[0] == c) {
                        s = s.Substring(1);
                        bPrefix = true;
                        break;
                    }
                }

                if (prefixes_.Length > 0 && !bPrefix) {
                    // Shows the argument and how it would look with the first prefix.
                    Console.WriteLine(messages_[(int)ArgsParserMessages.ArgNoPrefix], s, prefixes_[0] + s);
                    return false;
                }
                    
                
                // ищем аргумент командной строки и, если он не найден выходим с ошибкой
                if ( ( !options_.TryGetValue(s,out co) ) && (!aliases_.TryGetValue(s, out co)) )
                {
                    Console.WriteLine(messages_[(int)ArgsParserMessages.ArgIsUnknown], s);
                    return false;
                }

                // если аргумент может встречаться только один раз, но он уже найден, то выходим
                if (co.Single && co.Found)
                {
                    Console.WriteLine(messages_[(int)ArgsParserMessages.ArgDoubleOccurance], s);
                    return false;
                }

                // переходим к данным после аргумента
                pos++;

                // если данных после аргумента недостаточно - выходим с ошибкой
                if (co.ParametersQuant > 0 && pos+co.ParametersQuant > args.Length)
                {
                    Console.WriteLine(messages_[(int)ArgsParserMessages.ArgRequiredSubargs], s, co.ParametersQuant);
                    return false;
                }
                
                // вызываем пользовательскую функцию для разбора данных после аргумента и выходим с ошибкой, если разобрать не удалось
                if (!co.Parser(args, ref pos))
                    return false;

                // отмечаем аргумент, как найденный
                co.SetFound();
                
                // переходим к следующему после при разборе данных после аргумента
                if (co.ParametersQuant > 0)
                    pos += co.ParametersQuant;
                
                // если аргумент "прекращает" разбор остальных, то выходим
                if (co.StopAction)
                {
                    stopAction_ = true;
                    return true;
                }
            }

            // проверим, все ли обязательные аргументы присутствуют (если нет - выйдем с ошибкой)
            foreach (KeyValuePair<string, CommandLineOption> v in options_)
            {
                if (v.Value.Required && !v.Value.Found)
                {
                    Console.WriteLine(messages_[(int)ArgsParserMessages.ArgRequiredNotFound], v.Key);
                    return false;
                }
            }
            return true;
        }
    }
}
