// Stand-in for UnityEngine.Audio: a mixer whose exposed values are printed as they are set.
namespace UnityEngine.Audio
{
    public class AudioMixer : Object
    {
        public bool SetFloat(string name, float value)
        {
            Host.Print(this.name + " " + name + " = " + value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return true;
        }
    }
}
