/*
 * Returns the running program's base folder, which is where METS reads mets.csv.
 */
namespace 消費カロリーから運動_WPF__20210221__
{
    static public class IN_GENERIC
    {
        /// <summary>
        /// METs表（mets.csv）を読むフォルダ。プログラム自身のフォルダ。
        /// </summary>
        static public string central(bool x)
        {
            return System.AppContext.BaseDirectory;
        }
    }
}
