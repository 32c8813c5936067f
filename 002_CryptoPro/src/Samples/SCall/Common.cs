namespace Samples.SCall {

    /// <summary>
    /// Сообщения разбора аргументов командной строки.
    /// </summary>
    public enum ArgsParserMessages {
        /// <summary>
        /// Values index parser messages; keep the numbers stable if entries are added.
        /// </summary>
        ArgIsUnknown = 0,
        ArgDoubleOccurance = 1,
        ArgRequiredNotFound = 2,
        ArgRequiredSubargs = 3,
        ArgNoPrefix = 4,
    }

    /// <summary>
    /// Общие сообщения программы.
    /// </summary>
    public enum Messages {
        /// <summary>
        /// Values index general program messages and must stay in step with the matching strings.
        /// </summary>
        HelpTitle = 0,
        HelpFooter = 1,
        InvalidArg = 2,
    }

    /// <summary>
    /// Разбор параметров опции, начиная с позиции pos.
    /// </summary>
    public delegate bool Parser(string[] args, ref int pos);

    /// <summary>
    /// Коды возврата программы.
    /// </summary>
    public enum RetCodes {
        /// <summary>
        /// Process return codes; 0 means success and the others tell failures apart for calling
        /// scripts.
        /// </summary>
        Success = 0,
        InvalidArg = 1,
        InvalidRet = 2,
        TargetInvocationException = 3,
        Exception = 4,
    }
}
