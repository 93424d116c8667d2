using System.Collections.Generic;

namespace ZalsaRen.Integration.Sanction.ComFacade
{
    /// <summary>
    /// List behaviour shared by the typed lists: items keep the order in which they were added.
    /// </summary>
    public class EntityList<T>
    {
        private readonly List<T> items = new List<T>();

        public int Count
        {
            get { return items.Count; }
        }

        public T this[int index]
        {
            get { return items[index]; }
        }

        public void Add(T item)
        {
            items.Add(item);
        }
    }
}
