// Stands in for the A* path-finding package (Seeker, Path, AstarPath): it reads no navigation graph, so a path is the straight segment from start to end.
using System.Collections.Generic;
using UnityEngine;

namespace Pathfinding
{
    public delegate void OnPathDelegate(Path p);

    public class Path
    {
        public List<Vector3> vectorPath = new List<Vector3>();
        public bool error;
        public string errorLog = string.Empty;
    }

    public class Seeker : MonoBehaviour
    {
        public Path StartPath(Vector3 start, Vector3 end, OnPathDelegate callback)
        {
            Path path = new Path();
            path.vectorPath.Add(start);
            path.vectorPath.Add(end);
            if (callback != null)
            {
                callback(path);
            }
            return path;
        }
    }

    public class AstarData
    {
        public void DeserializeGraphsPart(Serialization.AstarSerializer serializer)
        {
        }
    }
}

namespace Pathfinding.Serialization
{
    public class AstarSerializer
    {
        public AstarSerializer(AstarData data)
        {
        }

        // No graph format is read here, so the graph data never opens.
        public bool OpenDeserialize(byte[] bytes)
        {
            return false;
        }

        public void CloseDeserialize()
        {
        }
    }
}

public class AstarPath : MonoBehaviour
{
    public Pathfinding.AstarData astarData = new Pathfinding.AstarData();
    public bool showGraphs;
}
