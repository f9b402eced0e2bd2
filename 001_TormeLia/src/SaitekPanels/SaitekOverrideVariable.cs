namespace TormeLia.SaitekPanels
{
    /// <summary>
    /// Takes a panel value from a local variable, written as "(L:name, unit)", instead of the
    /// simulator.
    /// </summary>
    public class SaitekOverrideVariable
    {
        public string lVar;
        public SAITEK_VARIABLES varId;
    }
}
