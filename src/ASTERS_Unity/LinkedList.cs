namespace ASTERS_Unity
{
    /// <summary>
    /// Doubly linked list of the waypoints of one path_controller.
    /// </summary>
    public class LinkedList
    {
        public Node head { get; set; }
        public Node tail { get; set; }

        public void add_end(Node node)
        {
            if (head == null)
            {
                head = node;
            }
            else
            {
                tail.next = node;
                node.prev = tail;
            }

            tail = node;
        }

        /// <summary>
        /// Puts node right after start.
        /// </summary>
        public void add_middle(Node start, Node node)
        {
            node.prev = start;
            node.next = start.next;
            if (start.next != null)
            {
                start.next.prev = node;
            }
            else
            {
                tail = node;
            }

            start.next = node;
        }

        /// <summary>
        /// Unlinks the node wherever it stands, keeping head and tail right.
        /// </summary>
        public void remove(Node node)
        {
            if (node.prev != null)
            {
                node.prev.next = node.next;
            }
            else
            {
                head = node.next;
            }

            if (node.next != null)
            {
                node.next.prev = node.prev;
            }
            else
            {
                tail = node.prev;
            }

            node.next = null;
            node.prev = null;
        }
    }
}
