/*
 * Declares a single OnEnterPool callback for objects kept in a pool.
 */
namespace Pathfinding.Util {
	public interface IAstarPooledObject {
		void OnEnterPool ();
	}
}
