using System;

namespace Samples.SCall
{
    /// <summary>
    /// Параметр
    /// </summary>
    public class CommandLineOption
    {
        /// <summary>
        /// Bit flags combined in flags_, so each bool property reads or changes only its own bit.
        /// </summary>
        private enum OptionStateFlags
        {
            Required = 0x01,
            Single = 0x02,
            Found = 0x04,
            StopAction = 0x08
        }
        private string name_;
        private string[] aliases_;
        /// <summary>
        /// Invoked by the parser with pos at the first argument after the option name; the parser,
        /// not this delegate, then skips ParametersQuant arguments.
        /// </summary>
        private Parser parser_;
        private OptionStateFlags flags_;
        private string descr_;
        private string help_;
        /// <summary>
        /// Number of arguments consumed after the option name. The parser rejects the option when
        /// fewer remain.
        /// </summary>
        private int parametersQuant_;

        /// <summary>
        /// Конструктор (ставит значения по умолчанию)
        /// </summary>
        public CommandLineOption()
        {
            // Every flag starts cleared, so Found stays false until SetFound.
            flags_ = 0;
        }

        /// <summary>
        /// Имя
        /// </summary>
        public string Name
        {
            get { return name_; }
            set { name_ = value; }
        }
        /// <summary>
        /// Псевдонимы
        /// </summary>
        public string[] Aliases
        {
            get { return aliases_; }
            set { aliases_ = value; }
        }
        /// <summary>
        /// Процедура разбора аргументов (определяется пользователем/программистом)
        /// </summary>
        public Parser Parser
        {
            get { return parser_; }
            set { parser_ = value; }
        }
        /// <summary>
        /// Должен ли параметр присутствовать в командной строке?
        /// </summary>
        public bool Required
        {
            get { return (flags_ & OptionStateFlags.Required) != 0;  }
            set
            {
                if (value)
                    flags_ |= OptionStateFlags.Required;
                else
                    flags_ &= ~OptionStateFlags.Required;
            }
        }
        /// <summary>
        /// Параметр может встречаться в командной строке только единожды?
        /// </summary>
        public bool Single
        {
            get { return (flags_ & OptionStateFlags.Single) != 0; }
            set
            {
                if (value)
                    flags_ |= OptionStateFlags.Single;
                else
                    flags_ &= ~OptionStateFlags.Single;
            }
        }
        /// <summary>
        /// Параметр командной строки "останавливает" обработку оставшихся параметров ком.стр.
        /// </summary>
        public bool StopAction
        {
            get { return (flags_ & OptionStateFlags.StopAction) != 0; }
            set 
            {
                if (value)
                    flags_ |= OptionStateFlags.StopAction;
                else
                    flags_ &= ~OptionStateFlags.StopAction;
            }
        }
        /// <summary>
        /// Описание для автоматизированных систем анализа аргументов командой строки
        /// </summary>
        public string Descr
        {
            get { return descr_; }
            set { descr_ = value; }
        }
        /// <summary>
        /// Справка для данного параметра
        /// </summary>
        public string Help
        {
            get { return help_; }
            set { help_ = value; }
        }
        /// <summary>
        /// Сколько следует параметров после данного аргумента?
        /// </summary>
        public int ParametersQuant
        {
            get { return parametersQuant_; }
            set { parametersQuant_ = value; }
        }
        /// <summary>
        /// Аргумент найден/не найден при разборе командой строки
        /// </summary>
        public bool Found
        {
            // Read-only. The parser sets it only after the option's Parser returns true.
            get { return (flags_ & OptionStateFlags.Found) != 0; }
        }
        /// <summary>
        /// Отмечает параметр командной строки как найденный/не найденный (если нужно программно это сделать перед разбором)
        /// </summary>
        public void SetFound()
        {
            // Only sets the bit and nothing clears it. A Single option marked here before parsing
            // is then rejected as a duplicate when it appears on the command line.
            flags_ |= OptionStateFlags.Found;
        }
    }
}
