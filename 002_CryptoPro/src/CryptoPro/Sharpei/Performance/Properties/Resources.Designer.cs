namespace CryptoPro.Sharpei.Performance.Properties {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и т.д.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CryptoPro.Sharpei.Performance.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Переопределяет свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со строгой типизацией.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &quot;&lt;alg&gt; AsymmetricAlgorithm class name. Defaut is GOST3410.&quot;.
        /// </summary>
        internal static string AsymmetricAlgorithmOptionHelp {
            get {
                return ResourceManager.GetString("AsymmetricAlgorithmOptionHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &quot;&lt;cycles&gt; Message size of &lt;size&gt; blocks. Defaut is {0} blocks.&quot;.
        /// </summary>
        internal static string BufferSizeOptionHelp {
            get {
                return ResourceManager.GetString("BufferSizeOptionHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &quot;&lt;block&gt; Message size of &lt;size&gt; blocks. Defaut is {0} blocks.
        ///Or load message as stream. See &lt;block stream&gt; option.&quot;.
        /// </summary>
        internal static string BufferSizeOrStreamOptionHelp {
            get {
                return ResourceManager.GetString("BufferSizeOrStreamOptionHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &quot;&lt;container&gt; Container name. Key container is required.&quot;.
        /// </summary>
        internal static string ContainerNameOptionHelp {
            get {
                return ResourceManager.GetString("ContainerNameOptionHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &quot;&lt;csptest&gt; Hash as csptest /hash does: fixed data, one running hash over all cycles.&quot;.
        /// </summary>
        internal static string CsptestHashOptionHelp {
            get {
                return ResourceManager.GetString("CsptestHashOptionHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &quot;&lt;cycles&gt; Number of repeated HASH calculation. Defaut is {0}.&quot;.
        /// </summary>
        internal static string CyclesOptionHelp {
            get {
                return ResourceManager.GetString("CyclesOptionHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &quot;&lt;size&gt; Message size of &lt;size&gt; blocks. Defaut is {0} blocks.&quot;.
        /// </summary>
        internal static string DataSizeOptionHelp {
            get {
                return ResourceManager.GetString("DataSizeOptionHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Error, HEX string has a non-hex digit..
        /// </summary>
        internal static string ErrHexInvalidDigit {
            get {
                return ResourceManager.GetString("ErrHexInvalidDigit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &quot;Error, HEX string is odd length.&quot;.
        /// </summary>
        internal static string ErrHexIsOddLength {
            get {
                return ResourceManager.GetString("ErrHexIsOddLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &quot;Error, parameter {0} for option {1} must be positive integer.&quot;.
        /// </summary>
        internal static string ErrMustBePositive {
            get {
                return ResourceManager.GetString("ErrMustBePositive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &quot;Error, parameter {0} for option {1} must be positive integer or &quot;{2}&quot;.&quot;.
        /// </summary>
        internal static string ErrMustBePositiveOrStream {
            get {
                return ResourceManager.GetString("ErrMustBePositiveOrStream", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &quot;Error, options {0} and {1} can not be used together&quot;.
        /// </summary>
        internal static string ErrOptionsIncompatible {
            get {
                return ResourceManager.GetString("ErrOptionsIncompatible", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &quot;Error, option {0} and option {1} with parameter &quot;{2}&quot; can not be used together&quot;.
        /// </summary>
        internal static string ErrOptionsIncompatibleValue1 {
            get {
                return ResourceManager.GetString("ErrOptionsIncompatibleValue1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &quot;Error, one of the options {0} must be set&quot;.
        /// </summary>
        internal static string ErrOptionsOnOfMustBeSet {
            get {
                return ResourceManager.GetString("ErrOptionsOnOfMustBeSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &quot;Error, signature is not valid.&quot;.
        /// </summary>
        internal static string ErrSignatureIsNotValid {
            get {
                return ResourceManager.GetString("ErrSignatureIsNotValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &quot;Error, unknown algorithm name: {0}&quot;.
        /// </summary>
        internal static string ErrUnknownAlgorithm {
            get {
                return ResourceManager.GetString("ErrUnknownAlgorithm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &quot;&lt;fixedfill&gt; Fill test message with &lt;fixed value&gt; = byte index XOR 0xCD. Value is random by default.&quot;.
        /// </summary>
        internal static string FixedFillOptionHelp {
            get {
                return ResourceManager.GetString("FixedFillOptionHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &quot;&lt;alghash&gt; HashAlgorithm class name. Defaut is GOST3411.&quot;.
        /// </summary>
        internal static string HashAlgOptionHelp {
            get {
                return ResourceManager.GetString("HashAlgOptionHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &quot;&lt;hash&gt; Given hash value in HEX form&quot;.
        /// </summary>
        internal static string HashValueOptionHelp {
            get {
                return ResourceManager.GetString("HashValueOptionHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Help of hash command..
        /// </summary>
        internal static string HelpHashHeader {
            get {
                return ResourceManager.GetString("HelpHashHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &quot;&lt;help&gt; Print this help and run nothing.&quot;.
        /// </summary>
        internal static string HelpOnCommandHelp {
            get {
                return ResourceManager.GetString("HelpOnCommandHelp", resourceCulture);
            }
        }
        
        internal static string HelpProgramFooter {
            get {
                return ResourceManager.GetString("HelpProgramFooter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Programm for measurement performance of CryptoPro.Sharpei version 1.01.
        /// </summary>
        internal static string HelpProgramTitle {
            get {
                return ResourceManager.GetString("HelpProgramTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Help of sign command..
        /// </summary>
        internal static string HelpSignHeader {
            get {
                return ResourceManager.GetString("HelpSignHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &quot;&lt;outhash&gt; Print calculated hash value.&quot;.
        /// </summary>
        internal static string OutputHashOptionHelp {
            get {
                return ResourceManager.GetString("OutputHashOptionHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &quot;&lt;outkey&gt; Print calculated public key.&quot;.
        /// </summary>
        internal static string OutputPublicKeyOptionHelp {
            get {
                return ResourceManager.GetString("OutputPublicKeyOptionHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &quot;&lt;outsign&gt; Print calculated signature value.&quot;.
        /// </summary>
        internal static string OutputSignOptionHelp {
            get {
                return ResourceManager.GetString("OutputSignOptionHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Error, option &quot;{0}&quot; specified more than one time..
        /// </summary>
        internal static string ParserOptionDoubleOccurance {
            get {
                return ResourceManager.GetString("ParserOptionDoubleOccurance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на В командной строке не указаны обязательные параметры, связанные опцией {0}..
        /// </summary>
        internal static string ParserOptionHashRequiredParameters {
            get {
                return ResourceManager.GetString("ParserOptionHashRequiredParameters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Error, unknown option &quot;{0}&quot;..
        /// </summary>
        internal static string ParserOptionIsUnknown {
            get {
                return ResourceManager.GetString("ParserOptionIsUnknown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Error, option &quot;{0}&quot; has no prefix, use &quot;{1}&quot;..
        /// </summary>
        internal static string ParserOptionNoPrefix {
            get {
                return ResourceManager.GetString("ParserOptionNoPrefix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Error, option &quot;{0}&quot; is required but not found..
        /// </summary>
        internal static string ParserOptionRequiredNotFound {
            get {
                return ResourceManager.GetString("ParserOptionRequiredNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Неправильная команда..
        /// </summary>
        internal static string ProgramInvalidCommand {
            get {
                return ResourceManager.GetString("ProgramInvalidCommand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &quot;Command={0} Time={1}s. Speed={2}kByte/s.&quot;.
        /// </summary>
        internal static string ProgramOutputSpeedKbS {
            get {
                return ResourceManager.GetString("ProgramOutputSpeedKbS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Command={0} Time={1}s. Speed={2}op/s..
        /// </summary>
        internal static string ProgramOutputSpeedOpS {
            get {
                return ResourceManager.GetString("ProgramOutputSpeedOpS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &quot;&lt;provtype&gt; Provider value. Defaut is 75.&quot;.
        /// </summary>
        internal static string ProviderTypeOptionHelp {
            get {
                return ResourceManager.GetString("ProviderTypeOptionHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &quot;&lt;publickey&gt; Given public key.&quot;.
        /// </summary>
        internal static string PublicKeyOptionHelp {
            get {
                return ResourceManager.GetString("PublicKeyOptionHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &quot;&lt;signature&gt; Given signature value in HEX form&quot;.
        /// </summary>
        internal static string SignatureValueOptionHelp {
            get {
                return ResourceManager.GetString("SignatureValueOptionHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &quot;&lt;algverify&gt; SignatureDeformatter class name. Defaut is CryptoPro.Sharpei.GostSignatureDeformatter.&quot;.
        /// </summary>
        internal static string SignDeformatterOptionHelp {
            get {
                return ResourceManager.GetString("SignDeformatterOptionHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &quot;&lt;algsign&gt; SignatureFormatter class name. Defaut is CryptoPro.Sharpei.GostSignatureFormatter.&quot;.
        /// </summary>
        internal static string SignFormatterOptionHelp {
            get {
                return ResourceManager.GetString("SignFormatterOptionHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &quot;&lt;step0&gt; Perform zero iteration (heating). Defaut is not set.&quot;.
        /// </summary>
        internal static string Step0OptionHelp {
            get {
                return ResourceManager.GetString("Step0OptionHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Length.
        /// </summary>
        internal static string UtilsOutputLength {
            get {
                return ResourceManager.GetString("UtilsOutputLength", resourceCulture);
            }
        }
    }
}
