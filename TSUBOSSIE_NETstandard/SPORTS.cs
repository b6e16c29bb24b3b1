/*
 * Turns METs, hours and body weight into a kcal range whose max is 5% above min, e.g. 6×2×60 gives
 * 720 to 756.
 */
namespace TSUBOSSIE_NETstandard.SPORTS
{
    static public class METSCALC
    {
        /// <summary>
        /// 消費カロリー(kcal)の幅。下限は メッツ×時間×体重、上限は 1.05×メッツ×時間×体重。NaN を渡せば NaN。
        /// </summary>
        static public minmaxdbl metsTOkcal(double mets, double hours, double weightKg)
        {
            double kcal = mets * hours * weightKg;
            return new minmaxdbl { min = kcal, max = 1.05d * kcal };
        }
    }
}
