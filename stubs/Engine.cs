// Stand-in for Unity's engine (UnityEngine): time, screen, input, physics queries, GUI, logging,
// random numbers and WWW downloads, written from the project's calls. Not Unity's code; see README.
using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime;
        public static float timeScale = 1;
        public static float time => (float)Host.time;
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 800 by 480 in this stub, where Unity reports the real screen or window size.
        /// </summary>
        public static int width = 800;
        public static int height = 480;
    }

    public enum KeyCode
    {
        None,
        Escape,
        Menu,
        Mouse0
    }

    public static class Input
    {
        public static Vector3 mousePosition;

        public static bool GetKeyDown(KeyCode key) => key == Host.key;

        /// <summary>
        /// For any key but Mouse0 this gives the same as GetKeyDown here, while Unity's GetKey
        /// stays true on every frame the key is held.
        /// </summary>
        public static bool GetKey(KeyCode key) => key == KeyCode.Mouse0 ? Host.holding : key == Host.key;
    }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) =>
            Raycast(ray.origin, ray.direction, out hitInfo, maxDistance);

        /// <summary>The nearest active collider box that the ray enters within maxDistance.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default;
            var d = direction.normalized;
            foreach (var collider in Host.scene.Where(g => g.active).SelectMany(g => g.components.OfType<Collider>()))
            {
                var c = collider.transform.position;
                var half = collider.transform.localScale / 2;
                float enter = 0, exit = float.MaxValue;
                for (int axis = 0; axis < 3 && enter <= exit; axis++)
                {
                    float o = axis == 0 ? origin.x - c.x : axis == 1 ? origin.y - c.y : origin.z - c.z;
                    float v = axis == 0 ? d.x : axis == 1 ? d.y : d.z;
                    float h = Math.Abs(axis == 0 ? half.x : axis == 1 ? half.y : half.z);
                    if (Math.Abs(v) < 1e-9f)
                    {
                        exit = Math.Abs(o) <= h ? exit : -1;
                        continue;
                    }
                    float t1 = (-h - o) / v, t2 = (h - o) / v;
                    enter = Math.Max(enter, Math.Min(t1, t2));
                    exit = Math.Min(exit, Math.Max(t1, t2));
                }
                if (enter > 0 && enter <= exit && enter <= maxDistance && (hitInfo.collider == null || enter < hitInfo.distance))
                {
                    hitInfo = new RaycastHit { collider = collider, distance = enter };
                }
            }
            return hitInfo.collider != null;
        }
    }

    public enum ScaleMode
    {
        ScaleToFit
    }

    /// <summary>Records every draw for the host; a Button is true when this frame's click lies in it.</summary>
    public static class GUI
    {
        public static GUISkin skin;
        public static Color backgroundColor = Color.white;
        public static Color contentColor = Color.white;

        public static void Label(Rect position, string text) => Host.Draw("Label", position, text);

        public static void Box(Rect position, string text) => Host.Draw("Box", position, text);

        public static bool Button(Rect position, string text)
        {
            Host.Draw("Button", position, text);
            return Host.Clicked(position);
        }

        public static bool Button(Rect position, Texture image) => Button(position, image?.name);

        public static string TextArea(Rect position, string text, int maxLength)
        {
            if (Host.typed != null)
            {
                text = Host.typed.Length > maxLength ? Host.typed.Substring(0, maxLength) : Host.typed;
            }
            Host.Draw("TextArea", position, text);
            return text;
        }

        public static void DrawTexture(Rect position, Texture image) => Host.Draw("DrawTexture", position, image?.name);

        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect) =>
            DrawTexture(position, image);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.Error.WriteLine(message);

        /// <summary>
        /// Draws nothing in this stub; Unity draws the line in the editor's Scene view.
        /// </summary>
        public static void DrawLine(Vector3 start, Vector3 end, Color color)
        {
        }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        public static int Range(int min, int max) => random.Next(min, max);
    }

    /// <summary>Downloads a URL with HttpClient; its texture is a placeholder holding the bytes.</summary>
    public class WWW
    {
        static readonly HttpClient client = new HttpClient();
        readonly string url;
        readonly Task<byte[]> download;

        public WWW(string url)
        {
            this.url = url;
            download = Task.Run(() => client.GetByteArrayAsync(url));
        }

        public bool isDone => download.IsCompleted;

        public Texture2D texture => new Texture2D(0, 0) { name = url, bytes = download.IsCompletedSuccessfully ? download.Result : null };
    }
}
