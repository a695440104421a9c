// Stand-in for InLoco Media (InLocoMedia.Api), an ad service: not rebuilt; it only says that it started.
namespace InLocoMedia.Api
{
    public static class InLocoMediaUnityScript
    {
        public static void initInLocoMedia(string appId, string[] developmentDevices, bool logsEnabled)
        {
            System.Console.WriteLine("InLoco Media started: " + appId);
        }
    }
}
