/*
 * Covers path finding and movement: a nav graph built from node components, Lua helpers that trim
 * path tails and convert angles, a move command driven from Lua that searches over frames, and
 * tiny and full entities that walk paths as frames run. Tests that use the shared frame loop reset
 * it before and after. The graph test swaps the global nav graph instance and restores it in
 * finally.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using calrivio;
using UnityEngine;
using Xunit;

namespace Client.Tests
{
    public class MovementPathTests
    {
        /// <summary>
        /// SetParent keeps local values, and the world position is set afterwards, so each node
        /// ends up exactly at pos.
        /// </summary>
        static NavGraphNode Node(Transform graph, string name, Vector3 pos)
        {
            GameObject go = new GameObject(name);
            go.transform.SetParent(graph, false);
            go.transform.position = pos;
            return go.AddComponent<NavGraphNode>();
        }

        /// <summary>
        /// Neighbours is non-public, so it is set by reflection, and the array replaces any earlier
        /// links of that node.
        /// </summary>
        static void Link(NavGraphNode node, params NavGraphNode[] to)
        {
            typeof(NavGraphNode).GetField("Neighbours", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(node, to);
        }

        [Fact]
        public void NavGraphGivesTheShortestRouteAndNearestNode()
        {
            EngineLoop.Reset();
            INavGraph old = NavGraphHelper.Instance;
            NavGraphHelper.Instance = new NavGraphClient();
            GameObject graph = new GameObject("NavGraph");
            graph.AddComponent<NavGraphManager>();
            try
            {
                NavGraphNode a = Node(graph.transform, "a", Vector3.zero);
                NavGraphNode b = Node(graph.transform, "b", new Vector3(10, 0, 0));
                NavGraphNode c = Node(graph.transform, "c", new Vector3(0, 0, 30));
                NavGraphNode d = Node(graph.transform, "d", new Vector3(10, 0, 10));
                NavGraphNode lone = Node(graph.transform, "lone", new Vector3(12, 0, 1));
                Link(a, b, c);
                Link(b, d);
                Link(c, d);
                // Queries start only after one frame has run, and the next assertion expects the
                // graph to be active by then.
                EngineLoop.RunFrame(0.02f);
                Assert.True(NavGraphHelper.active);
                // a node with no way out is never the nearest one
                Assert.Same(b, NavGraphHelper.FindNearestNode(new Vector3(12, 0, 1)));
                // A point about 690 units from the nearest node gets no node at all.
                Assert.Null(NavGraphHelper.FindNearestNode(new Vector3(500, 0, 500)));
                // Through b the route is 10 + 10 = 20 units, while through c it is 30 + about
                // 31.6, so the route through b is expected.
                List<INavGraphNode> path = NavGraphHelper.FindPath(a, d);
                Assert.Equal(new INavGraphNode[] { a, b, d }, path.ToArray());
                // Start and end candidates are lists, and the null start entry is passed over so
                // the route starts at c.
                Assert.Equal(new INavGraphNode[] { c, d }, NavGraphHelper.FindPath(new INavGraphNode[] { null, c }, new INavGraphNode[] { d }).ToArray());
                // each listed link is walkable both ways
                Assert.Equal(new INavGraphNode[] { d, b, a }, NavGraphHelper.FindPath(d, a).ToArray());
                // lone has no links and none point to it, so no route exists.
                Assert.Null(NavGraphHelper.FindPath(lone, a));
            }
            finally
            {
                NavGraphHelper.Instance = old;
                EngineLoop.Reset();
            }
        }

        [Fact]
        public void LuaTrimsPathTailsAndConvertsAngles()
        {
            using (var L = BoundLua.New())
            {
                L.DoString(@"
                    local p = calrivioNavUtility.DiscardPathTail({ Vector3.New(0,0,0), Vector3.New(10,0,0), Vector3.New(12,0,0) }, 3)
                    n, x = p.Length, p[p.Length - 1].x
                    short = calrivioNavUtility.DiscardPathTail({ Vector3.New(0,0,0), Vector3.New(1,0,0) }, 3) == nil
                    exact = calrivioNavUtility.DiscardPathTail({ Vector3.New(0,0,0), Vector3.New(10,0,0), Vector3.New(12,0,0) }, 2.01).Length
                    deg = MathTools.RadianToAngle(4)
                    rad = MathTools.AngleToRadian(270)");
                // Trimming 3 from the 12-unit path removes the 2-unit last segment and 1 more unit
                // of the first, leaving two points that end at x = 9.
                Assert.Equal(2.0, Convert.ToDouble(L["n"]));
                Assert.Equal(9.0, Convert.ToDouble(L["x"]), 3);
                // A 1-unit path is shorter than the trim, so nil comes back.
                Assert.True((bool)L["short"]);
                // A trim of 2.01 just passes the last point, so again two points remain.
                Assert.Equal(2.0, Convert.ToDouble(L["exact"]));
                // 4 radians times 180/π is about 229.18 degrees, and 270 degrees comes back as
                // about -π/2, a signed result.
                Assert.Equal(229.18, Convert.ToDouble(L["deg"]), 1);
                Assert.Equal(-1.5708, Convert.ToDouble(L["rad"]), 3);
            }
        }

        [Fact]
        public void MoveCommandSearchesItsRouteOverFrames()
        {
            EngineLoop.Reset();
            BaseHelper.Init();
            var manager = new GameObject("LuaCsharpAgentManager").AddComponent<LuaCsharpAgentManager>();
            using (var L = BoundLua.New())
            {
                L.DoString(@"
                    M = { runCSharpCL = function() end }
                    cmd = calrivio.CommandMoveBase_CSharp.New(M)
                    cmd:ReceiveLuaEvent(0, 0, 0, 5, 0, 0)");
                // Right after the request the search is still loading.
                Assert.Equal(LuaCsharpAgentState.Loading, ((CommandMoveBase_CSharp)L["cmd"]).mState);
                for (int i = 0; i < 6; i++) EngineLoop.RunFrame(0.02f);
                // no navigation mesh here: the search ends without a route and leaves the result to report
                Assert.Equal(LuaCsharpAgentState.Loaded, ((CommandMoveBase_CSharp)L["cmd"]).mState);
                Assert.Null(((CommandMoveBase_CSharp)L["cmd"]).mPathList);
                // searched at once, a failed search still answers Lua and the next request is taken
                L.DoString(@"
                    ran = 0
                    auto = calrivio.CommandMoveBase_CSharp.New({ runCSharpCL = function() ran = ran + 1 end })
                    auto:SetIsAutoFindPath(1)
                    auto:ReceiveLuaEvent(0, 0, 0, 5, 0, 0)
                    auto:ReceiveLuaEventLong(0, 0, 0, 5, 0, 0)");
                // Both requests made with auto path finding call runCSharpCL, so ran counts 2.
                Assert.Equal(2.0, Convert.ToDouble(L["ran"]));
            }
            EngineLoop.Reset();
        }

        [Fact]
        public void TinyEntityReachesEachPathPointOnLongFrames()
        {
            EngineLoop.Reset();
            const long id = 97002;
            TinyEntityObject tiny = EntityView.CreateTinyEntity(id, Vector3.zero, "Default", 0, 0);
            try
            {
                tiny.FollowPath(2, new[] { new Vector3(0.7f, 0, 0), new Vector3(1.4f, 0, 0) });
                // Ten 0.2 s frames give 2 s of ticks, and the entity is expected to stop exactly
                // on the last point with no points left.
                for (int i = 0; i < 10; i++)
                {
                    EngineLoop.RunFrame(0.2f);
                    // Tiny entities are ticked explicitly after each frame here.
                    EntityManager.Me.TickAllTinyEntity();
                }
                Assert.Empty(tiny.PathPoint);
                Assert.Equal(1.4f, tiny.CurrentPosition.x, 3);
            }
            finally
            {
                EntityManager.Me.RemoveTinyEntity(id);
                EngineLoop.Reset();
            }
        }

        [Fact]
        public void EntityFollowsItsPathOverFramesAndStops()
        {
            GameHost.Start();
            const long id = 97001;
            try
            {
                EntityView view = EntityView.CreateEntityView(id, new[] { "AvatarPart", "MovePart" }, Vector3.zero, "Default");
                IEntityViewComponent entity = EntityManager.Me.GetEntityViewComponent(id);
                entity.SetFloat(EntityPropertyID.MoveSpeed, 4f);
                view.Move((int)EntityMoveType.FollowMove, new[] { Vector3.zero, new Vector3(4, 0, 0), new Vector3(4, 0, 4) }, false);
                // At speed 4, ten 0.05 s frames cover 0.5 s, which is 2 units along the first leg.
                for (int i = 0; i < 10; i++) EngineLoop.RunFrame(0.05f);
                Assert.Equal(2f, view.position.x, 1);
                Assert.Equal(0f, view.position.z, 1);
                // Forty more frames give 2 s, which is 8 units, more than the 6 units left, so the
                // entity ends at the last point.
                for (int i = 0; i < 40; i++) EngineLoop.RunFrame(0.05f);
                Assert.Equal(4f, view.position.x, 1);
                Assert.Equal(4f, view.position.z, 1);
                // NullMode with no points stops the move, and z stays at 4 after another frame.
                view.Move((int)EntityMoveType.NullMode, null, false);
                EngineLoop.RunFrame(0.05f);
                Assert.Equal(4f, view.position.z, 1);
            }
            finally
            {
                GameHost.Stop(id);
            }
        }
    }
}
