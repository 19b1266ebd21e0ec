namespace DrateVio.Virtual.Services.WS.PEF.GPSPamcary
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    public delegate void executeCompletedEventHandler(object sender, executeCompletedEventArgs e);
}
