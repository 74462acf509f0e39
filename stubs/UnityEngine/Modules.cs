// Stand-in for the Unity engine's UI, navigation and scene modules, not Unity's code: nothing is
// drawn, agents move straight to their destination, and a scene is built by the host's callback.
using System;

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        float fill = 1;
        public float fillAmount { get => fill; set => fill = Mathf.Clamp01(value); }
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
    }

    public class Text : Behaviour
    {
        public string text = "";
    }
}

namespace UnityEngine.AI
{
    public class NavMeshAgent : Behaviour
    {
        public float speed = 3.5f, stoppingDistance;
        Vector3? destination;

        public bool SetDestination(Vector3 target)
        {
            destination = target;
            return true;
        }

        // Each frame the host moves the object straight toward the destination.
        internal void Move()
        {
            if (destination == null)
            {
                return;
            }
            var toGo = (destination.Value - transform.position).num;
            float distance = toGo.Length();
            if (distance > stoppingDistance && distance > 0)
            {
                transform.position = transform.position + Vector3.From(toGo / distance) * Math.Min(speed * Time.deltaTime, distance);
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Single,
        Additive
    }

    public struct Scene
    {
        public string name { get; internal set; }
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        // Loads at the end of the frame, as Unity does; the scripts load only in Single mode.
        public static void LoadScene(int sceneBuildIndex, LoadSceneMode mode = LoadSceneMode.Single)
        {
            if (sceneBuildIndex < 0 || sceneBuildIndex >= Engine.Scenes.Length)
            {
                Console.WriteLine("Scene with build index " + sceneBuildIndex + " couldn't be loaded: it is not in the build");
                return;
            }
            Engine.SceneToLoad = sceneBuildIndex;
        }

        public static Scene GetActiveScene()
        {
            return new Scene { name = Engine.Scenes[Engine.ActiveScene], buildIndex = Engine.ActiveScene };
        }
    }
}
