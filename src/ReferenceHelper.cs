/*
 * Returns GameObjects and TextMeshPro objects by index from two lists filled in the Inspector,
 * giving null when the index is past the end.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;

public class ReferenceHelper : MonoBehaviour
{
    public List<GameObject> GameObjectReferences;

    public List<TextMeshPro> TmpReferences;

    public GameObject FindReference(int referenceNr)
    {
        // With 3 entries, index 2 returns the last one and index 3 returns null.
        if (referenceNr > (GameObjectReferences.Count - 1))
        {
            return null;
        }

        return GameObjectReferences[referenceNr];
    }

    public TextMeshPro FindTextMeshPro(int referenceNr)
    {
        if (referenceNr > (TmpReferences.Count - 1))
        {
            return null;
        }

        return TmpReferences[referenceNr];
    }
}
