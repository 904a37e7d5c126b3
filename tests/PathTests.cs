/*
 * Walks a path_controller through splitting a long gap, advancing past a reached head and
 * appending NavMesh corners. Also checks that LinkedList.remove relinks neighbours and clears head
 * and tail when the list empties.
 */
using ASTERS_Unity;
using UnityEngine;
using UnityEngine.AI;
using Xunit;

namespace ASTERS.Tests
{
	public class PathTests : SceneTest
	{
		[Fact]
		public void splits_long_gaps_drops_a_reached_head_and_imports_corners()
		{
			path_controller path = new path_controller();
			Node start = new Node(Vector3.zero);
			path.add_node(start);
			path.add_node(new Node(new Vector3(8, 0, 0)));
			path.create_intermedite_points(start, path.list.tail);
			// An 8-unit gap from 0 to 8 gains points at 2 and 4, with no point at 6.
			Assert.Equal("(0, 0, 0), (2, 0, 0), (4, 0, 0), (8, 0, 0), ", path.printlist());
			Assert.Equal(new Vector3(4, 0, 0), path.list.tail.prev.point);

			GameObject walker = place("walker", Vector3.zero, typeof(NavMeshAgent));
			// With the walker still at the origin, the head is kept.
			path.move_next_node(walker, walker.GetComponent<NavMeshAgent>());
			Assert.Same(start, path.get_head());
			walker.transform.position = new Vector3(0.5f, 0, 0);
			// After moving 0.5 along x, the start node is dropped and the next node becomes a head
			// with no prev link.
			path.move_next_node(walker, walker.GetComponent<NavMeshAgent>());
			Assert.Equal(new Vector3(2, 0, 0), path.get_head().point);
			Assert.Null(path.get_head().prev);

			NavMeshPath corners = new NavMeshPath();
			NavMesh.CalculatePath(new Vector3(8, 0, 0), new Vector3(8, 0, 3), NavMesh.AllAreas, corners);
			path.import_path(corners, path);
			// The corners are appended after the existing tail without merging, so (8, 0, 0)
			// appears twice.
			Assert.Equal("(2, 0, 0), (4, 0, 0), (8, 0, 0), (8, 0, 0), (8, 0, 3), ", path.printlist());
		}

		[Fact]
		public void remove_keeps_head_and_tail_right()
		{
			LinkedList list = new LinkedList();
			Node first = new Node(new Vector3(1, 0, 0));
			Node middle = new Node(new Vector3(2, 0, 0));
			Node last = new Node(new Vector3(3, 0, 0));
			list.add_end(first);
			list.add_end(middle);
			list.add_end(last);

			// Removing the middle node links its two neighbours directly to each other.
			list.remove(middle);
			Assert.Same(last, first.next);
			Assert.Same(first, last.prev);
			list.remove(first);
			Assert.Same(last, list.head);
			Assert.Null(last.prev);
			list.remove(last);
			Assert.Null(list.head);
			Assert.Null(list.tail);
		}
	}
}
