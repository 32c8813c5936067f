/*
 * Declares four more options: two positive integers and two flags. The integers are a cycle count
 * whose default each command supplies, and a data size that defaults to 400000. The flags turn on
 * a warm-up pass and fixed-value test data.
 */
using System;
using System.Security.Cryptography;
using System.Diagnostics.CodeAnalysis;
using Samples.SCall;

namespace CryptoPro.Sharpei.Performance {
    /// <summary>
    /// Опция задает количество итераций вычислений.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1501:AvoidExcessiveInheritance")]
    public class CyclesOption : PositiveSingleOption {
        /// <summary>
        /// The default comes from the caller, so each command picks its own iteration count; Help
        /// is built after base(def) so it reports that default.
        /// </summary>
        public CyclesOption(int def) : base(def) {
            Name = "cycles";
            Descr = "cycles <count>";
            ParamName = "<count>";
            Help = String.Format(Properties.Resources.Culture,
                Properties.Resources.CyclesOptionHelp, Value);
        }
    };

    /// <summary>
    /// Опция задает количество блоков тестовых данных.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1501:AvoidExcessiveInheritance")]
    public class DataSizeOption : PositiveSingleOption {
        /// <summary>
        /// base(400000) sets the default that the Help text is then formatted with.
        /// </summary>
        public DataSizeOption() : base(400000) {
            Name = "data";
            Descr = "data <size>";
            ParamName = "<size>";
            Help = String.Format(Properties.Resources.Culture, 
                Properties.Resources.DataSizeOptionHelp, Value);
        }
    }

    /// <summary>
    /// Опция задает нулевой проход замера (прогрев).
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1501:AvoidExcessiveInheritance")]
    public class Step0Option : SingleFlagOption {
        /// <summary>
        /// The help resource has no placeholders, so String.Format gets only the culture and the
        /// format string.
        /// </summary>
        public Step0Option() : base() {
            Name = "step0";
            Descr = "step0";
            Help = String.Format(Properties.Resources.Culture,
                Properties.Resources.Step0OptionHelp);
        }
    }

    /// <summary>
    /// Заполнение тестовых данных фиксированным значением.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1501:AvoidExcessiveInheritance")]
    public class FixedFill : SingleFlagOption {
        public FixedFill() : base() {
            Name = "fixedfill";
            Descr = "fixedfill";
            Help = String.Format(Properties.Resources.Culture,
                Properties.Resources.FixedFillOptionHelp);
        }
    }

}
