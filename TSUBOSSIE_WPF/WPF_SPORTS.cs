/*
 * Reads the METs table from mets.csv in a given folder and serves it as lookups by integer code.
 * Every public method rereads and reparses the whole file through rows, so each call sees the
 * file's current contents.
 */
using System.Collections.Generic;
using System.Linq;

namespace TSUBOSSIE_WPF.WPF_SPORTS
{
    /// <summary>
    /// domain のフォルダにある METs表 mets.csv（コード,メッツ,運動の種類,運動。一行目は見出し）を読む。
    /// </summary>
    static public class METS
    {
        static private string[][] rows(string domain)
        {
            // The first line is dropped as a header, and each line splits on every comma.
            return System.IO.File.ReadAllLines(System.IO.Path.Combine(domain, "mets.csv")).Skip(1).Select(line => line.Split(',')).ToArray();
        }

        //コード→メッツ
        static public Dictionary<int, double> codeTOmets_dictionary(string domain, string x)
        {
            // Codes parse with the current culture but METs with the invariant culture, so "8.0"
            // reads as 8 anywhere; a duplicate code throws.
            return rows(domain).ToDictionary(row => int.Parse(row[0]), row => double.Parse(row[1], System.Globalization.CultureInfo.InvariantCulture));
        }

        //コード→運動の種類(true)か運動(false)
        static public Dictionary<int, string> codeTOkind_dictionary(string domain, bool kind)
        {
            return rows(domain).ToDictionary(row => int.Parse(row[0]), row => kind == true ? row[2] : row[3]);
        }

        //コードのメッツ。表にないコードなら fallback
        static public double codeTOmets(string domain, int code, double fallback)
        {
            double mets;
            return codeTOmets_dictionary(domain, null).TryGetValue(code, out mets) == true ? mets : fallback;
        }
    }
}
