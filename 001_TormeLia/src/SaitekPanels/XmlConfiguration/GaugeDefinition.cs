using System.Collections.Generic;
using System.Xml.Serialization;

namespace TormeLia.SaitekPanels.XmlConfiguration
{
    /// <summary>
    /// One gauge: a background image and elements drawn over it in the background's pixel
    /// coordinates, scripts run on every update, and mouse areas. Images are files in the "1024"
    /// folder beside the definition.
    /// </summary>
    public class GaugeDefinition
    {
        [XmlAttribute]
        public string Name;

        public GaugeImage background;
        public List<Element> elements = new List<Element>();
        public List<Macro> macros;
        public List<Update> updates;
        public List<Mouse> mouses = new List<Mouse>();
    }

    public class GaugeImage
    {
        [XmlAttribute]
        public string Name;
    }

    /// <summary>
    /// Shift moves the element along x and ShiftB along y, in pixels; Rotate turns it about its own
    /// centre and Roll about the gauge's centre, in degrees; GaugeText is shown as its text; Visible
    /// hides it while 0.
    /// </summary>
    public class Element
    {
        [XmlAttribute]
        public double X;

        [XmlAttribute]
        public double Y;

        [XmlAttribute]
        public double Width;

        [XmlAttribute]
        public double Height;

        public GaugeImage Image;
        public GaugeImage MaskImage;
        public ElementValue Shift;
        public ElementValue ShiftB;
        public ElementValue Roll;
        public ElementValue Rotate;
        public ElementValue GaugeText;
        public Visible Visible;
    }

    public class ElementValue
    {
        public Value Value;
    }

    /// <summary>
    /// An RPN script whose result is the value; variablesInRPN lists the variables it reads.
    /// </summary>
    public class Value
    {
        [XmlText]
        public string RPN;

        [XmlIgnore]
        public List<string> variablesInRPN;
    }

    public class Visible
    {
        [XmlText]
        public string RPN;

        [XmlIgnore]
        public Value Value;
    }

    public class Mouse
    {
        public List<Area> areas = new List<Area>();
    }

    /// <summary>
    /// A rectangle in the gauge's pixel coordinates. The areas of a Mouse group the areas that take
    /// clicks and the wheel.
    /// </summary>
    public class Area
    {
        [XmlAttribute]
        public double X;

        [XmlAttribute]
        public double Y;

        [XmlAttribute]
        public double Width;

        [XmlAttribute]
        public double Height;

        public List<Area> areas;
        public Click Click;
        public Wheel Wheel;
    }

    public class Click
    {
        [XmlAttribute]
        public string Event;

        public Value Value;
    }

    public class Wheel
    {
        [XmlAttribute]
        public string UpEvent;

        [XmlAttribute]
        public string DownEvent;

        public Value ValueUp;
        public Value ValueDown;
    }

    public class Update
    {
        [XmlText]
        public string Script;
    }

    public class Macro
    {
        [XmlAttribute]
        public string Name;

        [XmlText]
        public string Text;
    }
}
