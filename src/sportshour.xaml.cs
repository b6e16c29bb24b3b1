/*
 * Shows one row per sport code from sports_2.COMMON, each with a minimum and maximum hour box and
 * two calorie ranges, plus a pair of grand totals. The constructor loads the XAML and runs async_,
 * which hides the unused next button, sets the column headings, creates the row controls into five
 * parallel arrays, lays them out in the select_sports list and then calls function.calc_kcal once.
 * Every edit to any hour box calls calc_kcal again, which rereads every row, rewrites each row's
 * ranges and rebuilds both totals from zero. The two back buttons navigate to sports_2.xaml or
 * MainPage.xaml.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Navigation;
using TSUBOSSIE_WPF;
using WPF_SPORTS = TSUBOSSIE_WPF.WPF_SPORTS;
using WPF_GENERIC = TSUBOSSIE_WPF.WPF_GENERIC;
using TSUBOSSIE_NETstandard.GENERIC.STRING;

namespace 消費カロリーから運動_WPF__20210221__
{
    /// <summary>
    /// sportshour.xaml の相互作用ロジック
    /// </summary>
    public partial class sportshour : Page
    {
        /// <summary>
        /// Sport codes for the rows; index i in this array matches index i in the four control
        /// arrays below and the item order in select_sports.
        /// </summary>
        int[] クcode;
        TextBox[] クhourMin;
        TextBox[] クhourMax;
        /// <summary>
        /// Column A holds the estimate computed with the full METS value, column B the one computed
        /// with METS minus one.
        /// </summary>
        TextBlock[] クkcalA;
        TextBlock[] クkcalB;

        public sportshour()
        {
            // Must run before async_, since async_ reads the named XAML elements such as
            // bannerAds, gonext and the labels.
            InitializeComponent();

            async_();
        }

        private async void async_()
        {
            // Passed unchanged to every METS lookup below; calc_kcal fetches it again itself.
            string IN = IN_GENERIC.central(false);

            // 
            // スクロールとスライドのバナー広告
            // 
            try
            {
                // A failure to show the banner is ignored so the rest of the page still builds.
                bannerAds.ShowAd(468, 60, "YOUR_AD_UNIT_ID");
            }
            catch { }

            // 
            // 使わない箇所のボタン
            // 
            try
            {
                // Hidden because gonext_Click does nothing on this page.
                gonext.Visibility = System.Windows.Visibility.Hidden;
            }
            catch { }

            // 
            // 固定された表題
            // 
            try
            {
                // The hour column gets no heading; the two calorie columns get two-line headings.
                label_hour.Text = "";
                label_kcalA.Text = LANGUAGE.消費カロリー().str() + "\r\n" + LANGUAGE.安静時消費カロリーを含める().str();
                label_kcalB.Text = LANGUAGE.消費カロリー().str() + "\r\n" + LANGUAGE.安静時消費カロリーを含めない().str();
            }
            catch { }

            // 
            // TextBox
            // 
            try
            {
                // All four control arrays are sized from this array, so a missing code list leaves
                // every array unset and no rows are built.
                クcode = sports_2.COMMON.sportscode;
                クhourMax = new TextBox[クcode.Length];
                クhourMin = new TextBox[クcode.Length];
                クkcalA = new TextBlock[クcode.Length];
                クkcalB = new TextBlock[クcode.Length];
                for (int i = 0; i <= クhourMax.Length - 1; i++)
                {
                    クhourMax[i] = new TextBox() { Width = 64 };
                    // Handlers are attached before any row is shown, so any later typing in either
                    // box of any row triggers a full recalculation.
                    クhourMax[i].TextChanged += hour_TextChanged;
                    クhourMin[i] = new TextBox() { Width = 64 };
                    クhourMin[i].TextChanged += hour_TextChanged;
                    // Placeholder text until calc_kcal writes a range or keeps it on error.
                    クkcalA[i] = new TextBlock() { Width = 200, Text = "？？？" };
                    クkcalA[i].TextWrapping = TextWrapping.Wrap;
                    クkcalB[i] = new TextBlock() { Width = 200, Text = "？？？" };
                    クkcalB[i].TextWrapping = TextWrapping.Wrap;
                }
            }
            catch { }

            // 
            // 運動一覧リスト
            // 
            try
            {
                // The two dictionaries differ only in the boolean flag; both are keyed by sport
                // code.
                System.Collections.Generic.Dictionary<int, string> クname = WPF_SPORTS.METS.codeTOkind_dictionary(IN, true);
                System.Collections.Generic.Dictionary<int, string> クkind
                    = WPF_SPORTS.METS.codeTOkind_dictionary(IN, false);
                this.select_sports.Items.Clear();
                for (int i = 0; i <= クcode.Length - 1; i++)
                {
                    try
                    {
                        // 種類、運動名
                        StackPanel MElement
                        = new StackPanel();
                        MElement.Orientation = Orientation.Horizontal;
                        try
                        {
                            TextBlock element = new TextBlock();

                            element.Width = 200;

                            element.TextWrapping = TextWrapping.Wrap;
                            
                            // A code missing from either dictionary makes the indexer throw, which
                            // this inner catch swallows, so the row still appears without its name
                            // block.
                            element.Text = クname[クcode[i]] + "\r\n" + クkind[クcode[i]];
                            
                            MElement.Children.Add(element);
                        }
                        catch { }

                        // 時間
                        try
                        {
                            // The minimum box is followed by "～" and the maximum box by "hour",
                            // stacked vertically in a 200-wide column.
                            StackPanel tate = new StackPanel();
                            tate.HorizontalAlignment = HorizontalAlignment.Left;
                            tate.Orientation = Orientation.Horizontal;
                            tate.Children.Add(クhourMin[i]);
                            tate.Children.Add(new TextBlock() { Text = "～" });
                            StackPanel tate2 = new StackPanel();
                            tate2.HorizontalAlignment = HorizontalAlignment.Right;
                            tate2.Orientation = Orientation.Horizontal;
                            tate2.Children.Add(クhourMax[i]);
                            tate2.Children.Add(new TextBlock() { Text = "hour" });
                            StackPanel yoko = new StackPanel();
                            yoko.Width = 200;
                            yoko.Orientation = Orientation.Vertical;
                            yoko.Children.Add(tate);
                            yoko.Children.Add(tate2);
                            MElement.Children.Add(yoko);
                        }
                        catch { }

                        // 消費カロリー
                        MElement.Children.Add(クkcalA[i]);
                        MElement.Children.Add(クkcalB[i]);

                        // リストに追加
                        this.select_sports.Items.Add(MElement);
                    }
                    catch
                    {
                        // A row whose construction fails still gets a placeholder item, so the
                        // list keeps one item per code.
                        this.select_sports.Items.Add("？？？");
                    }
                }
            }
            catch { }

            // Fills in the placeholders for the initial, empty hour boxes.
            function.calc_kcal(this);
        }

        //
        // sports_2.xaml に
        // 
        private async void goback_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Returns to the page that supplies the sport codes and the weight range used
                // here.
                NavigationService.Navigate(new Uri("sports_2.xaml", UriKind.Relative));
            }
            catch (Exception ERR)
            {
                WPF_GENERIC.VOID.messageErr("", ERR.Message, false);
            }
        }

        /// <summary>
        /// Left empty; the button is hidden in async_.
        /// </summary>
        private void gonext_Click(object sender, RoutedEventArgs e)
        {

        }

        private async void hour_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                // Recalculates every row, not only the one whose box changed.
                function.calc_kcal(this);
            }
            catch(Exception ERR)
            {
                WPF_GENERIC.VOID.messageErr("", ERR.Message, false);
            }
        }

        private void gogoback_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                NavigationService.Navigate(new Uri("MainPage.xaml", UriKind.Relative));
            }
            catch(Exception ERR)
            {
                WPF_GENERIC.VOID.messageErr("", ERR.Message, false);
            }
        }

        /// <summary>
        /// Nested so calc_kcal can read the page's private control arrays through the page passed
        /// in; each call walks every code, reads the row's two hour boxes, writes its A and B
        /// ranges, and sums the per-row minimums and maximums separately into the four running
        /// totals before displaying them as two ranges.
        /// </summary>
        static class function
        {
            //
            // 消費カロリーの計算
            // 
            public static async void calc_kcal(sportshour tthis)
            {
                string IN = IN_GENERIC.central(false);
                // The A totals sum the with-rest minimum and maximum values; the B totals sum
                // those computed with METS minus one.
                double show_totalA = 0;
                double show_totalA2 = 0;
                double show_totalB = 0;
                double show_totalB2 = 0;
                for (int i = 0; i <= tthis.クcode.Length - 1; i++)
                {
                    try
                    {
                        // metsを取り出す
                        double mets = WPF_SPORTS.METS.codeTOmets(
                            IN, tthis.クcode[i], double.NaN);
                        // 時間。m ～ M
                        double hourMin = TSUBOSSIE_NETstandard.GENERIC.DOUBLE.strTOdbl(tthis.クhourMin[i].Text, double.NaN);
                        // An empty or unparsable box turns into NaN here instead of throwing.
                        double hourMax = TSUBOSSIE_NETstandard.GENERIC.DOUBLE.strTOdbl(tthis.クhourMax[i].Text, double.NaN);
                        
                        // 安静時消費カロリーを含める
                        double weightMin = sports_2.COMMON.weightMin;
                        // The low end pairs the minimum hours with the minimum weight and keeps
                        // the min part of the result; the high end below pairs the maximum hours
                        // with the maximum weight and keeps the max part.
                        double kcalmin = TSUBOSSIE_NETstandard.SPORTS.METSCALC.metsTOkcal(mets, hourMin, weightMin).min;
                        double weightMax = sports_2.COMMON.weightMax;
                        double kcalmax = TSUBOSSIE_NETstandard.SPORTS.METSCALC.metsTOkcal(mets, hourMax, weightMax).max;
                        // The totals are increased only after each value for this row has been
                        // computed. A row that throws earlier, or whose boxes give NaN, adds nothing.
                        bool counted = !double.IsNaN(kcalmin) && !double.IsNaN(kcalmax);
                        show_totalA2 += counted ? kcalmax : 0;
                        show_totalA += counted ? kcalmin : 0;
                        tthis.クkcalA[i].Text = (
                            new TSUBOSSIE_NETstandard.minmaxdbl()
                            {
                                min = kcalmin,
                                max = kcalmax
                            }.minmax(1, "kcal"));
                        // 安静時消費カロリーを含めない
                        // メッツはM-1
                        double kcalmin2 = TSUBOSSIE_NETstandard.SPORTS.METSCALC.metsTOkcal(mets - 1, hourMin, weightMin).min;
                        // For example a sport with 3.5 METS is computed here as 2.5 METS, removing
                        // one METS of resting burn from both ends.
                        double kcalmax2 = TSUBOSSIE_NETstandard.SPORTS.METSCALC.metsTOkcal(mets - 1, hourMax, weightMax).max;
                        // The B totals reuse the flag computed from the A values, so a row is
                        // added to both totals or to neither.
                        show_totalB2 += counted ? kcalmax2 : 0;
                        show_totalB += counted ? kcalmin2 : 0;
                        tthis.クkcalB[i].Text = (
                            new TSUBOSSIE_NETstandard.minmaxdbl()
                            {
                                min = kcalmin2,
                                max = kcalmax2
                            }.minmax(1, "kcal"));
                    }
                    catch
                    {
                        // エラーの時は集計しないように
                        tthis.クkcalA[i].Text = "？？？";
                        // Both columns fall back to the placeholder, whatever step failed.
                        tthis.クkcalB[i].Text = "？？？";
                    }
                }
                // 表示
                tthis.show_totalA.Text = (
                    new TSUBOSSIE_NETstandard.minmaxdbl()
                    {
                        min = show_totalA,
                        max = show_totalA2
                    }.minmax(1, "kcal"));
                // Shows the total without resting burn in the same format as the per-row ranges.
                tthis.show_totalB.Text = (
                    new TSUBOSSIE_NETstandard.minmaxdbl()
                    {
                        min = show_totalB,
                        max = show_totalB2
                    }.minmax(1, "kcal"));
            }
        }
    }
}
