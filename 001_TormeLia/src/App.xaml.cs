using System.Windows;

namespace TormeLia
{
  public partial class App : Application
  {
  }
}
