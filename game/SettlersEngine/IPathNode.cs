using System.Linq;

namespace SettlersEngine
{
    /// <summary>
    /// An interface which defines the properties for pathfinding
    /// </summary>
    public interface IPathNode<TUserContext>
    {
        /// <summary>
        /// Defines whether a Pathfinding node is walkable or not
        /// </summary>
        /// <param name="inContext">A user context from the function which uses FindPath</param>
        /// <returns>True if this node is a walkable node, false otherwise</returns>
        bool IsWalkable(TUserContext inContext);
    }
}
