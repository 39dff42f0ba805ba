// Stand-in for the Unity engine's built-in components (not the engine): a pinhole Camera, a
// Renderer that is only shown or hidden, an AudioSource that only records being played, and the
// UI Text. Nothing is drawn or heard.
using System;

namespace UnityEngine
{
    public class Camera : Component
    {
        public float fieldOfView = 60;
        public int pixelWidth = 800, pixelHeight = 600;

        public static Camera main => GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>();

        // The ray from the camera through a screen point (pixels from the bottom left).
        public Ray ScreenPointToRay(Vector3 point)
        {
            var scale = MathF.Tan(fieldOfView * MathF.PI / 360) / (pixelHeight / 2f);
            var through = new Vector3((point.x - pixelWidth / 2f) * scale, (point.y - pixelHeight / 2f) * scale, 1);
            return new Ray(transform.position, transform.rotation * through);
        }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
    }

    public class AudioSource : Component
    {
        public float volume = 1;
        public bool isPlaying;

        public void Play() => isPlaying = true;
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text = "";
    }
}
