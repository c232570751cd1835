/*
 * Stand-in for the engine's built-in components and assets: bodies, colliders, renderers,
 * animation, sound, particles, cameras, screen overlays, navigation and ray casts. Each keeps the
 * state the scripts set and read; nothing is drawn, simulated or heard.
 */
using System.Linq;

namespace UnityEngine
{
    public class Material : Object { }
    public class Texture : Object { }
    public class AudioClip : Object { }
    public class AnimationClip : Object { }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public float mass = 1, maxAngularVelocity = 7;
        public void AddForce(Vector3 force) => velocity += force / mass * Time.fixedDeltaTime;
    }

    public class Collider : Component
    {
        public bool enabled = true;
        public Rigidbody attachedRigidbody => GetComponent<Rigidbody>();
    }
    public class SphereCollider : Collider { }
    public class MeshCollider : Collider { public bool convex; }

    public class MeshRenderer : Component
    {
        public bool enabled = true;
        public Material material;
    }

    public class Animation : Behaviour
    {
        public AnimationClip clip;
        string playing;
        public bool isPlaying => playing != null;
        public bool IsPlaying(string name) => playing == name;
        public bool Play() => clip != null && Play(clip.name);
        public bool Play(string animation) { playing = animation; return true; }
    }

    public class Animator : Behaviour { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool mute, isPlaying;
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;

        public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
        {
            var go = new GameObject("One shot audio");
            go.transform.position = position;
            var source = go.AddComponent<AudioSource>();
            source.clip = clip;
            source.Play();
        }
    }

    public static class AudioListener
    {
        public static bool pause;
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying;
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public class Camera : Behaviour
    {
        public float farClipPlane = 1000, fieldOfView = 60;

        public static Camera[] allCameras => Engine.objects.Where(g => g.activeInHierarchy)
            .SelectMany(g => g.components).OfType<Camera>().Where(c => c.enabled).ToArray();
        public static Camera main => allCameras.FirstOrDefault(c => c.tag == "MainCamera");

        /// <summary>A ray from the camera through the screen point, with a vertical view of fieldOfView degrees.</summary>
        public Ray ScreenPointToRay(Vector3 position)
        {
            float h = System.MathF.Tan(fieldOfView * Mathf.Deg2Rad / 2), w = h * Screen.width / Screen.height;
            var local = new Vector3((position.x / Screen.width * 2 - 1) * w, (position.y / Screen.height * 2 - 1) * h, 1);
            return new Ray(transform.position, transform.rotation * local);
        }
    }

    public static class Physics
    {
        /// <summary>Hits the nearest enabled collider, each a one-unit box at its transform's position.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hit)
        {
            hit = default;
            float best = float.MaxValue;
            foreach (var c in Object.FindObjectsOfType(typeof(Collider)).Cast<Collider>().Where(c => c.enabled))
            {
                Vector3 p = c.transform.position, o = ray.origin, d = ray.direction;
                float near = float.MinValue, far = float.MaxValue;
                float[] lo = { p.x - 0.5f - o.x, p.y - 0.5f - o.y, p.z - 0.5f - o.z }, hi = { p.x + 0.5f - o.x, p.y + 0.5f - o.y, p.z + 0.5f - o.z }, dir = { d.x, d.y, d.z };
                for (int i = 0; i < 3; i++)
                {
                    if (System.MathF.Abs(dir[i]) < 1e-6f) { if (lo[i] > 0 || hi[i] < 0) far = -1; continue; }
                    float t1 = lo[i] / dir[i], t2 = hi[i] / dir[i];
                    near = System.Math.Max(near, System.Math.Min(t1, t2));
                    far = System.Math.Min(far, System.Math.Max(t1, t2));
                }
                if (near <= far && far >= 0 && System.Math.Max(near, 0) < best)
                {
                    best = System.Math.Max(near, 0);
                    hit = new RaycastHit { collider = c, point = o + d * best };
                }
            }
            return hit.collider != null;
        }
    }

    public class NavMeshAgent : Behaviour
    {
        public Vector3 destination;
        public bool SetDestination(Vector3 target) { destination = target; return true; }
    }

    public class GUITexture : Behaviour
    {
        public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
        public Rect pixelInset;
    }

    public class GUIText : Behaviour
    {
        public int fontSize;
    }

    public class Canvas : Behaviour { }
}
