namespace TSUBOSSIE_NETstandard
{
    /// <summary>
    /// 下限と上限のある値
    /// </summary>
    public class minmaxdbl
    {
        public double min;
        public double max;

        /// <summary>
        /// 「下限～上限単位」の文字列。両端は digits 桁に丸める。NaN や Infinity もそのまま文字にする。
        /// </summary>
        public string minmax(int digits, string unit)
        {
            string format = "F" + digits.ToString();
            return this.min.ToString(format) + "～" + this.max.ToString(format) + unit;
        }
    }
}
