using System.ServiceProcess;

internal class JalleNexWindowsService : ServiceBase
{
    public JalleNexWindowsService()
    {
        ServiceName = "JalleNex";
    }
}
