namespace TormeLia.Scripting
{
    /// <summary>
    /// The value of one local variable in MainWindow.LocalVariables. String variables are created
    /// with a text (sVal not null); numeric ones keep sVal null and use dVal.
    /// </summary>
    public class LVarValue
    {
        public double dVal;
        public string sVal;

        public LVarValue()
        {
        }

        public LVarValue(string text)
        {
            sVal = text;
        }
    }
}
