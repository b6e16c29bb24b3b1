namespace 消費カロリーから運動_WPF__20210221__
{
    public partial class App : System.Windows.Application
    {
    }
}
