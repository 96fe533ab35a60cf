// Stand-ins for Unity's engine parts. There is no renderer, mixer or particle engine: each part
// keeps the state a player would see or hear, and Engine.Say prints what starts playing.
namespace UnityEngine
{
    public sealed class Sprite : Object
    {
        /// <summary>A blank sprite of that name, 1x1 world units.</summary>
        public static Sprite Blank(string name) => new Sprite { name = name };
    }

    public sealed class Material : Object
    {
        public Color color = Color.white;
    }

    public sealed class SpriteRenderer : Behaviour
    {
        public Color color = Color.white;
        public Material material = new Material();
        public int sortingOrder;
        public Vector2 size = new Vector2(1, 1);
        public Sprite sprite;

        public SpriteRenderer() { sprite = Sprite.Blank("blank"); }

        /// <summary>A box around the position, as large as the 1x1 sprite at the object's scale.</summary>
        public Bounds bounds
        {
            get
            {
                Vector3 scale = transform.lossyScale;
                // In Unity, sprite bounds come from the sprite's own rect and pivot and enclose
                // the rotated box. Here the box is always one unit a side times the absolute world
                // scale, centred on the position, with zero depth and rotation ignored. A null
                // sprite gives a zero-size box.
                float side = sprite == null ? 0 : 1;
                return new Bounds(transform.position, new Vector3(Mathf.Abs(scale.x) * side, Mathf.Abs(scale.y) * side, 0));
            }
        }
    }

    public sealed class Animator : Behaviour
    {
        public string state = "";

        public void Play(string stateName) => state = stateName;
    }

    public sealed class AudioClip : Object
    {
        public AudioClip(string name) { this.name = name; }
    }

    public sealed class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            Engine.Say($"sound: {name} plays {clip?.name ?? "its clip"}");
        }

        public void Stop() => isPlaying = false;

        public void PlayOneShot(AudioClip oneShot) => Engine.Say($"sound: {name} plays {oneShot?.name ?? "nothing"} once");
    }

    public sealed class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public sealed class TrailRenderer : Component
    {
        public int sortingOrder;
        public float startWidth;
    }

    public abstract class Collider : Component
    {
        public bool enabled = true;

        public abstract Bounds bounds { get; }
    }

    public sealed class BoxCollider : Collider
    {
        public Vector3 center = Vector3.zero;
        public Vector3 size = new Vector3(1, 1, 0);

        public override Bounds bounds
        {
            get
            {
                Vector3 scale = transform.lossyScale;
                return new Bounds(transform.position + center,
                    new Vector3(Mathf.Abs(scale.x * size.x), Mathf.Abs(scale.y * size.y), Mathf.Abs(scale.z * size.z)));
            }
        }
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 1700 by 960 here, whereas Unity reports the real window size.
        /// </summary>
        public static int width => 1700;
        public static int height => 960;
    }

    /// <summary>Orthographic, looking down z; screen points are pixels of the fixed screen.</summary>
    public sealed class Camera : Behaviour
    {
        public float orthographicSize = 5;
        public float aspect = Screen.width / (float)Screen.height;

        public static Camera main => GameObject.Find("Main Camera").GetComponent<Camera>();

        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            Vector3 eye = transform.position;
            return new Vector3(eye.x + (p.x / Screen.width * 2 - 1) * orthographicSize * aspect,
                eye.y + (p.y / Screen.height * 2 - 1) * orthographicSize, eye.z + p.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 w)
        {
            Vector3 eye = transform.position;
            return new Vector3(((w.x - eye.x) / (orthographicSize * aspect) + 1) / 2 * Screen.width,
                ((w.y - eye.y) / orthographicSize + 1) / 2 * Screen.height, w.z - eye.z);
        }
    }
}
