using System;
using System.Collections.Generic;

using Bellalin.Common.Models.Pooling;
using Bellalin.Common.Models.Simulations;
using Bellalin.Common.Models.Tracing;

namespace Bellalin.Common.Models.Players.Brains
{
    /// <summary>
    /// A board state in MemoryGraph: up to five children by column, several parents since states
    /// merge, and a distance to the nearest known failure (-1 while unknown).
    /// </summary>
    class WeightedNode
    {
        /// <summary>
        /// Marks a node as already flushed so GCFlush stops on cycles.
        /// </summary>
        private const short RecursiveFlushId = -2;

        private List<WeightedNode> parents;
        private WeightedNode[] children;
        private short previousRecursiveTerminator;

        public WeightedNode()
        {
            children = new WeightedNode[5];
            parents = new List<WeightedNode>();
            InUse = false;
        }

        public static ushort SharedUniqueId { get; set; }
        public ushort UniqueId { get; private set; }
        public sbyte StepsFromFailure { get; set; }
        public sbyte PossibleChildrenCount { get; set; }
        public sbyte NumberOfFailuresAlongPath { get; set; }
        public bool InUse { get; set; }

        /// <summary>
        /// Called when taken from the pool; -1 means unset for both StepsFromFailure and
        /// PossibleChildrenCount.
        /// </summary>
        public void Reset()
        {
            UniqueId = SharedUniqueId++;
            StepsFromFailure = -1;
            PossibleChildrenCount = -1;
            NumberOfFailuresAlongPath = 0;
            previousRecursiveTerminator = -1;
            InUse = true;
        }

        /// <summary>
        /// Avoids cross-generational references. Prevents unnecessary non-gen2 GCs
        /// </summary>
        public void GCFlush()
        {
            if (previousRecursiveTerminator == RecursiveFlushId)
            {
                return;
            }
            previousRecursiveTerminator = RecursiveFlushId;
            for (int i = 0; i < children.Length; ++i)
            {
                if (children[i] != null)
                {
                    children[i].GCFlush();
                    children[i] = null;
                }
            }
            parents.Clear();
            InUse = false;
        }

        public float GetWeightMultiplier(int potentualNextColumnIndex, short recursiveTerminator)
        {
            WeightedNode childNode = children[potentualNextColumnIndex];
            if (childNode == null)
            {
                // A column allowed here but never tried is strongly preferred to explore it.
                if (this.PossibleChildrenCount > this.GetActiveChildCount())
                {
                    // Uninvestigated reaches do not lead to missing column selections
                    return 1000f;
                }
            }
            else
            {
                if (childNode.StepsFromFailure < 0)
                {
                    return 1000f;
                }
                if (childNode.PossibleChildrenCount > childNode.GetActiveChildCount())
                {
                    // Even if we find a failure state for this node, the traversal might not ever hit this state due to looping
                    return 1000f;
                }
                // The subtree is still open, so the move stays neutral.
                if (childNode.DoesThisOrAnyChildHaveUnsetPossibleChildrenCount(recursiveTerminator))
                {
                    return 1f;
                }
                if (childNode.StepsFromFailure == 0)
                {
                    return 0f;
                }
                return 0f;
            }
            // Child does not exist? Neutral.
            return 1f;
        }

        public int GetActiveChildCount()
        {
            int count = 0;
            for (int i = 0; i < children.Length; ++i)
            {
                if (children[i] != null)
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// previousRecursiveTerminator is the visited marker; a node already seen with this marker
        /// returns false to stop cycles.
        /// </summary>
        public bool DoesThisOrAnyChildHaveUnsetPossibleChildrenCount(short recursiveTerminator)
        {
            if (this.PossibleChildrenCount < 0 || this.PossibleChildrenCount > this.GetActiveChildCount())
            {
                if (this.StepsFromFailure != 0)
                {
                    return true;
                }
            }
            if (recursiveTerminator == previousRecursiveTerminator)
            {
                return false;
            }
            previousRecursiveTerminator = recursiveTerminator;
            for (int i = 0; i < children.Length; ++i)
            {
                WeightedNode childNode = children[i];
                if (childNode != null && childNode.DoesThisOrAnyChildHaveUnsetPossibleChildrenCount(recursiveTerminator))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Depth is capped at 100 to bound recursion through the cyclic parent links; forceOverride
        /// sets the value without the checks below.
        /// </summary>
        public void SetStepsFromFailureRecursive(sbyte baseStepsFromFailure, bool forceOverride, int stackSize)
        {
            if (stackSize > 100)
            {
                return;
            }

            if (!forceOverride)
            {
                // In forward-simulation promises, we can overwrite our parents when we detect some child failure is more important and not on the current path.
                // In a cyclic graph, some nodes are both parents and children.
                // Parent nodes can still receive promises from children, but children should disregard influence from parents....
                if (this.PossibleChildrenCount >= 0 && this.StepsFromFailure == 0 && this.PossibleChildrenCount < this.GetActiveChildCount())
                {
                    return;
                }

                // Can be off if we haven't calculated a node in these states for which a child was every designated a failure node
                // It would be off because we post-poned computing it, then the GetStepsFromFailure value of start link to the children would be off.
                if (this.PossibleChildrenCount >= 0 && this.GetActiveChildCount() >= this.PossibleChildrenCount)
                {
                    // Make this node own the steps from failure value of the largest child that is >= 0
                    // If a child will never be built and follows a chain reaction -1 -> -1... no harm done--
                    // nothing is better than negative graph accuracy
                    bool allChildrenValid = true;
                    sbyte maxChildStepsFromFailure = 0;
                    for (int i = 0; i < this.children.Length; ++i)
                    {
                        WeightedNode child = this.children[i];
                        if (child != null)
                        {
                            if (child.StepsFromFailure < 0)
                            {
                                allChildrenValid = false;
                                break;
                            }
                            if (child.StepsFromFailure > maxChildStepsFromFailure)
                            {
                                maxChildStepsFromFailure = child.StepsFromFailure;
                            }
                        }
                    }
                    // When every child has a known distance the node takes the largest;
                    // StepsFromFailure is cleared first so the check below never skips the update.
                    if (allChildrenValid)
                    {
                        baseStepsFromFailure = maxChildStepsFromFailure;
                        this.StepsFromFailure = -1;
                    }
                    else
                    {
                        ++baseStepsFromFailure;
                    }
                }
                else
                {
                    ++baseStepsFromFailure;
                }

                // Stops when the value would not increase, which ends propagation around cycles.
                if (baseStepsFromFailure <= this.StepsFromFailure)
                {
                    return;
                }
            }

            this.StepsFromFailure = baseStepsFromFailure;
            foreach (WeightedNode parentNode in this.parents)
            {
                parentNode.SetStepsFromFailureRecursive(baseStepsFromFailure, false, stackSize + 1);
            }
        }

        public WeightedNode GetChild(int columnIndex, ISimulation simulation)
        {
            // Out-of-range columns are logged and treated as having no child.
            if (columnIndex < 0 || columnIndex >= this.children.Length)
            {
                // Crash analytics tell us that the array size for index 5 is nil.
                Trace.Log(TraceLevel.Warning, TraceComponent.Brains, "Child index out of bounds. Player Type: {0}. Modifiers: {1}. Puzzle Id: {2}.",
                    simulation.Player.PlayerType, simulation.ConfigurationModifierSettings.GetPacketForPersistance(), simulation.PuzzleId);
                Trace.Log(TraceLevel.Error, TraceComponent.Brains, "Child index out of bounds");
                return null;
            }
            return this.children[columnIndex];
        }

        public WeightedNode AddNode(int columnIndex)
        {
            WeightedNode newNode = PoolManager.GetNewWeightedNode();
            this.children[columnIndex] = newNode;
            newNode.parents.Add(this);
            return newNode;
        }

        /// <summary>
        /// Parents are matched by UniqueId so the same parent is never added twice; a known child
        /// distance is pushed up at once.
        /// </summary>
        public void AddParentAndLinkChildIfIsNotAlreadyParent(WeightedNode parentNode, int columnIndex)
        {
            foreach (WeightedNode currentParent in this.parents)
            {
                if (currentParent.UniqueId == parentNode.UniqueId)
                {
                    return;
                }
            }
            this.parents.Add(parentNode);
            parentNode.children[columnIndex] = this;
            if (this.StepsFromFailure >= 0)
            {
                parentNode.SetStepsFromFailureRecursive(this.StepsFromFailure, false, 0);
            }
        }

        public override string ToString()
        {
            return "SFF=" + this.StepsFromFailure + " PCC=" + this.PossibleChildrenCount + " #C=" + GetActiveChildCount() + " #P=" + this.parents.Count + " ID=" + this.UniqueId;
        }
    }
}
