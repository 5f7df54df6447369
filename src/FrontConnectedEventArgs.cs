/*
 * Empty args, not derived from EventArgs, for the connect event.
 */
namespace GalraZo.CTPInterop
{
    public class FrontConnectedEventArgs
    {
        public FrontConnectedEventArgs() { }
    }

    public delegate void FrontConnectedEventHandler(object sender, FrontConnectedEventArgs args);
}
