// Stand-in for the pathfinding package: the types that src/AstarEnums.cs and
// src/Pathfinding/AstarInterfaces.cs name, as empty declarations, and the zombies' AI scripts as
// empty behaviours, since the game's scripts only turn them on and off.
using UnityEngine;

namespace Pathfinding {
	public class Path {}
	public class GraphNode {}
	public class NavGraph {}
	public struct Progress {}
	public struct Int3 {}
	public struct GraphHitInfo {}
	public class GraphUpdateObject {}
	public class MineBotAI : AIPath {}
}

public class AstarPath : MonoBehaviour {}

public class AIPath : MonoBehaviour {}
