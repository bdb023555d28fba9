// Stands in for the Unity engine, which can't run here: only the members the game's scripts call.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class SerializeField : Attribute
    {
    }

    public enum KeyCode
    {
        A,
        D,
        Escape
    }

    public static class Input
    {
        public static readonly HashSet<KeyCode> keysHeld = new HashSet<KeyCode>();

        public static bool GetKey(KeyCode key)
        {
            return keysHeld.Contains(key);
        }
    }

    public static class Time
    {
        public static float deltaTime;
        public static float timeScale = 1;
    }

    public static class Application
    {
        public static bool hasQuit;

        public static void Quit()
        {
            hasQuit = true;
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public class Transform
    {
        public Vector3 position;
        public Vector3 eulerAngles;

        /// <summary>
        /// Adds the offset along world axes, whereas Unity's Translate defaults to the object's own
        /// rotated axes.
        /// </summary>
        public void Translate(float x, float y, float z)
        {
            position = new Vector3(position.x + x, position.y + y, position.z + z);
        }

        /// <summary>
        /// Angles add up without bound here, whereas Unity reports eulerAngles within 0 to 360
        /// degrees.
        /// </summary>
        public void Rotate(float x, float y, float z)
        {
            eulerAngles = new Vector3(eulerAngles.x + x, eulerAngles.y + y, eulerAngles.z + z);
        }
    }

    public class GameObject
    {
        public string tag = "Untagged";
        public bool activeSelf = true;

        public void SetActive(bool value)
        {
            activeSelf = value;
        }
    }

    public class MonoBehaviour
    {
        public Transform transform = new Transform();
    }

    public class Collision2D
    {
        public GameObject gameObject;

        public Collision2D(GameObject gameObject)
        {
            this.gameObject = gameObject;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text
    {
        public string text = "";
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static int? sceneToLoad;

        public static void LoadScene(int sceneBuildIndex)
        {
            sceneToLoad = sceneBuildIndex;
        }
    }
}
