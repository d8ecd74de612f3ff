// Stand-in for the Unity engine: camera, audio and line renderer. Nothing is drawn or heard;
// they keep the state the game's scripts set, for the console player to show. Written for this
// project; it is not Unity's code.
using System.Linq;

namespace UnityEngine
{
    /// <summary>Looks straight down: a screen point is a ground point measured from the camera.</summary>
    public class Camera : Component
    {
        /// <summary>The active Camera tagged MainCamera.</summary>
        public static Camera main =>
            Host.InScene<Camera>().FirstOrDefault(c => c.tag == "MainCamera");

        public Ray ScreenPointToRay(Vector3 pos)
        {
            var p = transform.position;
            return new Ray(new Vector3(p.x + pos.x, p.y, p.z + pos.y), new Vector3(0, -1, 0));
        }
    }

    /// <summary>A blank placeholder with a name.</summary>
    public class AudioClip : Object
    {
        public AudioClip(string name) => this.name = name;
    }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public float volume = 1;
        public bool loop;

        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public class Material
    {
        internal Vector2 offset;

        public void SetTextureOffset(string name, Vector2 value) => offset = value;
    }

    public class LineRenderer : Component
    {
        internal Vector3 start, end;
        Material ownMaterial;

        /// <summary>Its own material, as Unity's renderer.material is.</summary>
        public Material material => ownMaterial ??= new Material();

        public void SetPosition(int index, Vector3 position)
        {
            if (index == 0) start = position;
            else end = position;
        }

        internal override Component CloneFor(GameObject owner)
        {
            var copy = (LineRenderer)base.CloneFor(owner);
            copy.ownMaterial = null;
            return copy;
        }
    }
}
