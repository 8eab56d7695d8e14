// Stand-in for the UnityScript runtime (UnityScript.Lang): its Array, written from the project's
// calls. Not the runtime's code; see README.
using System.Collections;
using System.Collections.Generic;

namespace UnityScript.Lang
{
    /// <summary>A list with JavaScript's indexing: writing past the end grows it, reading past the end gives null.</summary>
    public class Array : IEnumerable
    {
        readonly List<object> items = new List<object>();

        public int length => items.Count;

        public object this[int index]
        {
            get => index >= 0 && index < items.Count ? items[index] : null;
            set
            {
                while (items.Count <= index)
                {
                    items.Add(null);
                }
                items[index] = value;
            }
        }

        public void Add(object value) => items.Add(value);

        public int Push(object value)
        {
            items.Add(value);
            return items.Count;
        }

        public void Sort() => items.Sort(Comparer<object>.Default);

        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }
}
