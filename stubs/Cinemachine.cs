// Stand-in for the two Cinemachine types that src/Cinemachine names; nothing in the game uses them.
namespace Cinemachine
{
    public struct CameraState
    {
    }

    public static class CinemachineCore
    {
        public enum Stage
        {
        }
    }
}
