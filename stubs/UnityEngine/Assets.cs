// Stand-in for the Unity engine: assets and the plain components that src/ looks up. There is no
// sound device, so a clip plays nothing.
namespace UnityEngine
{
    public class Material : Object
    {
        public Color color;
        public Texture mainTexture;
        public Vector2 mainTextureOffset;
    }

    public class Texture : Object
    {
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
        {
        }
    }

    public class AudioListener : Component
    {
    }

    public class Collider : Component
    {
    }

    public class Renderer : Component
    {
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
    }
}
