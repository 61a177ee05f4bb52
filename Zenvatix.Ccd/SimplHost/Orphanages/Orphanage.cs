/*
 * Joins children to their parents whichever registers first. A child's parent is an IParent whose
 * ParentId equals its ParentIdRef and whose type is among its GoodParents.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zenvatix.Ccd.SimplHost.Orphanages
{
    public interface IChild
    {
        string ParentIdRef { get; }

        IEnumerable<Type> GoodParents { get; }
    }

    public interface IParent
    {
        string ParentId { get; }

        int ChildCount { get; }

        void Adopt(IChild orphan);
    }

    public class Orphanage
    {
        private readonly List<IParent> parents = new List<IParent>();
        private readonly List<IChild> orphans = new List<IChild>();

        /// <summary>
        /// Takes an endpoint or a scene: a parent adopts the waiting children that fit it, and a
        /// child is adopted by a registered parent that fits it, or waits.
        /// </summary>
        public void Register(object member)
        {
            lock (parents)
            {
                var parent = member as IParent;
                if (parent != null)
                {
                    parents.Add(parent);
                    foreach (var orphan in orphans.Where(o => Fits(parent, o)).ToList())
                    {
                        orphans.Remove(orphan);
                        parent.Adopt(orphan);
                    }
                }

                var child = member as IChild;
                if (child != null)
                {
                    var found = parents.FirstOrDefault(p => Fits(p, child));
                    if (found != null)
                    {
                        found.Adopt(child);
                    }
                    else
                    {
                        orphans.Add(child);
                    }
                }
            }
        }

        private static bool Fits(IParent parent, IChild child)
        {
            return parent.ParentId == child.ParentIdRef && child.GoodParents.Contains(parent.GetType());
        }
    }
}
