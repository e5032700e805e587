using System.Windows;

namespace ValneVia
{
    public partial class App : Application
    {
    }
}
