namespace GalraZo.CTPInterop
{
    public class FrontConnectedEventArgs
    {
        public FrontConnectedEventArgs() { }
    }

}
