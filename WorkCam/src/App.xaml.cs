using System.Windows;

namespace WorkCam
{
    /// <summary>
    /// App.xaml에 대한 상호 작용 논리 - MainWindow로 시작한다.
    /// </summary>
    public partial class App : Application
    {
    }
}
