// A plain stand-in for the Unity engine, which these machines don't have: only what the map
// manager calls, with the scene as a list of GameObjects.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static void Destroy(Object obj)
        {
            GameObject.scene.Remove(obj as GameObject);
        }

        public static GameObject Instantiate(GameObject original)
        {
            GameObject copy = new GameObject(original.name);
            copy.tag = original.tag;
            GameObject.scene.Add(copy);
            return copy;
        }
    }

    public class GameObject : Object
    {
        internal static List<GameObject> scene = new List<GameObject>();
        public string tag = "Untagged";

        public GameObject(string name)
        {
            this.name = name;
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return scene.FindAll(obj => obj.tag == tag).ToArray();
        }
    }
}
