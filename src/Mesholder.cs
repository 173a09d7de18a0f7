/*
 * Holds a list of meshes assigned in the Inspector; Start does nothing.
 */
using System.Collections.Generic;
using UnityEngine;

public class Mesholder : MonoBehaviour
{
    public List<Mesh> MeshList;

    void Start()
    {
    }
}
