/*
 * Keeps a route as a chain of Node points in a LinkedList and steps a NavMeshAgent along it, using
 * the node after the head as the current target. import_path appends the corners of a NavMeshPath.
 * move_next_node drops the head once the agent is within 2 units of that target.
 * check_two_points_ahead then splits long segments just ahead with create_intermedite_points. The
 * drawing and print methods only walk the chain to show it.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;


namespace ASTERS_Unity
{
    /// <summary>
    /// A point in a doubly linked route; next and prev start as null and are set by the list that
    /// holds the node.
    /// </summary>
    public class Node
    {
        public Vector3 point { get; set; }
        public Node next { get; set; }
        public Node prev { get; set; }


        public Node(Vector3 point)
        {
            this.point = point;
            this.next = null;
            this.prev = null;
        }
    }
    public class path_controller
    {
        /// <summary>
        /// Set only by a constructor, but its head and tail are still changed in place by reset.
        /// </summary>
        public LinkedList list { get; }
        /// <summary>
        /// The number of passes in create_intermedite_points; at 2, each split adds two points.
        /// </summary>
        private int intermedite_point_number = 2;
        /// <summary>
        /// The minimum distance between two points before create_intermedite_points adds anything.
        /// </summary>
        private int distence_cut = 2;

        /// <summary>
        /// constructors
        /// </summary>
        public path_controller()
        {
            list = new LinkedList();
        }
        public path_controller(LinkedList list)
        {
            this.list = list;
        }

        /// <summary>
        /// functions
        /// </summary>
        /// <returns></returns>
        public Node get_head()
        {
            return list.head;
        }
        public void add_node(Node node)
        {
            list.add_end(node);
        }
        public void add_between(Node start, Node new_node)
        {
            list.add_middle(start, new_node);
        }
        public void remove(Node node)
        {
            list.remove(node);
        }
        /// <summary>
        /// Needs a non-null head, because it reads head.next without a check.
        /// </summary>
        public Node get_next_node()
        {
            return list.head.next;
        }
        /// <summary>
        /// Returns the start point plus the following point when there is one, so the array length
        /// is 2 mid-route and 1 at the last node.
        /// </summary>
        public Vector3[] get_set(Node start)
        {
            if (start.next != null)
            {
                return new Vector3[2] { start.point, start.next.point };
            }

            return new Vector3[1] { start.point };

        }
        
        //resets the list

        public void reset()
        {
            // Only the list's end references are cleared; the nodes keep their own next and prev
            // links.
            list.head = null;
            list.tail = null;
        }

        /// <summary>
        /// The corners are appended to the controller that is passed in, in corner order, which
        /// need not be this one.
        /// </summary>
        public void import_path(NavMeshPath path, path_controller controller)
        {

            foreach (Vector3 x in path.corners)
            {
                controller.add_node(new Node(x));
            }
        }

        /// <summary>
        /// Does nothing until the list has at least two nodes. The destination is sent again on
        /// every call, so a change to the next node takes effect on the next call.
        /// </summary>
        public void move_next_node(GameObject obj, NavMeshAgent myNavMeshAgent)
        {
            
            if (list.head != null && list.head.next != null)
            {
                Vector3 next = get_next_node().point;
                myNavMeshAgent.SetDestination(next);
                // Arrival means closer than 2 units, so at 1.5 units away the head is removed.
                if (Vector3.Distance(obj.transform.position, next) < 2f || obj.transform.position == next)
                {
                    
                    list.remove(list.head);
                    // After the head is removed, the segments just ahead are checked again, so
                    // long legs get split as the agent reaches them.
                    check_two_points_ahead();

                }
                Logger.Instance.Log("the head" + list.head.point);
                Logger.Instance.Log("next" + next);

            }
              
            
        }


        /// <summary>
        /// inserts intermediate points between start and dest when they are far apart
        /// </summary>
        /// <param name="start"></param>
        /// <param name="dest"></param>
        public void create_intermedite_points(Node start, Node dest)
        {

            // Example: start (0,0,0) and dest (8,0,8) are about 11.3 apart, which is above 2, so
            // points are added; 1 apart would add nothing.
            if (Vector3.Distance(start.point, dest.point) > distence_cut)
            {

                Vector3 next = dest.point;
                Vector3 current = start.point;
                Node first = null;
                for (int d = 0; d < intermedite_point_number; d++)
                {
                    // Trace with 2 passes: d=0 makes the midpoint (4,y,4) and stores it as first;
                    // d=1 makes the midpoint of start and (4,y,4), which is (2,y,2). Both keep
                    // start's y and are passed to add_between with start as the anchor.
                    if ((d % 3 == 0) || d == 1)
                    {

                        Node new_node = new Node(new Vector3((start.point.x + next.x) / 2, start.point.y, (start.point.z + next.z) / 2));
                        if (d == 0)
                        {
                            first = new_node;

                        }

                        add_between(start, new_node);
                        // The next pass halves toward this new point instead of toward dest, so
                        // each pass lands closer to start.
                        next = new_node.point;

                    }
                    else
                    {
                        // Reached only for d values that are not 1 and not a multiple of 3, such
                        // as 2, which needs more than 2 passes. It then adds the midpoint between
                        // first and dest, anchored at first.
                        Node new_node = new Node(new Vector3((first.point.x + dest.point.x) / 2, first.point.y, (first.point.z + dest.point.z) / 2));
                        add_between(first, new_node);

                    }

                }
            }

            
        }

        /// <summary>
        /// Looks at the segment head→next and the segment next→next.next. It splits only those
        /// longer than 5, which is also above distence_cut, so create_intermedite_points always
        /// adds points when called from here.
        /// </summary>
        public void check_two_points_ahead()
        {
            Node head = get_head();
            if (head != null)
            {
                if (head.next != null && Vector3.Distance(head.point, head.next.point) > 5f)
                {
                    create_intermedite_points(head, head.next);
                }
                if (head.next != null && head.next.next != null && Vector3.Distance(head.next.point, head.next.next.point) > 5f)
                {
                    create_intermedite_points(head.next, head.next.next);

                }
            }

        }


        /// <summary>
        /// Builds "point, " for each node from head to tail; an empty list logs a message and
        /// returns an empty string.
        /// </summary>
        public string printlist()
        {
            string s = "";
            Node head = this.list.head;
            if (head == null)
            {
                Debug.Log("list is null");
            }
            while (head != null)
            {
             
                s += head.point+", ";
                head = head.next;
                
            }

            return s;
        }

      /// <summary>
      /// Draws a square of half-width size in the XZ plane at position.y. For size 1 at (5,0,5), x
      /// and z run from 4 to 6.
      /// </summary>
      public void DebugDrawColoredRectangle(Vector3 position, float size, Color color)
        {
            Vector3 topLeft = new Vector3(position.x - size, position.y, position.z - size);
            Vector3 topRight = new Vector3(position.x + size, position.y, position.z - size);
            Vector3 bottomRight = new Vector3(position.x + size, position.y, position.z + size);
            Vector3 bottomLeft = new Vector3(position.x - size, position.y, position.z + size);

            Debug.DrawLine(topLeft, topRight, color);
            // Two of the six lines are diagonals (topRight to bottomLeft and topLeft to
            // bottomRight); the other four are the edges.
            Debug.DrawLine(topRight, bottomLeft, color);
            Debug.DrawLine(bottomLeft, bottomRight, color);
            Debug.DrawLine(topLeft, bottomRight, color);
            Debug.DrawLine(topRight, bottomRight, color);
            Debug.DrawLine(topLeft, bottomLeft, color);

        }
        /// <summary>
        /// Marks the head with a blue square of size 1 and each later node with a yellow square of
        /// 0.25, joined by black lines starting at the object.
        /// </summary>
        public void Drawlist(GameObject obj)
        {
            if (list.head != null)
            {
                Debug.Log("drawing");
                Node h = list.head;
                DebugDrawColoredRectangle(h.point, 1, Color.blue);
                Debug.DrawLine(obj.transform.position, h.point, Color.black);
                while (h.next != null)
                {
                    
                    DebugDrawColoredRectangle(h.next.point,.25f, Color.yellow);
                    Debug.DrawLine(h.point, h.next.point, Color.black);
                    h = h.next;
                }

            }




        }
      /// <summary>
      /// Same walk as the other Drawlist, but the lines use the given color and the later squares
      /// are 0.2.
      /// </summary>
      public void Drawlist(GameObject obj, Color color)
      {
          if (list.head != null)
          {

              Node h = list.head;
              DebugDrawColoredRectangle(h.point, 1, Color.blue);
              Debug.DrawLine(obj.transform.position, h.point, color);
              while (h.next != null)
              {

                  DebugDrawColoredRectangle(h.next.point, .2f, Color.yellow);
                  Debug.DrawLine(h.point, h.next.point, color);
                  h = h.next;
              }

          }



      }
     
    }

}
