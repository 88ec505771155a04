// Stand-in for the ControlFreak2 touch-input asset: only CF2Input.GetAxis, which reads the engine's axes.
namespace ControlFreak2
{
    public static class CF2Input
    {
        public static float GetAxis(string name) => UnityEngine.Input.GetAxis(name);
    }
}
