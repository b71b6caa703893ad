// Stand-in for the Simple Waypoint System: a path and the mover that follows it, holding what the scripts set.
using UnityEngine;

namespace SWS
{
    public class PathManager : MonoBehaviour { }

    public class splineMove : MonoBehaviour
    {
        public PathManager pathContainer;
    }
}
