/*
 * Extension methods that walk the visual tree below an element and yield each descendant of type
 * T, depth-first in pre-order. Descendants only wraps RecursiveDescendants, which gets each node's
 * direct children from GetChildren through VisualTreeHelper and recurses into every one of them.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace SyneTor.Common
{
    public static class VisualTree
    {
        public static IEnumerable<DependencyObject> Descendants<T>(this DependencyObject item)
        {
            return RecursiveDescendants<T>(item).Cast<DependencyObject>();
        }

        public static IEnumerable<DependencyObject> RecursiveDescendants<T>(this DependencyObject item)
        {
            foreach (var child in GetChildren(item))
            {
                if (child is T)
                {
                    yield return child;
                }

                // Recursion enters every child, matching or not, so a T nested under a non-T child
                // is still found.
                foreach (var descendant in RecursiveDescendants<T>(child))
                {
                    if (descendant is T)
                    {
                        yield return descendant;
                    }
                }
            }
        }

        private static IEnumerable<DependencyObject> GetChildren(DependencyObject item)
        {
            int count = VisualTreeHelper.GetChildrenCount(item);
            for (int i = 0; i < count; i++)
            {
                yield return VisualTreeHelper.GetChild(item, i);
            }
        }
    }
}
