/*
 * Named CultureInfo objects for 39 language-region tags, and a list holding all of them in
 * declaration order. Every member is a public static field set when the class is first used; a tag
 * the platform cannot resolve makes the CultureInfo constructor throw, and that surfaces as a
 * TypeInitializationException on first access.
 */
using System.Collections.Generic;
using System.Globalization;

namespace SyneTor.Constants
{
    public class LanguageConstants
    {
        /// <summary>
        /// Fields are public, static and not readonly, so any code may replace one;
        /// SupportedCultures keeps the objects captured at initialization and does not see such a
        /// replacement.
        /// </summary>
        public static CultureInfo USCulture = new CultureInfo("en-US");
        public static CultureInfo CzechCulture = new CultureInfo("cs-CZ");
        public static CultureInfo DenmarkCulture = new CultureInfo("da-DK");
        public static CultureInfo GermanyCulture = new CultureInfo("de-DE");
        public static CultureInfo GreekCulture = new CultureInfo("el-GR");
        public static CultureInfo BritishCulture = new CultureInfo("en-GB");
        public static CultureInfo SpainCulture = new CultureInfo("es-ES");
        public static CultureInfo FinlandCulture = new CultureInfo("fi-FI");
        public static CultureInfo FranceCulture = new CultureInfo("fr-FR");
        public static CultureInfo HungaryCulture = new CultureInfo("hu-HU");
        public static CultureInfo IndonesiaCulture = new CultureInfo("id-ID");
        public static CultureInfo ItalyCulture = new CultureInfo("it-IT");
        public static CultureInfo JapanCulture = new CultureInfo("ja-JP");
        public static CultureInfo MalaysiaCulture = new CultureInfo("ms-MY");
        public static CultureInfo NorwayCulture = new CultureInfo("nb-NO");
        public static CultureInfo NetherlandsCulture = new CultureInfo("nl-NL");
        public static CultureInfo PolandCulture = new CultureInfo("pl-PL");
        /// <summary>
        /// There are two Portuguese, two Chinese, two English and two Spanish entries, so a lookup
        /// by language code alone, such as pt or zh, is ambiguous; the full tag tells them apart.
        /// </summary>
        public static CultureInfo BrazilCulture = new CultureInfo("pt-BR");
        public static CultureInfo PortugalCulture = new CultureInfo("pt-PT");
        public static CultureInfo RussiaCulture = new CultureInfo("ru-RU");
        public static CultureInfo SwedenCulture = new CultureInfo("sv-SE");
        public static CultureInfo ChinaSimplifiedCulture = new CultureInfo("zh-CN");
        public static CultureInfo ChinaTraditionalCulture = new CultureInfo("zh-TW");
        public static CultureInfo BulgariaCulture = new CultureInfo("bg-BG");
        /// <summary>
        /// Field names follow a place while the tag also holds a language: LatAmCulture is es-MX
        /// and IndiaCulture is hi-IN.
        /// </summary>
        public static CultureInfo LatAmCulture = new CultureInfo("es-MX");
        public static CultureInfo EstoniaCulture = new CultureInfo("et-EE");
        public static CultureInfo PhilippinesCulture = new CultureInfo("fil-PH");
        public static CultureInfo IndiaCulture = new CultureInfo("hi-IN");
        public static CultureInfo CroatiaCulture = new CultureInfo("hr-HR");
        public static CultureInfo LithuaniaCulture = new CultureInfo("lt-LT");
        public static CultureInfo LatviaCulture = new CultureInfo("lv-LV");
        public static CultureInfo RomaniaCulture = new CultureInfo("ro-RO");
        public static CultureInfo SlovakiaCulture = new CultureInfo("sk-SK");
        public static CultureInfo SloveniaCulture = new CultureInfo("sl-SI");
        public static CultureInfo AlbaniaCulture = new CultureInfo("sq-AL");
        public static CultureInfo ThailandCulture = new CultureInfo("th-TH");
        public static CultureInfo TurkeyCulture = new CultureInfo("tr-TR");
        public static CultureInfo UkraineCulture = new CultureInfo("uk-UA");
        public static CultureInfo VietnamCulture = new CultureInfo("vi-VN");

        /// <summary>
        /// Static initializers run in textual order, so this list must stay below the fields;
        /// declared above them, it would hold nulls. USCulture sits at index 0. The list is
        /// mutable, and Contains uses CultureInfo.Equals, which compares cultures rather than
        /// references, so a newly created en-US culture is found.
        /// </summary>
        public static List<CultureInfo> SupportedCultures = new List<CultureInfo>
        {
            USCulture,
            CzechCulture,
            DenmarkCulture,
            GermanyCulture,
            GreekCulture,
            BritishCulture,
            SpainCulture,
            FinlandCulture,
            FranceCulture,
            HungaryCulture,
            IndonesiaCulture,
            ItalyCulture,
            JapanCulture,
            MalaysiaCulture,
            NorwayCulture,
            NetherlandsCulture,
            PolandCulture,
            BrazilCulture,
            PortugalCulture,
            RussiaCulture,
            SwedenCulture,
            ChinaSimplifiedCulture,
            ChinaTraditionalCulture,
            BulgariaCulture,
            LatAmCulture,
            EstoniaCulture,
            PhilippinesCulture,
            IndiaCulture,
            CroatiaCulture,
            LithuaniaCulture,
            LatviaCulture,
            RomaniaCulture,
            SlovakiaCulture,
            SloveniaCulture,
            AlbaniaCulture,
            ThailandCulture,
            TurkeyCulture,
            UkraineCulture,
            VietnamCulture
        };
    }
}
