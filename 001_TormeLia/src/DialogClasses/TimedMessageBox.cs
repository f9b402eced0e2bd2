/*
 * Shows text in a fixed-size window and closes it once after the given number of seconds, using a
 * DispatcherTimer that ticks on the window's own thread.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace TormeLia.DialogClasses
{
  /// <summary>
  /// A small message window that closes itself the given number of seconds after it is shown.
  /// </summary>
  public class TimedMessageBox : Window
  {
    private DispatcherTimer closeTimer;

    public TimedMessageBox(string text, int seconds)
    {
      Title = "TormeLia";
      SizeToContent = SizeToContent.WidthAndHeight;
      ResizeMode = ResizeMode.NoResize;
      WindowStartupLocation = WindowStartupLocation.CenterOwner;
      Content = new TextBlock { Text = text, Margin = new Thickness(20) };

      closeTimer = new DispatcherTimer();
      closeTimer.Interval = TimeSpan.FromSeconds(seconds);
      closeTimer.Tick += CloseTimer_Tick;
      // Starting on Loaded makes the countdown run from when the window appears, not from when it
      // is constructed.
      Loaded += (sender, e) => closeTimer.Start();
      // Stopping on every close keeps a window the user already closed from being closed again by
      // a later tick.
      Closed += (sender, e) => closeTimer.Stop();
    }

    private void CloseTimer_Tick(object sender, EventArgs e)
    {
      closeTimer.Stop();
      Close();
    }
  }
}
