/*
 * Keeps one instance alive across scene loads and destroys any later duplicates in Awake.
 */
using UnityEngine;

public class SingletonComponent : MonoBehaviour
{
    private static SingletonComponent _instance;

    public SingletonComponent()
    {

    }

    private void Awake()
    {
        // Unity's bool conversion treats a destroyed instance as false.
        if (!_instance)
        {
            _instance = this;
        }
        else
        { 
            DestroyObject(gameObject);
        }

        DontDestroyOnLoad(gameObject);
    }
}
