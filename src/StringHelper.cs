/*
 * Exposes Environment.NewLine through an instance method that can be called on the component.
 */
using UnityEngine;

public class StringHelper : MonoBehaviour
{
    public string GetNewline()
    {
        return System.Environment.NewLine;
    }
}
