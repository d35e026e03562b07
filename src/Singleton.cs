using UnityEngine;

/// <summary>
/// Base for scripts reached through Instance. Instance is the scene's own object of type T, found
/// on first use and kept while it lives. Town, Habitats, Decors and ObjectGround have many
/// instances, so nothing here destroys or creates objects.
/// </summary>
public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
    private static T instance;

    public static T Instance
    {
        get
        {
            if (!instance)
            {
                instance = FindObjectOfType<T>();
            }
            return instance;
        }
    }
}
