// Replacement for SWS.splineMove, the path mover of the Simple Waypoint System: walks straight from waypoint to
// waypoint at speed units a second and stops at the last.
using UnityEngine;

namespace SWS
{
    public class splineMove : MonoBehaviour
    {
        public float speed = 5;
        public Vector3[] waypoints = new Vector3[0];
        /// <summary>Start moving at Start.</summary>
        public bool onStart;
        int next;
        bool moving, paused;

        void Start()
        {
            if (onStart) StartMove();
        }

        void Update()
        {
            if (!moving || paused) return;
            Vector3 to = waypoints[next] - transform.position;
            float step = speed * Time.deltaTime;
            if (to.magnitude > step)
            {
                transform.position += to.normalized * step;
                return;
            }
            transform.position = waypoints[next];
            moving = ++next < waypoints.Length;
        }

        /// <summary>Starts from the first point.</summary>
        public void StartMove()
        {
            transform.position = waypoints[0];
            next = 1;
            moving = waypoints.Length > 1;
            paused = false;
            CancelInvoke("Resume");
        }

        /// <summary>Halts; for seconds above 0 it goes on by itself after that long.</summary>
        public void Pause(float seconds = 0)
        {
            paused = true;
            CancelInvoke("Resume");
            if (seconds > 0) Invoke("Resume", seconds);
        }

        public void Resume()
        {
            paused = false;
        }

        /// <summary>Halts until StartMove.</summary>
        public void Stop()
        {
            moving = false;
            CancelInvoke("Resume");
        }
    }
}
