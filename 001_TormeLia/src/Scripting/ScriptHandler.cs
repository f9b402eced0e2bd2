using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using Imp.PortMidiDotNet;
using LockheedMartin.Prepar3D.SimConnect;
using TormeLia.SimConnector;

namespace TormeLia.Scripting
{
    /// <summary>
    /// A small RPN interpreter for gauge and panel scripts, see ExecuteRemoteScriptCode.
    /// </summary>
    public class ScriptHandler
    {
        public enum EVENTS
        {
            // Kept clear of the ids MainWindow uses on the same connection.
            SCRIPT_EVENT_BASE = 5000
        }

        public enum GROUPS : uint
        {
            // With GROUPID_IS_PRIORITY the group is read as a priority: SIMCONNECT_GROUP_PRIORITY_HIGHEST.
            PRIORITY_HIGHEST = 1
        }

        private static ScriptHandler instance;

        private EVENTS nextEvent = EVENTS.SCRIPT_EVENT_BASE;

        private MidiOutput midiOut;

        public static ScriptHandler Instance
        {
            get
            {
                if (instance == null)
                    instance = new ScriptHandler();

                return instance;
            }
        }

        /// <summary>
        /// Runs the user script of that name with value pushed first. Unknown names do nothing.
        /// </summary>
        public void ExecuteRemoteScript(string name, double value)
        {
            if (Definitions.Instance.userScripts.TryGetValue(name, out string code))
                Run(code, null, new Stack<object>(new object[] { value }));
        }

        /// <summary>
        /// Runs code and returns the top of the stack afterwards (double or string), or null when
        /// it is empty. lookup gets each read token other than L: (e.g. "(A:PLANE ALTITUDE, feet)")
        /// and returns a double, a string or null (read as 0).
        /// </summary>
        public object ExecuteRemoteScriptCode(string code, Func<string, object> lookup = null)
        {
            return Run(code, lookup, new Stack<object>());
        }

        /// <summary>
        /// Sends through the default PortMidi output, opened on first use. Without an output
        /// device, or when it failed to open, nothing is sent.
        /// </summary>
        public void SendMidi(MidiMessage message)
        {
            if (midiOut == null)
            {
                MidiDeviceInfo device = PortMidi.DefaultOutputDevice;
                if (device == null) return;
                midiOut = new MidiOutput(device);
                midiOut.Open();
            }
            if (midiOut.IsOpen)
                midiOut.SendMessage(message);
        }

        private object Run(string code, Func<string, object> lookup, Stack<object> stack)
        {
            // Tokens are separated by spaces; a "(...)" or quoted token may itself hold spaces.
            foreach (Match m in Regex.Matches(code, @"\([^)]*\)|'[^']*'|""[^""]*""|\S+"))
            {
                string token = m.Value;
                if (double.TryParse(token, NumberStyles.Float, CultureInfo.InvariantCulture, out double number))
                {
                    stack.Push(number);
                }
                else if (token.StartsWith("'") || token.StartsWith("\""))
                {
                    stack.Push(token.Substring(1, token.Length - 2));
                }
                else if (token == "+" || token == "-" || token == "*" || token == "/")
                {
                    double b = PopNumber(stack);
                    double a = PopNumber(stack);
                    stack.Push(token == "+" ? a + b : token == "-" ? a - b : token == "*" ? a * b : a / b);
                }
                else if (token.StartsWith("(L:"))
                {
                    LVarValue lv = GetLocalVariable(token);
                    stack.Push(lv.sVal != null ? (object)lv.sVal : lv.dVal);
                }
                else if (token.StartsWith("(>L:"))
                {
                    LVarValue lv = GetLocalVariable("(" + token.Substring(2));
                    object v = stack.Count > 0 ? stack.Pop() : 0.0;
                    if (v is string s)
                        lv.sVal = s;
                    else
                        lv.dVal = (double)v;
                }
                else if (token.StartsWith("(>K:"))
                {
                    TransmitEvent(token.Substring(4, token.Length - 5).Trim(), PopNumber(stack));
                }
                else if (token.StartsWith("(MIDI:"))
                {
                    // (MIDI:Type:channel:data1[:data2])
                    string[] parts = token.Substring(1, token.Length - 2).Split(':');
                    MidiMessageType type = (MidiMessageType)Enum.Parse(typeof(MidiMessageType), parts[1].Trim(), true);
                    int? data2 = parts.Length > 4 ? int.Parse(parts[4].Trim()) : (int?)null;
                    SendMidi(new MidiMessage(type, int.Parse(parts[2].Trim()), int.Parse(parts[3].Trim()), data2));
                }
                else if (token.StartsWith("(") && !token.StartsWith("(>"))
                {
                    object v = lookup?.Invoke(token);
                    stack.Push(v == null ? 0.0 : v is string ? v : Convert.ToDouble(v));
                }
            }
            return stack.Count > 0 ? stack.Peek() : null;
        }

        private static double PopNumber(Stack<object> stack)
        {
            if (stack.Count == 0) return 0;
            object v = stack.Pop();
            if (v is double d) return d;
            double.TryParse((string)v, NumberStyles.Float, CultureInfo.InvariantCulture, out d);
            return d;
        }

        /// <summary>
        /// key is the variable's text, e.g. "(L:name, unit)"; a new variable is registered with 0.
        /// </summary>
        private static LVarValue GetLocalVariable(string key)
        {
            if (!MainWindow.LocalVariables.TryGetValue(key, out LVarValue lv))
            {
                lv = new LVarValue();
                MainWindow.LocalVariables.Add(key, lv);
            }
            return lv;
        }

        /// <summary>
        /// The event is mapped once per name on MainWindow's connection. Nothing is sent while it
        /// is disconnected.
        /// </summary>
        private void TransmitEvent(string name, double value)
        {
            SimConnectWrapper sim = MainWindow.Instance.Sim;
            if (sim == null || sim.Connect == null) return;
            Enum id = EventAssignmentCache.Instance.BindEvent(sim.Connect, name, nextEvent);
            if (id.Equals(nextEvent)) nextEvent++;
            // A negative value keeps its 32-bit pattern in the data word, as in PanelHandler.EncodeLong.
            sim.TransmitClientEvent(SimConnect.SIMCONNECT_OBJECT_ID_USER, id, unchecked((uint)(long)value), GROUPS.PRIORITY_HIGHEST, SIMCONNECT_EVENT_FLAG.GROUPID_IS_PRIORITY);
        }
    }
}
