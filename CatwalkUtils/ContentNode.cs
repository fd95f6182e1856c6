using System;
using System.Collections.Generic;

namespace CatwalkUtils
{
    /// <summary>
    /// One node of the service's content: the root (ID 0), a group (no URL) or a station.
    /// </summary>
    [Serializable]
    public class ContentNode
    {
        public int ID;
        public string Name;
        public string URL;
        public List<ContentNode> Children = new List<ContentNode>();
    }
}
