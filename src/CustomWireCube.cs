/*
 * Keeps the eight corners of the attached mesh's bounding box in world space, along with the box's
 * centre and the lengths of the four edges that run along local x, in public fields. CalcPositons
 * does the work. OnDrawGizmos calls it each time the editor draws gizmos outside play mode, so the
 * fields follow changes to the transform and mesh while editing.
 */
using UnityEngine;

[ExecuteInEditMode]
public class CustomWireCube : MonoBehaviour
{
    // Front
    public Vector3 v3FrontTopLeft;
    public Vector3 v3FrontTopRight;
    public Vector3 v3FrontBottomLeft;
    public Vector3 v3FrontBottomRight;

    // Back
    public Vector3 v3BackTopLeft;
    public Vector3 v3BackTopRight;
    public Vector3 v3BackBottomLeft;
    public Vector3 v3BackBottomRight;

    public Vector3 v3LocalCenter;

    public Color color = Color.magenta;

    [Space(10)]
    public Bounds Bounds;

    [Space(10)]
    public float FrontTopLength;
    public float FrontBottomLength;
    public float BackTopLength;
    public float BackBottomLength;

    private Ray _currentRay;

    public void Update()
    {
    }

    public void CalcPositons()
    {
        // Without a MeshFilter the method returns early, and every corner, centre and length field
        // keeps its previous value.
        if (GetComponent<MeshFilter>() == null)
        {
            return;
        }

        Bounds bounds = GetComponent<MeshFilter>().sharedMesh.bounds;
        Vector3 bcenter = bounds.center;
        // sharedMesh.bounds is in the mesh's local space. Each corner takes the centre minus or
        // plus the extent on each axis: left/right pick x, bottom/top pick y, and front/back pick
        // -z/+z. With centre (0,0,0) and extents (1,2,3), FrontTopLeft is (-1,2,-3) and
        // BackBottomRight is (1,-2,3).
        Vector3 bextent = bounds.extents;

        // This part makes the actual area.
        this.v3FrontTopLeft = new Vector3(bcenter.x - bextent.x, bcenter.y + bextent.y, bcenter.z - bextent.z);
        this.v3FrontTopRight = new Vector3(bcenter.x + bextent.x, bcenter.y + bextent.y, bcenter.z - bextent.z);
        this.v3FrontBottomLeft = new Vector3(bcenter.x - bextent.x, bcenter.y - bextent.y, bcenter.z - bextent.z);
        this.v3FrontBottomRight = new Vector3(bcenter.x + bextent.x, bcenter.y - bextent.y, bcenter.z - bextent.z);
        this.v3BackTopLeft = new Vector3(bcenter.x - bextent.x, bcenter.y + bextent.y, bcenter.z + bextent.z);
        this.v3BackTopRight = new Vector3(bcenter.x + bextent.x, bcenter.y + bextent.y, bcenter.z + bextent.z);
        this.v3BackBottomLeft = new Vector3(bcenter.x - bextent.x, bcenter.y - bextent.y, bcenter.z + bextent.z);
        this.v3BackBottomRight = new Vector3(bcenter.x + bextent.x, bcenter.y - bextent.y, bcenter.z + bextent.z);
        
        // The next portion will takes the position and transform based on the
        // Position of the transform coordinates.
        this.v3FrontTopLeft = transform.TransformPoint(this.v3FrontTopLeft);
        // TransformPoint applies the object's position, rotation and scale. After this block every
        // corner is in world space, so the later distances include scale.
        this.v3FrontTopRight = transform.TransformPoint(this.v3FrontTopRight);
        this.v3FrontBottomLeft = transform.TransformPoint(this.v3FrontBottomLeft);
        this.v3FrontBottomRight = transform.TransformPoint(this.v3FrontBottomRight);
        this.v3BackTopLeft = transform.TransformPoint(this.v3BackTopLeft);
        this.v3BackTopRight = transform.TransformPoint(this.v3BackTopRight);
        this.v3BackBottomLeft = transform.TransformPoint(this.v3BackBottomLeft);
        this.v3BackBottomRight = transform.TransformPoint(this.v3BackBottomRight);

        // The midpoints of two diagonals of the world-space corners; both are the box centre.
        Vector3 center1 = (this.v3FrontTopRight + this.v3BackBottomLeft) * 0.5f;
        Vector3 center2 = (this.v3FrontTopLeft + this.v3BackBottomRight) * 0.5f;

        // TransformPoint is affine, so both diagonal midpoints are the same point and their
        // average equals either one. Despite its name, v3LocalCenter holds a world-space position.
        this.v3LocalCenter = (center1 + center2) * 0.5f;

        // Each length is measured between world-space corners, so it includes scale: extents.x of
        // 1 under an x scale of 3 gives 6. An affine map keeps parallel equal edges equal, so all
        // four lengths match.
        this.FrontTopLength = Vector3.Distance(this.v3FrontTopLeft, this.v3FrontTopRight);
        this.FrontBottomLength = Vector3.Distance(this.v3FrontBottomLeft, this.v3FrontBottomRight);
        this.BackTopLength = Vector3.Distance(this.v3BackTopLeft, this.v3BackTopRight);
        this.BackBottomLength = Vector3.Distance(this.v3BackBottomLeft, this.v3BackBottomRight);
    }

    void OnDrawGizmos()
    {
        // Because of this check, gizmo drawing stops refreshing the stored corners while the game
        // is playing.
        if (Application.isPlaying)
        {
            return;
        }

        CalcPositons();
    }
}
