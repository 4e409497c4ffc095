// Stand-in for Simple Waypoint System (the asset isn't available here): while enabled, splineMove moves
// its object along its path's waypoints, straight from one to the next at speed, and stops at the last.
using UnityEngine;

namespace SWS
{
    public class PathManager : MonoBehaviour
    {
        public Transform[] waypoints = new Transform[0];
    }

    public class splineMove : MonoBehaviour
    {
        public PathManager pathContainer;
        public float speed = 5f;
        public int currentPoint;

        void Update()
        {
            if (pathContainer == null || currentPoint >= pathContainer.waypoints.Length) return;
            Vector3 target = pathContainer.waypoints[currentPoint].position;
            transform.position = Vector3.MoveTowards(transform.position, target, speed * Time.deltaTime);
            if (transform.position == target) currentPoint++;
        }
    }
}
