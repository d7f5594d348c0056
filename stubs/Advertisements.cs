// Stand-in for the ad service (UnityEngine.Advertisements): it shows no ad and prints one line.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static void Show()
        {
            Host.Print("advertisement (stand-in: none shown)");
        }
    }
}
