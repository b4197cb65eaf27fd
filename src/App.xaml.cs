using System.Windows;

namespace Drive_Icon
{
    public partial class App : Application
    {
    }
}
