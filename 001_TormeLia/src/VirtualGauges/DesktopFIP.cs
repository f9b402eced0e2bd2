/*
 * Shows one gauge definition as a scalable WPF window and drives it from simulator data. The
 * constructor builds a canvas in background pixels and, for each element, a panel whose rotate,
 * shift and roll transforms are kept in an ElementView. Each UpdateWPF call installs a lookup over
 * the handler's latest replies, runs the gauge's update scripts, then re-evaluates every element's
 * scripts into those transforms, its text and its visibility. Clicks and wheel turns over script
 * areas become MouseEvents through OnMouseAction; moves and resizes only set PositionChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using TormeLia.SaitekPanels.XmlConfiguration;
using TormeLia.Scripting;
using Mouse = TormeLia.SaitekPanels.XmlConfiguration.Mouse;

namespace TormeLia.VirtualGauges
{
  /// <summary>
  /// The window of one desktop gauge. The gauge is drawn on a canvas of its background's size
  /// (refWidth x refHeight), scaled to the window. Only the handler closes it, by setting shutdown.
  /// </summary>
  public class DesktopFIP : Window
  {
    public delegate void MouseAction(MouseEvent _args);

    /// <summary>
    /// Raised with the simulator event name and the value its RPN script gave; with no subscriber,
    /// clicks on areas and wheel turns do nothing.
    /// </summary>
    public event MouseAction OnMouseAction;

    public DesktopFipDef myDefinition;
    public DesktopFIPControl myControl;
    public double refWidth;
    public double refHeight;
    public bool shutdown = false;
    /// <summary>
    /// Set on every move or resize; DesktopFIPControl.UpdateLabels copies position and size into
    /// the definition and clears it.
    /// </summary>
    public bool PositionChanged = false;
    private FlightSimGauge gauge;
    private Canvas canvas = new Canvas();
    private List<ElementView> views = new List<ElementView>();
    /// <summary>
    /// Replaced on each UpdateWPF and null before the first, so a script run earlier, e.g. from a
    /// click, reads every variable other than L: vars as 0.
    /// </summary>
    private Func<string, object> lookup = null;
    private string imageFolder;

    public DesktopFIP(DesktopFipDef def, FlightSimGauge gauge)
    {
      this.myDefinition = def;
      this.gauge = gauge;
      // gauge.gaugeDef must already be loaded; a null one throws here.
      this.Title = gauge.gaugeDef.Name;
      this.WindowStyle = WindowStyle.None;
      this.ResizeMode = ResizeMode.CanResizeWithGrip;
      this.Background = Brushes.Black;
      // The images were registered from the "1024" folder beside the gauge definition file.
      this.imageFolder = Path.Combine(new FileInfo(gauge.RootFolder.Equals("Relative") ? Path.Combine(gauge.baseFolder, gauge.File) : gauge.File).DirectoryName, "1024");
      BitmapImage background = this.GetImage(gauge.gaugeDef.background);
      // Without a background image the canvas takes the size stored in the definition, e.g. xSize
      // 300 gives refWidth 300.
      this.refWidth = background != null ? background.PixelWidth : def.xSize;
      this.refHeight = background != null ? background.PixelHeight : def.ySize;
      this.canvas.Width = this.refWidth;
      this.canvas.Height = this.refHeight;
      // Elements shifted or rolled past the gauge's edge are cut off instead of drawn outside it.
      this.canvas.ClipToBounds = true;
      if (background != null)
        this.canvas.Children.Add(new Image() { Source = background, Width = this.refWidth, Height = this.refHeight, Stretch = Stretch.Fill });
      foreach (Element element in gauge.gaugeDef.elements)
        this.AddElement(element);
      // Stretch.Fill scales width and height separately, so resizing can distort the gauge while
      // every coordinate stays in background pixels.
      this.Content = new Viewbox() { Stretch = Stretch.Fill, Child = this.canvas };
      // Handlers are attached after the content is built; UpdateWPF and the mouse handlers rely on
      // views and canvas being complete.
      this.Closing += new CancelEventHandler(this.DesktopFIP_Closing);
      this.LocationChanged += new EventHandler(this.DesktopFIP_LocationChanged);
      this.SizeChanged += new SizeChangedEventHandler(this.DesktopFIP_SizeChanged);
      this.MouseLeftButtonDown += new MouseButtonEventHandler(this.DesktopFIP_MouseLeftButtonDown);
      this.MouseWheel += new MouseWheelEventHandler(this.DesktopFIP_MouseWheel);
    }

    private BitmapImage GetImage(GaugeImage image)
    {
      // Image names are files in imageFolder; a missing GaugeImage gives null, and callers then
      // skip that image or mask.
      return image != null ? ImageManager.Instance.GetImage(IMAGE_REQUESTER.DESKTOP_FIP, Path.Combine(this.imageFolder, image.Name)) : null;
    }

    /// <summary>
    /// The mask stays in place on the outer panel while the image and text move and turn inside
    /// it. Roll turns about the gauge's centre, given in the element's own coordinates.
    /// </summary>
    private void AddElement(Element element)
    {
      ElementView view = new ElementView();
      view.element = element;
      view.outer = new Grid() { Width = element.Width, Height = element.Height };
      Grid inner = new Grid();
      BitmapImage image = this.GetImage(element.Image);
      if (image != null)
        inner.Children.Add(new Image() { Source = image, Stretch = Stretch.Fill });
      BitmapImage mask = this.GetImage(element.MaskImage);
      if (mask != null)
        view.outer.OpacityMask = new ImageBrush(mask);
      if (element.GaugeText != null)
      {
        view.text = new TextBlock() { Foreground = Brushes.White, HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Center };
        inner.Children.Add(view.text);
      }
      // Rotate turns about the element's centre, e.g. a 40x20 element turns about (20, 10).
      view.rotate = new RotateTransform(0.0, element.Width / 2.0, element.Height / 2.0);
      view.shift = new TranslateTransform();
      // Roll's centre is the gauge centre moved into the element's frame: in a 400x400 gauge an
      // element at (150, 180) rolls about (50, 20).
      view.roll = new RotateTransform(0.0, this.refWidth / 2.0 - element.X, this.refHeight / 2.0 - element.Y);
      // Applied in order rotate, shift, roll, so a shifted element still rolls about the gauge's
      // centre.
      TransformGroup transforms = new TransformGroup();
      transforms.Children.Add(view.rotate);
      transforms.Children.Add(view.shift);
      transforms.Children.Add(view.roll);
      // A render transform leaves layout alone, so the outer panel and its mask keep their place.
      inner.RenderTransform = transforms;
      view.outer.Children.Add(inner);
      Canvas.SetLeft(view.outer, element.X);
      Canvas.SetTop(view.outer, element.Y);
      this.canvas.Children.Add(view.outer);
      this.views.Add(view);
    }

    public void UpdateWPF(
      DesktopFIPHandler.variableDataStruct variableData,
      Dictionary<string, uint> variableList,
      Dictionary<string, uint> stringList)
    {
      // The closure captures this call's data, so later reads, including clicks, see these replies
      // until the next update.
      this.lookup = (string variable) => DesktopFIP.Lookup(variable, variableData, variableList, stringList);
      // Update scripts run first, so L: vars they write are seen by the element scripts below.
      if (this.gauge.gaugeDef.updates != null)
      {
        foreach (Update update in this.gauge.gaugeDef.updates)
          ScriptHandler.Instance.ExecuteRemoteScriptCode(update.Script, this.lookup);
      }
      foreach (ElementView view in this.views)
      {
        Element element = view.element;
        if (element.Shift != null)
          view.shift.X = this.Evaluate(element.Shift.Value);
        if (element.ShiftB != null)
          view.shift.Y = this.Evaluate(element.ShiftB.Value);
        if (element.Rotate != null)
          view.rotate.Angle = this.Evaluate(element.Rotate.Value);
        if (element.Roll != null)
          view.roll.Angle = this.Evaluate(element.Roll.Value);
        // An element with GaugeText but no Value keeps its last text.
        if (element.GaugeText != null && element.GaugeText.Value != null)
          view.text.Text = Convert.ToString(ScriptHandler.Instance.ExecuteRemoteScriptCode(element.GaugeText.Value.RPN, this.lookup));
        if (element.Visible != null)
          view.outer.Visibility = this.Evaluate(element.Visible.Value) == 0.0 ? Visibility.Hidden : Visibility.Visible;
      }
    }

    /// <summary>
    /// Answers the scripts' variable reads from the handler's last replies, found by the tag the
    /// handler gave each variable. L:vars never come here: the ScriptHandler reads them from
    /// MainWindow.LocalVariables. Unknown reads give null.
    /// </summary>
    private static object Lookup(
      string variable,
      DesktopFIPHandler.variableDataStruct variableData,
      Dictionary<string, uint> variableList,
      Dictionary<string, uint> stringList)
    {
      uint tag;
      // The string list is checked first: a name found there is answered only from the string
      // replies when they exist, and gives null if no reply carries its tag.
      if (stringList.TryGetValue(variable, out tag) && variableData.strs.strs != null)
      {
        foreach (DesktopFIPHandler.SingleStrVar str in variableData.strs.strs)
        {
          if (str.id == tag)
            return str.str;
        }
      }
      else if (variableList.TryGetValue(variable, out tag) && variableData.vals.vals != null)
      {
        // The first reply with the variable's tag wins.
        foreach (DesktopFIPHandler.SingleValVar val in variableData.vals.vals)
        {
          if (val.id == tag)
            return val.value;
        }
      }
      return null;
    }

    private double Evaluate(Value value)
    {
      if (value == null)
        return 0.0;
      object result = ScriptHandler.Instance.ExecuteRemoteScriptCode(value.RPN, this.lookup);
      // Strings and null, from an empty script, both count as 0 here.
      return result is double ? (double) result : 0.0;
    }

    /// <summary>
    /// Finds the clickable (or wheel) area under the point; like the handler, only the areas
    /// inside a Mouse's areas take input.
    /// </summary>
    private Area FindArea(Point point, bool click)
    {
      // The first matching area in list order wins; the top-level areas of a Mouse are never
      // hit-tested themselves.
      foreach (Mouse mouse in this.gauge.gaugeDef.mouses)
      {
        if (mouse.areas == null)
          continue;
        foreach (Area area in mouse.areas)
        {
          if (area.areas == null)
            continue;
          foreach (Area subArea in area.areas)
          {
            // Rect.Contains includes the edges, so an area at X 10 with Width 20 takes x from 10
            // to 30.
            if ((click ? subArea.Click != null : subArea.Wheel != null) && new Rect(subArea.X, subArea.Y, subArea.Width, subArea.Height).Contains(point))
              return subArea;
          }
        }
      }
      return null;
    }

    private void DesktopFIP_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
      // The position is taken relative to the canvas, so the Viewbox scaling is undone and the
      // point is in background pixels.
      Area area = this.FindArea(e.GetPosition(this.canvas), true);
      // Outside the areas a press moves the window.
      if (area == null)
        this.DragMove();
      else if (this.OnMouseAction != null && area.Click.Event != null)
        this.OnMouseAction(new MouseEvent() { SimulatorEvent = area.Click.Event, ValueToSet = this.Evaluate(area.Click.Value) });
    }

    private void DesktopFIP_MouseWheel(object sender, MouseWheelEventArgs e)
    {
      Area area = this.FindArea(e.GetPosition(this.canvas), false);
      if (area == null || this.OnMouseAction == null)
        return;
      // A Delta of zero counts as a downward turn.
      string simulatorEvent = e.Delta > 0 ? area.Wheel.UpEvent : area.Wheel.DownEvent;
      if (simulatorEvent != null)
        this.OnMouseAction(new MouseEvent() { SimulatorEvent = simulatorEvent, ValueToSet = this.Evaluate(e.Delta > 0 ? area.Wheel.ValueUp : area.Wheel.ValueDown) });
    }

    private void DesktopFIP_LocationChanged(object sender, EventArgs e)
    {
      this.PositionChanged = true;
    }

    private void DesktopFIP_SizeChanged(object sender, SizeChangedEventArgs e)
    {
      this.PositionChanged = true;
    }

    private void DesktopFIP_Closing(object sender, CancelEventArgs e)
    {
      // Cancelled unless shutdown is set, so a close request from the user leaves the window open.
      e.Cancel = !this.shutdown;
    }

    /// <summary>
    /// Keeps each element's transforms and text so UpdateWPF changes them in place instead of
    /// rebuilding the visuals.
    /// </summary>
    private class ElementView
    {
      public Element element;
      public Grid outer;
      public RotateTransform rotate;
      public TranslateTransform shift;
      public RotateTransform roll;
      public TextBlock text;
    }
  }
}
