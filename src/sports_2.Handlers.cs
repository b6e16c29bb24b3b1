/*
 * Event handlers for the sports_2 page. Back goes to MainPage.xaml. Next stores the current
 * selection and weights, then goes to sportshour.xaml. Text changes in the weight, resting-calorie
 * and target-calorie boxes recompute the shown values. Every handler catches any exception and
 * passes its message to messageErr, so a failure shows a message and the page stays open.
 */
using System;
using System.Windows.Controls;

namespace 消費カロリーから運動_WPF__20210221__
{
    public partial class sports_2 : System.Windows.Controls.Page
    {

        #region 戻るキーが押されたら

        //非同期
        async private void goback_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                this.NavigationService.Navigate(new Uri("MainPage.xaml", UriKind.Relative));
            }
            catch (Exception ex)
            {
                TSUBOSSIE_WPF.WPF_GENERIC.VOID.messageErr("", ex.Message, false);
            }
        }

        #endregion

        #region 次に進むキーが押されたら

        //非同期
        async private void gonext_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                // This runs before Navigate because the static COMMON fields outlive this page
                // instance. If set throws, no navigation happens.
                sports_2.COMMON.set(this);

                this.NavigationService.Navigate(new Uri("sportshour.xaml", UriKind.Relative));
            }
            catch (Exception ex)
            {
                TSUBOSSIE_WPF.WPF_GENERIC.VOID.messageErr("", ex.Message, false);
            }
        }

        #endregion

        #region 体重が入力されたら

        //非同期
        async private void input_weightMin_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            try
            {
                // This refreshes only the resting-calorie boxes. The per-sport rows are refreshed
                // by calc_kcal, which the handlers below call.
                function.calc_AnseiKcal(this);
            }
            catch (Exception ex)
            {
                TSUBOSSIE_WPF.WPF_GENERIC.VOID.messageErr("", ex.Message, false);
            }
        }

        #endregion

        #region 安静時消費カロリーが入力されたら

        //非同期
        async private void input_AnseiKcalMin_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            try
            {
                // This recomputes every row's kcal/h and percentage cells from the current
                // contents of the weight and target boxes.
                function.calc_kcal(this);
            }
            catch (Exception ex)
            {
                TSUBOSSIE_WPF.WPF_GENERIC.VOID.messageErr("", ex.Message, false);
            }
        }

        #endregion

        #region 目標消費カロリーが入力されたら

        //非同期
        async private void input_targetKcalMin_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            try
            {
                function.calc_kcal(this);
            }
            catch (Exception ex)
            {
                TSUBOSSIE_WPF.WPF_GENERIC.VOID.messageErr("", ex.Message, false);
            }
        }

        #endregion
    }
}
