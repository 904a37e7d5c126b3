using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace ASTERS
{
    /// <summary>
    /// FIFO queue, so rows are written in the order they were queued.
    /// </summary>
    public class jobsQueue
    {
        //queue that holds information to be printed.
        //the total queue should hold all dataunitInformation inorder of occurance
        private Queue<DataUnitAbstract> queue { get;  }

        public jobsQueue()
        {
            queue = new Queue<DataUnitAbstract>();
        }

        public void add(DataUnitAbstract d)
        {
            queue.Enqueue(d);
        }

        public DataUnitAbstract remove()
        {
            // Throws InvalidOperationException when empty; callers check count() first.
            return queue.Dequeue();
        }

        public int count()
        {
            return queue.Count;
        }
    }
}
