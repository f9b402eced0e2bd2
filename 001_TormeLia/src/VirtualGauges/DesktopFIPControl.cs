using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using TormeLia.SaitekPanels.XmlConfiguration;

namespace TormeLia.VirtualGauges
{
  /// <summary>
  /// A row in the handler's list for one gauge window: the gauge's name, selectable for removal,
  /// the window's position and size, and a button that resets them.
  /// </summary>
  public class DesktopFIPControl : UserControl
  {
    public delegate void ControlSelected(DesktopFipDef _args);

    public delegate void ControlDeSelected(DesktopFipDef _args);

    public delegate void ResetPosAndSize(DesktopFipDef _args);

    public event ControlSelected OnSelect;

    public event ControlDeSelected OnDeSelect;

    public event ResetPosAndSize OnResetPosAndSize;

    private DesktopFipDef myDefinition;
    private RadioButton rbSelect = new RadioButton();
    private TextBlock lbPosition = new TextBlock();

    public DesktopFIPControl(DesktopFipDef def, List<FlightSimGauge> gauges)
    {
      this.myDefinition = def;
      foreach (FlightSimGauge gauge in gauges)
      {
        if (gauge.gaugeDef != null && gauge.File.Equals(def.gaugeName))
          this.rbSelect.Content = gauge.gaugeDef.Name;
      }
      // One group for all rows of the handler window, so one gauge is selected at a time.
      this.rbSelect.GroupName = "DesktopFIPs";
      this.rbSelect.Width = 160.0;
      this.rbSelect.VerticalAlignment = VerticalAlignment.Center;
      this.rbSelect.Checked += new RoutedEventHandler(this.RbSelect_Checked);
      this.rbSelect.Unchecked += new RoutedEventHandler(this.RbSelect_Unchecked);
      this.lbPosition.Width = 220.0;
      this.lbPosition.VerticalAlignment = VerticalAlignment.Center;
      Button bReset = new Button() { Content = "Reset", Padding = new Thickness(8.0, 2.0, 8.0, 2.0) };
      bReset.Click += new RoutedEventHandler(this.BReset_Click);
      StackPanel row = new StackPanel() { Orientation = Orientation.Horizontal, Margin = new Thickness(2.0) };
      row.Children.Add(this.rbSelect);
      row.Children.Add(this.lbPosition);
      row.Children.Add(bReset);
      this.Content = row;
      this.UpdateLabels();
    }

    /// <summary>
    /// Stores the window's position and size in the definition, so they are saved with the
    /// profile, and shows them.
    /// </summary>
    public void UpdateLabels()
    {
      DesktopFIP fip = this.myDefinition.myFip;
      if (fip != null)
      {
        this.myDefinition.xPos = fip.Left;
        this.myDefinition.yPos = fip.Top;
        this.myDefinition.xSize = fip.Width;
        this.myDefinition.ySize = fip.Height;
        fip.PositionChanged = false;
      }
      this.lbPosition.Text = string.Format("X {0:0}  Y {1:0}  W {2:0}  H {3:0}", this.myDefinition.xPos, this.myDefinition.yPos, this.myDefinition.xSize, this.myDefinition.ySize);
    }

    private void RbSelect_Checked(object sender, RoutedEventArgs e)
    {
      if (this.OnSelect != null)
        this.OnSelect(this.myDefinition);
    }

    private void RbSelect_Unchecked(object sender, RoutedEventArgs e)
    {
      if (this.OnDeSelect != null)
        this.OnDeSelect(this.myDefinition);
    }

    private void BReset_Click(object sender, RoutedEventArgs e)
    {
      if (this.OnResetPosAndSize != null)
        this.OnResetPosAndSize(this.myDefinition);
    }
  }
}
