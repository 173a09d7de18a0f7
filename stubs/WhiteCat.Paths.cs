// Stand-in for the WhiteCat Paths plug-in (WhiteCat.Paths): movers that hold a distance along a
// path; no path geometry is kept.
using UnityEngine;

namespace WhiteCat.Paths
{
    public class MoveAlongPath : MonoBehaviour
    {
        public float distance;
    }

    public class MoveAlongPathWithSpeed : MoveAlongPath
    {
        public float speed;

        /// <summary>
        /// The distance grows by speed times the frame's time.
        /// </summary>
        private void Update()
        {
            distance += speed * Time.deltaTime;
        }
    }
}
