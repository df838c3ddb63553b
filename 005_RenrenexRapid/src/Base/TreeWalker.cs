/*
 * Lazily yields every node of the TreeNode subtree rooted at the constructor's node, either
 * depth-first pre-order through nested recursive iterators or breadth-first through a queue. Nodes
 * are read only as the caller advances.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Renrenex.Rapid.Base
{
    public class TreeWalker
    {
        public TreeWalker(TreeNode node)
        {
            rootNode = node;
        }

        public IEnumerable<TreeNode> GetDFSEnumerator()
        {
            foreach (TreeNode n in GetDFSEnumerator(rootNode))
            {
                yield return n;
            }

        }

        /// <summary>
        /// Yields current before its children, in Nodes order, so root A with children B(D) and C
        /// gives A, B, D, C.
        /// </summary>
        public IEnumerable<TreeNode> GetDFSEnumerator(TreeNode current)
        {
            yield return current;

            foreach (TreeNode n in current.Nodes)
            {
                foreach (TreeNode sub in GetDFSEnumerator(n))
                {
                    yield return sub;
                }
            }
        }

        /// <summary>
        /// Level by level: the same tree gives A, B, C, D.
        /// </summary>
        public IEnumerable<TreeNode> GetBFSEnumerator()
        {
            //for bfs, use a queue
            Queue<TreeNode> myqueue = new Queue<TreeNode>();
            myqueue.Enqueue(rootNode);
            TreeNode current;

            while (myqueue.Count > 0)
            {
                current = myqueue.Dequeue();
                yield return current;

                foreach (TreeNode n in current.Nodes)
                {
                    myqueue.Enqueue(n);
                }
            }
            yield break;
        }

        private TreeNode rootNode;

    }
}
