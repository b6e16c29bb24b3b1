/*
 * Parses numbers with a fallback and picks Japanese or English label text. DOUBLE.strTOdbl returns
 * the parsed value or the caller's fallback. Each LANGUAGE method builds a fresh TEXT pair, and
 * TEXT.str() chooses between the pair only when it is called, so the result follows whatever
 * CurrentUICulture is at that moment.
 */
namespace TSUBOSSIE_NETstandard.GENERIC
{
    static public class DOUBLE
    {
        /// <summary>
        /// 文字列の数値。数値として読めなければ fallback。
        /// </summary>
        static public double strTOdbl(string text, double fallback)
        {
            double value;
            // TryParse reads with the current culture's separators, and empty, null or non-numeric
            // text gives fallback.
            return double.TryParse(text, out value) == true ? value : fallback;
        }
    }
}

namespace TSUBOSSIE_NETstandard.GENERIC.STRING
{
    /// <summary>
    /// 表示する文字列。str() は UI の言語が日本語なら日本語、それ以外なら英語を返す。
    /// </summary>
    public class TEXT
    {
        /// <summary>
        /// Both strings are set once in the constructor and never change.
        /// </summary>
        readonly string ja;
        readonly string en;

        public TEXT(string ja, string en)
        {
            this.ja = ja;
            this.en = en;
        }

        public string str()
        {
            // Any language other than ja gets the en string.
            return System.Globalization.CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "ja" ? this.ja : this.en;
        }
    }

    static public class LANGUAGE
    {
        /// <summary>
        /// Each call returns a new TEXT, so the language is not fixed until str() runs.
        /// </summary>
        static public TEXT 安静時消費カロリー() { return new TEXT("安静時消費カロリー", "Resting calories burned"); }
        static public TEXT 体重() { return new TEXT("体重", "Weight"); }
        static public TEXT 消費したいカロリーはいくつですか() { return new TEXT("消費したいカロリーはいくつですか", "How many calories do you want to burn?"); }
        static public TEXT 一時間あたり消費カロリー() { return new TEXT("一時間あたり消費カロリー", "Calories burned per hour"); }
        static public TEXT 安静時消費カロリーを含める() { return new TEXT("安静時消費カロリーを含める", "Including resting calories"); }
        static public TEXT 安静時消費カロリーを含めない() { return new TEXT("安静時消費カロリーを含めない", "Excluding resting calories"); }
        static public TEXT 目標消費カロリーとの割合() { return new TEXT("目標消費カロリーとの割合", "Share of the target calories"); }
        static public TEXT 消費カロリー() { return new TEXT("消費カロリー", "Calories burned"); }
    }
}
