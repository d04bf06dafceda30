// Stand-in for the Unity engine: the class hierarchy the game uses.
namespace UnityEngine
{
    public class Object
    {
        public string name;
    }

    public sealed class GameObject : Object
    {
    }

    public class Component : Object
    {
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
    }

    public class Transform : Component
    {
    }

    public class Camera : Behaviour
    {
    }

    public class Animation : Behaviour
    {
    }

    public class Animator : Behaviour
    {
    }

    public class AudioSource : Behaviour
    {
    }

    public class Light : Behaviour
    {
    }

    public class Renderer : Component
    {
    }

    public class MeshRenderer : Renderer
    {
    }

    public class SkinnedMeshRenderer : Renderer
    {
    }

    public class ParticleSystem : Component
    {
    }

    public class Collider : Component
    {
    }

    public class BoxCollider : Collider
    {
    }

    public class MeshCollider : Collider
    {
    }

    public class SphereCollider : Collider
    {
    }

    public class Rigidbody : Component
    {
    }

    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
    }

    public class Material : Object
    {
    }

    public class Shader : Object
    {
    }

    public class Mesh : Object
    {
    }

    public class AudioClip : Object
    {
    }

    public class AnimationClip : Object
    {
    }

    public class TextAsset : Object
    {
    }

    public class AnimationEvent
    {
    }

    public class AndroidJavaObject
    {
    }

    public struct RaycastHit
    {
    }

    public enum Space { World, Self }

    public enum RuntimePlatform { OSXEditor, OSXPlayer, WindowsPlayer, WindowsWebPlayer, WindowsEditor, IPhonePlayer, Android, LinuxPlayer }

    public enum SystemLanguage { Chinese, English, Unknown }

    public class HideInInspector : System.Attribute
    {
    }

    public class ExecuteInEditMode : System.Attribute
    {
    }

    public class RequireComponent : System.Attribute
    {
        public RequireComponent(System.Type type) {}
    }

    public class AddComponentMenu : System.Attribute
    {
        public AddComponentMenu(string menuName) {}
    }
}
