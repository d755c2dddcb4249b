/*
 * Declares shared callback signatures (for a path, node, graph, scanning script, progress or no
 * argument) and option enums for graph debug display, update threading, heuristics, path logging,
 * path result and path lifecycle. PathCompleteState and PathState pin their numbers explicitly.
 */
using UnityEngine;

public delegate Vector3[] GetNextTargetDelegate (Pathfinding.Path p, Vector3 currentPosition);

public delegate void NodeDelegate (Pathfinding.GraphNode node);

public delegate void OnGraphDelegate (Pathfinding.NavGraph graph);

public delegate void OnPathDelegate (Pathfinding.Path p);

public delegate void OnScanDelegate (AstarPath script);

public delegate void OnScanStatus (Pathfinding.Progress progress);

public delegate void OnVoidDelegate ();

public enum GraphDebugMode {
	Areas,
	G,
	H,
	F,
	Penalty,
	Connections,
	Tags
}

public enum GraphUpdateThreading {
	UnityThread,
	SeparateThread,
	SeparateAndUnityInit
}

public enum Heuristic {
	Manhattan,
	DiagonalManhattan,
	Euclidean,
	None
}

public enum PathCompleteState {
	NotCalculated = 0,
	Error = 1,
	Complete = 2,
	Partial = 3
}

public enum PathLog {
	None,
	Normal,
	Heavy,
	InGame,
	OnlyErrors
}

public enum PathState {
	Created = 0,
	PathQueue = 1,
	Processing = 2,
	ReturnQueue = 3,
	Returned = 4
}

public enum ThreadCount {
	/// <summary>
	/// Negative values pick an automatic mode. From One = 1, Two through Eight count on implicitly,
	/// so each equals its thread count.
	/// </summary>
	AutomaticLowLoad = -1,
	AutomaticHighLoad = -2,
	None = 0,
	One = 1,
	Two,
	Three,
	Four,
	Five,
	Six,
	Seven,
	Eight
}
