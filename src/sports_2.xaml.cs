/*
 * Builds a selectable list of sports, sorted by ascending METs, from dictionaries fetched for a
 * domain. It keeps parallel arrays, one entry per list index: code, METs and four result
 * TextBlocks per row. The function helpers read the input boxes and fill those TextBlocks, and the
 * constructor finishes by filling the resting-calorie boxes. COMMON.set copies the selected codes
 * and the weight range into static fields for use after the page is gone. The arrays exist only
 * after the constructor's body has run, and calc_kcal loops over them.
 */
using System;
using System.Linq;

namespace 消費カロリーから運動_WPF__20210221__
{
    public partial class sports_2 : System.Windows.Controls.Page
    {
        /// <summary>
        /// This is a static holder, so its values persist across page instances. In this code, only
        /// set writes to it.
        /// </summary>
        static public class COMMON
        {
            static public int[] sportscode;//選択中の運動
            static public double weightMin;//体重の下限
            static public double weightMax;//体重の上限

            static public void set(sports_2 tthis)
            {
                System.Collections.IList list_selected = tthis.select_sports.SelectedItems;

                System.Collections.Generic.List<int> l = new System.Collections.Generic.List<int>();
                // The loop walks the Items in index order, so sportscode follows the list's
                // ascending-METs order rather than click order. It relies on item i lining up with
                // クsportscode[i].
                for (int i = 0; i <= tthis.select_sports.Items.Count - 1; i++)
                {
                    if (list_selected.Contains(tthis.select_sports.Items[i]) == true)
                    {
                        l.Add(tthis.クsportscode[i]);
                    }
                }

                // An empty selection gives an empty array, not null.
                sports_2.COMMON.sportscode = l.ToArray();

                // NaN is passed as strTOdbl's fallback argument for text that does not parse as a
                // number.
                sports_2.COMMON.weightMin = TSUBOSSIE_NETstandard.GENERIC.DOUBLE.strTOdbl(tthis.input_weightMin.Text, double.NaN);
                sports_2.COMMON.weightMax = TSUBOSSIE_NETstandard.GENERIC.DOUBLE.strTOdbl(tthis.input_weightMax.Text, double.NaN);
            }
        }
        /// <summary>
        /// Index i here matches item i of select_sports, index i of クmets and index i of each of
        /// the four TextBlock arrays.
        /// </summary>
        System.Collections.Generic.List<int> クsportscode;//表示中のリストの運動コード
        double[] クmets;//リストのmets値
        /// <summary>
        /// The A arrays count the resting MET; the B arrays leave it out, matching the labels set
        /// below and the METs − 1 used in calc_kcal.
        /// </summary>
        System.Windows.Controls.TextBlock[] クkcalhourA;
        System.Windows.Controls.TextBlock[] クkcalhourB;
        System.Windows.Controls.TextBlock[] クkcalpercentA;
        System.Windows.Controls.TextBlock[] クkcalpercentB;

        //本体----------

        //イニシャライズ
        public sports_2()
        {
            // InitializeComponent must come first, because async() writes to the named controls it
            // creates.
            this.InitializeComponent();

            async();
        }

        /// <summary>
        /// The body has no await, so it runs to completion inside the constructor call.
        /// </summary>
        async private void async()
        {
            //中央ドメインからローカルドメインにパスをもらう---------------

            string domain = IN_GENERIC.central(false);

            //バナー広告を作る-----------------

            try
            {
                // An ad failure is swallowed so the rest of the page still builds.
                this.bannerAds.ShowAd(468, 60, "YOUR_ADSJUMBO_APP_ID");
            }
            catch
            {
            }

            //各種テキスト--------------------------

            try
            {
                // All labels share one try. If one text lookup throws, the labels after it are
                // left unset.
                this.label_AnseiKcal.Text = TSUBOSSIE_NETstandard.GENERIC.STRING.LANGUAGE.安静時消費カロリー().str();
                this.label_weight.Text = TSUBOSSIE_NETstandard.GENERIC.STRING.LANGUAGE.体重().str();
                this.label_targetKcal.Text = TSUBOSSIE_NETstandard.GENERIC.STRING.LANGUAGE.消費したいカロリーはいくつですか().str();

                this.label_sportName.Text = "";
                this.label_hourKcal.Text = TSUBOSSIE_NETstandard.GENERIC.STRING.LANGUAGE.一時間あたり消費カロリー().str();
                this.label_hourKcal_A.Text = TSUBOSSIE_NETstandard.GENERIC.STRING.LANGUAGE.安静時消費カロリーを含める().str();
                this.label_hourKcal_B.Text = TSUBOSSIE_NETstandard.GENERIC.STRING.LANGUAGE.安静時消費カロリーを含めない().str();
                this.label_percentKcal.Text = TSUBOSSIE_NETstandard.GENERIC.STRING.LANGUAGE.目標消費カロリーとの割合().str();
                this.label_percentKcal_A.Text = TSUBOSSIE_NETstandard.GENERIC.STRING.LANGUAGE.安静時消費カロリーを含める().str();
                this.label_percentKcal_B.Text = TSUBOSSIE_NETstandard.GENERIC.STRING.LANGUAGE.安静時消費カロリーを含めない().str();
            }
            catch
            {
            }

            //リストを作る-------------

            System.Collections.Generic.Dictionary<int, double> metscode_mets_dictionary = TSUBOSSIE_WPF.WPF_SPORTS.METS.codeTOmets_dictionary(domain, null);

            // keys and metsvalue are parallel arrays: metsvalue[i] is the METs value of keys[i].
            int[] keys = metscode_mets_dictionary.Keys.ToArray();
            double[] metsvalue = new double[keys.Length];
            for (int i = 0; i <= keys.Length - 1; i++)
            {
                metsvalue[i] = metscode_mets_dictionary[keys[i]];
            }

            // This groups codes by METs value, since several sports can share a value and a
            // dictionary key holds only one entry. For example, codes 10 and 20 both at 3.5 become
            // {3.5: [10, 20]}.
            System.Collections.Generic.Dictionary<double, System.Collections.Generic.List<int>> metscode_dictionary_order = new System.Collections.Generic.Dictionary<double, System.Collections.Generic.List<int>>();
            for (int i = 0; i <= keys.Length - 1; i++)
            {
                System.Collections.Generic.List<int> l = new System.Collections.Generic.List<int>();

                if (metscode_dictionary_order.ContainsKey(metsvalue[i]) == true)
                {
                    l = metscode_dictionary_order[metsvalue[i]];
                }

                l.Add(keys[i]);

                // For a new value this stores the fresh list; for an existing value it writes back
                // the same list reference.
                metscode_dictionary_order[metsvalue[i]] = l;
            }

            // Sorting the distinct values ascending sets the row order. Codes sharing a value keep
            // the order they had in the key enumeration.
            System.Collections.Generic.List<double> metsvalues = metscode_dictionary_order.Keys.ToList();
            metsvalues.Sort();

            this.クsportscode = new System.Collections.Generic.List<int>();
            for (int i = 0; i <= metsvalues.Count - 1; i++)
            {
                try
                {
                    System.Collections.Generic.List<int> wait_codes = metscode_dictionary_order[metsvalues[i]];

                    for (int ii = 0; ii <= wait_codes.Count - 1; ii++)
                    {
                        this.クsportscode.Add(wait_codes[ii]);
                    }
                }
                catch
                {
                }
            }

            // All five arrays are sized to the final row count, so one index addresses the same
            // sport in each.
            this.クmets = new double[this.クsportscode.Count];

            this.クkcalhourA = new System.Windows.Controls.TextBlock[this.クsportscode.Count];
            this.クkcalhourB = new System.Windows.Controls.TextBlock[this.クsportscode.Count];
            this.クkcalpercentA = new System.Windows.Controls.TextBlock[this.クsportscode.Count];
            this.クkcalpercentB = new System.Windows.Controls.TextBlock[this.クsportscode.Count];

            // The true and false lookups supply the two text lines shown in each row's name cell.
            System.Collections.Generic.Dictionary<int, string> codeTOkind1_dictionary = TSUBOSSIE_WPF.WPF_SPORTS.METS.codeTOkind_dictionary(domain, true);
            System.Collections.Generic.Dictionary<int, string> codeTOkind2_dictionary = TSUBOSSIE_WPF.WPF_SPORTS.METS.codeTOkind_dictionary(domain, false);

            this.select_sports.Items.Clear();
            for (int i = 0; i <= this.クsportscode.Count - 1; i++)
            {
                try
                {
                    //運動と運動種類
                    System.Windows.Controls.StackPanel sportName = new System.Windows.Controls.StackPanel();
                    // A code missing from a kind dictionary throws here. The catch leaves the name
                    // cell partly filled but keeps the row.
                    try
                    {
                        sportName.Width = 200d;
                        sportName.Orientation = System.Windows.Controls.Orientation.Vertical;
                        sportName.Children.Add(new System.Windows.Controls.TextBlock { Text = codeTOkind1_dictionary[this.クsportscode[i]], TextWrapping = System.Windows.TextWrapping.Wrap });
                        sportName.Children.Add(new System.Windows.Controls.TextBlock { Text = codeTOkind2_dictionary[this.クsportscode[i]], TextWrapping = System.Windows.TextWrapping.Wrap });
                    }
                    catch
                    {
                    }

                    //mets欄
                    System.Windows.Controls.StackPanel kcalhours_met = new System.Windows.Controls.StackPanel();
                    try
                    {
                        kcalhours_met.Width = 200d;
                        kcalhours_met.Orientation = System.Windows.Controls.Orientation.Vertical;
                        // The cell shows the raw value followed by "Mets"; for example, 3.5 shows
                        // as "3.5Mets".
                        kcalhours_met.Children.Add(new System.Windows.Controls.TextBlock { Text = metscode_mets_dictionary[this.クsportscode[i]].ToString() + "Mets", TextWrapping = System.Windows.TextWrapping.Wrap });
                    }
                    catch
                    {
                    }

                    //1時間あたりの消費カロリー---------

                    try
                    {
                        //mets
                        this.クmets[i] = metscode_mets_dictionary[this.クsportscode[i]];

                        // The four result cells start as "？？？" until calc_kcal writes real values.
                        this.クkcalhourA[i] = new System.Windows.Controls.TextBlock
                        {
                            Width = 200d,
                            TextWrapping = System.Windows.TextWrapping.Wrap,
                            Text = "？？？"
                        };
                        this.クkcalhourB[i] = new System.Windows.Controls.TextBlock
                        {
                            Width = 200d,
                            TextWrapping = System.Windows.TextWrapping.Wrap,
                            Text = "？？？"
                        };
                        this.クkcalpercentA[i] = new System.Windows.Controls.TextBlock
                        {
                            Width = 200d,
                            TextWrapping = System.Windows.TextWrapping.Wrap,
                            Text = "？？？"
                        };
                        this.クkcalpercentB[i] = new System.Windows.Controls.TextBlock
                        {
                            Width = 200d,
                            TextWrapping = System.Windows.TextWrapping.Wrap,
                            Text = "？？？"
                        };
                    }
                    catch
                    {
                    }

                    // Each row's columns are: name, METs, kcal/h with resting, kcal/h without,
                    // percent with resting, percent without.
                    System.Windows.Controls.StackPanel sp = new System.Windows.Controls.StackPanel();
                    sp.Orientation = System.Windows.Controls.Orientation.Horizontal;
                    sp.Children.Add(sportName);
                    sp.Children.Add(kcalhours_met);
                    sp.Children.Add(this.クkcalhourA[i]);
                    sp.Children.Add(this.クkcalhourB[i]);
                    sp.Children.Add(this.クkcalpercentA[i]);
                    sp.Children.Add(this.クkcalpercentB[i]);

                    this.select_sports.Items.Add(sp);
                }
                catch
                {
                    // A plain placeholder item is still added, so later rows keep their index
                    // alignment with クsportscode.
                    this.select_sports.Items.Add("？？？");
                }
            }

            //安静時消費カロリーを計算する-------
            function.calc_AnseiKcal(this);
        }

        /// <summary>
        /// These static helpers take the page as tthis and read and write its controls directly.
        /// </summary>
        static private class function
        {
            /// <summary>
            /// Resting burn is computed as 1 MET over 24 hours. The low end uses .min for weightMin
            /// and the high end uses .max for weightMax.
            /// </summary>
            static public void calc_AnseiKcal(sports_2 tthis)
            {
                double weightMin = TSUBOSSIE_NETstandard.GENERIC.DOUBLE.strTOdbl(tthis.input_weightMin.Text, double.NaN);
                double weightMax = TSUBOSSIE_NETstandard.GENERIC.DOUBLE.strTOdbl(tthis.input_weightMax.Text, double.NaN);

                double anseiKcalMin = TSUBOSSIE_NETstandard.SPORTS.METSCALC.metsTOkcal(1d, 24d, weightMin).min;
                double anseiKcalMax = TSUBOSSIE_NETstandard.SPORTS.METSCALC.metsTOkcal(1d, 24d, weightMax).max;

                // A NaN result clears the box instead of showing "NaN".
                tthis.input_AnseiKcalMax.Text = double.IsNaN(anseiKcalMax) == false ? anseiKcalMax.ToString() : "";
                tthis.input_AnseiKcalMin.Text = double.IsNaN(anseiKcalMin) == false ? anseiKcalMin.ToString() : "";
            }
            /// <summary>
            /// The target range is read once, and each row is then filled from its own METs value.
            /// </summary>
            static public void calc_kcal(sports_2 tthis)
            {
                double weightMin = TSUBOSSIE_NETstandard.GENERIC.DOUBLE.strTOdbl(tthis.input_weightMin.Text, double.NaN);
                double weightMax = TSUBOSSIE_NETstandard.GENERIC.DOUBLE.strTOdbl(tthis.input_weightMax.Text, double.NaN);

                double targetKcalMin = TSUBOSSIE_NETstandard.GENERIC.DOUBLE.strTOdbl(tthis.input_targetKcalMin.Text, double.NaN);
                double targetKcalMax = TSUBOSSIE_NETstandard.GENERIC.DOUBLE.strTOdbl(tthis.input_targetKcalMax.Text, double.NaN);

                // This loops over クmets, which async() builds, so each i is also a valid index
                // into the four TextBlock arrays.
                for (int i = 0; i <= tthis.クmets.Length - 1; i++)
                {
                    try
                    {
                        //1時間あたりの消費カロリー----------

                        //安静時も含める
                        double minkcalA = TSUBOSSIE_NETstandard.SPORTS.METSCALC.metsTOkcal(tthis.クmets[i], 1, weightMin).min;
                        // The A values use the full METs; the B values subtract one MET for the
                        // resting share. For example, 3.5 METs becomes 2.5.
                        double maxkcalA = TSUBOSSIE_NETstandard.SPORTS.METSCALC.metsTOkcal(tthis.クmets[i], 1, weightMax).max;
                        //安静時を含めない
                        double minkcalB = TSUBOSSIE_NETstandard.SPORTS.METSCALC.metsTOkcal(tthis.クmets[i] - 1d, 1, weightMin).min;
                        double maxkcalB = TSUBOSSIE_NETstandard.SPORTS.METSCALC.metsTOkcal(tthis.クmets[i] - 1d, 1, weightMax).max;

                        tthis.クkcalhourA[i].Text = new TSUBOSSIE_NETstandard.minmaxdbl { min = minkcalA, max = maxkcalA }.minmax(1, "kcal/h");
                        tthis.クkcalhourB[i].Text = new TSUBOSSIE_NETstandard.minmaxdbl { min = minkcalB, max = maxkcalB }.minmax(1, "kcal/h");

                        //目標消費カロリーとの割合----------

                        //安静時も含める
                        double minpercentA = minkcalA / targetKcalMax;
                        // The minimum burn is divided by the maximum target, and the maximum by
                        // the minimum. Example: 200–300 kcal against a 100–1000 target gives 20%
                        // and 300%. A zero target gives Infinity or NaN rather than an exception.
                        double maxpercentA = maxkcalA / targetKcalMin;

                        // The ratio becomes a percent: 0.2 becomes 20.
                        minpercentA = minpercentA * 100d;
                        maxpercentA = maxpercentA * 100d;

                        // Reordered so that the smaller share is always shown first.
                        tthis.クkcalpercentA[i].Text = new TSUBOSSIE_NETstandard.minmaxdbl { min = Math.Min(minpercentA, maxpercentA), max = Math.Max(minpercentA, maxpercentA) }.minmax(1, "％");
                        //安静時を含めない

                        double minpercentB = minkcalB / targetKcalMax;
                        // This crosses the bounds in the same way as the A case: the low burn is
                        // divided by the high target, and the high burn by the low target.
                        double maxpercentB = maxkcalB / targetKcalMin;

                        minpercentB = minpercentB * 100d;
                        maxpercentB = maxpercentB * 100d;

                        // Math.Min and Math.Max order the pair before formatting, as in the A
                        // case.
                        tthis.クkcalpercentB[i].Text = new TSUBOSSIE_NETstandard.minmaxdbl { min = Math.Min(minpercentB, maxpercentB), max = Math.Max(minpercentB, maxpercentB) }.minmax(1, "％");
                    }
                    catch
                    {
                        // An exception in one row resets only that row's four cells to "？？？", and
                        // the loop carries on with the next row.
                        tthis.クkcalhourA[i].Text = "？？？";
                        tthis.クkcalhourB[i].Text = "？？？";
                        tthis.クkcalpercentA[i].Text = "？？？";
                        tthis.クkcalpercentB[i].Text = "？？？";
                    }
                }

            }
        }
    }
}
