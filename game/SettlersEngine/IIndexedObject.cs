using System;

namespace SettlersEngine
{
    /// <summary>
    /// An interface which defines any object which has an index
    /// </summary>
    public interface IIndexedObject
    {
        /// <summary>
        /// Settable, so an object's index can change after it is created.
        /// </summary>
        int Index { get; set; }
    }
}
