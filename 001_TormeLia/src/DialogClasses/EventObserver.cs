using System.Windows;
using System.Windows.Controls;
using TormeLia.SimConnectDefinitions;

namespace TormeLia.DialogClasses
{
  /// <summary>
  /// Lists the simulator events reported by the helper module, newest last.
  /// </summary>
  public class EventObserver : Window
  {
    private ListBox eventList;

    public EventObserver()
    {
      Title = "Event observer";
      Width = 360;
      Height = 480;
      eventList = new ListBox();
      Content = eventList;
    }

    /// <summary>
    /// A numeric id is shown by its event name; any other text as it is.
    /// </summary>
    public void AddEventString(string s)
    {
      if (int.TryParse(s, out int id))
      {
        s = EventIdList.Instance.GetEventLiteral(id);
      }
      eventList.Items.Add(s);
      eventList.ScrollIntoView(s);
    }
  }
}
