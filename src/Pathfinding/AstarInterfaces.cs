/*
 * Declares the contracts that graphs, navmeshes and path modifiers implement, plus small option
 * enums. A modifier carries a priority and declares which ModifierData forms it takes and returns.
 * Graphs may support line-of-sight casts, area updates with a chosen threading mode,
 * funnel-corridor building, or vertex and tile lookups by index.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Pathfinding {
	public enum ColliderType {
		Sphere,
		Capsule,
		Ray
	}

	public delegate void GraphNodeDelegate (GraphNode node);

	public delegate bool GraphNodeDelegateCancelable (GraphNode node);

	public interface IFunnelGraph {
		void BuildFunnelCorridor (List<GraphNode> path, int sIndex, int eIndex, List<Vector3> left, List<Vector3> right);
		void AddPortal (GraphNode n1, GraphNode n2, List<Vector3> left, List<Vector3> right);
	}

	public interface INavmesh {
		void GetNodes (GraphNodeDelegateCancelable del);
	}

	public interface INavmeshHolder {
		Int3 GetVertex (int i);
		int GetVertexArrayIndex (int index);
		void GetTileCoordinates (int tileIndex, out int x, out int z);
	}

	public interface IPathModifier {
		int Priority { get; set; }

		ModifierData input { get; }
		ModifierData output { get; }

		void ApplyOriginal (Path p);
		void Apply (Path p, ModifierData source);
		void PreProcess (Path p);
	}

	public interface IRaycastableGraph {
		bool Linecast (Vector3 start, Vector3 end);
		bool Linecast (Vector3 start, Vector3 end, GraphNode hint);
		bool Linecast (Vector3 start, Vector3 end, GraphNode hint, out GraphHitInfo hit);
		bool Linecast (Vector3 start, Vector3 end, GraphNode hint, out GraphHitInfo hit, List<GraphNode> trace);
	}

	public interface IUpdatableGraph {
		void UpdateArea (GraphUpdateObject o);
		void UpdateAreaInit (GraphUpdateObject o);
		GraphUpdateThreading CanUpdateAsync (GraphUpdateObject o);
	}

	/// <summary>
	/// This is a bit set. Nodes (3) is StrictNodePath | NodePath, Vector (12) is StrictVectorPath |
	/// VectorPath, and All (-1) has every bit set.
	/// </summary>
	[System.Flags]
	public enum ModifierData {
		All = -1,
		StrictNodePath = 1,
		NodePath = 2,
		StrictVectorPath = 4,
		VectorPath = 8,
		Original = 16,
		None = 0,
		Nodes = 3,
		Vector = 12
	}

	public enum NumNeighbours {
		Four,
		Eight
	}

	public enum RayDirection {
		Up,
		Down,
		Both
	}
}
